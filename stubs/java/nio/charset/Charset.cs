// Stand-in for the Java class library (java.nio.charset.Charset): Java charset names handed on to System.Text.Encoding (code pages included).
namespace java.nio.charset
{
	public class Charset : java.lang.Object
	{
		private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Charset> cache = new(System.StringComparer.OrdinalIgnoreCase);

		static Charset()
		{
			System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
		}

		private readonly string canonicalName;
		internal readonly System.Text.Encoding encoding;

		private Charset(string canonicalName, System.Text.Encoding encoding)
		{
			this.canonicalName = canonicalName;
			this.encoding = encoding;
		}

		public static Charset forName(string charsetName)
		{
			if (charsetName == null) throw new java.lang.IllegalArgumentException("Null charset name");
			if (cache.TryGetValue(charsetName, out var cs)) return cs;
			var enc = Lookup(charsetName);
			// This stub throws UnsupportedCharsetException for malformed names too, where Java
			// throws IllegalCharsetNameException.
			if (enc == null) throw new UnsupportedCharsetException(charsetName);
			cs = cache.GetOrAdd(charsetName, _ => new Charset(CanonicalName(enc), enc));
			cache.TryAdd(cs.canonicalName, cs);
			return cs;
		}

		/// <summary>
		/// This stub always gives UTF-8, whereas Java takes the default charset from the
		/// file.encoding system property.
		/// </summary>
		public static Charset defaultCharset() => forName("UTF-8");

		/// <summary>The .NET encoding for a Java charset name, as String.getBytes(String), new String(byte[], String) and the readers/writers use it: unknown names throw UnsupportedEncodingException.</summary>
		public static System.Text.Encoding encodingFor(string charsetName)
		{
			if (charsetName == null) throw new java.lang.NullPointerException("charsetName");
			if (cache.TryGetValue(charsetName, out var cs)) return cs.encoding;
			var enc = Lookup(charsetName);
			if (enc == null) throw new java.io.UnsupportedEncodingException(charsetName);
			return enc;
		}

		public virtual string name() => canonicalName;
		public virtual CharsetDecoder newDecoder() => new CharsetDecoder(this);

		/// <summary>Decodes the buffer's remaining bytes, malformed or unmappable input replaced, as Java's Charset.decode does.</summary>
		public java.nio.CharBuffer decode(java.nio.ByteBuffer bb) =>
			newDecoder().onUnmappableCharacter(CodingErrorAction.REPLACE).onMalformedInput(CodingErrorAction.REPLACE).decode(bb);
		public virtual CharsetEncoder newEncoder() => new CharsetEncoder(this);
		public override string toString() => canonicalName;
		public override bool equals(object obj) => obj is Charset c && c.canonicalName == canonicalName;
		public override int hashCode() => canonicalName.GetHashCode();

		/// <summary>
		/// Outside the listed code pages, name() gives the .NET web name (for example "shift_jis"
		/// for code page 932), which can differ from Java's canonical names such as "Shift_JIS" or
		/// "windows-31j".
		/// </summary>
		private static string CanonicalName(System.Text.Encoding enc) => enc.CodePage switch
		{
			65001 => "UTF-8",
			1201 when enc.GetPreamble().Length > 0 => "UTF-16",
			1200 when enc.GetPreamble().Length > 0 => "x-UTF-16LE-BOM",
			1201 => "UTF-16BE",
			1200 => "UTF-16LE",
			12000 => "UTF-32LE",
			12001 => "UTF-32BE",
			20127 => "US-ASCII",
			int cp when cp >= 28591 && cp <= 28605 => "ISO-8859-" + (cp - 28590),
			_ when enc.WebName.StartsWith("ibm") => "IBM" + enc.WebName.Substring(3),
			_ => enc.WebName
		};

		/// <summary>The .NET encoding for a Java charset name, or null when there is none (the one mapping of names, java.lang.StringCoding uses it too).</summary>
		internal static System.Text.Encoding Lookup(string name)
		{
			string n = name.Trim();
			string k = n.ToLowerInvariant().Replace("_", "-");
			switch (k)
			{
				case "utf-8": case "utf8": case "cp1208": case "ibm-1208": case "1208": case "ibm1208": return new System.Text.UTF8Encoding(false);
				// Java's UTF-16 (alias unicode, UnicodeBig) and UnicodeLittle mark their bytes with a byte-order mark: the
				// encoding carries it as its preamble, which String's byte forms (java.lang.StringCoding) write and read.
				case "utf-16": case "utf16": case "unicode": case "unicodebig": return new System.Text.UnicodeEncoding(true, true);
				case "unicodelittle": case "x-utf-16le-bom": return new System.Text.UnicodeEncoding(false, true);
				case "utf-16be": case "unicodebigunmarked": case "x-utf-16be": case "cp1200": case "ibm-1200": case "1200": case "cp13488": case "ibm-13488": case "13488": case "ucs-2": case "iso-10646-ucs-2":
					return new System.Text.UnicodeEncoding(true, false);
				case "utf-16le": case "unicodelittleunmarked": case "x-utf-16le": case "cp1202": case "ibm-1202": case "1202": return new System.Text.UnicodeEncoding(false, false);
				// UTF-32 gets the same unmarked big-endian encoding as UTF-32BE, so
				// forName("UTF-32").name() gives "UTF-32BE" here, while Java gives "UTF-32".
				case "utf-32": case "utf-32be": case "cp1232": case "1232": return new System.Text.UTF32Encoding(true, false);
				case "utf-32le": case "cp1234": case "1234": return new System.Text.UTF32Encoding(false, false);
				case "us-ascii": case "ascii": case "ascii7": case "cp367": case "ibm367": case "ibm-367": case "646": case "iso646-us": case "367": return System.Text.Encoding.GetEncoding(20127);
				case "iso-8859-1": case "iso8859-1": case "latin1": case "iso-latin-1": case "l1": case "cp819": case "ibm819": case "ibm-819": case "819": case "8859-1": case "csisolatin1": case "iso-ir-100": case "iso-8859-1:1987":
					return System.Text.Encoding.Latin1;
				case "sjis": case "shift-jis": case "ms932": case "windows-31j": case "cswindows31j": return Cp(932);
				case "euc-jp": case "eucjis": case "eucjp-open": return Cp(51932);
			}
			try
			{
				var e = System.Text.Encoding.GetEncoding(n);
				if (e != null) return e;
			}
			catch (System.ArgumentException) { }
			catch (System.NotSupportedException) { }
			var iso = System.Text.RegularExpressions.Regex.Match(k, "^iso-?8859-([0-9]+)$");
			if (iso.Success) return Cp(28590 + int.Parse(iso.Groups[1].Value));
			var m = System.Text.RegularExpressions.Regex.Match(k, "^(?:cp|ibm-?|x-ibm|ccsid|windows-|x-windows-|ms|ibm0)?0*([0-9]+)$");
			if (!m.Success) return null;
			int ccsid = int.Parse(m.Groups[1].Value);
			switch (ccsid)
			{
				case 813: return Cp(28597);
				case 819: return System.Text.Encoding.Latin1;
				case 912: return Cp(28592);
				case 913: return Cp(28593);
				case 914: return Cp(28594);
				case 915: return Cp(28595);
				case 916: return Cp(28598);
				case 920: return Cp(28599);
				case 923: return Cp(28605);
				case 1089: return Cp(28596);
				case 943: case 942: return Cp(932);
				case 5050: case 33722: case 954: return Cp(51932);
				case 1386: case 1381: return Cp(936);
				case 970: return Cp(51949);
				case 1363: return Cp(949);
				case 5488: case 1392: return Cp(54936);
			}
			return Cp(ccsid) ?? (ccsid < 1000 ? Cp(20000 + ccsid) : null);
		}

		private static System.Text.Encoding Cp(int cp)
		{
			try { return System.Text.Encoding.GetEncoding(cp); }
			catch (System.ArgumentException) { return null; }
			catch (System.NotSupportedException) { return null; }
		}
	}
}
