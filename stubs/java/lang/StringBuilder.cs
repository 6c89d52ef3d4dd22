// Stand-in for the Java class library (java.lang.StringBuilder): Java's growable text, on .NET's StringBuilder.
using System.Globalization;

namespace java.lang
{
    [global::System.Serializable]
    public sealed class StringBuilder : Object, CharSequence.__Interface
    {
        private readonly global::System.Text.StringBuilder sb;

        public StringBuilder() { sb = new global::System.Text.StringBuilder(16); }
        public StringBuilder(int capacity) { if (capacity < 0) throw new NegativeArraySizeException(); sb = new global::System.Text.StringBuilder(capacity); }
        public StringBuilder(string s) { sb = new global::System.Text.StringBuilder(s ?? throw new NullPointerException()); }

        private static void check(bool ok, int index) { if (!ok) throw new StringIndexOutOfBoundsException(index); }

        public StringBuilder append(object o) { sb.Append(String.valueOf(o)); return this; }
        public StringBuilder append(string s) { sb.Append(s ?? "null"); return this; }
        public StringBuilder append(char[] str) { sb.Append(str ?? throw new NullPointerException()); return this; }
        public StringBuilder append(bool b) { sb.Append(b ? "true" : "false"); return this; }
        public StringBuilder append(char c) { sb.Append(c); return this; }
        public StringBuilder append(int i) { sb.Append(i.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuilder append(long l) { sb.Append(l.ToString(CultureInfo.InvariantCulture)); return this; }

        public int length() { return sb.Length; }
        public char charAt(int index) { { check(index >= 0 && index < sb.Length, index); return sb[index]; } }

        public void setLength(int newLength)
        {
            { check(newLength >= 0, newLength); if (newLength < sb.Length) sb.Length = newLength; else sb.Append('\0', newLength - sb.Length); }
        }

        public string substring(int start, int end) => String.instancehelper_substring(toString(), start, end);

        public override string toString() { return sb.ToString(); }
    }
}
