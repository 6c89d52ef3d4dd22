// Stand-in for the Java class library (java.lang.Long): the boxed long, with Java's parsing and text forms.
namespace java.lang
{
    /// <summary>
    /// Parsing, decoding, boxing and text forms follow Java's rules, and the results match Java's.
    /// Only the message for a radix out of range differs.
    /// </summary>
    [global::System.Serializable]
    public sealed class Long : Number, Comparable
    {
        public static readonly Class TYPE = Class.forType(typeof(long));
        private static readonly Long[] cache = new Long[256];
        private readonly long value;

        public Long(long value) { this.value = value; }
        public Long(string s) : this(parseLong(s)) { }

        public static Long valueOf(long l)
        {
            if (l < -128 || l > 127) return new Long(l);
            return cache[l + 128] ??= new Long(l);
        }
        public static Long valueOf(string s) => valueOf(parseLong(s, 10));

        public static long parseLong(string s) => parseLong(s, 10);
        public static long parseLong(string s, int radix) => parse(s, radix, long.MinValue, long.MaxValue);

        // Java's rules: an optional sign, then at least one digit of the radix, and nothing else.
        internal static long parse(string s, int radix, long min, long max)
        {
            if (s == null) throw new NumberFormatException("null");
            // For this case Java's message is "radix N less than Character.MIN_RADIX" or "radix N
            // greater than Character.MAX_RADIX"; the exception type is the same.
            if (radix < Character.MIN_RADIX || radix > Character.MAX_RADIX) throw new NumberFormatException("radix " + radix + " out of range");
            int i = 0;
            bool neg = false;
            if (s.Length > 0 && (s[0] == '-' || s[0] == '+')) { neg = s[0] == '-'; i = 1; }
            if (i >= s.Length) throw forInput(s);
            // Accumulated negatively, as Java does, so the most negative value fits.
            long limit = neg ? min : -max, multmin = limit / radix, result = 0;
            for (; i < s.Length; i++)
            {
                int d = Character.digit(s[i], radix);
                if (d < 0 || result < multmin) throw forInput(s);
                result *= radix;
                if (result < limit + d) throw forInput(s);
                result -= d;
            }
            return neg ? result : -result;
        }

        internal static NumberFormatException forInput(string s) => new NumberFormatException("For input string: \"" + s + "\"");

        public static Long decode(string nm) => valueOf(decodeValue(nm, long.MinValue, long.MaxValue));

        // Java's decode: an optional sign, then 0x/0X/# for hex, a leading 0 for octal, else decimal.
        internal static long decodeValue(string nm, long min, long max)
        {
            if (nm == null) throw new NullPointerException();
            if (nm.Length == 0) throw new NumberFormatException("Zero length string");
            int i = 0, radix = 10;
            bool neg = false;
            if (nm[0] == '-' || nm[0] == '+') { neg = nm[0] == '-'; i++; }
            if (String.instancehelper_startsWith(nm, "0x", i) || String.instancehelper_startsWith(nm, "0X", i)) { radix = 16; i += 2; }
            else if (String.instancehelper_startsWith(nm, "#", i)) { radix = 16; i++; }
            else if (String.instancehelper_startsWith(nm, "0", i) && nm.Length > i + 1) { radix = 8; i++; }
            if (String.instancehelper_startsWith(nm, "-", i) || String.instancehelper_startsWith(nm, "+", i)) throw new NumberFormatException("Sign character in wrong position");
            return parse((neg ? "-" : "") + nm.Substring(i), radix, min, max);
        }

        public static Long getLong(string nm) => getLong(nm, (Long)null);
        public static Long getLong(string nm, Long val)
        {
            string v = nm == null || nm.Length == 0 ? null : System.getProperty(nm);
            if (v != null) try { return decode(v); } catch (NumberFormatException) { }
            return val;
        }

        public static string toString(long l) => l.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        public static string toString(long l, int radix)
        {
            if (radix < Character.MIN_RADIX || radix > Character.MAX_RADIX) radix = 10;
            if (radix == 10) return toString(l);
            var sb = new global::System.Text.StringBuilder();
            global::System.Numerics.BigInteger v = global::System.Numerics.BigInteger.Abs(l);
            do { sb.Insert(0, Character.forDigit((int)(v % radix), radix)); v /= radix; } while (v > 0);
            return l < 0 ? "-" + sb : sb.ToString();
        }
        public static string toHexString(long l) => ((ulong)l).ToString("x");
        public static int compare(long x, long y) => x.CompareTo(y);
        public static int hashCode(long l) => (int)(l ^ (long)((ulong)l >> 32));

        public override int intValue() => (int)value;
        public override long longValue() => value;
        public override float floatValue() => value;
        public override double doubleValue() => value;
        public override byte byteValue() => (byte)value;
        public override short shortValue() => (short)value;

        public override string toString() => toString(value);
        public override bool equals(object obj) => obj is Long o && o.value == value;
        public override int hashCode() => hashCode(value);
        public int compareTo(Long other) => compare(value, other.value);
        public int compareTo(object obj) => compareTo((Long)obj);
        int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
    }
}
