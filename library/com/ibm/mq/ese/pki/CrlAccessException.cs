using System;
using System.Runtime.Serialization;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.pki
{
	/// <summary>
	/// A certificate revocation list that cannot be loaded or reached. The message comes from the AMS message catalogue by message id and inserts.
	/// </summary>
	[Serializable]
	public class CrlAccessException : AMBIException
	{
		public CrlAccessException(string messageid, java.util.Map inserts, Exception cause) : base(messageid, (java.util.HashMap) inserts, cause)
		{
		}

		public CrlAccessException(string messageid, Exception cause) : base(messageid, cause)
		{
		}

		protected CrlAccessException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
