using System;
using System.Runtime.Serialization;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.pki
{
	/// <summary>
	/// A certificate that is needed but not found. The message comes from the AMS message catalogue by message id and inserts.
	/// </summary>
	[Serializable]
	public class MissingCertificateException : AMBIException
	{
		public MissingCertificateException(string messageid) : base(messageid)
		{
		}

		public MissingCertificateException(string messageid, java.util.HashMap inserts) : base(messageid, inserts)
		{
		}

		public MissingCertificateException(string messageid, Exception cause) : base(messageid, cause)
		{
		}

		protected MissingCertificateException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Called before the class is first used, so that it is initialized first.</summary>
		public static void sl()
		{
		}

		/// <summary>Called before the class is first used, so that it is initialized first.</summary>
		public static void EnsureLoaded()
		{
		}
	}
}
