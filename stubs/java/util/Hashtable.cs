// Stand-in for the Java class library (java.util.Hashtable): members as the converted code calls them.
// Synchronized on the table itself; null keys and values are rejected. keys()/elements() enumerate a snapshot.
using System.Runtime.Serialization;

namespace java.util
{
	[System.Serializable]
	public class Hashtable : Dictionary, Map, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		private HashMap store;

		public Hashtable() { store = new HashMap(); }
		public Hashtable(int initialCapacity) { store = new HashMap(initialCapacity); }
		public Hashtable(int initialCapacity, float loadFactor) { store = new HashMap(initialCapacity, loadFactor); }
		public Hashtable(Map m) : this() { putAll(m); }
		protected Hashtable(SerializationInfo info, StreamingContext context) : this() { }

		public override int size() { lock (this) return store.size(); }
		public override bool isEmpty() { lock (this) return store.isEmpty(); }

		public virtual bool containsKey(object key)
		{
			if (key == null) throw new java.lang.NullPointerException();
			lock (this) return store.containsKey(key);
		}

		public virtual bool contains(object value)
		{
			if (value == null) throw new java.lang.NullPointerException();
			lock (this) return store.containsValue(value);
		}

		public virtual bool containsValue(object value) => contains(value);

		public override object get(object key)
		{
			if (key == null) throw new java.lang.NullPointerException();
			lock (this) return store.get(key);
		}

		public override object put(object key, object value)
		{
			if (key == null || value == null) throw new java.lang.NullPointerException();
			lock (this) return store.put(key, value);
		}

		public override object remove(object key)
		{
			if (key == null) throw new java.lang.NullPointerException();
			lock (this) return store.remove(key);
		}

		/// <summary>
		/// Each put takes the lock on its own, so another thread can see a partly copied map;
		/// Java's Hashtable.putAll is synchronized and copies the whole map under one lock.
		/// </summary>
		public virtual void putAll(Map m)
		{
			foreach (object o in m.entrySet().toArray())
			{
				var e = (Map.Entry)o;
				put(e.getKey(), e.getValue());
			}
		}

		public virtual void clear() { lock (this) store.clear(); }

		public override Enumeration keys() { lock (this) return new Snapshot(store.keySet().toArray()); }
		public override Enumeration elements() { lock (this) return new Snapshot(store.values().toArray()); }

		/// <summary>
		/// These three views come straight from the inner HashMap and take no lock, whereas Java's
		/// Hashtable wraps its key, value and entry views so that they synchronize on the table.
		/// </summary>
		public virtual Set keySet() => store.keySet();
		public virtual Collection values() => store.values();
		public virtual Set entrySet() => store.entrySet();

		public override bool equals(object o) { lock (this) return ReferenceEquals(o, this) || store.equals(o); }
		public override int hashCode() { lock (this) return store.hashCode(); }
		public override string toString() { lock (this) return AbstractMap.ToString(this); }

		public override object clone()
		{
			lock (this)
			{
				var c = (Hashtable)MemberwiseClone();
				c.store = (HashMap)store.clone();
				return c;
			}
		}

		private sealed class Snapshot : java.lang.Object, Enumeration
		{
			private readonly object[] items;
			private int next;
			internal Snapshot(object[] items) { this.items = items; }
			public bool hasMoreElements() => next < items.Length;

			public object nextElement()
			{
				if (next >= items.Length) throw new NoSuchElementException("Hashtable Enumerator");
				return items[next++];
			}
		}
	}
}
