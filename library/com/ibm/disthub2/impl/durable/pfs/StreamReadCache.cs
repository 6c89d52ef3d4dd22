/*
 * Caches LogDElements by log index up to a fixed count. It also keeps them in a doubly linked list
 * in insertion order so the oldest can be evicted when the cache is full. put takes the write side
 * of a shared ReadWriteLock and get takes the read side, so readers can overlap with each other
 * but not with an insert.
 */
using IKVM.Runtime;

using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.gd;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using java.lang;

namespace com.ibm.disthub2.impl.durable.pfs
{
	public class StreamReadCache : object, ServerLogConstants, ClientLogConstants, LogConstants, BuildConstants
	{
		internal FastHashtable cache;

		internal int maxSize;

		internal int currSize;

		private ReadWriteLock rwLock;

		internal DoublyLinkedListElement lrcList;

		internal object log;

		internal static DebugObject debugObject;

		public StreamReadCache(object lsts, int i)
		{
			ByteCodeHelper.DynamicCast(lsts, typeof(StreamReadCache).TypeHandle, "com.ibm.disthub2.impl.util.log.LogStreamTS");
			this.rwLock = new ReadWriteLock();
			// i is both the table's initial capacity and the entry limit.
			this.cache = new FastHashtable(i, 0.7f);
			this.maxSize = i;
			this.currSize = 0;
			this.lrcList = DoublyLinkedList.createEmptyList();
			this.log = lsts;
		}

		/// <summary>
		/// Stores the key on the element so eviction can later remove it from the table. New
		/// elements go right after the list head. Once currSize reaches maxSize, each insert evicts
		/// the element on the head's prev side, so with maxSize 2, putting 1, 2, 3 drops 1. get
		/// does not reorder the list, so eviction follows insertion order rather than use.
		/// </summary>
		private void putInternal(Long l, LogDElement lde)
		{
			lde.ixl = l;
			this.cache.put(l, lde);
			DoublyLinkedList.insertAfter(this.lrcList, lde);
			if (this.currSize < this.maxSize)
			{
				this.currSize++;
			}
			else
			{
				LogDElement logDElement = (LogDElement)this.lrcList.getPrev();
				DoublyLinkedList.remove(logDElement);
				this.cache.remove(logDElement.ixl);
				if (StreamReadCache.debugObject.debugIt(16))
				{
					StreamReadCache.debugObject.debug(-153415734321212L, new StringBuffer().append("Removing message with index=").append(logDElement.ixl).append(" timestamp=").append(logDElement.t).toString());
				}
			}
		}

		public virtual void put(long l, LogDElement lde)
		{
			Long l2 = new Long(l);
			lock (this.rwLock)
			{
				this.rwLock.acquireWriteLock();
				this.putInternal(l2, lde);
				this.rwLock.releaseWriteLock();
			}
		}

		/// <summary>
		/// Reads under the read lock. A missing index throws instead of returning null, so
		/// callers treat a miss as an error.
		/// </summary>
		public virtual LogDElement get(long l)
		{
			Long l2 = new Long(l);
			LogDElement result;
			this.rwLock.acquireReadLock();
			try
			{
				result = (LogDElement)this.cache.get(l2);
			}
			finally
			{
				this.rwLock.releaseReadLock();
			}
			if (result == null)
			{
				throw new NoClassDefFoundError("com.ibm.disthub2.impl.util.log.LogStreamTS");
			}
			return result;
		}

		/// <summary>
		/// Once the table and list are dropped, put and get can no longer be used.
		/// </summary>
		public virtual void close()
		{
			this.lrcList = null;
			this.cache = null;
		}

		public virtual long firstIndex()
		{
			throw new NoClassDefFoundError("com.ibm.disthub2.impl.util.log.LogStreamTS");
		}

		static StreamReadCache()
		{
			StreamReadCache.debugObject = new DebugObject("StreamReadCache");
		}

		protected internal static DebugObject debug
		{
			get
			{
				return StreamReadCache.debugObject;
			}
		}
	}
}
