/*
 * Keeps a separate FIFO queue for each key and takes items from the keys in turn. Each queue is
 * stored twice, in the key table `queues` and in `queueVec` in order of creation. `enqueue` adds
 * to both and `remove` drops from both. `dequeueOrNull` and `isEmpty()` share the cursor `qCursor`
 * and both advance it, so a call to `isEmpty()` changes where the next round-robin dequeue starts.
 */
namespace com.ibm.disthub2.impl.util
{
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	using ExceptionConstants = com.ibm.disthub2.spi.ExceptionConstants;

	public class MultiQueue : object, ExceptionConstants
	{
		public int id;
		private FastHashtable queues;
		/// <summary>
		/// Same Queue objects as in `queues`, kept in the order their keys first appeared;
		/// round-robin scans walk this list.
		/// </summary>
		private FastVector queueVec;
		/// <summary>
		/// Index in `queueVec` of the next queue to try; it wraps to 0 once it reaches the element
		/// count.
		/// </summary>
		private int qCursor;
		private static DebugObject debug;

		public MultiQueue(int i)
		{
			queues = new FastHashtable();
			queueVec = new FastVector();
			qCursor = 0;
			this.id = i;
		}

		/// <summary>
		/// A key's queue is created on its first use and then kept, even after it drains, until
		/// `remove` or `makeEmptyAndClean`.
		/// </summary>
		public virtual void enqueue(object obj1, object obj2)
		{
			Queue queue = (Queue)queues.get(obj1);
			if (queue == null)
			{
				queue = new Queue();
				queues.put(obj1, queue);
				queueVec.addElement(queue);
			}
			queue.enqueue(obj2);
		}

		/// <summary>
		/// Tries at most one pass over all queues, starting at `qCursor`, and returns the head of
		/// the first non-empty one, or null if there are no queues or all are empty. Example: three
		/// queues, cursor 2, queue 2 empty, queue 0 not empty: it returns from queue 0 and leaves
		/// the cursor at 1.
		/// </summary>
		public virtual object dequeueOrNull()
		{
			int count = 0;
			Queue queue;
			do
			{
				if (count++ == queueVec.m_count)
				{
					return null;
				}
				queue = (Queue)queueVec.m_data[qCursor++];
				if (qCursor == queueVec.m_count)
				{
					qCursor = 0;
				}
			}
			while (queue.isEmpty());

			return queue.dequeue();
		}

		/// <summary>
		/// Reads straight from the named key's queue and leaves the round-robin cursor where it
		/// was.
		/// </summary>
		public virtual object dequeue(object obj)
		{
			Queue queue = (Queue)queues.get(obj);
			return queue.dequeue();
		}

		/// <summary>
		/// Uses the same scan as `dequeueOrNull`, so it also moves `qCursor` past the first
		/// non-empty queue it finds.
		/// </summary>
		public virtual bool isEmpty()
		{
			int count = 0;
			Queue queue;
			do
			{
				if (count++ == queueVec.m_count)
				{
					return true;
				}
				queue = (Queue)queueVec.m_data[qCursor++];
				if (qCursor == queueVec.m_count)
				{
					qCursor = 0;
				}

				if (queue == null)
				{
					java.lang.System.err.println("Error: isEmpty(1), q==null");
				}
			}
			while (queue.isEmpty());

			return false;
		}

		/// <summary>
		/// A key that has no queue counts as empty.
		/// </summary>
		public virtual bool isEmpty(object obj)
		{
			Queue queue = (Queue)queues.get(obj);
			if (queue != null && !queue.isEmpty())
			{
				return false;
			}
			return true;
		}

		public virtual void makeEmptyAndClean()
		{
			int i = 0;
			for (; i < queueVec.m_count; i++)
			{
				Queue queue = (Queue)queueVec.m_data[i];
				queue.makeEmptyAndClean();
			}
			// Both the list and the key table are reset.
			queueVec.reset();
			queues = new FastHashtable();
			qCursor = 0;
		}

		/// <summary>
		/// Returns true when no queues remain afterwards. If the removed queue was the last in the
		/// list and the cursor now equals the count, the cursor wraps to 0. Example: three queues,
		/// cursor 2, remove index 2: two remain and the cursor becomes 0.
		/// </summary>
		public virtual bool remove(object obj)
		{
			Queue queue = (Queue)queues.remove(obj);
			if (!queue.isEmpty())
			{
				com.ibm.disthub2.impl.util.Assert.failure(new java.lang.StringBuffer().append("Can't remove non-empty queue ").append(obj).toString());
			}

			for (int i = 0; i < queueVec.m_count; i++)
			{
				if (queueVec.m_data[i] == queue)
				{
					queueVec.removeElementAt(i);
					if (qCursor != queueVec.m_count)
						break;
					qCursor = 0;
					break;
				}
			}

			return (queueVec.m_count == 0 ? 1 : 0) != 0;
		}

		static MultiQueue()
		{
			debug = new DebugObject("MultiQueue");
		}
	}
}
