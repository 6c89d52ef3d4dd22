// Stand-in for the Java class library (java.lang.Float): the boxed float, with Java's text form and bit conversions.
using System.Globalization;

namespace java.lang
{
    /// <summary>
    /// parseFloat rounds the text first to double and then to float, so in rare cases its result
    /// can differ from Java's, which rounds the text to float in one step.
    /// </summary>
    [global::System.Serializable]
    public sealed class Float : Number, Comparable
    {
        public static readonly Class TYPE = Class.forType(typeof(float));
        private readonly float value;

        public Float(float value) { this.value = value; }
        public Float(string s) : this(parseFloat(s)) { }

        public static Float valueOf(float f) => new Float(f);
        public static Float valueOf(string s) => new Float(parseFloat(s));
        public static float parseFloat(string s) => (float)Double.parseDouble(s);
        public static int floatToIntBits(float f) => float.IsNaN(f) ? 0x7fc00000 : global::System.BitConverter.SingleToInt32Bits(f);
        public static float intBitsToFloat(int bits) => global::System.BitConverter.Int32BitsToSingle(bits);
        public static int compare(float x, float y) => x < y ? -1 : x > y ? 1 : floatToIntBits(x).CompareTo(floatToIntBits(y));
        public static string toString(float f) => Double.javaText(f.ToString("R", CultureInfo.InvariantCulture), float.IsNaN(f), float.IsInfinity(f));

        public override int intValue() => IKVM.Runtime.ByteCodeHelper.f2i(value);
        public override long longValue() => IKVM.Runtime.ByteCodeHelper.f2l(value);
        public override float floatValue() => value;
        public override double doubleValue() => value;
        public override byte byteValue() => (byte)intValue();
        public override short shortValue() => (short)intValue();

        public override string toString() => toString(value);
        public override bool equals(object obj) => obj is Float o && floatToIntBits(o.value) == floatToIntBits(value);
        public override int hashCode() => floatToIntBits(value);
        public int compareTo(Float other) => compare(value, other.value);
        public int compareTo(object obj) => compareTo((Float)obj);
        int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
    }
}
