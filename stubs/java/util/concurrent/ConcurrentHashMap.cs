// Stand-in for the Java class library (java.util.concurrent.ConcurrentHashMap): members as the converted code calls them.
// Backed by .NET ConcurrentDictionary; null keys and values are rejected; iterators are weakly consistent (never
// throw ConcurrentModificationException) and remove through the map.
using System.Collections.Concurrent;
using System.Collections.Generic;
using java.util;

namespace java.util.concurrent
{
	[System.Serializable]
	public class ConcurrentHashMap : AbstractMap, Map, java.io.Serializable.__Interface
	{
		private readonly ConcurrentDictionary<object, object> d = new ConcurrentDictionary<object, object>();

		public ConcurrentHashMap() { }

		private static object Check(object o) => o ?? throw new java.lang.NullPointerException();

		public override int size() => d.Count;
		public override bool isEmpty() => d.IsEmpty;
		public override bool containsKey(object key) => d.ContainsKey(Check(key));
		public override object get(object key) => d.TryGetValue(Check(key), out object v) ? v : null;

		public override bool containsValue(object value)
		{
			Check(value);
			foreach (var kv in d) if (JavaOps.Eq(value, kv.Value)) return true;
			return false;
		}

		public override object put(object key, object value)
		{
			Check(key);
			Check(value);
			object old = null;
			d.AddOrUpdate(key, value, (k, o) => { old = o; return value; });
			return old;
		}

		public virtual object putIfAbsent(object key, object value)
		{
			Check(key);
			Check(value);
			while (true)
			{
				if (d.TryGetValue(key, out object old)) return old;
				if (d.TryAdd(key, value)) return null;
			}
		}

		public override object remove(object key) => d.TryRemove(Check(key), out object v) ? v : null;
		public override void clear() => d.Clear();

		public override Set entrySet() => new EntrySet(this);

		private sealed class EntrySet : AbstractSet
		{
			private readonly ConcurrentHashMap map;
			internal EntrySet(ConcurrentHashMap map) { this.map = map; }
			public override int size() => map.size();
			public override void clear() => map.clear();
			public override Iterator iterator() => new Itr(map);
		}

		private sealed class Entry : SimpleEntry
		{
			private readonly ConcurrentHashMap map;
			internal Entry(ConcurrentHashMap map, object k, object v) : base(k, v) { this.map = map; }
			public override object setValue(object v) { map.put(getKey(), v); return base.setValue(v); }
		}

		private sealed class Itr : java.lang.Object, Iterator
		{
			private readonly ConcurrentHashMap map;
			private readonly IEnumerator<KeyValuePair<object, object>> e;
			private bool ready, more;
			private object lastKey;
			private bool hasLast;

			internal Itr(ConcurrentHashMap map) { this.map = map; e = map.d.GetEnumerator(); }

			public bool hasNext()
			{
				if (!ready) { more = e.MoveNext(); ready = true; }
				return more;
			}

			public object next()
			{
				if (!hasNext()) throw new NoSuchElementException();
				ready = false;
				lastKey = e.Current.Key;
				hasLast = true;
				return new Entry(map, e.Current.Key, e.Current.Value);
			}

			public void remove()
			{
				if (!hasLast) throw new java.lang.IllegalStateException();
				map.d.TryRemove(lastKey, out _);
				hasLast = false;
			}
		}

		/// <summary>
		/// No member of this stub creates this enumeration and its enumerator field is never
		/// assigned; Java's ConcurrentHashMap offers keys() and elements() enumerations, which this
		/// stub lacks.
		/// </summary>
		private sealed class Enum : java.lang.Object, Enumeration
		{
			private readonly IEnumerator<object> e;
			private bool ready, more;

			public bool hasMoreElements()
			{
				if (!ready) { more = e.MoveNext(); ready = true; }
				return more;
			}

			public object nextElement()
			{
				if (!hasMoreElements()) throw new NoSuchElementException();
				ready = false;
				return e.Current;
			}
		}
	}
}
