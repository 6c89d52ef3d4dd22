/*
 * Defines a sealed connection-handle type whose only addition to HconnAdapter is a fixed display
 * name.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.constants
{
	internal sealed class UnusableConnHandle : HconnAdapter
	{
		/// <summary>
		/// The constructor is internal, so only code in this assembly can create instances.
		/// </summary>
		[LineNumberTable(78), MethodImpl(MethodImplOptions.NoInlining)]
		internal UnusableConnHandle()
		{
		}

		public override string toString()
		{
			return "MQHC_UNUSABLE_HCONN";
		}
	}
}
