using System;
using System.Runtime.Serialization;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.core
{
	/// <summary>
	/// A message whose protection header is missing or not well formed. The message comes from the AMS message catalogue by message id and inserts.
	/// </summary>
	[Serializable]
	public class IncorrectHeaderException : AMBIException
	{
		private int reason;

		/// <summary>The MQ reason code that the failed call reports.</summary>
		public virtual void setReason(int reason)
		{
			this.reason = reason;
		}

		public IncorrectHeaderException(string messageid) : base(messageid)
		{
		}

		public IncorrectHeaderException(string messageid, Exception cause) : base(messageid, cause)
		{
		}

		protected IncorrectHeaderException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
