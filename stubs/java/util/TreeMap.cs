// Stand-in for the Java class library (java.util.TreeMap): members as the converted code calls them.
// Keys kept sorted by their natural ordering or the given Comparator.
using System.Collections.Generic;

namespace java.util
{
	[System.Serializable]
	public class TreeMap : AbstractMap, SortedMap, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		private readonly Comparator cmp;
		private SortedDictionary<object, SimpleEntry> tree;
		[System.NonSerialized] private int modCount;

		public TreeMap() : this((Comparator)null) { }
		public TreeMap(Comparator comparator) { cmp = comparator; tree = new SortedDictionary<object, SimpleEntry>(new JavaOps.Comparer(comparator)); }

		public override int size() => tree.Count;
		public override bool containsKey(object key) => tree.ContainsKey(key);
		/// <summary>
		/// SortedDictionary rejects a null key with ArgumentNullException even when the Comparator
		/// accepts nulls, whereas Java's TreeMap passes null keys to such a Comparator.
		/// </summary>
		public override object get(object key) => tree.TryGetValue(key, out SimpleEntry e) ? e.value : null;

		public override object put(object key, object value)
		{
			if (tree.TryGetValue(key, out SimpleEntry e)) return e.setValue(value);
			tree[key] = new SimpleEntry(key, value);
			modCount++;
			return null;
		}

		public override object remove(object key)
		{
			if (!tree.TryGetValue(key, out SimpleEntry e)) return null;
			tree.Remove(key);
			modCount++;
			return e.value;
		}

		public override void clear() { tree.Clear(); modCount++; }

		public override Set entrySet() => new EntrySet(this);

		public override object clone()
		{
			var c = (TreeMap)MemberwiseClone();
			c.tree = new SortedDictionary<object, SimpleEntry>(new JavaOps.Comparer(cmp));
			foreach (var e in tree.Values) c.tree[e.key] = new SimpleEntry(e.key, e.value);
			return c;
		}

		private sealed class EntrySet : AbstractSet
		{
			private readonly TreeMap map;
			internal EntrySet(TreeMap map) { this.map = map; }
			public override int size() => map.size();
			public override void clear() => map.clear();
			public override Iterator iterator() => new Itr(map);
		}

		// Iterates the entries in key order; fail-fast, removal through the map.
		private sealed class Itr : java.lang.Object, Iterator
		{
			private readonly TreeMap map;
			private readonly SimpleEntry[] entries;
			private int pos, expected;
			private SimpleEntry last;

			internal Itr(TreeMap map)
			{
				this.map = map;
				entries = new SimpleEntry[map.tree.Count];
				map.tree.Values.CopyTo(entries, 0);
				expected = map.modCount;
			}

			public bool hasNext() => pos < entries.Length;

			public object next()
			{
				if (map.modCount != expected) throw new ConcurrentModificationException();
				if (pos >= entries.Length) throw new NoSuchElementException();
				return last = entries[pos++];
			}

			public void remove()
			{
				if (last == null) throw new java.lang.IllegalStateException();
				if (map.modCount != expected) throw new ConcurrentModificationException();
				map.remove(last.key);
				last = null;
				expected = map.modCount;
			}
		}
	}
}
