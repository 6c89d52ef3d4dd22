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
        public StringBuilder(CharSequence cs) : this(cs.toString()) { }

        private static void check(bool ok, int index) { if (!ok) throw new StringIndexOutOfBoundsException(index); }

        public StringBuilder append(object o) { sb.Append(String.valueOf(o)); return this; }
        public StringBuilder append(string s) { sb.Append(s ?? "null"); return this; }
        public StringBuilder append(CharSequence cs) { sb.Append(cs.ToObject() == null ? "null" : cs.toString()); return this; }
        public StringBuilder append(CharSequence cs, int start, int end)
        {
            string s = cs.ToObject() == null ? "null" : cs.toString();
            if (start < 0 || start > end || end > s.Length) throw new IndexOutOfBoundsException("start " + start + ", end " + end + ", length " + s.Length);
            sb.Append(s, start, end - start); return this;
        }
        public StringBuilder append(char[] str) { sb.Append(str ?? throw new NullPointerException()); return this; }
        public StringBuilder append(char[] str, int offset, int len) { sb.Append(String.newhelper(str, offset, len)); return this; }
        public StringBuilder append(bool b) { sb.Append(b ? "true" : "false"); return this; }
        public StringBuilder append(char c) { sb.Append(c); return this; }
        public StringBuilder append(int i) { sb.Append(i.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuilder append(long l) { sb.Append(l.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuilder append(float f) { sb.Append(Float.toString(f)); return this; }
        public StringBuilder append(double d) { sb.Append(Double.toString(d)); return this; }

        public StringBuilder insert(int offset, string s) { { check(offset >= 0 && offset <= sb.Length, offset); sb.Insert(offset, s ?? "null"); } return this; }
        public StringBuilder insert(int offset, object o) => insert(offset, String.valueOf(o));
        public StringBuilder insert(int offset, char[] str) => insert(offset, new string(str));
        public StringBuilder insert(int offset, CharSequence cs) => insert(offset, cs.ToObject() == null ? "null" : cs.toString());
        public StringBuilder insert(int offset, bool b) => insert(offset, String.valueOf(b));
        public StringBuilder insert(int offset, char c) => insert(offset, c.ToString());
        public StringBuilder insert(int offset, int i) => insert(offset, String.valueOf(i));
        public StringBuilder insert(int offset, long l) => insert(offset, String.valueOf(l));
        public StringBuilder insert(int offset, float f) => insert(offset, String.valueOf(f));
        public StringBuilder insert(int offset, double d) => insert(offset, String.valueOf(d));

        public int length() { return sb.Length; }
        public int capacity() { return sb.Capacity; }
        public void ensureCapacity(int minimum) { if (minimum > sb.Capacity) sb.Capacity = minimum; }
        public void trimToSize() { sb.Capacity = sb.Length; }
        public char charAt(int index) { { check(index >= 0 && index < sb.Length, index); return sb[index]; } }

        public void setLength(int newLength)
        {
            { check(newLength >= 0, newLength); if (newLength < sb.Length) sb.Length = newLength; else sb.Append('\0', newLength - sb.Length); }
        }

        public StringBuilder delete(int start, int end)
        {
            { if (end > sb.Length) end = sb.Length; check(start >= 0 && start <= end, start); sb.Remove(start, end - start); }
            return this;
        }

        public StringBuilder deleteCharAt(int index) { { check(index >= 0 && index < sb.Length, index); sb.Remove(index, 1); } return this; }

        public StringBuilder replace(int start, int end, string str)
        {
            
            {
                check(start >= 0 && start <= sb.Length && start <= end, start);
                if (end > sb.Length) end = sb.Length;
                sb.Remove(start, end - start).Insert(start, str ?? throw new NullPointerException());
            }
            return this;
        }

        public StringBuilder reverse()
        {
            
            {
                char[] c = sb.ToString().ToCharArray();
                global::System.Array.Reverse(c);
                for (int i = 0; i < c.Length - 1; i++) if (char.IsLowSurrogate(c[i]) && char.IsHighSurrogate(c[i + 1])) { (c[i], c[i + 1]) = (c[i + 1], c[i]); i++; }
                sb.Clear().Append(c);
            }
            return this;
        }

        public string substring(int start) => String.instancehelper_substring(toString(), start);
        public string substring(int start, int end) => String.instancehelper_substring(toString(), start, end);
        public CharSequence subSequence(int start, int end) => CharSequence.Cast(substring(start, end));
        public int indexOf(string str) => String.instancehelper_indexOf(toString(), str);
        public int indexOf(string str, int from) => String.instancehelper_indexOf(toString(), str, from);
        public int lastIndexOf(string str) => String.instancehelper_lastIndexOf(toString(), str);
        public int lastIndexOf(string str, int from) => String.instancehelper_lastIndexOf(toString(), str, from);

        public override string toString() { return sb.ToString(); }
    }
}
