// Stand-in for the Java class library (java.lang.Integer): the boxed int, with Java's parsing and text forms.
namespace java.lang
{
    /// <summary>
    /// parseInt and decode go through Long's parser with int's bounds, so a bad radix gives "radix
    /// N out of range" rather than Java's "less than Character.MIN_RADIX" or "greater than
    /// Character.MAX_RADIX" text.
    /// </summary>
    [global::System.Serializable]
    public sealed class Integer : Number, Comparable
    {
        public static readonly Class TYPE = Class.forType(typeof(int));
        private static readonly Integer[] cache = new Integer[256];
        private readonly int value;

        public Integer(int value) { this.value = value; }
        public Integer(string s) : this(parseInt(s)) { }

        public static Integer valueOf(int i)
        {
            if (i < -128 || i > 127) return new Integer(i);
            return cache[i + 128] ??= new Integer(i);
        }
        public static Integer valueOf(string s) => valueOf(parseInt(s, 10));
        public static Integer valueOf(string s, int radix) => valueOf(parseInt(s, radix));

        public static int parseInt(string s) => parseInt(s, 10);
        public static int parseInt(string s, int radix) => (int)Long.parse(s, radix, int.MinValue, int.MaxValue);
        public static Integer decode(string nm) => valueOf((int)Long.decodeValue(nm, int.MinValue, int.MaxValue));

        public static Integer getInteger(string nm) => getInteger(nm, (Integer)null);
        public static Integer getInteger(string nm, int val) => getInteger(nm, valueOf(val));
        public static Integer getInteger(string nm, Integer val)
        {
            string v = nm == null || nm.Length == 0 ? null : System.getProperty(nm);
            if (v != null) try { return decode(v); } catch (NumberFormatException) { }
            return val;
        }

        public static string toString(int i) => i.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        public static string toString(int i, int radix) => Long.toString(i, radix);
        public static string toHexString(int i) => ((uint)i).ToString("x");
        public static int compare(int x, int y) => x.CompareTo(y);

        public override int intValue() => value;
        public override long longValue() => value;
        public override float floatValue() => value;
        public override double doubleValue() => value;
        public override byte byteValue() => (byte)value;
        public override short shortValue() => (short)value;

        public override string toString() => toString(value);
        public override bool equals(object obj) => obj is Integer o && o.value == value;
        public override int hashCode() => value;
        public int compareTo(Integer other) => compare(value, other.value);
        public int compareTo(object obj) => compareTo((Integer)obj);
        int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
    }
}
