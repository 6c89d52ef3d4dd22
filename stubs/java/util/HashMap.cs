// Stand-in for the Java class library (java.util.HashMap): members as the converted code calls them.
// Null keys and values are allowed; entries iterate in insertion order (an order Java leaves open).
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace java.util
{
	[System.Serializable]
	public class HashMap : AbstractMap, Map, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		private static readonly object NullKey = new object();

		private Dictionary<object, Node> index;
		private Node head, tail;
		[System.NonSerialized] internal int modCount;

		public HashMap() { index = new Dictionary<object, Node>(JavaOps.EqComparer.Instance); }

		public HashMap(int initialCapacity) : this(initialCapacity, 0.75f) { }

		public HashMap(int initialCapacity, float loadFactor)
		{
			if (initialCapacity < 0) throw new java.lang.IllegalArgumentException("Illegal initial capacity: " + initialCapacity);
			if (loadFactor <= 0 || float.IsNaN(loadFactor)) throw new java.lang.IllegalArgumentException("Illegal load factor: " + loadFactor);
			index = new Dictionary<object, Node>(initialCapacity, JavaOps.EqComparer.Instance);
		}

		public HashMap(Map m) : this() { putAll(m); }

		protected HashMap(SerializationInfo info, StreamingContext context) : this() { }

		private static object K(object key) => key ?? NullKey;

		public override int size() => index.Count;
		public override bool isEmpty() => index.Count == 0;
		public override bool containsKey(object key) => index.ContainsKey(K(key));
		public override object get(object key) => index.TryGetValue(K(key), out Node n) ? n.value : null;

		public override bool containsValue(object value)
		{
			for (Node n = head; n != null; n = n.next) if (JavaOps.Eq(value, n.value)) return true;
			return false;
		}

		public override object put(object key, object value)
		{
			if (index.TryGetValue(K(key), out Node n)) return n.setValue(value);
			n = new Node(key, value) { prev = tail };
			if (tail == null) head = n; else tail.next = n;
			tail = n;
			index[K(key)] = n;
			modCount++;
			return null;
		}

		public override object remove(object key)
		{
			if (!index.TryGetValue(K(key), out Node n)) return null;
			Unlink(n);
			return n.value;
		}

		private void Unlink(Node n)
		{
			index.Remove(K(n.key));
			if (n.prev == null) head = n.next; else n.prev.next = n.next;
			if (n.next == null) tail = n.prev; else n.next.prev = n.prev;
			n.removed = true;
			modCount++;
		}

		public override void clear()
		{
			for (Node n = head; n != null; n = n.next) n.removed = true;
			index.Clear();
			head = tail = null;
			modCount++;
		}

		public override void putAll(Map m)
		{
			if (m is HashMap h) { for (Node n = h.head; n != null; n = n.next) put(n.key, n.value); }
			else base.putAll(m);
		}

		/// <summary>
		/// Each call builds a new view over the same nodes, so entries stay live and writes go
		/// through, but two calls give different objects; Java's HashMap creates its entry set once
		/// and returns it again.
		/// </summary>
		public override Set entrySet() => new EntrySet(this);

		public override object clone()
		{
			var c = (HashMap)MemberwiseClone();
			c.index = new Dictionary<object, Node>(JavaOps.EqComparer.Instance);
			c.head = c.tail = null;
			c.modCount = 0;
			for (Node n = head; n != null; n = n.next) c.put(n.key, n.value);
			return c;
		}

		[System.Serializable]
		private sealed class Node : SimpleEntry
		{
			internal Node prev, next;
			internal bool removed;
			internal Node(object key, object value) : base(key, value) { }
		}

		private sealed class EntrySet : AbstractSet
		{
			private readonly HashMap map;
			internal EntrySet(HashMap map) { this.map = map; }
			public override int size() => map.size();
			public override void clear() => map.clear();
			public override Iterator iterator() => new Itr(map);

			public override bool contains(object o) =>
				o is Map.Entry e && map.index.TryGetValue(K(e.getKey()), out Node n) && JavaOps.Eq(n.value, e.getValue());

			public override bool remove(object o)
			{
				if (!contains(o)) return false;
				map.remove(((Map.Entry)o).getKey());
				return true;
			}
		}

		private sealed class Itr : java.lang.Object, Iterator
		{
			private readonly HashMap map;
			private Node nextNode, last;
			private int expected;

			internal Itr(HashMap map) { this.map = map; nextNode = map.head; expected = map.modCount; }

			public bool hasNext() => nextNode != null;

			public object next()
			{
				if (map.modCount != expected) throw new ConcurrentModificationException();
				if (nextNode == null) throw new NoSuchElementException();
				last = nextNode;
				nextNode = nextNode.next;
				return last;
			}

			public void remove()
			{
				if (last == null) throw new java.lang.IllegalStateException();
				if (map.modCount != expected) throw new ConcurrentModificationException();
				map.Unlink(last);
				last = null;
				expected = map.modCount;
			}
		}
	}
}
