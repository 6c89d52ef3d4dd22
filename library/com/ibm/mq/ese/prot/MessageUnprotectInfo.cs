/*
 * Carries the outcome of unprotecting a message: the sender's distinguished name, the recovered
 * bytes, the protection type and the optional signing date and algorithm names. The constructor
 * validates in a fixed order (sender DN, then data, then protection type) and throws a
 * MessageProtectionException on the first failure, so a constructed object always holds a
 * non-empty sender DN, non-null data and a type of 1 or 2. Fields are set only in the constructor,
 * and the getters hand back the stored references as they are.
 */
using System;
using System.Diagnostics;
using java.lang;
using java.util;
using com.ibm.mq.ese.core;
using com.ibm.mq.ese.nls;
using com.ibm.msg.client.commonservices.trace;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
namespace com.ibm.mq.ese.prot
{
	public class MessageUnprotectInfo : java.lang.Object
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/prot/MessageUnprotectInfo.java";
		private string senderDN;
		private byte[] unprotectedData;
		private int protType;
		private Date signDate;
		private string signAlg;
		private string encAlg;
		public virtual byte[] getUnprotectedData()
		{
			return this.unprotectedData;
		}
		public virtual string getSenderDN()
		{
			return this.senderDN;
		}
		public virtual Date getSignDate()
		{
			return this.signDate;
		}
		public virtual string getSignAlg()
		{
			return this.signAlg;
		}
		public virtual string getEncAlg()
		{
			return this.encAlg;
		}
		/// <summary>
		/// Because the constructor accepts only 1 or 2, exactly one of wasSigned and wasSealed is
		/// true for any instance.
		/// </summary>
		public virtual bool wasSigned()
		{
			return this.protType == 1;
		}
		public virtual bool wasSealed()
		{
			return this.protType == 2;
		}
		public virtual int getProtType()
		{
			return this.protType;
		}
		public MessageUnprotectInfo(string senderDN, byte[] unprotectData, int protType, Date signDate, string signAlg, string encAlg)
		{
			this.senderDN = null;
			this.unprotectedData = null;
			// An empty DN is rejected just like null, and the certificate-subject insert in the
			// error is then an empty string.
			if (senderDN == null || senderDN.Length == 0)
			{
				HashMap hashMap = new HashMap();
				hashMap.put("AMS_INSERT_CERTIFICATE_SUBJECT", "");
				MessageProtectionException ex = new MessageProtectionException(AmsErrorMessages.SENDER_DN_MISSING, hashMap);
				ex.initCause(new IllegalArgumentException("senderDN == null"));
				throw ex;
			}
			this.senderDN = senderDN;
			if (unprotectData == null)
			{
				MessageProtectionException ex = new MessageProtectionException(AmsErrorMessages.pl, new IllegalArgumentException("unprotectData == null"));
				throw ex;
			}
			this.unprotectedData = unprotectData;
			// The message names the rejected type from QOP_NAMES when the table has an entry for
			// it and otherwise falls back to the number itself; for example, if the table held
			// three names, protType 5 would be reported as "5".
			if (protType != 2 && protType != 1)
			{
				string text = java.lang.Integer.toString(protType);
				if (protType < MessageProtectionConstants.QOP_NAMES.Length)
				{
					text = MessageProtectionConstants.QOP_NAMES[protType];
				}
				HashMap hashMap = new HashMap();
				hashMap.put("AMS_INSERT_QUALITY_OF_PROTECTION", text);
				MessageProtectionException ex = new MessageProtectionException(AmsErrorMessages.pa, hashMap, new IllegalArgumentException("protType"));
				throw ex;
			}
			this.protType = protType;
			// The signing date and the two algorithm names are stored without checks and may be
			// null.
			this.signDate = signDate;
			this.signAlg = signAlg;
			this.encAlg = encAlg;
		}
		static MessageUnprotectInfo()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.prot.MessageUnprotectInfo", "static", "SCCS id", sccsid);
			}
		}
	}
}
