// Stand-in for the Java class library's string coding (java.lang.StringCoding): Java charset names to .NET encodings, for String's byte forms and the stream stand-ins.
using System.Text;
using System.Text.RegularExpressions;

namespace java.lang
{
    public static class StringCoding
    {
        static StringCoding() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); }

        private static readonly Encoding utf8 = new UTF8Encoding(false, false);
        private static readonly Encoding utf16be = new UnicodeEncoding(true, false);
        private static readonly Encoding utf16le = new UnicodeEncoding(false, false);
        private static readonly global::System.Collections.Concurrent.ConcurrentDictionary<string, Encoding> cache = new global::System.Collections.Concurrent.ConcurrentDictionary<string, Encoding>(global::System.StringComparer.OrdinalIgnoreCase);

        // The platform default charset (Java's file.encoding): UTF-8 here.
        public static Encoding defaultEncoding() => utf8;

        // The .NET encoding for a Java charset name (UTF8, ISO8859_1, Cp1047, IBM-037, ...), or null when there is none.
        public static Encoding lookup(string name)
        {
            if (name == null) throw new NullPointerException("charsetName");
            if (cache.TryGetValue(name, out Encoding enc)) return enc;
            string n = name.Trim().ToUpperInvariant().Replace('_', '-');
            switch (n)
            {
                case "UTF8": case "UTF-8": enc = utf8; break;
                case "UTF-16BE": case "UNICODEBIGUNMARKED": case "X-UTF-16BE": enc = utf16be; break;
                case "UTF-16LE": case "UNICODELITTLEUNMARKED": case "X-UTF-16LE": enc = utf16le; break;
                case "UTF-16": case "UTF16": case "UNICODE": case "UNICODEBIG": enc = new UnicodeEncoding(true, true); break;
                case "UNICODELITTLE": enc = new UnicodeEncoding(false, true); break;
                case "US-ASCII": case "ASCII": case "ASCII7": case "646": case "ISO646-US": enc = Encoding.ASCII; break;
                case "ISO8859-1": case "ISO-8859-1": case "8859-1": case "LATIN1": case "ISO-LATIN-1": case "CP819": case "IBM819": enc = Encoding.Latin1; break;
                case "UTF-32": case "UTF-32BE": enc = new UTF32Encoding(true, false); break;
                case "UTF-32LE": enc = new UTF32Encoding(false, false); break;
            }
            if (enc == null)
            {
                Match m = Regex.Match(n, "^(?:CP|IBM-?|X-IBM|MS|WINDOWS-|X-WINDOWS-)0*([0-9]+)$");
                Match iso = Regex.Match(n, "^ISO-?8859-([0-9]+)$");
                try
                {
                    if (m.Success) enc = Encoding.GetEncoding(int.Parse(m.Groups[1].Value));
                    else if (iso.Success) enc = Encoding.GetEncoding("iso-8859-" + iso.Groups[1].Value);
                    else enc = Encoding.GetEncoding(name);
                }
                catch (global::System.ArgumentException) { return null; }
                catch (global::System.NotSupportedException) { return null; }
            }
            cache[name] = enc;
            return enc;
        }

        // As lookup, but an unknown name throws java.io.UnsupportedEncodingException as Java does.
        public static Encoding forName(string name) => lookup(name) ?? throw unsupported(name);

        private static global::System.Exception unsupported(string name)
        {
            global::System.Type t = typeof(StringCoding).Assembly.GetType("java.io.UnsupportedEncodingException");
            return t != null ? (global::System.Exception)global::System.Activator.CreateInstance(t, name) : new IllegalArgumentException(name);
        }

        public static byte[] encode(string s, Encoding enc)
        {
            if (enc is UnicodeEncoding && enc.GetPreamble().Length > 0)
            {
                // Java's UTF-16 writes a big-endian byte-order mark first.
                byte[] body = utf16be.GetBytes(s);
                byte[] r = new byte[body.Length + 2];
                r[0] = 0xFE; r[1] = 0xFF;
                global::System.Array.Copy(body, 0, r, 2, body.Length);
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
                // Java's UTF-16 reads an optional byte-order mark, big-endian when there is none.
                if (length >= 2 && b[offset] == 0xFF && b[offset + 1] == 0xFE) return utf16le.GetString(b, offset + 2, length - 2);
                if (length >= 2 && b[offset] == 0xFE && b[offset + 1] == 0xFF) return utf16be.GetString(b, offset + 2, length - 2);
                return utf16be.GetString(b, offset, length);
            }
            return enc.GetString(b, offset, length);
        }
    }
}
