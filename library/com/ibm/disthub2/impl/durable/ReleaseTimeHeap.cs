/*
 * Priority queue of durable-subscription nodes ordered by release time, in which a node's time can
 * only move later. setReleaseTime takes a node whose pos is its current slot and stores a strictly
 * larger time as its priority. It then calls heapify from that slot to restore heap order. A time
 * that is not larger leaves the node untouched. The static constructor runs the base class's rj
 * before first use.
 */
using IKVM.Attributes;
using com.ibm.disthub2.impl.util;
using System.Runtime.CompilerServices;
namespace com.ibm.disthub2.impl.durable
{
	public class ReleaseTimeHeap : com.ibm.disthub2.impl.util.PriorityQueuePlus
	{
		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void eg()
		{
		}
		
		private const string copyright = "Licensed Material - Property of Fabrikam \n5648-C63 (c) Copyright Fabrikam Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with Fabrikam Corp.";
		
		[LineNumberTable(28), MethodImpl(MethodImplOptions.NoInlining)]
		public ReleaseTimeHeap()
		{
		}
		
		[LineNumberTable(new byte[] {
			159, 178, 103, 105, 98, 
			103, 108
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual bool setReleaseTime(long l, object obj)
		{
			// The cast throws InvalidCastException if obj is not a PriorityQueueNode.
			com.ibm.disthub2.impl.util.PriorityQueueNode priorityQueueNode = (com.ibm.disthub2.impl.util.PriorityQueueNode)obj;
			// With a priority of 500, l of 500 or 400 returns false with no change, while l of 700
			// stores 700 and reheaps.
			if (l <= priorityQueueNode.priority)
			{
				return false;
			}
			priorityQueueNode.priority = l;
			// heapify must come after the priority store, because it uses the new value to move
			// the node.
			this.heapify(priorityQueueNode.pos);
			return true;
		}
		
		[LineNumberTable(new byte[] {
			159, 187, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			string text = base.toString();
			// The result reads as the count, then " elements:", then the base text.
			return new java.lang.StringBuffer().append(this.size()).append(" elements:").append(text).toString();
		}
		
		[HideFromJava]
		static ReleaseTimeHeap()
		{
			com.ibm.disthub2.impl.util.PriorityQueuePlus.rj();
		}
	}
}
