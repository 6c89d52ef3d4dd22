using System;
namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// A hashtable keyed by primitive longs, so lookups need no boxed key.
	/// </summary>
	public class LongHashTable : java.lang.Object
	{
		private readonly System.Collections.Generic.Dictionary<long, object> table = new System.Collections.Generic.Dictionary<long, object>();

		public LongHashTable()
		{
		}

		/// <summary>
		/// Returns the previous value for the key, or null.
		/// </summary>
		public virtual object put(long key, object value)
		{
			object old;
			this.table.TryGetValue(key, out old);
			this.table[key] = value;
			return old;
		}

		public virtual object get(long key)
		{
			object value;
			return this.table.TryGetValue(key, out value) ? value : null;
		}
	}
}
