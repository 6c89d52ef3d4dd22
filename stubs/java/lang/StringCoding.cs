// Stand-in for the Java class library's string coding (java.lang.StringCoding): String's byte forms in a Java charset (names mapped by java.nio.charset.Charset).
using System.Text;

namespace java.lang
{
    public static class StringCoding
    {
        private static readonly Encoding utf8 = new UTF8Encoding(false, false);
        private static readonly Encoding utf16be = new UnicodeEncoding(true, false);
        private static readonly Encoding utf16le = new UnicodeEncoding(false, false);
        private static readonly global::System.Collections.Concurrent.ConcurrentDictionary<string, Encoding> cache = new global::System.Collections.Concurrent.ConcurrentDictionary<string, Encoding>(global::System.StringComparer.OrdinalIgnoreCase);

        // The platform default charset (Java's file.encoding): UTF-8 here.
        public static Encoding defaultEncoding() => utf8;

        // The .NET encoding for a Java charset name (UTF8, ISO8859_1, Cp1047, IBM-037, ...); an unknown name throws
        // java.io.UnsupportedEncodingException as Java does. The names are mapped once, by java.nio.charset.Charset.
        public static Encoding forName(string name)
        {
            if (name != null && cache.TryGetValue(name, out Encoding enc)) return enc;
            enc = global::java.nio.charset.Charset.encodingFor(name);
            cache[name] = enc;
            return enc;
        }

        public static byte[] encode(string s, Encoding enc)
        {
            if (enc is UnicodeEncoding && enc.GetPreamble().Length > 0)
            {
                // Java's UTF-16 (UnicodeLittle) writes a big-endian (little-endian) byte-order mark first.
                byte[] mark = enc.GetPreamble();
                byte[] body = enc.GetBytes(s);
                byte[] r = new byte[body.Length + mark.Length];
                global::System.Array.Copy(mark, r, mark.Length);
                global::System.Array.Copy(body, 0, r, mark.Length, body.Length);
                return r;
            }
            return enc.GetBytes(s);
        }

        public static string decode(byte[] b, int offset, int length, Encoding enc)
        {
            if (b == null) throw new NullPointerException();
            if (offset < 0 || length < 0 || offset > b.Length - length) throw new StringIndexOutOfBoundsException("offset " + offset + ", count " + length + ", length " + b.Length);
            if (enc is UnicodeEncoding && enc.GetPreamble().Length > 0)
            {
                // Java's UTF-16 (UnicodeLittle) reads an optional byte-order mark, big-endian (little-endian) when there is none.
                if (length >= 2 && b[offset] == 0xFF && b[offset + 1] == 0xFE) return utf16le.GetString(b, offset + 2, length - 2);
                if (length >= 2 && b[offset] == 0xFE && b[offset + 1] == 0xFF) return utf16be.GetString(b, offset + 2, length - 2);
                return enc.GetString(b, offset, length);
            }
            return enc.GetString(b, offset, length);
        }
    }
}
