// Stand-in for the Java class library (java.util.AbstractCollection): members as the converted code calls them.
using System.Text;

namespace java.util
{
	public abstract class AbstractCollection : java.lang.Object, Collection, System.Collections.IEnumerable
	{
		protected AbstractCollection() { }

		public abstract Iterator iterator();
		public abstract int size();

		public virtual bool isEmpty() => size() == 0;

		public virtual bool contains(object o)
		{
			for (Iterator it = iterator(); it.hasNext();)
				if (JavaOps.Eq(o, it.next())) return true;
			return false;
		}

		public virtual object[] toArray()
		{
			object[] a = new object[size()];
			int i = 0;
			for (Iterator it = iterator(); it.hasNext();) a[i++] = it.next();
			return a;
		}

		public virtual object[] toArray(object[] a)
		{
			object[] all = toArray();
			if (a.Length < all.Length) a = (object[])System.Array.CreateInstance(a.GetType().GetElementType(), all.Length);
			System.Array.Copy(all, a, all.Length);
			if (a.Length > all.Length) a[all.Length] = null;
			return a;
		}

		public virtual bool add(object o) => throw new java.lang.UnsupportedOperationException();

		public virtual bool remove(object o)
		{
			for (Iterator it = iterator(); it.hasNext();)
				if (JavaOps.Eq(o, it.next())) { it.remove(); return true; }
			return false;
		}

		public virtual bool containsAll(Collection c)
		{
			for (Iterator it = c.iterator(); it.hasNext();)
				if (!contains(it.next())) return false;
			return true;
		}

		public virtual bool addAll(Collection c)
		{
			bool changed = false;
			// c.toArray() takes a snapshot first, so adding a collection to itself adds each
			// current element once; Java's loop iterates c directly while adding to it.
			foreach (object o in c.toArray()) changed |= add(o);
			return changed;
		}

		public virtual void clear()
		{
			for (Iterator it = iterator(); it.hasNext();) { it.next(); it.remove(); }
		}

		public override string toString()
		{
			var sb = new StringBuilder("[");
			bool first = true;
			for (Iterator it = iterator(); it.hasNext();)
			{
				object o = it.next();
				if (!first) sb.Append(", ");
				first = false;
				sb.Append(ReferenceEquals(o, this) ? "(this Collection)" : JavaOps.Str(o));
			}
			return sb.Append(']').ToString();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			for (Iterator it = iterator(); it.hasNext();) yield return it.next();
		}
	}
}
