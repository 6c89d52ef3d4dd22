/*
 * Defines a sealed object-handle type that reports a fixed integer value of zero and a fixed name.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.constants
{
	internal sealed class NoObjHandle : HobjAdapter
	{
		[LineNumberTable(102), MethodImpl(MethodImplOptions.NoInlining)]
		internal NoObjHandle()
		{
		}

		/// <summary>
		/// Zero here differs from UnusableObjHandle's -1, so comparisons on the integer handle can
		/// tell the two apart.
		/// </summary>
		public override int getIntegerHandle()
		{
			return 0;
		}

		public override string toString()
		{
			return "MQHO_NONE";
		}
	}
}
