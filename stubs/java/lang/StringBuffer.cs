// Stand-in for the Java class library (java.lang.StringBuffer): Java's thread-safe growable text, on .NET's StringBuilder under a lock.
using System.Globalization;

namespace java.lang
{
    [global::System.Serializable]
    public sealed class StringBuffer : Object, CharSequence.__Interface
    {
        private readonly global::System.Text.StringBuilder sb;

        public StringBuffer() { sb = new global::System.Text.StringBuilder(16); }
        public StringBuffer(int capacity) { if (capacity < 0) throw new NegativeArraySizeException(); sb = new global::System.Text.StringBuilder(capacity); }
        public StringBuffer(string s) { sb = new global::System.Text.StringBuilder(s ?? throw new NullPointerException()); }
        public StringBuffer(CharSequence cs) : this(cs.toString()) { }

        // Converter hook that makes sure the class is initialized; touching it does that.
        public static void __n3f1040d18b54b1c2cd1e4b5e() { }

        private static void check(bool ok, int index) { if (!ok) throw new StringIndexOutOfBoundsException(index); }

        public StringBuffer append(object o) { lock (sb) sb.Append(String.valueOf(o)); return this; }
        public StringBuffer append(string s) { lock (sb) sb.Append(s ?? "null"); return this; }
        public StringBuffer append(CharSequence cs) { lock (sb) sb.Append(cs.ToObject() == null ? "null" : cs.toString()); return this; }
        public StringBuffer append(CharSequence cs, int start, int end)
        {
            string s = cs.ToObject() == null ? "null" : cs.toString();
            if (start < 0 || start > end || end > s.Length) throw new IndexOutOfBoundsException("start " + start + ", end " + end + ", length " + s.Length);
            lock (sb) sb.Append(s, start, end - start); return this;
        }
        public StringBuffer append(char[] str) { lock (sb) sb.Append(str ?? throw new NullPointerException()); return this; }
        public StringBuffer append(char[] str, int offset, int len) { lock (sb) sb.Append(String.newhelper(str, offset, len)); return this; }
        public StringBuffer append(bool b) { lock (sb) sb.Append(b ? "true" : "false"); return this; }
        public StringBuffer append(char c) { lock (sb) sb.Append(c); return this; }
        public StringBuffer append(int i) { lock (sb) sb.Append(i.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuffer append(long l) { lock (sb) sb.Append(l.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuffer append(float f) { lock (sb) sb.Append(Float.toString(f)); return this; }
        public StringBuffer append(double d) { lock (sb) sb.Append(Double.toString(d)); return this; }

        public StringBuffer insert(int offset, string s) { lock (sb) { check(offset >= 0 && offset <= sb.Length, offset); sb.Insert(offset, s ?? "null"); } return this; }
        public StringBuffer insert(int offset, object o) => insert(offset, String.valueOf(o));
        public StringBuffer insert(int offset, char[] str) => insert(offset, new string(str));
        public StringBuffer insert(int offset, CharSequence cs) => insert(offset, cs.ToObject() == null ? "null" : cs.toString());
        public StringBuffer insert(int offset, bool b) => insert(offset, String.valueOf(b));
        public StringBuffer insert(int offset, char c) => insert(offset, c.ToString());
        public StringBuffer insert(int offset, int i) => insert(offset, String.valueOf(i));
        public StringBuffer insert(int offset, long l) => insert(offset, String.valueOf(l));
        public StringBuffer insert(int offset, float f) => insert(offset, String.valueOf(f));
        public StringBuffer insert(int offset, double d) => insert(offset, String.valueOf(d));

        public int length() { lock (sb) return sb.Length; }
        public int capacity() { lock (sb) return sb.Capacity; }
        public void ensureCapacity(int minimum) { lock (sb) if (minimum > sb.Capacity) sb.Capacity = minimum; }
        public void trimToSize() { lock (sb) sb.Capacity = sb.Length; }
        public char charAt(int index) { lock (sb) { check(index >= 0 && index < sb.Length, index); return sb[index]; } }

        public void setLength(int newLength)
        {
            lock (sb) { check(newLength >= 0, newLength); if (newLength < sb.Length) sb.Length = newLength; else sb.Append('\0', newLength - sb.Length); }
        }

        public StringBuffer delete(int start, int end)
        {
            lock (sb) { if (end > sb.Length) end = sb.Length; check(start >= 0 && start <= end, start); sb.Remove(start, end - start); }
            return this;
        }

        public StringBuffer deleteCharAt(int index) { lock (sb) { check(index >= 0 && index < sb.Length, index); sb.Remove(index, 1); } return this; }

        public StringBuffer replace(int start, int end, string str)
        {
            lock (sb)
            {
                check(start >= 0 && start <= sb.Length && start <= end, start);
                if (end > sb.Length) end = sb.Length;
                sb.Remove(start, end - start).Insert(start, str ?? throw new NullPointerException());
            }
            return this;
        }

        public StringBuffer reverse()
        {
            lock (sb)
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

        public override string toString() { lock (sb) return sb.ToString(); }
    }
}
