/*
 * Stores entries in a chained hash table keyed by int, where each entry carries its own prev/next
 * links, key and owning table, so no node is allocated per insertion and an entry belongs to at
 * most one table at a time. Keys go in bucket abs(key % capacity), and each bucket is a doubly
 * linked list tracked by head and tail arrays, so appends and unlinks take constant time. put, get
 * and both remove overloads are synchronized on the table and share a one-entry cache of the last
 * entry found. When the count passes capacity times the load factor, rehash grows the capacity to
 * a prime from a fixed table until that table runs out. The nested iterator walks the buckets in
 * index order through GetBucketHead.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using ikvm.lang;
using java.lang;
using java.util;

namespace com.ibm.mq.jmqi.remote.util
{
	public class RemoteIntHashtable : JmqiObject, Iterable, System.Collections.IEnumerable
	{
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/util/RemoteIntHashtable.java";
		/// <summary>
		/// Each rehash asks for about three times the current bucket count: 11 becomes
		/// findPrime(33) = 37, then findPrime(111) = 113.
		/// </summary>
		private const float REHASH_FACTOR = 3.0f;
		private const int MQCC_FAILED = 2;
		private const int MQRC_UNEXPECTED_ERROR = 2195;
		/// <summary>
		/// Ascending primes that the bucket count is drawn from; once findPrime reaches the last
		/// one, reachedMaxCapacity stops further growth.
		/// </summary>
		private int[] PRIMES_TABLE;
		private bool reachedMaxCapacity;
		internal float loadFactor;
		internal int capacity;
		internal int size;
		/// <summary>
		/// Cache of the last entry found or stored, checked by key before any bucket is searched;
		/// remove clears it when it points at the removed entry.
		/// </summary>
		private RemoteIntHashtableEntry lastAccessed;
		/// <summary>
		/// Parallel arrays indexed by bucket, holding the first and last entry of each chain; both
		/// must be updated together whenever a chain changes.
		/// </summary>
		private RemoteIntHashtableEntry[] bucketHeads;
		private RemoteIntHashtableEntry[] bucketTails;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureLoaded()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RemoteIntHashtable(JmqiEnvironment env):base(env)
		{
			PRIMES_TABLE = new int[]
			{
				2, 
				3, 
				5, 
				7, 
				11, 
				13, 
				17, 
				19, 
				23, 
				29, 
				37, 
				41, 
				47, 
				53, 
				59, 
				67, 
				79, 
				89, 
				101, 
				113, 
				127, 
				149, 
				167, 
				191, 
				211, 
				233, 
				257, 
				283, 
				313, 
				347, 
				383, 
				431, 
				479, 
				541, 
				599, 
				659, 
				727, 
				809, 
				907, 
				1009, 
				1117, 
				1229, 
				1361, 
				1499, 
				1657, 
				1823, 
				2011, 
				2213, 
				2437, 
				2683, 
				2953, 
				3251, 
				3581, 
				3943, 
				4339, 
				4783, 
				5273, 
				5801, 
				6389, 
				7039, 
				7753, 
				8537, 
				9391, 
				10331, 
				11369, 
				12511, 
				13763, 
				15149, 
				16673, 
				18341, 
				20177, 
				22229, 
				24469, 
				26921, 
				29629, 
				32603, 
				35869, 
				39461, 
				43411, 
				47777, 
				52561, 
				57829, 
				63617, 
				69991, 
				76991, 
				84691, 
				93169
			};
			reachedMaxCapacity = false;
			// With capacity 11 and load factor 0.75, the ninth distinct key pushes size above 8.25
			// and triggers the first rehash.
			loadFactor = 0.75f;
			capacity = 11;
			size = 0;
			lastAccessed = null;
			bucketHeads = new RemoteIntHashtableEntry[capacity];
			bucketTails = new RemoteIntHashtableEntry[capacity];
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public virtual RemoteIntHashtableEntry get(int key)
		{
			// A cache hit returns at once; since a matching key always maps to the same bucket, no
			// bucket check is needed.
			if (null != lastAccessed && lastAccessed.htKey == key)
			{
				return lastAccessed;
			}
			// The remainder keeps the sign of key, so abs maps negative keys onto the same bucket
			// range; for example -25 % 11 is -3, giving bucket 3.
			int bucket = java.lang.Math.abs(key % capacity);
			RemoteIntHashtableEntry bucketEntry = bucketHeads[bucket];
			while (null != bucketEntry)
			{
				if (bucketEntry.htKey == key)
				{
					lastAccessed = bucketEntry;
					return bucketEntry;
				}
				bucketEntry = bucketEntry.htNext;
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public virtual void put(int key,RemoteIntHashtableEntry entry)
		{
			// An entry already in this table under the same key may be put again; one held by
			// another table or stored under a different key is reported through FFST and rejected
			// with MQRC_UNEXPECTED_ERROR.
			if (null != entry.htIn)
			{
				if (entry.htIn != this || entry.htKey != key)
				{
					java.util.HashMap ht = new java.util.HashMap();
					ht.put("key",java.lang.Integer.valueOf(key));
					ht.put("this",this);
					ht.put("Entry",entry);
					ht.put("Description","Object appears to already be in a hash table");
					com.ibm.msg.client.commonservices.trace.Trace.ffst(this
																		  ,"put(int,T)"
																		  ,"01"
																		  ,ht
																		  ,null);
					JmqiException jex = new JmqiException(env
															 ,JmqiException.NO_AMQ_MESSAGE
															 ,null
															 ,MQCC_FAILED
															 ,MQRC_UNEXPECTED_ERROR
															 ,null);
					throw jex;
				}
			}
			int bucket = java.lang.Math.abs(key % capacity);
			// Lookup goes through get, which also makes the old entry the cached one; it is
			// unlinked below and the cache is moved to the new entry.
			RemoteIntHashtableEntry oldEntry = get(key);
			if (null != oldEntry)
			{
				// Replacement: the new entry takes the old one's exact place in the chain, fixing
				// its neighbours or the bucket head and tail, and size is left unchanged.
				RemoteIntHashtableEntry next = oldEntry.htNext;
				entry.htNext = next;
				if (null == next)
				{
					bucketTails[bucket] = entry;
				}
				else
				{
					next.htPrev = entry;
				}
				RemoteIntHashtableEntry prev = oldEntry.htPrev;
				entry.htPrev = prev;
				if (null == prev)
				{
					bucketHeads[bucket] = entry;
				}
				else
				{
					prev.htNext = entry;
				}
				lastAccessed = entry;
				// When the same entry is put again it has just been linked into its own place, so
				// resetting it would wipe the links it now holds.
				if (oldEntry != entry)
				{
					oldEntry.htReset();
				}
			}
			else
			{
				// New key: the entry is appended at the bucket's tail, or becomes both head and
				// tail of an empty bucket, and size grows by one.
				if (null == bucketTails[bucket])
				{
					entry.htPrev = null;
					entry.htNext = null;
					bucketTails[bucket] = entry;
					bucketHeads[bucket] = entry;
				}
				else
				{
					bucketTails[bucket].htNext = entry;
					entry.htPrev = bucketTails[bucket];
					entry.htNext = null;
					bucketTails[bucket] = entry;
				}
				size++;
			}
			// Ownership and key are set last, for both replacement and insertion, so contains and
			// later removes recognise the entry.
			entry.htIn = this;
			entry.htKey = key;
			// Growth stops once the primes table is exhausted, after which chains simply lengthen.
			if (size > (float)(capacity * loadFactor) && !reachedMaxCapacity)
			{
				rehash();
			}
		}

		public virtual bool contains(RemoteIntHashtableEntry entry)
		{
			// Checks only the owning table, not the key or the chain position.
			return entry.htIn == this;
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public virtual void remove(int key,RemoteIntHashtableEntry entry)
		{
			// The entry must be owned by this table and stored under exactly this key; anything
			// else, including null, goes through FFST and a JmqiException.
			if (null == entry || entry.htIn != this || key != entry.htKey)
			{
				java.util.HashMap ht = new java.util.HashMap();
				ht.put("key",java.lang.Integer.valueOf(key));
				ht.put("this",this);
				ht.put("Entry",entry);
				ht.put("Description","Attempt to remove an invalid object from the hash table");
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this
																	  ,"sendTSH(RemoteTls,RfpTSH,RemoteSession)"
																	  ,"01"
																	  ,ht
																	  ,null);
				JmqiException jex = new JmqiException(env
														 ,JmqiException.NO_AMQ_MESSAGE
														 ,null
														 ,MQCC_FAILED
														 ,MQRC_UNEXPECTED_ERROR
														 ,null);
				throw jex;
			}
			// Unlinking uses only the entry's own links plus the bucket's head and tail, so no
			// chain search is made.
			int bucket = java.lang.Math.abs(key % capacity);
			RemoteIntHashtableEntry prev = entry.htPrev;
			RemoteIntHashtableEntry next = entry.htNext;
			if (null == prev)
			{
				bucketHeads[bucket] = next;
			}
			else
			{
				prev.htNext = next;
			}
			if (null == next)
			{
				bucketTails[bucket] = prev;
			}
			else
			{
				next.htPrev = prev;
			}
			if (entry == lastAccessed)
			{
				lastAccessed = null;
			}
			size--;
			// Reset puts the key back to -1 and clears ownership, so the entry can be put into
			// this or another table again.
			entry.htReset();
		}

		public virtual int getSize()
		{
			return size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Iterator iterator()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this
																	   ,"com.ibm.mq.jmqi.remote.util.RemoteIntHashtable<T"
																	   ,"iterator()");
			}
			java.util.Iterator thisIterator = getIterator();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this
																	  ,"com.ibm.mq.jmqi.remote.util.RemoteIntHashtable<T"
																	  ,"iterator()"
																	  ,thisIterator);
			}
			return thisIterator;
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public virtual void putOrMove(int key,RemoteIntHashtableEntry entry)
		{
			// A key of -1 marks an entry held by no table, so only an entry already placed is
			// removed first; this lets an entry change key within this table in one synchronized
			// call.
			if (-1 != entry.htKey)
			{
				remove(entry.htKey,entry);
			}
			put(key,entry);
		}

		public virtual int getCapacity()
		{
			return capacity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RemoteIntHashtableEntry GetBucketHead(RemoteIntHashtable table,int bucket)
		{
			return table.getBucket(bucket);
		}

		private RemoteIntHashtableEntry getBucket(int i)
		{
			return bucketHeads[i];
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		private void rehash()
		{
			// Every entry is relinked into freshly allocated arrays by its key modulo the new
			// count, in old bucket order; the arrays and capacity are swapped in only after the
			// whole walk is done.
			int newCapacity = findPrime((int)(capacity * REHASH_FACTOR));
			RemoteIntHashtableEntry[] newBucketHeads = new RemoteIntHashtableEntry[newCapacity];
			RemoteIntHashtableEntry[] newBucketTails = new RemoteIntHashtableEntry[newCapacity];
			for (int i = 0; i < capacity; i++)
			{
				RemoteIntHashtableEntry entry = bucketHeads[i];
				while (null != entry)
				{
					// The next link is saved first because relinking overwrites htNext.
					RemoteIntHashtableEntry nextEntry = entry.htNext;
					int rehashBucket = java.lang.Math.abs(entry.htKey % newCapacity);
					if (null == newBucketTails[rehashBucket])
					{
						entry.htPrev = null;
						entry.htNext = null;
						newBucketTails[rehashBucket] = entry;
						newBucketHeads[rehashBucket] = entry;
					}
					else
					{
						newBucketTails[rehashBucket].htNext = entry;
						entry.htPrev = newBucketTails[rehashBucket];
						entry.htNext = null;
						newBucketTails[rehashBucket] = entry;
					}
					entry = nextEntry;
				}
			}
			bucketHeads = newBucketHeads;
			bucketTails = newBucketTails;
			capacity = newCapacity;
		}

		/// <summary>
		/// Returns the first prime at least as large as the request, or the largest prime when none
		/// is; for example 33 returns 37.
		/// </summary>
		private int findPrime(int capacity)
		{
			int i = 0;
			int prime = 0;
			while (i < PRIMES_TABLE.Length && (prime = PRIMES_TABLE[i++]) < capacity)
			{
			}
			// i equals the table length both when the last prime is the one chosen and when the
			// request exceeds it, so either case marks the table as at maximum capacity.
			reachedMaxCapacity = i == PRIMES_TABLE.Length;
			return prime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Iterator getIterator()
		{
			java.util.Iterator hashtableIterator = new RemoteIntHashtable.RemoteIntHashtableIterator(env
																									   ,this);
			return hashtableIterator;
		}

		/// <summary>
		/// Looks the key up first, so a missing key is ignored rather than reported.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public virtual void remove(int key)
		{
			RemoteIntHashtableEntry entry = get(key);
			if (null != entry)
			{
				remove(key,entry);
			}
		}

		static RemoteIntHashtable()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.util.RemoteIntHashtable<T"
																	   ,"static"
																	   ,"SCCS id"
																	   , sccsid);
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return new IterableEnumerator(this);
		}

		/// <summary>
		/// Walks the table bucket by bucket, always holding the following entry ready, so hasNext
		/// is a null check and the returned entry can be removed without losing the position.
		/// </summary>
		internal sealed class RemoteIntHashtableIterator : JmqiObject, java.util.Iterator
		{
			internal RemoteIntHashtable table;
			/// <summary>
			/// Fixed from the capacity at construction; a later rehash is not picked up.
			/// </summary>
			internal int lastBucket;
			internal int currentBucket;
			internal RemoteIntHashtableEntry lastReturned;
			internal RemoteIntHashtableEntry nextEntry;
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void preLoadNextEntry()
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this
																		  ,"com.ibm.mq.jmqi.remote.util.RemoteIntHashtableIterator"
																		  ,"preLoadNextEntry()");
				}
				nextEntry = null;
				// Continues along the chain of the entry just returned; when that chain ends, it
				// moves to the heads of later buckets until one is non-empty or the last bucket is
				// passed.
				if (null != lastReturned)
				{
					nextEntry = lastReturned.htNext;
				}
				while (null == nextEntry && currentBucket <= lastBucket)
				{
					nextEntry = RemoteIntHashtable.GetBucketHead(table,currentBucket);
					currentBucket++;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this
																		  ,"com.ibm.mq.jmqi.remote.util.RemoteIntHashtableIterator"
																		  ,"preLoadNextEntry()");
				}
			}

			public bool hasNext()
			{
				return null != nextEntry;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RemoteIntHashtableIterator(JmqiEnvironment env,RemoteIntHashtable table):base(env)
			{
				currentBucket = 0;
				lastReturned = null;
				nextEntry = null;
				this.table = table;
				lastBucket = table.getCapacity() - 1;
				preLoadNextEntry();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public System.Object next()
			{
				if (!hasNext())
				{
					throw new java.util.NoSuchElementException();
				}
				// The successor is loaded before the entry is handed back, so removing that entry
				// afterwards, which resets its links, does not end the walk.
				lastReturned = nextEntry;
				preLoadNextEntry();
				return lastReturned;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void remove()
			{
				// A second remove of the same entry fails the ownership check in the table's
				// remove, and that JmqiException is rethrown as IllegalStateException with its
				// message.
				try
				{
					table.remove(lastReturned.htKey,lastReturned);
				}
				catch (JmqiException jex)
				{
					java.lang.IllegalStateException exp = new java.lang.IllegalStateException(jex.getMessage());
					throw exp;
				}
			}
		}
	}
}
