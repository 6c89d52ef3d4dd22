// Stand-in for the Java class library (java.util): shared Java semantics (equals, hashCode, ordering, String.valueOf) used by the collection stand-ins.
using System;

namespace java.util
{
	internal static class JavaOps
	{
		internal static bool Eq(object a, object b) => a == null ? b == null : a.Equals(b);

		internal static int Hash(object o) => o == null ? 0 : java.lang.Object.instancehelper_hashCode(o);

		internal static string Str(object o) => java.lang.String.valueOf(o);

		// Natural ordering (Comparable) or the given Comparator; strings compare by UTF-16 code unit as Java does.
		internal static int Compare(object a, object b, Comparator c = null)
		{
			if (c != null) return c.compare(a, b);
			if (a == null || b == null) throw new java.lang.NullPointerException();
			if (a is string sa && b is string sb) return string.CompareOrdinal(sa, sb);
			if (a is IComparable ca) return ca.CompareTo(b);
			var m = a.GetType().GetMethod("compareTo", new[] { typeof(object) });
			if (m != null) return (int)m.Invoke(a, new[] { b });
			throw new java.lang.ClassCastException(a.GetType().FullName);
		}

		internal sealed class Comparer : System.Collections.Generic.IComparer<object>
		{
			private readonly Comparator c;
			internal Comparer(Comparator c) { this.c = c; }
			public int Compare(object a, object b) => JavaOps.Compare(a, b, c);
		}

		internal sealed class EqComparer : System.Collections.Generic.IEqualityComparer<object>
		{
			internal static readonly EqComparer Instance = new EqComparer();
			public new bool Equals(object a, object b) => Eq(a, b);
			public int GetHashCode(object o) => o == null ? 0 : o.GetHashCode();
		}
	}
}
