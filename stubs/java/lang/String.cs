// Stand-in for the Java class library (java.lang.String): Java strings are System.String; this holds the instancehelper_*, valueOf, newhelper (new String(...)) and format forms.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace java.lang
{
    public sealed class String
    {
        private String() { }

        private static string nn(string s) => s ?? throw new NullPointerException();
        private static string str(object cs) => cs == null ? throw new NullPointerException() : CharSequence.Cast(cs).toString();

        public static int instancehelper_length(string s) => nn(s).Length;

        public static char instancehelper_charAt(string s, int index)
        {
            if ((uint)index >= (uint)nn(s).Length) throw new StringIndexOutOfBoundsException(index);
            return s[index];
        }

        public static string instancehelper_substring(string s, int begin) => instancehelper_substring(s, begin, nn(s).Length);

        public static string instancehelper_substring(string s, int begin, int end)
        {
            if (begin < 0 || end > nn(s).Length || begin > end) throw new StringIndexOutOfBoundsException("begin " + begin + ", end " + end + ", length " + s.Length);
            return s.Substring(begin, end - begin);
        }

        public static bool instancehelper_equals(string s, object o) => nn(s).Equals(o as string);
        public static bool instancehelper_equals(object s, object o) => instancehelper_equals((string)(s ?? throw new NullPointerException()), o);
        public static bool instancehelper_equalsIgnoreCase(string s, string o) => o != null && nn(s).Length == o.Length && regionMatches(s, true, 0, o, 0, s.Length);
        public static int instancehelper_compareTo(string s, string o) => compare(nn(s), nn(o));

        private static int compare(string a, string b)
        {
            int n = global::System.Math.Min(a.Length, b.Length);
            for (int i = 0; i < n; i++) if (a[i] != b[i]) return a[i] - b[i];
            return a.Length - b.Length;
        }

        public static int instancehelper_hashCode(string s)
        {
            int h = 0;
            foreach (char c in nn(s)) h = unchecked(31 * h + c);
            return h;
        }

        public static bool instancehelper_regionMatches(string s, bool ignoreCase, int toffset, string other, int ooffset, int len) => regionMatches(nn(s), ignoreCase, toffset, nn(other), ooffset, len);

        private static bool regionMatches(string s, bool ignoreCase, int to, string other, int oo, int len)
        {
            if (oo < 0 || to < 0 || to > (long)s.Length - len || oo > (long)other.Length - len) return false;
            for (int i = 0; i < len; i++)
            {
                char a = s[to + i], b = other[oo + i];
                if (a == b) continue;
                if (ignoreCase && (char.ToUpperInvariant(a) == char.ToUpperInvariant(b) || char.ToLowerInvariant(char.ToUpperInvariant(a)) == char.ToLowerInvariant(char.ToUpperInvariant(b)))) continue;
                return false;
            }
            return true;
        }

        public static bool instancehelper_startsWith(string s, string prefix) => nn(s).StartsWith(nn(prefix), global::System.StringComparison.Ordinal);
        public static bool instancehelper_startsWith(string s, string prefix, int offset) => offset >= 0 && offset <= nn(s).Length - nn(prefix).Length && string.CompareOrdinal(s, offset, prefix, 0, prefix.Length) == 0;
        public static bool instancehelper_endsWith(string s, string suffix) => nn(s).EndsWith(nn(suffix), global::System.StringComparison.Ordinal);

        public static int instancehelper_indexOf(string s, int ch) => instancehelper_indexOf(s, ch, 0);
        public static int instancehelper_indexOf(string s, int ch, int from)
        {
            from = global::System.Math.Max(from, 0);
            if (from >= nn(s).Length) return -1;
            // A negative ch is cast to a char here and can match (-1 finds U+FFFF), and one above
            // 0x10FFFF makes ConvertFromUtf32 throw, while Java returns -1 for both.
            return ch < 0x10000 ? s.IndexOf((char)ch, from) : s.IndexOf(char.ConvertFromUtf32(ch), from, global::System.StringComparison.Ordinal);
        }
        public static int instancehelper_indexOf(string s, string sub) => nn(s).IndexOf(nn(sub), global::System.StringComparison.Ordinal);
        public static int instancehelper_indexOf(string s, string sub, int from)
        {
            from = global::System.Math.Max(from, 0);
            if (from > nn(s).Length) return nn(sub).Length == 0 ? s.Length : -1;
            return s.IndexOf(nn(sub), from, global::System.StringComparison.Ordinal);
        }
        public static int instancehelper_lastIndexOf(string s, int ch) => instancehelper_lastIndexOf(s, ch, int.MaxValue);
        public static int instancehelper_lastIndexOf(string s, int ch, int from)
        {
            from = global::System.Math.Min(from, nn(s).Length - 1);
            if (from < 0) return -1;
            // A negative or too large ch behaves here as in indexOf above, not as in Java.
            return ch < 0x10000 ? s.LastIndexOf((char)ch, from) : s.LastIndexOf(char.ConvertFromUtf32(ch), from, global::System.StringComparison.Ordinal);
        }
        public static int instancehelper_lastIndexOf(string s, string sub) => instancehelper_lastIndexOf(s, sub, int.MaxValue);
        public static int instancehelper_lastIndexOf(string s, string sub, int from)
        {
            from = global::System.Math.Min(from, nn(s).Length - nn(sub).Length);
            if (from < 0) return -1;
            for (int i = from; i >= 0; i--) if (string.CompareOrdinal(s, i, sub, 0, sub.Length) == 0) return i;
            return -1;
        }

        public static string instancehelper_trim(string s)
        {
            int b = 0, e = nn(s).Length;
            while (b < e && s[b] <= ' ') b++;
            while (e > b && s[e - 1] <= ' ') e--;
            return b == 0 && e == s.Length ? s : s.Substring(b, e - b);
        }

        /// <summary>
        /// Invariant casing maps one char to one char and ignores the default locale, so "ß" stays
        /// "ß" here where Java's toUpperCase() gives "SS".
        /// </summary>
        public static string instancehelper_toUpperCase(string s) => nn(s).ToUpperInvariant();
        public static string instancehelper_toLowerCase(string s) => nn(s).ToLowerInvariant();
        public static string instancehelper_concat(string s, string o) => nn(s) + nn(o);
        public static string instancehelper_toString(string s) => nn(s);
        public static char[] instancehelper_toCharArray(string s) => nn(s).ToCharArray();

        public static string instancehelper_replace(string s, char oldChar, char newChar) => nn(s).Replace(oldChar, newChar);
        public static string instancehelper_replace(string s, CharSequence target, CharSequence replacement)
        {
            string t = str(target.ToObject()), r = str(replacement.ToObject());
            if (t.Length == 0)
            {
                var sb = new global::System.Text.StringBuilder(r);
                foreach (char c in nn(s)) sb.Append(c).Append(r);
                return sb.ToString();
            }
            return nn(s).Replace(t, r, global::System.StringComparison.Ordinal);
        }

        public static string instancehelper_replaceAll(string s, string regex, string replacement) => javaRegex(regex).Replace(nn(s), javaReplacement(replacement));
        public static string[] instancehelper_split(string s, string regex) => instancehelper_split(s, regex, 0);

        public static string[] instancehelper_split(string s, string regex, int limit)
        {
            var parts = new global::System.Collections.Generic.List<string>();
            int index = 0;
            for (Match m = javaRegex(regex).Match(nn(s)); m.Success; m = m.NextMatch())
            {
                if (limit > 0 && parts.Count >= limit - 1) break;
                if (index == 0 && m.Index == 0 && m.Length == 0) continue; // no leading empty string for a zero-width match at the start
                parts.Add(s.Substring(index, m.Index - index));
                index = m.Index + m.Length;
            }
            if (index == 0) return new[] { s };
            parts.Add(s.Substring(index));
            if (limit == 0) while (parts.Count > 0 && parts[parts.Count - 1].Length == 0) parts.RemoveAt(parts.Count - 1);
            return parts.ToArray();
        }

        private static readonly global::System.Collections.Concurrent.ConcurrentDictionary<string, Regex> regexes = new global::System.Collections.Concurrent.ConcurrentDictionary<string, Regex>();
        /// <summary>
        /// Only these \p classes are rewritten. Other Java syntax such as possessive quantifiers
        /// makes the .NET Regex constructor throw ArgumentException, though Java accepts it. A bad
        /// pattern gives ArgumentException here, not PatternSyntaxException. \s here also matches
        /// non-ASCII spaces that Java's \p{Space} does not.
        /// </summary>
        internal static Regex javaRegex(string regex) => regexes.GetOrAdd(nn(regex), r => new Regex(r.Replace("\\p{javaLowerCase}", "\\p{Ll}").Replace("\\p{javaUpperCase}", "\\p{Lu}").Replace("\\p{Alpha}", "[a-zA-Z]").Replace("\\p{Digit}", "[0-9]").Replace("\\p{Alnum}", "[a-zA-Z0-9]").Replace("\\p{Punct}", "[!-/:-@\\[-`{-~]").Replace("\\p{Space}", "\\s"), RegexOptions.CultureInvariant));

        // Java's replacement text: $n is a group, a backslash quotes the next character; .NET wants $$ for a literal $.
        private static string javaReplacement(string r)
        {
            var sb = new global::System.Text.StringBuilder();
            for (int i = 0; i < nn(r).Length; i++)
            {
                char c = r[i];
                // A backslash as the last character is copied as is here, while Java throws
                // IllegalArgumentException for it.
                if (c == '\\' && i + 1 < r.Length) { char q = r[++i]; sb.Append(q == '$' ? "$$" : q.ToString()); }
                else if (c == '$' && i + 1 < r.Length && char.IsDigit(r[i + 1])) sb.Append('$');
                else if (c == '$') throw new IllegalArgumentException("Illegal group reference");
                else sb.Append(c);
            }
            return sb.ToString();
        }

        // The deprecated getBytes(srcBegin, srcEnd, dst, dstBegin): the low eight bits of each char.
        public static void instancehelper_getBytes(string s, int srcBegin, int srcEnd, byte[] dst, int dstBegin)
        {
            if (srcBegin < 0 || srcEnd > nn(s).Length || srcBegin > srcEnd) throw new StringIndexOutOfBoundsException("begin " + srcBegin + ", end " + srcEnd + ", length " + s.Length);
            if (dst == null) throw new NullPointerException();
            for (int i = srcBegin; i < srcEnd; i++) dst[dstBegin++] = (byte)s[i];
        }

        public static byte[] instancehelper_getBytes(string s) => StringCoding.encode(nn(s), StringCoding.defaultEncoding());
        public static byte[] instancehelper_getBytes(string s, string charsetName) => StringCoding.encode(nn(s), StringCoding.forName(charsetName));

        public static string valueOf(object o) => o == null ? "null" : Object.instancehelper_toString(o);
        public static string valueOf(bool b) => b ? "true" : "false";
        public static string valueOf(int i) => i.ToString(CultureInfo.InvariantCulture);
        public static string valueOf(long l) => l.ToString(CultureInfo.InvariantCulture);
        public static string valueOf(float f) => Float.toString(f);
        public static string valueOf(double d) => Double.toString(d);

        public static string newhelper(string s) => new string(nn(s).ToCharArray());
        public static string newhelper(char[] value) => new string(value ?? throw new NullPointerException());
        public static string newhelper(char[] value, int offset, int count)
        {
            if (value == null) throw new NullPointerException();
            if (offset < 0 || count < 0 || offset > value.Length - count) throw new StringIndexOutOfBoundsException("offset " + offset + ", count " + count + ", length " + value.Length);
            return new string(value, offset, count);
        }
        public static string newhelper(byte[] bytes) => StringCoding.decode(bytes, 0, bytes?.Length ?? 0, StringCoding.defaultEncoding());
        public static string newhelper(byte[] bytes, int offset, int length) => StringCoding.decode(bytes, offset, length, StringCoding.defaultEncoding());
        public static string newhelper(byte[] bytes, string charsetName) => StringCoding.decode(bytes, 0, bytes?.Length ?? 0, StringCoding.forName(charsetName));
        public static string newhelper(byte[] bytes, int offset, int length, string charsetName) => StringCoding.decode(bytes, offset, length, StringCoding.forName(charsetName));

        private static readonly Regex spec = new Regex(@"%(\d+\$|<)?([-#+ 0,(]*)(\d+)?(\.\d+)?([tT]?[a-zA-Z%])");

        // Java's format: %[index$][flags][width][.precision]conversion for s S b B c d o x X e E f g G h H n %.
        public static string format(string format, params object[] args)
        {
            var sb = new global::System.Text.StringBuilder();
            int pos = 0, next = 0, last = -1;
            // A null args array gives one null argument here, so a second specifier throws, while
            // Java passes null to every specifier.
            args ??= new object[] { null };
            foreach (Match m in spec.Matches(nn(format)))
            {
                sb.Append(format, pos, m.Index - pos);
                pos = m.Index + m.Length;
                string flags = m.Groups[2].Value, conv = m.Groups[5].Value;
                int width = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : -1;
                int prec = m.Groups[4].Success ? int.Parse(m.Groups[4].Value.Substring(1)) : -1;
                string text;
                if (conv == "n") { sb.Append(global::System.Environment.NewLine); continue; }
                if (conv == "%") text = "%";
                else
                {
                    int ix = m.Groups[1].Value == "<" ? last : m.Groups[1].Success ? int.Parse(m.Groups[1].Value.TrimEnd('$')) - 1 : next++;
                    if (ix < 0 || ix >= args.Length) throw new IllegalArgumentException("Format specifier '" + m.Value + "'");
                    last = ix;
                    text = convert(args[ix], conv[0], flags, prec);
                }
                if (width > text.Length)
                {
                    bool zero = flags.Contains('0') && "doxXeEfgG".Contains(conv[0]);
                    if (flags.Contains('-')) text = text.PadRight(width);
                    else if (zero)
                    {
                        int sign = text.Length > 0 && (text[0] == '-' || text[0] == '+' || text[0] == ' ') ? 1 : 0;
                        text = text.Substring(0, sign) + text.Substring(sign).PadLeft(width - sign, '0');
                    }
                    else text = text.PadLeft(width);
                }
                sb.Append(text);
            }
            // A % that the pattern does not match, such as one at the end of the format, is copied
            // as text here, while Java throws UnknownFormatConversionException.
            sb.Append(format, pos, format.Length - pos);
            return sb.ToString();
        }

        private static string convert(object a, char conv, string flags, int prec)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            string r;
            switch (conv)
            {
                case 'b': case 'B': r = a == null ? "false" : a is bool b ? (b ? "true" : "false") : a is Boolean jb ? (jb.booleanValue() ? "true" : "false") : "true"; break;
                case 'h': case 'H': r = a == null ? "null" : Integer.toHexString(Object.instancehelper_hashCode(a)); break;
                case 'c': case 'C': r = a == null ? "null" : a is Character ch ? ch.charValue().ToString() : char.ConvertFromUtf32(global::System.Convert.ToInt32(unbox(a), ci)); break;
                case 'd': case 'o': case 'x': case 'X':
                    if (a == null) { r = "null"; break; }
                    object v = unbox(a);
                    // A Character is accepted here as its code, and any other Number, which unbox
                    // turns into a double, is rejected; Java refuses Character for these
                    // conversions but accepts BigInteger.
                    if (v is global::System.Numerics.BigInteger || !(v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long || v is char)) throw new IllegalArgumentException(conv + " != " + Object.instancehelper_getClass(a).getName());
                    long l = global::System.Convert.ToInt64(v is char c ? (int)c : v, ci);
                    if (conv == 'd')
                    {
                        r = global::System.Math.Abs((decimal)l).ToString(flags.Contains(',') ? "#,0" : "0", ci);
                        r = l < 0 ? (flags.Contains('(') ? "(" + r + ")" : "-" + r) : flags.Contains('+') ? "+" + r : flags.Contains(' ') ? " " + r : r;
                    }
                    else
                    {
                        // Negative values print as the two's complement of their own width, as Java does.
                        ulong u = v is sbyte ? (byte)l : v is short ? (ushort)l : v is int ? (uint)l : (ulong)l;
                        r = conv == 'o' ? global::System.Convert.ToString((long)u, 8) : u.ToString(conv == 'X' ? "X" : "x", ci);
                        if (flags.Contains('#')) r = (conv == 'o' ? "0" : conv == 'X' ? "0X" : "0x") + r;
                    }
                    break;
                case 'e': case 'E': case 'f': case 'g': case 'G':
                    if (a == null) { r = "null"; break; }
                    double d = global::System.Convert.ToDouble(unbox(a), ci);
                    if (double.IsNaN(d) || double.IsInfinity(d)) { r = double.IsNaN(d) ? "NaN" : d > 0 ? "Infinity" : "-Infinity"; break; }
                    int p = prec < 0 ? 6 : prec;
                    if (conv == 'f') r = global::System.Math.Abs(d).ToString((flags.Contains(',') ? "#,0." : "0.") + new string('0', p), ci).TrimEnd('.');
                    else if (conv == 'e' || conv == 'E') r = global::System.Math.Abs(d).ToString("0." + new string('0', p) + "e+00", ci).Replace(".e", "e");
                    else r = global::System.Math.Abs(d).ToString("G" + global::System.Math.Max(p, 1), ci);
                    if (conv == 'E' || conv == 'G') r = r.ToUpperInvariant();
                    r = d < 0 || (d == 0 && double.IsNegative(d)) ? "-" + r : flags.Contains('+') ? "+" + r : flags.Contains(' ') ? " " + r : r;
                    break;
                case 's': case 'S': r = a == null ? "null" : Object.instancehelper_toString(a); break;
                // Date and time conversions (%t, %T) and %a reach this throw here, while Java
                // formats them.
                default: throw new IllegalArgumentException("Conversion = '" + conv + "'");
            }
            if (prec >= 0 && "sSbBhH".Contains(conv) && r.Length > prec) r = r.Substring(0, prec);
            return char.IsUpper(conv) && conv != 'X' && conv != 'E' && conv != 'G' ? r.ToUpperInvariant() : r;
        }

        private static object unbox(object a) => a is Integer i ? i.intValue() : a is Long l ? l.longValue() : a is Short sh ? sh.shortValue() : a is Byte b ? (sbyte)b.byteValue() : a is Number n ? n.doubleValue() : a is Character c ? (object)c.charValue() : a;
    }
}
