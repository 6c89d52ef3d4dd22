/*
 * Adds removal of a given node and priority changes to `APriorityQueue`. Each node's `pos` locates
 * it in `elements` directly, with no search. Heap order is then restored with `heapify` (toward
 * the leaves) or `moveUp`. Smaller priorities sit nearer the top.
 */
namespace com.ibm.disthub2.impl.util
{
	using BuildConstants = com.ibm.disthub2.spi.BuildConstants;
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	using LogConstants = com.ibm.disthub2.spi.LogConstants;

	public class PriorityQueuePlus : APriorityQueue, LogConstants, BuildConstants
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void rj() { }
		private static DebugObject debug;

		/// <summary>
		/// The last element fills the vacated slot. It moves down if its priority is larger than
		/// the removed node's, otherwise up. Example: removed priority 5, last element 9, so
		/// `heapify`.
		/// </summary>
		public virtual void remove(PriorityQueueNode pqn)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "remove", pqn);
			}
			int i = pqn.pos;
			setElement(elements[--count], i);
			if (elements[i].priority > pqn.priority)
			{
				heapify(i);
			}
			else
			{
				moveUp(i);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "remove");
			}
		}

		/// <summary>
		/// Adding the same amount to every node keeps their relative order, so no reordering is
		/// done.
		/// </summary>
		public virtual void changePriorityAll(long l)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "changePriorityAll", new java.lang.Long(l));
			}
			for (int i = 0; i < count; i++)
			{
				elements[i].priority += l;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "changePriorityAll");
			}
		}

		/// <summary>
		/// `obj` must be a node in this queue. A positive `l` raises the priority value, so the
		/// node can only need to go down; otherwise it can only need to go up.
		/// </summary>
		public virtual void changePriority(long l, object obj)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "changePriority", new java.lang.Long(l), obj);
			}
			PriorityQueueNode pqn = (PriorityQueueNode)obj;
			int i = pqn.pos;
			pqn.priority += l;
			if (l > 0L)
			{
				heapify(i);
			}
			else
			{
				moveUp(i);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "changePriority");
			}
		}

		public PriorityQueuePlus() : base()
		{
		}

		static PriorityQueuePlus()
		{
			debug = new DebugObject("PriorityQueuePlus");
		}
	}
}
