using System;
using System.Runtime.Serialization;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.pki
{
	/// <summary>
	/// A certificate that is not valid for the use asked of it. The message comes from the AMS message catalogue by message id and inserts.
	/// </summary>
	[Serializable]
	public class InvalidCertificateException : AMBIException
	{
		public InvalidCertificateException(string messageid, java.util.HashMap inserts, Exception cause) : base(messageid, inserts, cause)
		{
		}

		protected InvalidCertificateException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
