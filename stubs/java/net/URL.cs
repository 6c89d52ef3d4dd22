// Stand-in for the Java class library (java.net.URL): a parsed URL; openStream reads file: URLs from disk and http(s): URLs through HttpClient.
namespace java.net
{
	public sealed class URL : java.lang.Object, java.io.Serializable.__Interface
	{
		private static readonly System.Collections.Generic.Dictionary<string, int> defaultPorts = new() { ["http"] = 80, ["https"] = 443, ["ftp"] = 21, ["file"] = -1, ["jar"] = -1 };
		private static readonly System.Lazy<System.Net.Http.HttpClient> http = new(() => new System.Net.Http.HttpClient());

		private readonly string protocol, host, file, @ref;
		private readonly int port;

		public URL(string spec) : this(null, spec) { }

		public URL(URL context, string spec)
		{
			if (spec == null) throw new MalformedURLException("null");
			string s = spec.Trim();
			int colon = s.IndexOf(':');
			int slash = s.IndexOf('/');
			bool hasScheme = colon > 0 && (slash < 0 || colon < slash) && System.Text.RegularExpressions.Regex.IsMatch(s.Substring(0, colon), "^[A-Za-z][A-Za-z0-9+.-]*$");
			if (!hasScheme)
			{
				if (context == null) throw new MalformedURLException("no protocol: " + spec);
				var baseUri = new System.Uri(context.toExternalForm());
				s = new System.Uri(baseUri, s).ToString();
				colon = s.IndexOf(':');
			}
			protocol = s.Substring(0, colon).ToLowerInvariant();
			if (!defaultPorts.ContainsKey(protocol)) throw new MalformedURLException("unknown protocol: " + protocol);
			string rest = s.Substring(colon + 1);
			int hash = rest.IndexOf('#');
			if (hash >= 0) { @ref = rest.Substring(hash + 1); rest = rest.Substring(0, hash); }
			port = -1;
			host = "";
			if (protocol != "jar" && rest.StartsWith("//"))
			{
				int end = rest.IndexOfAny(new[] { '/', '?' }, 2);
				string authority = end < 0 ? rest.Substring(2) : rest.Substring(2, end - 2);
				rest = end < 0 ? "" : rest.Substring(end);
				int at = authority.LastIndexOf('@');
				string hp = at >= 0 ? authority.Substring(at + 1) : authority;
				int pc = hp.LastIndexOf(':');
				if (pc >= 0 && pc > hp.LastIndexOf(']'))
				{
					if (pc + 1 < hp.Length && !int.TryParse(hp.Substring(pc + 1), out port)) throw new MalformedURLException("Invalid port number :" + hp.Substring(pc + 1));
					hp = hp.Substring(0, pc);
				}
				host = hp;
			}
			file = rest;
		}

		public string getHost() => host;
		public int getPort() => port;
		public string getFile() => file;
		public string getPath() => file.IndexOf('?') is int q && q >= 0 ? file.Substring(0, q) : file;

		public string toExternalForm()
		{
			var sb = new System.Text.StringBuilder(protocol).Append(':');
			if (host.Length > 0)
			{
				sb.Append("//").Append(host);
				if (port >= 0) sb.Append(':').Append(port);
			}
			sb.Append(file);
			if (@ref != null) sb.Append('#').Append(@ref);
			return sb.ToString();
		}

		public java.io.InputStream openStream()
		{
			switch (protocol)
			{
				case "file":
					return new java.io.FileInputStream(System.Uri.UnescapeDataString(host.Length > 0 ? "//" + host + getPath() : getPath()));
				case "http":
				case "https":
					try
					{
						var response = http.Value.GetAsync(toExternalForm(), System.Net.Http.HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult();
						if (!response.IsSuccessStatusCode) throw new java.io.IOException("Server returned HTTP response code: " + (int)response.StatusCode + " for URL: " + toExternalForm());
						return new java.io.DotNetInputStream(response.Content.ReadAsStream());
					}
					catch (System.Net.Http.HttpRequestException e) { throw new java.io.IOException(e.Message, e); }
				// ftp and jar URLs throw IOException here, unlike Java, which opens them through
				// its protocol handlers.
				default:
					throw new java.io.IOException("unsupported protocol for openStream: " + protocol);
			}
		}

		/// <summary>
		/// This stub compares only the external forms, while Java's URL.equals may resolve both
		/// hosts and treat hosts with the same address as equal.
		/// </summary>
		public override bool equals(object obj) => obj is URL u && u.toExternalForm() == toExternalForm();
		public override int hashCode() => toExternalForm().GetHashCode();
		public override string toString() => toExternalForm();
	}
}
