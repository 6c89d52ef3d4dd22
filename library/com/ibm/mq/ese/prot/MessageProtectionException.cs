using System;
using System.Runtime.Serialization;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.prot
{
	/// <summary>
	/// A message that cannot be protected or unprotected. The message comes from the AMS message catalogue by message id and inserts.
	/// </summary>
	[Serializable]
	public class MessageProtectionException : AMBIException
	{
		public MessageProtectionException(string messageid) : base(messageid)
		{
		}

		public MessageProtectionException(string messageid, java.util.HashMap inserts) : base(messageid, inserts)
		{
		}

		public MessageProtectionException(string messageid, java.util.HashMap inserts, Exception cause) : base(messageid, inserts, cause)
		{
		}

		public MessageProtectionException(string messageid, Exception cause) : base(messageid, cause)
		{
		}

		public MessageProtectionException(Exception cause) : base(cause)
		{
		}

		protected MessageProtectionException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
