// Stand-in for the Java class library (java.util.Arrays): members as the converted code calls them.
using System.Text;

namespace java.util
{
	public static class Arrays
	{
		public static List asList(params object[] a) => new ArrayView(a);

		public static bool equals(byte[] a, byte[] b) => Same(a, b);
		/// <summary>
		/// A negative newLength fails at the C# array creation with OverflowException, where Java
		/// throws NegativeArraySizeException.
		/// </summary>
		public static byte[] copyOf(byte[] a, int newLength) { var r = new byte[newLength]; System.Array.Copy(a, r, System.Math.Min(a.Length, newLength)); return r; }

		private static bool Same<T>(T[] a, T[] b) where T : struct
		{
			if (ReferenceEquals(a, b)) return true;
			if (a == null || b == null) return false;
			return System.MemoryExtensions.SequenceEqual<T>(a, b);
		}

		public static void fill(byte[] a, byte v) => System.Array.Fill(a, v);
		public static void fill(byte[] a, int from, int to, byte v) => Fill(a, from, to, v);
		public static void fill(char[] a, char v) => System.Array.Fill(a, v);
		public static void fill(char[] a, int from, int to, char v) => Fill(a, from, to, v);

		private static void Fill<T>(T[] a, int from, int to, T v)
		{
			if (from > to) throw new java.lang.IllegalArgumentException("fromIndex(" + from + ") > toIndex(" + to + ")");
			if (from < 0 || to > a.Length) throw new java.lang.ArrayIndexOutOfBoundsException(from < 0 ? from.ToString() : to.ToString());
			System.Array.Fill(a, v, from, to - from);
		}

		public static int hashCode(byte[] a)
		{
			if (a == null) return 0;
			int h = 1;
			foreach (byte b in a) h = 31 * h + (sbyte)b;
			return h;
		}

		public static string toString(byte[] a)
		{
			if (a == null) return "null";
			var sb = new StringBuilder("[");
			for (int i = 0; i < a.Length; i++) sb.Append(i == 0 ? "" : ", ").Append((sbyte)a[i]);
			return sb.Append(']').ToString();
		}

		public static void sort(object[] a) => Sort(a, null);

		// Stable merge order as Java's object sort guarantees.
		internal static void Sort(object[] a, Comparator c)
		{
			var idx = new int[a.Length];
			for (int i = 0; i < idx.Length; i++) idx[i] = i;
			var copy = (object[])a.Clone();
			var cmp = new JavaOps.Comparer(c);
			System.Array.Sort(idx, (x, y) => { int r = cmp.Compare(copy[x], copy[y]); return r != 0 ? r : x.CompareTo(y); });
			for (int i = 0; i < idx.Length; i++) a[i] = copy[idx[i]];
		}

		// The fixed-size list view Arrays.asList returns: writes go through to the array.
		private sealed class ArrayView : AbstractList, java.io.Serializable.__Interface
		{
			private readonly object[] a;
			internal ArrayView(object[] a) { this.a = a ?? throw new java.lang.NullPointerException(); }
			public override int size() => a.Length;
			public override object get(int index) { CheckIndex(index, a.Length); return a[index]; }

			public override object set(int index, object element)
			{
				CheckIndex(index, a.Length);
				object old = a[index];
				a[index] = element;
				return old;
			}

			public override object[] toArray() => (object[])a.Clone();
		}
	}
}
