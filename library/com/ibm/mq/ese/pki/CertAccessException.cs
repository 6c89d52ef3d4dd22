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
		public CertAccessException(Exception cause) : base(cause)
		{
		}

		protected CertAccessException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
