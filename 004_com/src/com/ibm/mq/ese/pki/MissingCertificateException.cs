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
		public const string sccsid = "@(#) com.ibm.mq.ese/src/com/ibm/mq/ese/pki/MissingCertificateException.java";

		public MissingCertificateException(string messageid) : base(messageid)
		{
		}

		public MissingCertificateException(string messageid, java.util.HashMap inserts) : base(messageid, inserts)
		{
		}

		public MissingCertificateException(string messageid, java.util.HashMap inserts, Exception cause) : base(messageid, inserts, cause)
		{
		}

		public MissingCertificateException(string messageid, Exception cause) : base(messageid, cause)
		{
		}

		public MissingCertificateException(Exception cause) : base(cause)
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
