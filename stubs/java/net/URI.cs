// Stand-in for the Java class library (java.net.URI): a parsed URI reference.
namespace java.net
{
	public sealed class URI : java.lang.Object, java.io.Serializable.__Interface
	{
		private readonly string str, scheme, authority, path;

		public URI(string str)
		{
			this.str = str ?? throw new java.lang.NullPointerException();
			var m = System.Text.RegularExpressions.Regex.Match(str, @"^(?:([A-Za-z][A-Za-z0-9+.-]*):)?(?://([^/?#]*))?([^?#]*)(?:\?[^#]*)?(?:#.*)?$");
			if (!m.Success || str.IndexOf(' ') >= 0) throw new URISyntaxException(str, "Illegal character or malformed URI");
			scheme = m.Groups[1].Success ? m.Groups[1].Value : null;
			authority = m.Groups[2].Success && m.Groups[2].Value.Length > 0 ? m.Groups[2].Value : null;
			path = m.Groups[3].Value;
		}

		public string getScheme() => scheme;
		public string getAuthority() => authority;
		/// <summary>
		/// An opaque URI such as "mailto:x" gives the path "x" here, where Java's getPath returns
		/// null for opaque URIs.
		/// </summary>
		public string getPath() => System.Uri.UnescapeDataString(path);
		public override bool equals(object obj) => obj is URI u && u.str == str;
		public override int hashCode() => str.GetHashCode();
		public override string toString() => str;
	}
}
