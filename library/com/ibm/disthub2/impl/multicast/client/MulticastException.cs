/*
 * Base JMSException type for multicast failures passed to receivers, with a message constructor
 * and a serialization constructor.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.impl.multicast.client
{
	[Serializable]
	public class MulticastException : global::javax.jms.JMSException
	{
		
		public MulticastException(string str)
			: base(str)
		{
		}
		
		protected MulticastException(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
            : base(a, b)
		{
		}
	}
}
