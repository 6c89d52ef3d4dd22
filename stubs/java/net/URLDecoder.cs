// Stand-in for the Java class library (java.net.URLDecoder): application/x-www-form-urlencoded decoding in a named charset.
namespace java.net
{
	public static class URLDecoder
	{
		public static string decode(string s, string enc)
		{
			if (string.IsNullOrEmpty(enc)) throw new java.io.UnsupportedEncodingException("URLDecoder: empty string enc parameter");
			var encoding = java.nio.charset.Charset.encodingFor(enc);
			var sb = new System.Text.StringBuilder(s.Length);
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i];
				if (c == '+') { sb.Append(' '); i++; }
				else if (c == '%')
				{
					var bytes = new System.Collections.Generic.List<byte>();
					while (i < s.Length && s[i] == '%')
					{
						if (i + 3 > s.Length) throw new java.lang.IllegalArgumentException("URLDecoder: Incomplete trailing escape (%) pattern");
						if (!byte.TryParse(s.Substring(i + 1, 2), System.Globalization.NumberStyles.HexNumber, null, out byte b))
							throw new java.lang.IllegalArgumentException("URLDecoder: Illegal hex characters in escape (%) pattern - " + s.Substring(i + 1, 2));
						bytes.Add(b);
						i += 3;
					}
					sb.Append(encoding.GetString(bytes.ToArray()));
				}
				else { sb.Append(c); i++; }
			}
			return sb.ToString();
		}
	}
}
