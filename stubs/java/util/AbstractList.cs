// Stand-in for the Java class library (java.util.AbstractList): members as the converted code calls them.
namespace java.util
{
	public abstract class AbstractList : AbstractCollection, List
	{
		[System.NonSerialized] protected internal int modCount;

		protected AbstractList() { }

		public abstract object get(int index);

		public virtual object set(int index, object element) => throw new java.lang.UnsupportedOperationException();
		public virtual void add(int index, object element) => throw new java.lang.UnsupportedOperationException();
		public virtual object remove(int index) => throw new java.lang.UnsupportedOperationException();

		public override bool add(object o) { add(size(), o); return true; }

		public virtual int indexOf(object o)
		{
			for (int i = 0, n = size(); i < n; i++) if (JavaOps.Eq(o, get(i))) return i;
			return -1;
		}

		public virtual int lastIndexOf(object o)
		{
			for (int i = size() - 1; i >= 0; i--) if (JavaOps.Eq(o, get(i))) return i;
			return -1;
		}

		public override bool contains(object o) => indexOf(o) >= 0;

		public override void clear() { for (int i = size() - 1; i >= 0; i--) remove(i); }

		public override Iterator iterator() => new Itr(this, 0);
		public virtual ListIterator listIterator() => new Itr(this, 0);

		public override bool equals(object o)
		{
			if (ReferenceEquals(o, this)) return true;
			if (!(o is List l) || l.size() != size()) return false;
			Iterator a = iterator(), b = l.iterator();
			while (a.hasNext()) if (!JavaOps.Eq(a.next(), b.next())) return false;
			return true;
		}

		public override int hashCode()
		{
			int h = 1;
			for (Iterator it = iterator(); it.hasNext();) h = 31 * h + JavaOps.Hash(it.next());
			return h;
		}

		internal static void CheckIndex(int index, int size)
		{
			if (index < 0 || index >= size) throw new java.lang.ArrayIndexOutOfBoundsException("Index: " + index + ", Size: " + size);
		}

		// Fail-fast list iterator over get/set/add/remove(int).
		private sealed class Itr : java.lang.Object, ListIterator
		{
			private readonly AbstractList list;
			private int cursor, last = -1, expected;

			internal Itr(AbstractList list, int index) { this.list = list; cursor = index; expected = list.modCount; }

			private void Check() { if (list.modCount != expected) throw new ConcurrentModificationException(); }

			public bool hasNext() => cursor < list.size();

			public object next()
			{
				Check();
				if (cursor >= list.size()) throw new NoSuchElementException();
				last = cursor;
				return list.get(cursor++);
			}

			public void remove()
			{
				if (last < 0) throw new java.lang.IllegalStateException();
				Check();
				list.remove(last);
				if (last < cursor) cursor--;
				last = -1;
				expected = list.modCount;
			}

			public void set(object o)
			{
				if (last < 0) throw new java.lang.IllegalStateException();
				Check();
				list.set(last, o);
			}
		}

		// View of a range of a list; changes go through to the backing list.
		private sealed class SubList : AbstractList
		{
			/// <summary>
			/// Unlike Java's sublist, this view never compares its modCount with the backing
			/// list's, so a change made straight to the parent raises no
			/// ConcurrentModificationException through it.
			/// </summary>
			private readonly AbstractList parent;
			private readonly int offset;
			private int count;

			public override int size() => count;
			public override object get(int index) { CheckIndex(index, count); return parent.get(offset + index); }
			public override object set(int index, object o) { CheckIndex(index, count); return parent.set(offset + index, o); }

			public override void add(int index, object o)
			{
				if (index < 0 || index > count) throw new java.lang.IndexOutOfBoundsException("Index: " + index);
				parent.add(offset + index, o);
				count++;
				modCount++;
			}

			public override object remove(int index)
			{
				CheckIndex(index, count);
				object r = parent.remove(offset + index);
				count--;
				modCount++;
				return r;
			}
		}
	}
}
