using System;
using System.Runtime.Serialization;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.prot
{
	/// <summary>
	/// A quality of protection that cannot be applied; it names the quality of protection asked
	/// for.
	/// </summary>
	[Serializable]
	public class IllegalProtectionTypeException : AMBIException
	{
		private readonly string qop;

		private IllegalProtectionTypeException(string qop, java.util.HashMap inserts, Exception cause) : base(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_MESSAGE_PROTECTION_FAILED, inserts, cause)
		{
			this.qop = qop;
		}

		protected IllegalProtectionTypeException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>The exception for the quality of protection named (its name or number).</summary>
		public static IllegalProtectionTypeException create(string qop, Exception cause)
		{
			java.util.HashMap inserts = new java.util.HashMap();
			inserts.put("AMS_INSERT_QUALITY_OF_PROTECTION", qop);
			return new IllegalProtectionTypeException(qop, inserts, cause);
		}

		public virtual string getQop()
		{
			return qop;
		}
	}
}
