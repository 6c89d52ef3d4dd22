// Stand-in for the Java class library (java.net.URI): a parsed URI reference (System.Uri underneath when absolute).
namespace java.net
{
	public sealed class URI : java.lang.Object, java.io.Serializable.__Interface
	{
		private readonly string str;
		private readonly string scheme, host, path, query, fragment, schemeSpecificPart;
		private readonly int port = -1;

		public URI(string str)
		{
			this.str = str ?? throw new java.lang.NullPointerException();
			var m = System.Text.RegularExpressions.Regex.Match(str, @"^(?:([A-Za-z][A-Za-z0-9+.-]*):)?(?://([^/?#]*))?([^?#]*)(?:\?([^#]*))?(?:#(.*))?$");
			if (!m.Success || str.IndexOf(' ') >= 0) throw new URISyntaxException(str, "Illegal character or malformed URI");
			scheme = m.Groups[1].Success ? m.Groups[1].Value : null;
			if (m.Groups[2].Success)
			{
				string auth = m.Groups[2].Value;
				int at = auth.LastIndexOf('@');
				string hp = at >= 0 ? auth.Substring(at + 1) : auth;
				int pc = hp.LastIndexOf(':');
				if (pc >= 0 && pc > hp.LastIndexOf(']') && int.TryParse(hp.Substring(pc + 1), out int p)) { port = p; hp = hp.Substring(0, pc); }
				host = hp.Length > 0 ? hp : null;
			}
			path = m.Groups[3].Value;
			query = m.Groups[4].Success ? m.Groups[4].Value : null;
			fragment = m.Groups[5].Success ? m.Groups[5].Value : null;
			int c = scheme == null ? 0 : scheme.Length + 1;
			int h = str.IndexOf('#');
			schemeSpecificPart = h >= 0 ? str.Substring(c, h - c) : str.Substring(c);
		}

		public static URI create(string str)
		{
			try { return new URI(str); }
			catch (URISyntaxException e) { throw new java.lang.IllegalArgumentException(e.getMessage(), e); }
		}

		public string getScheme() => scheme;
		public string getHost() => host;
		public int getPort() => port;
		public string getPath() => System.Uri.UnescapeDataString(path);
		public string getRawPath() => path;
		public string getQuery() => query == null ? null : System.Uri.UnescapeDataString(query);
		public string getFragment() => fragment == null ? null : System.Uri.UnescapeDataString(fragment);
		public string getSchemeSpecificPart() => System.Uri.UnescapeDataString(schemeSpecificPart);
		public bool isAbsolute() => scheme != null;
		public bool isOpaque() => scheme != null && !schemeSpecificPart.StartsWith("/");

		public URL toURL()
		{
			if (!isAbsolute()) throw new java.lang.IllegalArgumentException("URI is not absolute");
			return new URL(str);
		}

		public override bool equals(object obj) => obj is URI u && u.str == str;
		public override int hashCode() => str.GetHashCode();
		public override string toString() => str;
	}
}
