/*
 * Defines a sealed message-handle type that reports a fixed numeric value of zero and a fixed
 * name.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.constants
{
	internal sealed class NoMsgHandle : HmsgAdapter
	{
		[LineNumberTable(114), MethodImpl(MethodImplOptions.NoInlining)]
		internal NoMsgHandle()
		{
		}

		/// <summary>
		/// Zero here differs from UnusableMsgHandle's -1, so callers comparing long handles can
		/// tell the two apart.
		/// </summary>
		public override long getLongHandle()
		{
			return 0L;
		}

		public override string toString()
		{
			return "MQHM_NONE";
		}
	}
}
