/*
 * Heap entry linking a subscription name and a pubend id to a release time, which the node uses as
 * its priority. The constructor passes releaseTime to the base as the priority, marks the node
 * dirty and sets pos to -1. seName is left null until it is assigned from outside. toString prints
 * the node as (subName,seName,pid:priority).
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.util;
using System.Threading;
namespace com.ibm.disthub2.impl.durable
{
	public class ReleaseTimeHeapNode : com.ibm.disthub2.impl.util.PriorityQueueNode
	{
		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void ef()
		{
		}
		
		public string seName;
		
		public string subName;
		
		private long pid;
		
		/// <summary>
		/// dirty is volatile so that writes from one thread are seen by others, and it is not
		/// serialized.
		/// </summary>
		[NonSerialized]
		public volatile bool dirty;
		
		private const string copyright = "Licensed Material - Property of Fabrikam \n5648-C63 (c) Copyright Fabrikam Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with Fabrikam Corp.";
		
		[LineNumberTable(new byte[] {
			159, 177, 105, 103, 103, 
			110, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal ReleaseTimeHeapNode(long pubendId, long releaseTime, string subscriptionName) : base(releaseTime)
		{
			this.pid = pubendId;
			this.subName = subscriptionName;
			this.dirty = true;
			// The full barrier keeps the dirty write from being reordered past the pos store that
			// follows it.
			Thread.MemoryBarrier();
			// pos starts at -1 rather than 0, so a new node does not point at the first heap slot.
			this.pos = -1;
		}
		
		public virtual long getPubendId()
		{
			return this.pid;
		}
		
		[LineNumberTable(45), MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// A node named s1, with seName unset, pid 7 and priority 900, prints as
			// (s1,null,7:900).
			return new java.lang.StringBuffer().append("(").append(this.subName).append(",").append(this.seName).append(",").append(this.pid).append(":").append(this.priority).append(")").toString();
		}
		
		[HideFromJava]
		static ReleaseTimeHeapNode()
		{
			com.ibm.disthub2.impl.util.PriorityQueueNode.rh();
		}
	}
}
