// Stand-in for the Java class library (java.util.Properties): members as the converted code calls them.
// load/store use the Java properties text format (ISO-8859-1, backslash escapes, line continuations).
using System.Runtime.Serialization;
using System.Text;

namespace java.util
{
	[System.Serializable]
	public class Properties : Hashtable
	{
		protected internal Properties defaults;

		public Properties() { }
		protected Properties(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public virtual object setProperty(string key, string value) => put(key, value);

		public virtual string getProperty(string key)
		{
			object v = get(key);
			string s = v as string;
			return s == null && defaults != null ? defaults.getProperty(key) : s;
		}

		public virtual string getProperty(string key, string defaultValue) => getProperty(key) ?? defaultValue;

		/// <summary>
		/// Keys of any type are returned here, whereas Java's propertyNames casts each key to
		/// String and throws ClassCastException on a key that is not one.
		/// </summary>
		public virtual Enumeration propertyNames()
		{
			var all = new Hashtable();
			Collect(all, false);
			return all.keys();
		}

		private void Collect(Hashtable all, bool stringsOnly)
		{
			defaults?.Collect(all, stringsOnly);
			foreach (object o in entrySet().toArray())
			{
				var e = (Map.Entry)o;
				if (!stringsOnly || (e.getKey() is string && e.getValue() is string)) all.put(e.getKey(), e.getValue());
			}
		}

		public virtual void load(java.io.InputStream inStream)
		{
			var buf = new System.IO.MemoryStream();
			byte[] b = new byte[8192];
			int n;
			while ((n = inStream.read(b, 0, b.Length)) > 0) buf.Write(b, 0, n);
			Parse(Encoding.Latin1.GetString(buf.ToArray()));
		}

		public virtual void load(java.io.Reader reader)
		{
			var text = new StringBuilder();
			char[] b = new char[8192];
			int n;
			while ((n = reader.read(b, 0, b.Length)) > 0) text.Append(b, 0, n);
			Parse(text.ToString());
		}

		private void Parse(string text)
		{
			int pos = 0, len = text.Length;
			while (pos < len)
			{
				// one logical line: skip leading white space, comments and blank lines
				while (pos < len && (text[pos] == ' ' || text[pos] == '\t' || text[pos] == '\f')) pos++;
				if (pos >= len) break;
				char c0 = text[pos];
				if (c0 == '\r' || c0 == '\n') { pos++; continue; }
				if (c0 == '#' || c0 == '!')
				{
					while (pos < len && text[pos] != '\r' && text[pos] != '\n') pos++;
					continue;
				}
				var line = new StringBuilder();
				while (pos < len)
				{
					char c = text[pos];
					if (c == '\r' || c == '\n') { pos++; if (c == '\r' && pos < len && text[pos] == '\n') pos++; break; }
					if (c == '\\')
					{
						int bs = 0;
						while (pos < len && text[pos] == '\\') { bs++; pos++; }
						line.Append('\\', bs - (bs & 1));
						if ((bs & 1) == 1)
						{
							if (pos >= len) break;
							char e = text[pos];
							if (e == '\r' || e == '\n')
							{
								pos++;
								if (e == '\r' && pos < len && text[pos] == '\n') pos++;
								while (pos < len && (text[pos] == ' ' || text[pos] == '\t' || text[pos] == '\f')) pos++;
							}
							else { line.Append('\\').Append(e); pos++; }
						}
						continue;
					}
					line.Append(c);
					pos++;
				}
				string l = line.ToString();
				int i = 0, keyEnd;
				while (i < l.Length)
				{
					char c = l[i];
					if (c == '\\') { i += 2; continue; }
					if (c == '=' || c == ':' || c == ' ' || c == '\t' || c == '\f') break;
					i++;
				}
				keyEnd = System.Math.Min(i, l.Length);
				while (i < l.Length && (l[i] == ' ' || l[i] == '\t' || l[i] == '\f')) i++;
				if (i < l.Length && (l[i] == '=' || l[i] == ':')) i++;
				while (i < l.Length && (l[i] == ' ' || l[i] == '\t' || l[i] == '\f')) i++;
				put(Unescape(l.Substring(0, keyEnd)), Unescape(l.Substring(i)));
			}
		}

		private static string Unescape(string s)
		{
			if (s.IndexOf('\\') < 0) return s;
			var sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c != '\\' || i + 1 >= s.Length) { sb.Append(c); continue; }
				c = s[++i];
				switch (c)
				{
					case 't': sb.Append('\t'); break;
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 'f': sb.Append('\f'); break;
					case 'u':
						if (i + 4 >= s.Length || !int.TryParse(s.Substring(i + 1, 4), System.Globalization.NumberStyles.HexNumber, null, out int u))
							throw new java.lang.IllegalArgumentException("Malformed \\uxxxx encoding.");
						sb.Append((char)u);
						i += 4;
						break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}

		private static string Escape(string s, bool isKey, bool latin1)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				switch (c)
				{
					case ' ': sb.Append(i == 0 || isKey ? "\\ " : " "); break;
					case '\t': sb.Append("\\t"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\f': sb.Append("\\f"); break;
					case '=': case ':': case '#': case '!': case '\\': sb.Append('\\').Append(c); break;
					default:
						if (latin1 && (c < 0x20 || c > 0x7e)) sb.Append("\\u").Append(((int)c).ToString("X4"));
						else sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}

		private string StoreText(string comments, bool latin1)
		{
			string nl = System.Environment.NewLine;
			var sb = new StringBuilder();
			if (comments != null) sb.Append('#').Append(comments.Replace("\r\n", nl + "#").Replace("\n", nl + "#")).Append(nl);
			sb.Append('#').Append(new Date().toString()).Append(nl);
			lock (this)
			{
				for (Enumeration e = keys(); e.hasMoreElements();)
				{
					string k = (string)e.nextElement();
					sb.Append(Escape(k, true, latin1)).Append('=').Append(Escape((string)get(k), false, latin1)).Append(nl);
				}
			}
			return sb.ToString();
		}

		public virtual void store(java.io.OutputStream @out, string comments)
		{
			byte[] b = Encoding.Latin1.GetBytes(StoreText(comments, true));
			@out.write(b, 0, b.Length);
			@out.flush();
		}
	}
}
