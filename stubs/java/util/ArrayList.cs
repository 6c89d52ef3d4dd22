// Stand-in for the Java class library (java.util.ArrayList): members as the converted code calls them.
using System.Runtime.Serialization;
using L = System.Collections.Generic.List<object>;

namespace java.util
{
	[System.Serializable]
	public class ArrayList : AbstractList, List, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		internal L items;

		public ArrayList() { items = new L(); }
		public ArrayList(int initialCapacity)
		{
			if (initialCapacity < 0) throw new java.lang.IllegalArgumentException("Illegal Capacity: " + initialCapacity);
			items = new L(initialCapacity);
		}
		public ArrayList(Collection c) { items = new L(c.toArray()); }
		protected ArrayList(SerializationInfo info, StreamingContext context) { items = new L(); }

		public override int size() {  return items.Count;  }
		public override bool isEmpty() {  return items.Count == 0;  }
		/// <summary>
		/// Any out-of-range index, here and in set and remove, throws
		/// ArrayIndexOutOfBoundsException through CheckIndex; Java's ArrayList reports an index at
		/// or past the size as IndexOutOfBoundsException.
		/// </summary>
		public override object get(int index) {  CheckIndex(index, items.Count); return items[index];  }

		public override object set(int index, object element)
		{
			 CheckIndex(index, items.Count);
			object old = items[index];
			items[index] = element;
			return old; 
		}

		public override bool add(object o) {  modCount++; items.Add(o); return true;  }

		public override void add(int index, object element)
		{
			 if (index < 0 || index > items.Count) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + items.Count);
			modCount++;
			items.Insert(index, element); 
		}

		public override object remove(int index)
		{
			 CheckIndex(index, items.Count);
			modCount++;
			object old = items[index];
			items.RemoveAt(index);
			return old; 
		}

		public override bool remove(object o)
		{
			 int i = indexOf(o);
			if (i < 0) return false;
			modCount++;
			items.RemoveAt(i);
			return true; 
		}

		public override int indexOf(object o) {  return items.FindIndex(x => JavaOps.Eq(o, x));  }
		public override int lastIndexOf(object o) {  return items.FindLastIndex(x => JavaOps.Eq(o, x));  }
		public override bool contains(object o) => indexOf(o) >= 0;
		public override void clear() {  modCount++; items.Clear();  }
		public override object[] toArray() {  return items.ToArray();  }

		public override bool addAll(Collection c)
		{
			object[] a = c.toArray();
			 modCount++;
			items.AddRange(a);
			return a.Length != 0; 
		}

		public override object clone()
		{
			 var c = (ArrayList)MemberwiseClone();
			c.items = new L(items);
			c.modCount = 0;
			return c; 
		}
	}
}
