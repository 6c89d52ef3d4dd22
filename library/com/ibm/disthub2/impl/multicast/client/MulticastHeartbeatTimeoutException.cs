/*
 * Signals a multicast heartbeat timeout as a MulticastException that carries only a message string
 * and adds no state of its own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.ibm.disthub2.impl.multicast.client
{
	[Serializable]
	public class MulticastHeartbeatTimeoutException : MulticastException
	{
		[LineNumberTable(new byte[] { 159, 158, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MulticastHeartbeatTimeoutException(string str)
			: base(str)
		{
		}

		/// <summary>
		/// Used by .NET serialization to rebuild an instance; it hands all stored data to the base
		/// class.
		/// </summary>
		[HideFromJava]
		protected MulticastHeartbeatTimeoutException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
