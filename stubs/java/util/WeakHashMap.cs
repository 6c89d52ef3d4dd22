// Stand-in for the Java class library (java.util.WeakHashMap): members as the converted code calls them.
// Keys are held weakly (compared with equals/hashCode); entries whose key was collected drop out.
using System.Collections.Generic;

namespace java.util
{
	public class WeakHashMap : AbstractMap, Map
	{
		private readonly Dictionary<object, Slot> index = new Dictionary<object, Slot>(KeyComparer.Instance);
		/// <summary>
		/// This counts structural changes, but no iterator here reads it, so iterating never throws
		/// ConcurrentModificationException as Java's fail-fast WeakHashMap iterators do.
		/// </summary>
		private int modCount;

		public WeakHashMap() { }

		// A weakly held key with its hash fixed at insertion; lookups use the live key itself.
		private sealed class Slot
		{
			internal readonly System.WeakReference<object> key;
			internal readonly int hash;
			internal readonly bool isNull;
			internal object value;

			internal Slot(object k, object v) { isNull = k == null; key = new System.WeakReference<object>(k ?? this); hash = JavaOps.Hash(k); value = v; }

			internal bool TryKey(out object k)
			{
				if (isNull) { k = null; return true; }
				return key.TryGetTarget(out k);
			}
		}

		private sealed class Probe
		{
			internal readonly object key;
			internal Probe(object key) { this.key = key; }
		}

		private sealed class KeyComparer : IEqualityComparer<object>
		{
			internal static readonly KeyComparer Instance = new KeyComparer();

			public new bool Equals(object a, object b)
			{
				if (ReferenceEquals(a, b)) return true;
				if (!Live(a, out bool an, out object ak) || !Live(b, out bool bn, out object bk)) return false;
				return an == bn && (an || JavaOps.Eq(ak, bk));
			}

			private static bool Live(object o, out bool isNull, out object k)
			{
				if (o is Probe p) { k = p.key; isNull = k == null; return true; }
				var s = (Slot)o;
				isNull = s.isNull;
				return s.TryKey(out k);
			}

			public int GetHashCode(object o) => o is Probe p ? JavaOps.Hash(p.key) : ((Slot)o).hash;
		}

		private void Expunge()
		{
			List<object> dead = null;
			foreach (var s in index.Keys) if (!((Slot)s).TryKey(out _)) (dead ??= new List<object>()).Add(s);
			if (dead == null) return;
			foreach (var s in dead) index.Remove(s);
			modCount++;
		}

		public override int size() { Expunge(); return index.Count; }
		public override bool containsKey(object key) => index.ContainsKey(new Probe(key));
		public override object get(object key) => index.TryGetValue(new Probe(key), out Slot s) ? s.value : null;

		public override object put(object key, object value)
		{
			Expunge();
			if (index.TryGetValue(new Probe(key), out Slot s))
			{
				object old = s.value;
				s.value = value;
				return old;
			}
			s = new Slot(key, value);
			index[s] = s;
			modCount++;
			return null;
		}

		public override object remove(object key)
		{
			var p = new Probe(key);
			if (!index.TryGetValue(p, out Slot s)) return null;
			index.Remove(p);
			modCount++;
			return s.value;
		}

		public override void clear() { index.Clear(); modCount++; }

		public override Set entrySet()
		{
			Expunge();
			var live = new List<object>();
			foreach (Slot s in index.Values) if (s.TryKey(out object k)) live.Add(new Entry(this, k, s));
			return new EntrySet(this, live);
		}

		private sealed class Entry : SimpleEntry
		{
			private readonly Slot slot;
			internal Entry(WeakHashMap map, object k, Slot slot) : base(k, slot.value) { this.slot = slot; }
			public override object setValue(object v) { slot.value = v; return base.setValue(v); }
		}

		// A snapshot of the live entries; removal goes through to the map.
		private sealed class EntrySet : AbstractSet
		{
			private readonly WeakHashMap map;
			private readonly List<object> entries;
			internal EntrySet(WeakHashMap map, List<object> entries) { this.map = map; this.entries = entries; }
			/// <summary>
			/// The count is fixed when entrySet is called: removing through this set's iterator
			/// drops the key from the map but not from this list, whereas Java's entry-set view
			/// shrinks with the map.
			/// </summary>
			public override int size() => entries.Count;
			public override Iterator iterator() => new Itr(this);

			private sealed class Itr : java.lang.Object, Iterator
			{
				private readonly EntrySet set;
				private int pos;
				private Map.Entry last;
				internal Itr(EntrySet set) { this.set = set; }
				public bool hasNext() => pos < set.entries.Count;

				public object next()
				{
					if (pos >= set.entries.Count) throw new NoSuchElementException();
					return last = (Map.Entry)set.entries[pos++];
				}

				public void remove()
				{
					if (last == null) throw new java.lang.IllegalStateException();
					set.map.remove(last.getKey());
					last = null;
				}
			}
		}
	}
}
