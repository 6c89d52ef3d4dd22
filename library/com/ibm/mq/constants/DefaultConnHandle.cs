/*
 * Defines a sealed connection-handle type that adds nothing to HconnAdapter except a fixed display
 * name.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.constants
{
	internal sealed class DefaultConnHandle : HconnAdapter
	{
		[LineNumberTable(70), MethodImpl(MethodImplOptions.NoInlining)]
		internal DefaultConnHandle()
		{
		}

		/// <summary>
		/// Every instance prints the same constant name, so log output cannot tell two instances
		/// apart.
		/// </summary>
		public override string toString()
		{
			return "MQHC_DEF_HCONN";
		}
	}
}
