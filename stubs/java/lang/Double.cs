// Stand-in for the Java class library (java.lang.Double): the boxed double, with Java's text form and bit conversions.
using System.Globalization;

namespace java.lang
{
    /// <summary>
    /// Boxing, bits, comparison and text follow Java's rules, except for the two parsing cases
    /// noted in parseDouble.
    /// </summary>
    [global::System.Serializable]
    public sealed class Double : Number, Comparable
    {
        public static readonly Class TYPE = Class.forType(typeof(double));
        private readonly double value;

        public Double(double value) { this.value = value; }
        public Double(string s) : this(parseDouble(s)) { }

        public static Double valueOf(double d) => new Double(d);
        public static Double valueOf(string s) => new Double(parseDouble(s));

        // Java accepts surrounding blanks, an optional sign, decimal or exponent forms, a trailing d/D/f/F, NaN and Infinity.
        public static double parseDouble(string s)
        {
            if (s == null) throw new NullPointerException();
            string t = String.instancehelper_trim(s);
            // The suffix is dropped before the NaN and Infinity cases are matched, so "NaNd" and
            // "Infinityd" parse here, where Java throws NumberFormatException.
            if (t.Length > 0 && "dDfF".IndexOf(t[t.Length - 1]) >= 0 && !t.EndsWith("Infinity")) t = t.Substring(0, t.Length - 1);
            switch (t)
            {
                case "NaN": case "+NaN": case "-NaN": return double.NaN;
                case "Infinity": case "+Infinity": return double.PositiveInfinity;
                case "-Infinity": return double.NegativeInfinity;
            }
            // Hexadecimal forms such as "0x1p3", which Java accepts, fail this pattern and throw
            // NumberFormatException.
            if (t.Length == 0 || !global::System.Text.RegularExpressions.Regex.IsMatch(t, @"^[+-]?(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?$")
                || !double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                throw new NumberFormatException(t.Length == 0 ? "empty String" : "For input string: \"" + s + "\"");
            return d;
        }

        public static long doubleToLongBits(double d) => double.IsNaN(d) ? 0x7ff8000000000000L : global::System.BitConverter.DoubleToInt64Bits(d);
        public static double longBitsToDouble(long bits) => global::System.BitConverter.Int64BitsToDouble(bits);
        public static int compare(double x, double y) => x < y ? -1 : x > y ? 1 : doubleToLongBits(x).CompareTo(doubleToLongBits(y));
        public static string toString(double d) => javaText(d.ToString("R", CultureInfo.InvariantCulture), double.IsNaN(d), double.IsInfinity(d));

        // Java's text for a floating value from the shortest round-trip digits: plain from 10^-3 to 10^7, else d.dddE±n.
        internal static string javaText(string r, bool nan, bool inf)
        {
            if (nan) return "NaN";
            if (inf) return r.StartsWith("-") ? "-Infinity" : "Infinity";
            bool neg = r.StartsWith("-");
            if (neg) r = r.Substring(1);
            int e = 0, ei = r.IndexOfAny(new[] { 'E', 'e' });
            if (ei >= 0) { e = int.Parse(r.Substring(ei + 1), CultureInfo.InvariantCulture); r = r.Substring(0, ei); }
            int dot = r.IndexOf('.');
            string digits = dot < 0 ? r : r.Remove(dot, 1);
            int point = (dot < 0 ? r.Length : dot) + e;   // value = 0.digits... with the point after `point` digits
            int lead = 0;
            while (lead < digits.Length - 1 && digits[lead] == '0') { lead++; point--; }
            digits = digits.Substring(lead).TrimEnd('0');
            string sign = neg ? "-" : "";
            if (digits.Length == 0) return sign + "0.0";
            int exp = point - 1;
            if (exp >= -3 && exp < 7)
            {
                if (point <= 0) return sign + "0." + new string('0', -point) + digits;
                if (point >= digits.Length) return sign + digits + new string('0', point - digits.Length) + ".0";
                return sign + digits.Substring(0, point) + "." + digits.Substring(point);
            }
            return sign + digits[0] + "." + (digits.Length > 1 ? digits.Substring(1) : "0") + "E" + exp;
        }

        public override int intValue() => IKVM.Runtime.ByteCodeHelper.d2i(value);
        public override long longValue() => IKVM.Runtime.ByteCodeHelper.d2l(value);
        public override float floatValue() => (float)value;
        public override double doubleValue() => value;
        public override byte byteValue() => (byte)intValue();
        public override short shortValue() => (short)intValue();

        public override string toString() => toString(value);
        public override bool equals(object obj) => obj is Double o && doubleToLongBits(o.value) == doubleToLongBits(value);
        public override int hashCode() { long b = doubleToLongBits(value); return (int)(b ^ (long)((ulong)b >> 32)); }
        public int compareTo(Double other) => compare(value, other.value);
        public int compareTo(object obj) => compareTo((Double)obj);
        int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
    }
}
