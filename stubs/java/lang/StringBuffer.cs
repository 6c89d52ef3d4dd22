// Stand-in for the Java class library (java.lang.StringBuffer): Java's thread-safe growable text, on .NET's StringBuilder under a lock.
using System.Globalization;

namespace java.lang
{
    [global::System.Serializable]
    public sealed class StringBuffer : Object, CharSequence.__Interface
    {
        /// <summary>
        /// Every method locks this private builder, not the StringBuffer itself. Code that locks
        /// the buffer object from outside, as Java's synchronized(buffer) would, does not keep
        /// these methods out, unlike Java, whose StringBuffer methods synchronize on the buffer.
        /// </summary>
        private readonly global::System.Text.StringBuilder sb;

        public StringBuffer() { sb = new global::System.Text.StringBuilder(16); }
        public StringBuffer(int capacity) { if (capacity < 0) throw new NegativeArraySizeException(); sb = new global::System.Text.StringBuilder(capacity); }
        public StringBuffer(string s) { sb = new global::System.Text.StringBuilder(s ?? throw new NullPointerException()); }

        // Converter hook that makes sure the class is initialized; touching it does that.
        public static void __n3f1040d18b54b1c2cd1e4b5e() { }

        private static void check(bool ok, int index) { if (!ok) throw new StringIndexOutOfBoundsException(index); }

        public StringBuffer append(object o) { lock (sb) sb.Append(String.valueOf(o)); return this; }
        public StringBuffer append(string s) { lock (sb) sb.Append(s ?? "null"); return this; }
        public StringBuffer append(CharSequence cs) { lock (sb) sb.Append(cs.ToObject() == null ? "null" : cs.toString()); return this; }
        public StringBuffer append(char[] str) { lock (sb) sb.Append(str ?? throw new NullPointerException()); return this; }
        public StringBuffer append(char[] str, int offset, int len) { lock (sb) sb.Append(String.newhelper(str, offset, len)); return this; }
        public StringBuffer append(bool b) { lock (sb) sb.Append(b ? "true" : "false"); return this; }
        public StringBuffer append(char c) { lock (sb) sb.Append(c); return this; }
        public StringBuffer append(int i) { lock (sb) sb.Append(i.ToString(CultureInfo.InvariantCulture)); return this; }
        public StringBuffer append(long l) { lock (sb) sb.Append(l.ToString(CultureInfo.InvariantCulture)); return this; }

        public StringBuffer insert(int offset, string s) { lock (sb) { check(offset >= 0 && offset <= sb.Length, offset); sb.Insert(offset, s ?? "null"); } return this; }
        public StringBuffer insert(int offset, char c) => insert(offset, c.ToString());

        public int length() { lock (sb) return sb.Length; }
        /// <summary>
        /// The capacity becomes exactly the requested minimum here, whereas Java grows it to the
        /// larger of the minimum and twice the old capacity plus 2.
        /// </summary>
        public void ensureCapacity(int minimum) { lock (sb) if (minimum > sb.Capacity) sb.Capacity = minimum; }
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

        public string substring(int start, int end) => String.instancehelper_substring(toString(), start, end);
        public int lastIndexOf(string str) => String.instancehelper_lastIndexOf(toString(), str);

        public override string toString() { lock (sb) return sb.ToString(); }
    }
}
