// Stand-in for the Java class library (java.lang.Byte): the boxed byte (Java's signed byte, held as .NET's byte as the converted code does).
namespace java.lang
{
    /// <summary>
    /// Boxes a byte as Java does, except that compareTo with an object of another type throws
    /// .NET's InvalidCastException rather than Java's ClassCastException.
    /// </summary>
    [global::System.Serializable]
    public sealed class Byte : Number, Comparable
    {
        public static readonly Class TYPE = Class.forType(typeof(byte));
        private static readonly Byte[] cache = new Byte[256];
        private readonly byte value;

        public Byte(byte value) { this.value = value; }
        public Byte(string s) : this(parseByte(s)) { }

        public static Byte valueOf(byte b) => cache[b] ??= new Byte(b);
        public static Byte valueOf(string s) => valueOf(parseByte(s, 10));
        public static byte parseByte(string s) => parseByte(s, 10);
        public static byte parseByte(string s, int radix) => (byte)(sbyte)Long.parse(s, radix, sbyte.MinValue, sbyte.MaxValue);
        public static string toString(byte b) => Integer.toString((sbyte)b);
        public static int compare(byte x, byte y) => (sbyte)x - (sbyte)y;

        public override int intValue() => (sbyte)value;
        public override long longValue() => (sbyte)value;
        public override float floatValue() => (sbyte)value;
        public override double doubleValue() => (sbyte)value;
        public override byte byteValue() => value;
        public override short shortValue() => (sbyte)value;

        public override string toString() => toString(value);
        public override bool equals(object obj) => obj is Byte o && o.value == value;
        public override int hashCode() => (sbyte)value;
        public int compareTo(Byte other) => compare(value, other.value);
        public int compareTo(object obj) => compareTo((Byte)obj);
        int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
    }
}
