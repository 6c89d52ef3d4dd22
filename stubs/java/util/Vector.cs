// Stand-in for the Java class library (java.util.Vector): members as the converted code calls them.
using System.Runtime.Serialization;
using L = System.Collections.Generic.List<object>;

namespace java.util
{
	[System.Serializable]
	public class Vector : AbstractList, List, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		internal L items;

		public Vector() { items = new L(); }
		public Vector(int initialCapacity)
		{
			if (initialCapacity < 0) throw new java.lang.IllegalArgumentException("Illegal Capacity: " + initialCapacity);
			items = new L(initialCapacity);
		}
		public Vector(int initialCapacity, int capacityIncrement) : this(initialCapacity) { }

		public override int size() { lock (this) { return items.Count; } }
		public override bool isEmpty() { lock (this) { return items.Count == 0; } }
		public override object get(int index) { lock (this) { CheckIndex(index, items.Count); return items[index]; } }

		public override object set(int index, object element)
		{
			lock (this) { CheckIndex(index, items.Count);
			object old = items[index];
			items[index] = element;
			return old; }
		}

		public override bool add(object o) { lock (this) { modCount++; items.Add(o); return true; } }

		public override void add(int index, object element)
		{
			lock (this) { if (index < 0 || index > items.Count) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + items.Count);
			modCount++;
			items.Insert(index, element); }
		}

		public override object remove(int index)
		{
			lock (this) { CheckIndex(index, items.Count);
			modCount++;
			object old = items[index];
			items.RemoveAt(index);
			return old; }
		}

		public override bool remove(object o)
		{
			lock (this) { int i = indexOf(o);
			if (i < 0) return false;
			modCount++;
			items.RemoveAt(i);
			return true; }
		}

		public override int indexOf(object o) { lock (this) { return items.FindIndex(x => JavaOps.Eq(o, x)); } }
		public override int lastIndexOf(object o) { lock (this) { return items.FindLastIndex(x => JavaOps.Eq(o, x)); } }
		public override bool contains(object o) => indexOf(o) >= 0;
		public override void clear() { lock (this) { modCount++; items.Clear(); } }
		public override object[] toArray() { lock (this) { return items.ToArray(); } }

		public override bool addAll(Collection c)
		{
			object[] a = c.toArray();
			lock (this) { modCount++;
			items.AddRange(a);
			return a.Length != 0; }
		}

		public virtual void ensureCapacity(int minCapacity) { lock (this) { if (items.Capacity < minCapacity) items.Capacity = minCapacity; } }
		public virtual void trimToSize() { lock (this) { items.TrimExcess(); } }

		public override object clone()
		{
			lock (this) { var c = (Vector)MemberwiseClone();
			c.items = new L(items);
			c.modCount = 0;
			return c; }
		}

		public virtual int capacity() { lock (this) { return items.Capacity; } }
		public virtual object elementAt(int index) => get(index);
		public virtual object firstElement() { lock (this) { if (items.Count == 0) throw new NoSuchElementException(); return items[0]; } }
		public virtual object lastElement() { lock (this) { if (items.Count == 0) throw new NoSuchElementException(); return items[items.Count - 1]; } }
		public virtual void addElement(object o) => add(o);
		public virtual void insertElementAt(object o, int index) => add(index, o);
		public virtual void setElementAt(object o, int index) => set(index, o);
		public virtual void removeElementAt(int index) => remove(index);
		public virtual bool removeElement(object o) => remove(o);
		public virtual void removeAllElements() => clear();
		public virtual int indexOf(object o, int index) { lock (this) { for (int i = index; i < items.Count; i++) if (JavaOps.Eq(o, items[i])) return i; return -1; } }
		public virtual int lastIndexOf(object o, int index)
		{
			lock (this)
			{
				if (index >= items.Count) throw new java.lang.IndexOutOfBoundsException(index + " >= " + items.Count);
				for (int i = index; i >= 0; i--) if (JavaOps.Eq(o, items[i])) return i;
				return -1;
			}
		}
		public virtual void copyInto(object[] array) { lock (this) { items.CopyTo(array); } }

		public virtual void setSize(int newSize)
		{
			lock (this)
			{
				modCount++;
				if (newSize < items.Count) items.RemoveRange(newSize, items.Count - newSize);
				else while (items.Count < newSize) items.Add(null);
			}
		}

		public virtual Enumeration elements() => new Elements(this);

		public override string toString() { lock (this) { return base.toString(); } }
		public override bool equals(object o) { lock (this) { return base.equals(o); } }
		public override int hashCode() { lock (this) { return base.hashCode(); } }

		private sealed class Elements : java.lang.Object, Enumeration
		{
			private readonly Vector v;
			private int next;
			internal Elements(Vector v) { this.v = v; }
			public bool hasMoreElements() { lock (v) { return next < v.items.Count; } }
			public object nextElement()
			{
				lock (v)
				{
					if (next >= v.items.Count) throw new NoSuchElementException("Vector Enumeration");
					return v.items[next++];
				}
			}
		}
	}
}
