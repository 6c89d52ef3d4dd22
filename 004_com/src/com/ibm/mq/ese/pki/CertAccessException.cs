using System;
using System.Runtime.Serialization;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.pki
{
	/// <summary>
	/// A certificate or certificate store that cannot be reached. The message comes from the AMS message catalogue by message id and inserts.
	/// </summary>
	[Serializable]
	public class CertAccessException : AMBIException
	{
		public const string sccsid = "@(#) com.ibm.mq.ese/src/com/ibm/mq/ese/pki/CertAccessException.java";

		public CertAccessException(string messageid) : base(messageid)
		{
		}

		public CertAccessException(string messageid, java.util.HashMap inserts) : base(messageid, inserts)
		{
		}

		public CertAccessException(string messageid, java.util.HashMap inserts, Exception cause) : base(messageid, inserts, cause)
		{
		}

		public CertAccessException(string messageid, Exception cause) : base(messageid, cause)
		{
		}

		public CertAccessException(Exception cause) : base(cause)
		{
		}

		protected CertAccessException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
