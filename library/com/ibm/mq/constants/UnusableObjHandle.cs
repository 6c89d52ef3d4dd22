/*
 * Defines a sealed object-handle type that reports a fixed integer value of -1 and a fixed name.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.constants
{
	internal sealed class UnusableObjHandle : HobjAdapter
	{
		[LineNumberTable(90), MethodImpl(MethodImplOptions.NoInlining)]
		internal UnusableObjHandle()
		{
		}

		/// <summary>
		/// The -1 here differs from NoObjHandle's 0, so checks on the integer value can separate
		/// the two cases.
		/// </summary>
		public override int getIntegerHandle()
		{
			return -1;
		}

		public override string toString()
		{
			return "MQHO_UNUSABLE_HOBJ";
		}
	}
}
