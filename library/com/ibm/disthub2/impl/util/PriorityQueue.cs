/*
 * Priority queue of arbitrary values ordered by a long priority. Each value is wrapped in a node,
 * and heap storage and ordering come from `APriorityQueue` through `put(node)`, `getMin`,
 * `minNode` and `count`. `put` hands back the node itself as a handle to the entry.
 */
namespace com.ibm.disthub2.impl.util
{
	using ExceptionBuilder = com.ibm.disthub2.spi.ExceptionBuilder;
	using ExceptionConstants = com.ibm.disthub2.spi.ExceptionConstants;

	// Generated from PriorityQueue.java

	public class PriorityQueue : APriorityQueue, ExceptionConstants
	{
		/// <summary>
		/// Pairs a stored value with the priority held in the base node.
		/// </summary>
		internal sealed class OPriorityQueueNode : PriorityQueueNode
		{
			public object value;
			private PriorityQueue outer;

			public OPriorityQueueNode(PriorityQueue a, long b, object c) : base(b)
			{
				outer = a;
				value = c;
			}

			public override string toString()
			{
				return new java.lang.StringBuffer().append("<").append(priority).append(", ").append(value).append(">").toString();
			}
		}

		public PriorityQueue() : base()
		{
		}

		public virtual object put(long l, object obj)
		{
			OPriorityQueueNode opriorityqueuenode = new OPriorityQueueNode(this, l, obj);
			put(opriorityqueuenode);
			return opriorityqueuenode;
		}

		/// <summary>
		/// Removes the minimum entry and returns its value. It returns null on empty, so a stored
		/// null value looks the same as an empty queue.
		/// </summary>
		public virtual object get()
		{
			if (count == 0)
			{
				return null;
			}
			return ((OPriorityQueueNode)getMin()).value;
		}

		/// <summary>
		/// Returns the minimum value without removing it.
		/// </summary>
		public virtual object minElement()
		{
			if (count == 0)
			{
				return null;
			}
			return ((OPriorityQueueNode)minNode()).value;
		}

		/// <summary>
		/// Throws when the queue is empty, since no priority value could stand for "none".
		/// </summary>
		public override long minPriority()
		{
			if (count == 0)
			{
				string text = ExceptionBuilder.buildReasonString(2135325275, null);
				throw new java.lang.NullPointerException(text);
			}
			return ((OPriorityQueueNode)minNode()).priority;
		}
	}
}
