using System;
using System.Runtime.Serialization;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.conv
{
	/// <summary>
	/// Data that cannot be converted between the coded character sets involved. The message comes from the AMS message catalogue by message id and inserts.
	/// </summary>
	[Serializable]
	public class CcsidException : AMBIException
	{
		public CcsidException(string messageid) : base(messageid)
		{
		}

		public CcsidException(string messageid, java.util.HashMap inserts, Exception cause) : base(messageid, inserts, cause)
		{
		}

		protected CcsidException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Called before the class is first used, so that it is initialized first.</summary>
		public static void ll()
		{
		}
	}
}
