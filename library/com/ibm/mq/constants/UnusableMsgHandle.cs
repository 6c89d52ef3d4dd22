/*
 * Defines a sealed message-handle type that reports a fixed numeric value of -1 and a fixed name.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.constants
{
	internal sealed class UnusableMsgHandle : HmsgAdapter
	{
		[LineNumberTable(126), MethodImpl(MethodImplOptions.NoInlining)]
		internal UnusableMsgHandle()
		{
		}

		/// <summary>
		/// The -1 here differs from NoMsgHandle's 0, so checks on the long value can separate the
		/// two cases.
		/// </summary>
		public override long getLongHandle()
		{
			return -1L;
		}

		public override string toString()
		{
			return "MQHM_UNUSABLE_HMSG";
		}
	}
}
