/*
 * Maps keys to values in an array of singly linked buckets, each entry keeping its masked hash so
 * that rehashing need not recompute it. get, containsKey, put and remove pick a bucket as hash
 * modulo the array length and walk its chain. put grows the array through rehash once count
 * reaches threshold, and rehash asks the optional filter about each entry. keys and elements walk
 * the bucket array through an Enumerator, and nothing here locks.
 */
using System;
namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// An unsynchronized hashtable with chained buckets. When it grows past its load factor it
	/// rehashes, and a RehashFilter, if set, decides for each entry whether it stays.
	/// </summary>
	public class FastHashtable : java.lang.Object
	{
		/// <summary>
		/// Asked for every entry while the table rehashes; entries it does not retain are dropped.
		/// </summary>
		public interface RehashFilter
		{
			/// <summary>
			/// Returning false drops the entry; this is called only from rehash, which runs only
			/// while put adds a new key.
			/// </summary>
			bool shouldRetain(object key, object val);
		}

		internal sealed class Entry
		{
			internal int hash;
			internal object key;
			internal object value;
			internal Entry next;
		}

		private Entry[] table;
		private int count;
		/// <summary>
		/// The count at which the next new key triggers a rehash, (int)(buckets × loadFactor): 11 ×
		/// 0.75 gives 8.
		/// </summary>
		private int threshold;
		private float loadFactor;
		private RehashFilter filter;

		public FastHashtable() : this(11, 0.75f)
		{
		}

		public FastHashtable(int initialCapacity) : this(initialCapacity, 0.75f)
		{
		}

		public FastHashtable(int initialCapacity, float loadFactor)
		{
			// A capacity of 1 with factor 0.75 gives threshold 0, so the first put rehashes to 3
			// buckets with threshold 2.
			if (initialCapacity < 1)
			{
				initialCapacity = 1;
			}
			this.loadFactor = loadFactor;
			this.table = new Entry[initialCapacity];
			this.threshold = (int)(initialCapacity * loadFactor);
		}

		/// <summary>
		/// Ignores info and starts empty with the default 11 buckets.
		/// </summary>
		protected FastHashtable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
		{
		}

		public virtual void setRehashFilter(RehashFilter rf)
		{
			this.filter = rf;
		}

		public virtual int size()
		{
			return this.count;
		}

		public virtual bool isEmpty()
		{
			return this.count == 0;
		}

		private static int hashOf(object key)
		{
			// Clearing the sign bit keeps the modulo index non-negative: a hash code of -5 becomes
			// 2147483643, which is bucket 8 of 11. A null key throws here.
			return key.GetHashCode() & 0x7FFFFFFF;
		}

		public virtual object get(object key)
		{
			int hash = hashOf(key);
			for (Entry e = this.table[hash % this.table.Length]; e != null; e = e.next)
			{
				if (e.hash == hash && key.Equals(e.key))
				{
					return e.value;
				}
			}
			return null;
		}

		public virtual bool containsKey(object key)
		{
			int hash = hashOf(key);
			for (Entry e = this.table[hash % this.table.Length]; e != null; e = e.next)
			{
				if (e.hash == hash && key.Equals(e.key))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the value the key had before, or null.
		/// </summary>
		public virtual object put(object key, object value)
		{
			int hash = hashOf(key);
			for (Entry e = this.table[hash % this.table.Length]; e != null; e = e.next)
			{
				if (e.hash == hash && key.Equals(e.key))
				{
					object old = e.value;
					e.value = value;
					return old;
				}
			}
			// Only a new key reaches this check, so replacing a value never rehashes.
			if (this.count >= this.threshold)
			{
				this.rehash();
			}
			// Computed after the rehash because the array length may have changed.
			int index = hash % this.table.Length;
			Entry n = new Entry();
			n.hash = hash;
			n.key = key;
			n.value = value;
			// New entries go at the head of their chain.
			n.next = this.table[index];
			this.table[index] = n;
			this.count++;
			return null;
		}

		public virtual object remove(object key)
		{
			int hash = hashOf(key);
			int index = hash % this.table.Length;
			Entry prev = null;
			for (Entry e = this.table[index]; e != null; prev = e, e = e.next)
			{
				if (e.hash == hash && key.Equals(e.key))
				{
					if (prev == null)
					{
						this.table[index] = e.next;
					}
					else
					{
						prev.next = e.next;
					}
					this.count--;
					return e.value;
				}
			}
			return null;
		}

		public virtual void clear()
		{
			for (int i = 0; i < this.table.Length; i++)
			{
				this.table[i] = null;
			}
			this.count = 0;
		}

		/// <summary>
		/// Doubles the bucket array; entries that the filter does not retain are left out, so the
		/// table may be smaller afterwards.
		/// </summary>
		private void rehash()
		{
			Entry[] old = this.table;
			// The length becomes 2n+1: 11 becomes 23, and the threshold becomes (int)(23 × 0.75) =
			// 17.
			Entry[] grown = new Entry[old.Length * 2 + 1];
			int kept = 0;
			for (int i = 0; i < old.Length; i++)
			{
				Entry e = old[i];
				while (e != null)
				{
					// next is saved first because relinking e into the new array overwrites
					// e.next.
					Entry next = e.next;
					if (this.filter == null || this.filter.shouldRetain(e.key, e.value))
					{
						int index = e.hash % grown.Length;
						e.next = grown[index];
						grown[index] = e;
						kept++;
					}
					e = next;
				}
			}
			this.table = grown;
			// count falls by the entries the filter left out, yet the array still grows.
			this.count = kept;
			this.threshold = (int)(grown.Length * this.loadFactor);
		}

		public virtual java.util.Enumeration keys()
		{
			return new FastHashtable.Enumerator(this.table, true);
		}

		public virtual java.util.Enumeration elements()
		{
			return new FastHashtable.Enumerator(this.table, false);
		}

		internal sealed class Enumerator : java.lang.Object, java.util.Enumeration
		{
			private readonly Entry[] table;
			private readonly bool keys;
			private int index;
			private Entry entry;

			internal Enumerator(Entry[] table, bool keys)
			{
				this.table = table;
				this.keys = keys;
				// Walks buckets from the last down: hasMoreElements steps index back to the next
				// non-empty bucket, and nextElement follows that bucket's chain before moving on.
				this.index = table.Length;
			}

			public bool hasMoreElements()
			{
				while (this.entry == null && this.index > 0)
				{
					this.entry = this.table[--this.index];
				}
				return this.entry != null;
			}

			public object nextElement()
			{
				if (!this.hasMoreElements())
				{
					throw new java.util.NoSuchElementException();
				}
				Entry e = this.entry;
				this.entry = e.next;
				return this.keys ? e.key : e.value;
			}
		}
	}
}
