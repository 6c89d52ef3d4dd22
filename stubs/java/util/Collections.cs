// Stand-in for the Java class library (java.util.Collections): members as the converted code calls them.
namespace java.util
{
	public static class Collections
	{
		public static readonly List EMPTY_LIST = new EmptyList();

		public static void sort(List list) => sort(list, null);

		public static void sort(List list, Comparator c)
		{
			object[] a = list.toArray();
			Arrays.Sort(a, c);
			ListIterator it = list.listIterator();
			foreach (object o in a) { it.next(); it.set(o); }
		}

		public static Map synchronizedMap(Map m) => new SyncMap(m ?? throw new java.lang.NullPointerException());
		public static Set synchronizedSet(Set s) => new SyncSet(s ?? throw new java.lang.NullPointerException(), null);
		public static List synchronizedList(List l) => new SyncList(l ?? throw new java.lang.NullPointerException());

		private sealed class EmptyList : AbstractList, java.io.Serializable.__Interface
		{
			public override int size() => 0;
			public override object get(int index) => throw new java.lang.IndexOutOfBoundsException("Index: " + index);
		}

		// Wrappers that lock one mutex around every call; iteration must be locked by the caller, as in Java.
		[System.Serializable]
		private class SyncCollection : java.lang.Object, Collection, java.io.Serializable.__Interface
		{
			internal readonly Collection c;
			internal readonly object mutex;

			internal SyncCollection(Collection c, object mutex) { this.c = c; this.mutex = mutex ?? this; }

			public int size() { lock (mutex) return c.size(); }
			public bool isEmpty() { lock (mutex) return c.isEmpty(); }
			public bool contains(object o) { lock (mutex) return c.contains(o); }
			public object[] toArray() { lock (mutex) return c.toArray(); }
			public object[] toArray(object[] a) { lock (mutex) return c.toArray(a); }
			public Iterator iterator() => c.iterator();
			public bool add(object o) { lock (mutex) return c.add(o); }
			public bool remove(object o) { lock (mutex) return c.remove(o); }
			public bool addAll(Collection o) { lock (mutex) return c.addAll(o); }
			public void clear() { lock (mutex) c.clear(); }
			public override string toString() { lock (mutex) return c.ToString(); }
		}

		[System.Serializable]
		private sealed class SyncSet : SyncCollection, Set
		{
			internal SyncSet(Set s, object mutex) : base(s, mutex) { }
			public override bool equals(object o) { if (ReferenceEquals(this, o)) return true; lock (mutex) return c.Equals(o); }
			public override int hashCode() { lock (mutex) return c.GetHashCode(); }
		}

		[System.Serializable]
		private sealed class SyncList : SyncCollection, List
		{
			private readonly List l;
			internal SyncList(List l) : base(l, null) { this.l = l; }
			public object get(int index) { lock (mutex) return l.get(index); }
			public void add(int index, object element) { lock (mutex) l.add(index, element); }
			public object remove(int index) { lock (mutex) return l.remove(index); }
			public ListIterator listIterator() => l.listIterator();
			public override bool equals(object o) { if (ReferenceEquals(this, o)) return true; lock (mutex) return l.Equals(o); }
			public override int hashCode() { lock (mutex) return l.GetHashCode(); }
		}

		[System.Serializable]
		private sealed class SyncMap : java.lang.Object, Map, java.io.Serializable.__Interface
		{
			private readonly Map m;
			private readonly object mutex;

			internal SyncMap(Map m) { this.m = m; mutex = this; }

			public int size() { lock (mutex) return m.size(); }
			public bool isEmpty() { lock (mutex) return m.isEmpty(); }
			public bool containsKey(object key) { lock (mutex) return m.containsKey(key); }
			public bool containsValue(object value) { lock (mutex) return m.containsValue(value); }
			public object get(object key) { lock (mutex) return m.get(key); }
			public object put(object key, object value) { lock (mutex) return m.put(key, value); }
			public object remove(object key) { lock (mutex) return m.remove(key); }
			public void putAll(Map o) { lock (mutex) m.putAll(o); }
			public void clear() { lock (mutex) m.clear(); }
			/// <summary>
			/// A new wrapper is built on every call to keySet, entrySet and values, each sharing
			/// this map's mutex; Java's synchronized map creates each view once and returns that
			/// same object afterwards.
			/// </summary>
			public Set keySet() { lock (mutex) return new SyncSet(m.keySet(), mutex); }
			public Set entrySet() { lock (mutex) return new SyncSet(m.entrySet(), mutex); }
			public Collection values() { lock (mutex) return new SyncCollection(m.values(), mutex); }
			public override bool equals(object o) { if (ReferenceEquals(this, o)) return true; lock (mutex) return m.Equals(o); }
			public override int hashCode() { lock (mutex) return m.GetHashCode(); }
			public override string toString() { lock (mutex) return m.ToString(); }
		}
	}
}
