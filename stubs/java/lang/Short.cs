// Stand-in for the Java class library (java.lang.Short): the boxed short, with Java's parsing and text forms.
namespace java.lang
{
    [global::System.Serializable]
    public sealed class Short : Number, Comparable
    {
        public static readonly Class TYPE = Class.forType(typeof(short));
        private static readonly Short[] cache = new Short[256];
        private readonly short value;

        public Short(short value) { this.value = value; }
        public Short(string s) : this(parseShort(s)) { }

        public static Short valueOf(short s)
        {
            if (s < -128 || s > 127) return new Short(s);
            return cache[s + 128] ??= new Short(s);
        }
        public static Short valueOf(string s) => valueOf(parseShort(s, 10));
        public static short parseShort(string s) => parseShort(s, 10);
        public static short parseShort(string s, int radix) => (short)Long.parse(s, radix, short.MinValue, short.MaxValue);

        public override int intValue() => value;
        public override long longValue() => value;
        public override float floatValue() => value;
        public override double doubleValue() => value;
        public override byte byteValue() => (byte)value;
        public override short shortValue() => value;

        public override string toString() => Integer.toString(value);
        public override bool equals(object obj) => obj is Short o && o.value == value;
        public override int hashCode() => value;
        /// <summary>
        /// A null argument raises .NET's NullReferenceException here, and a non-Short passed to
        /// compareTo(object) raises InvalidCastException, where Java throws NullPointerException
        /// and ClassCastException.
        /// </summary>
        public int compareTo(Short other) => value - other.value;
        public int compareTo(object obj) => compareTo((Short)obj);
        int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
    }
}
