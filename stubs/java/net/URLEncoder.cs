// Stand-in for the Java class library (java.net.URLEncoder): application/x-www-form-urlencoded encoding in a named charset.
namespace java.net
{
	public static class URLEncoder
	{
		public static string encode(string s, string enc)
		{
			var encoding = java.nio.charset.Charset.encodingFor(enc);
			var sb = new System.Text.StringBuilder(s.Length);
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i];
				if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '.' || c == '-' || c == '*' || c == '_') { sb.Append(c); i++; }
				else if (c == ' ') { sb.Append('+'); i++; }
				else
				{
					int start = i;
					while (i < s.Length && !IsSafe(s[i])) i++;
					foreach (byte b in encoding.GetBytes(s.Substring(start, i - start))) sb.Append('%').Append(b.ToString("X2"));
				}
			}
			return sb.ToString();
		}

		private static bool IsSafe(char c) => (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '.' || c == '-' || c == '*' || c == '_' || c == ' ';
	}
}
