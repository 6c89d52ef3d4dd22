using System;
namespace com.ibm.mq.ese.core
{
	/// <summary>
	/// This class contains an encapsulation of the security information.
	/// </summary>
	public class SecurityPolicy : global::java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/core/SecurityPolicy.java";

		public const int MQESE_TOLERATE_NO = 0;
		public const int MQESE_TOLERATE_YES = 1;

		private string name = null;

		/// <summary>
		/// Quality of protection: 0 means none, 1 means sign, 2 means sign and encrypt.
		/// </summary>
		private int qop;

		private string errorQName = null;

		private string signAlg = null;

		private string encAlg = null;

		private global::java.util.List signerDNs;

		private global::java.util.List recipientDNs;

		private global::java.security.cert.X509Certificate[] recipientsCertificates;

		private int version;

		/// <summary>
		/// 0 is the starting value; setAudit overwrites it and nothing else changes it.
		/// </summary>
		private int audit = 0; // Default value

		/// <summary>
		/// Starts at 0, the same as MQESE_TOLERATE_NO, until setTolerateFlag is called.
		/// </summary>
		private int tolerateFlag;

		/// <summary>
		/// default constructor
		/// 
		/// </summary>
		public SecurityPolicy()
		{
			signerDNs = new global::java.util.LinkedList();
			recipientDNs = new global::java.util.LinkedList();
			qop = 0;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="name"> the name </param>
		public SecurityPolicy(string name) : this()
		{
			this.name = name;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="name">   the name </param>
		/// <param name="sign">   the sign </param>
		public SecurityPolicy(string name, string sign) : this(name)
		{
			signAlg = sign;
			// Naming a sign algorithm here sets qop to 1 even when sign is null or empty, unlike
			// deduceQoP.
			qop = 1;
		}

		//----------------------------------------------------------------
		// QoP works like this:
		// If encAlg is specified, QoP = sign + encrypt,
		// otherwise if signAlg is specified, QoP = sign.
		// Otherwise QoP is left unchanged.
		//----------------------------------------------------------------
		private void deduceQoP()
		{
			// The encryption test comes first because encryption implies signing; for example
			// signAlg "SHA256" and encAlg "AES" give 2, signAlg alone gives 1.
			if (encAlg != null && encAlg.Length > 0)
			{
				qop = 2;
			}
			else if (signAlg != null && signAlg.Length > 0)
			{
				// When both algorithms are null or empty, qop keeps its earlier value rather than
				// dropping to 0, so clearing an algorithm never lowers the protection level.
				qop = 1;
			}
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="name">   the name </param>
		/// <param name="sign">   the sign </param>
		/// <param name="enc">   the enc </param>
		public SecurityPolicy(string name, string sign, string enc) : this(name, sign)
		{
			encAlg = enc;
			// qop becomes 2 whatever enc holds, even null or empty.
			qop = 2;
		}

		/// <summary>
		/// toString method
		/// </summary>
		/// <returns> a string containing the fields </returns>
		public override string toString()
		{
			// Gives name/signAlg/encAlg/tflag; null fields are printed as the text "null".
			return new global::java.lang.StringBuilder().append(this.name).append("/").append(this.signAlg).append("/").append(this.encAlg).append("/tflag:").append(this.tolerateFlag).toString();
		}

		/// <returns> the name </returns>
		public virtual string getName()
		{
			return name;
		}

		/// <summary>
		/// @param name the name to set </summary>
		public virtual void setName(string name)
		{
			this.name = name;
		}

		/// <returns> the qop </returns>
		public virtual int getQop()
		{
			return qop;
		}

		/// <returns> the errorQName </returns>
		public virtual string getErrorQName()
		{
			return errorQName;
		}

		/// <summary>
		/// @param errorQName the errorQName to set </summary>
		public virtual void setErrorQName(string errorQName)
		{
			this.errorQName = errorQName;
		}

		/// <returns> the signAlg </returns>
		public virtual string getSignAlg()
		{
			return signAlg;
		}

		/// <summary>
		/// @param signAlg the signAlg to set This also marks for updates of the
		/// QOP parm </summary>
		public virtual void setSignAlg(string signAlg)
		{
			this.signAlg = signAlg;
			// Recomputing here keeps qop in step with the algorithms; setting signAlg to null
			// after encAlg was set still leaves qop at 2.
			deduceQoP();
		}

		/// <returns> the encAlg </returns>
		public virtual string getEncAlg()
		{
			return encAlg;
		}

		/// <summary>
		/// @param encAlg the encAlg to set This also marks for updates of the
		/// QOP parm </summary>
		public virtual void setEncAlg(string encAlg)
		{
			this.encAlg = encAlg;
			deduceQoP();
		}

		/// <returns> the signerDNs </returns>
		public virtual global::java.util.List getSignerDNs()
		{
			return signerDNs;
		}

		/// <summary>
		/// @param signerDNs the signerDNs to set </summary>
		public virtual void setSignerDNs(global::java.util.List signerDNs)
		{
			// The caller's list is kept as given, not copied, so later changes to it show up in
			// this policy; a null here replaces the empty list from the constructor.
			this.signerDNs = signerDNs;
		}

		/// <returns> the recipientDNs </returns>
		public virtual global::java.util.List getRecipientDNs()
		{
			return recipientDNs;
		}

		/// <summary>
		/// @param recipientDNs the recipientDNs to set </summary>
		public virtual void setRecipientDNs(global::java.util.List recipientDNs)
		{
			this.recipientDNs = recipientDNs;
		}

		/// <returns> the recipientsCertificates </returns>
		public virtual global::java.security.cert.X509Certificate[] getRecipientsCertificates()
		{
			return recipientsCertificates;
		}

		/// <summary>
		/// @param certificates the certificate array to set
		///  </summary>
		public virtual void setRecipientsCertificates(global::java.security.cert.X509Certificate[] certificates)
		{
			// The array is stored as given, so changes the caller makes afterwards show up in this
			// policy.
			this.recipientsCertificates = certificates;
		}

		/// <returns> the version </returns>
		public virtual int getVersion()
		{
			return version;
		}

		/// <summary>
		/// @param version the version to set </summary>
		public virtual void setVersion(int version)
		{
			this.version = version;
		}

		/// <summary>
		/// @param audit Incrementing value to denote that we are doing an audit
		///  </summary>
		public virtual void setAudit(int audit)
		{
			this.audit = audit;
		}

		/// <returns> audit value </returns>
		public virtual int getAudit()
		{
			return audit;
		}

		/// <summary>
		/// @see SecurityPolicy#MQESE_TOLERATE_YES
		/// </summary>
		public virtual int getTolerateFlag()
		{
			return tolerateFlag;
		}

		/// <summary>
		/// @see SecurityPolicy#MQESE_TOLERATE_NO </summary>
		public virtual void setTolerateFlag(int tolerateFlag)
		{
			this.tolerateFlag = tolerateFlag;
		}
		static SecurityPolicy()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.core.SecurityPolicy", "static", "SCCS id", sccsid);
			}
		}
		public static void InitializeStatics()
		{
		}
	}

}
