/*
 * Reports multicast packet loss as a MulticastException that also carries a lost-packet count,
 * which the public constructor sets and getNumberOfPackets returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.ibm.disthub2.impl.multicast.client
{
	[Serializable]
	public class MulticastPacketLossException : MulticastException
	{
		/// <summary>
		/// Holds the caller's value as given; the constructor does not check it, so zero or
		/// negative counts are kept unchanged.
		/// </summary>
		private int packetsLost;

		[LineNumberTable(new byte[] { 159, 186, 105, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MulticastPacketLossException(string str, int i)
			: base(str)
		{
			packetsLost = i;
		}

		public virtual int getNumberOfPackets()
		{
			return packetsLost;
		}

		[HideFromJava]
		protected MulticastPacketLossException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
