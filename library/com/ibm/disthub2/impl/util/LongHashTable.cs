using System;
namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// A hashtable keyed by primitive longs, so lookups need no boxed key. HTab holds
	/// m_capacity chains of ListItems, which EnumList walks.
	/// </summary>
	public class LongHashTable : java.lang.Object
	{
		internal ListItem[] HTab;
		internal int m_capacity;
		private int count;

		public LongHashTable() : this(101)
		{
		}

		public LongHashTable(int capacity)
		{
			this.m_capacity = capacity < 1 ? 1 : capacity;
			this.HTab = new ListItem[this.m_capacity];
		}

		private int indexOf(long key)
		{
			return (int)((ulong)(key ^ (key >> 32)) % (ulong)this.m_capacity);
		}

		public virtual int size()
		{
			return this.count;
		}

		/// <summary>
		/// Returns the previous value for the key, or null.
		/// </summary>
		public virtual object put(long key, object value)
		{
			int index = this.indexOf(key);
			for (ListItem item = this.HTab[index]; item != null; item = item.next)
			{
				if (item.key == key)
				{
					object old = item.data;
					item.data = value;
					return old;
				}
			}
			ListItem n = new ListItem(key, value);
			n.next = this.HTab[index];
			this.HTab[index] = n;
			this.count++;
			return null;
		}

		public virtual object get(long key)
		{
			for (ListItem item = this.HTab[this.indexOf(key)]; item != null; item = item.next)
			{
				if (item.key == key)
				{
					return item.data;
				}
			}
			return null;
		}
	}
}
