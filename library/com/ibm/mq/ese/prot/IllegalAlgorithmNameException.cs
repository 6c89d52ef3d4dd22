using System;
using System.Runtime.Serialization;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.prot
{
	/// <summary>
	/// An encryption or signature algorithm that is not supported. The message comes from the AMS message catalogue by message id and inserts.
	/// </summary>
	[Serializable]
	public class IllegalAlgorithmNameException : AMBIException
	{
		public IllegalAlgorithmNameException(string messageid, java.util.HashMap inserts, Exception cause) : base(messageid, inserts, cause)
		{
		}

		public IllegalAlgorithmNameException(string messageid, Exception cause) : base(messageid, cause)
		{
		}

		protected IllegalAlgorithmNameException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
