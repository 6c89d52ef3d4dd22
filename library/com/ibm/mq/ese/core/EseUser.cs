using System;
namespace com.ibm.mq.ese.core
{
	/// <summary>
	/// This class holds the subject information: Distinguished name
	/// and certificate
	/// </summary>
	public class EseUser : global::java.lang.Object, global::java.security.Principal
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/core/EseUser.java";

		private string userName;

		private string userDN;

		private KeyStoreAccess keyStore;

		private global::java.security.cert.X509Certificate userCertificate;

		private global::System.String alias;

		private global::System.String provider;

		private PkiSpec pkiSpec;

		/// <returns> the userDN </returns>
		public virtual string getUserDN()
		{
			return userDN;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public EseUser()
		{
		}

		/// <returns> the userName </returns>
		public virtual string getUserName()
		{
			return userName;
		}

		/// <returns> the keyStore </returns>
		public virtual KeyStoreAccess getKeyStore()
		{
			return keyStore;
		}

		/// <returns> the private key stored in the keystore under the user's alias
		/// </returns>
		/// <exception cref="AMBIException"> </exception>
		public virtual global::java.security.PrivateKey getPrivateKey()
		{
			// The key is looked up by the alias set through setAlias, so set both the key store
			// and the alias before calling this; with no key store set this throws a null
			// reference error.
			return keyStore.getPrivateKey(alias);
		}

		/// <returns> the certificate </returns>
		public virtual global::java.security.cert.X509Certificate getCertificate()
		{
			return userCertificate;
		}

		/// <summary>
		/// @param userName the userName to set </summary>
		public virtual void setUserName(string userName)
		{
			this.userName = userName;
		}

		/// <summary>
		/// @param userDN the userDN to set </summary>
		public virtual void setUserDN(string userDN)
		{
			this.userDN = userDN;
		}

		/// <summary>
		/// @param keyStore the keyStore to set </summary>
		public virtual void setKeyStore(KeyStoreAccess keyStore)
		{
			this.keyStore = keyStore;
		}

		/// <summary>
		/// @param userCertificate the userCertificate to set </summary>
		public virtual void setUserCertificate(global::java.security.cert.X509Certificate userCertificate)
		{
			this.userCertificate = userCertificate;
		}

		/// <param name="credentialAlias"> the alias to set </param>
		public virtual void setAlias(string credentialAlias)
		{
			this.alias = credentialAlias;
		}

		/// <summary>
		/// @see java.lang.Object#toString()
		/// </summary>
		public override string toString()
		{
			// Only the name and DN are printed; the certificate, alias and key store are left out
			// of the text.
			global::java.lang.StringBuffer strb = new global::java.lang.StringBuffer();
			strb.append("name: ").append(userName);
			strb.append("; DN: ").append(userDN);
			return strb.toString();
		}

		/// <returns> the name </returns>
		/// <seealso cref= java.security.Principal#getName() </seealso>
		public virtual string getName()
		{
			// The principal name is the distinguished name, not userName, so two users with the
			// same DN report the same name.
			return getUserDN();
		}

		/// <returns> the keystore alias </returns>
		public virtual string getKeystoreAlias()
		{
			return alias;
		}

		///  <summary>
		/// The name of the provider used to access the software/hardware keystore.
		/// </summary>
		public virtual string getProvider()
		{
			return provider;
		}

		/// <param name="provider"> the name of the provider </param>
		public virtual void setProvider(string provider)
		{
			// Names the provider used to open the software or hardware key store; this class only
			// stores it.
			this.provider = provider;
		}

		/// <returns> the pkispec </returns>
		public virtual PkiSpec getPkiSpec()
		{
			return pkiSpec;
		}

		/// <summary>
		/// @param pkiSpec the pkispec to set </summary>
		public virtual void setPkiSpec(PkiSpec pkiSpec)
		{
			this.pkiSpec = pkiSpec;
		}
		/// <summary>
		/// Writes the source identifier to the trace once, when the type is first used, and only
		/// when tracing is on.
		/// </summary>
		static EseUser()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.core.EseUser", "static", "SCCS id", sccsid);
			}
		}
		/// <summary>
		/// Principal equality and hashing fall back to object identity, so two EseUser objects with
		/// the same DN are not equal.
		/// </summary>
		bool global::java.security.Principal.equals(object a)
		{
			return base.equals(a);
		}
		int global::java.security.Principal.hashCode()
		{
			return base.hashCode();
		}
		public static void InitializeStatics()
		{
		}
	}

}
