// Stand-in for the Java class library (java.util.regex.Pattern): members as the converted code calls them.
// Java regular expressions run on .NET Regex (the syntax the code uses is common to both; \Q...\E is translated).
using System.Text.RegularExpressions;

namespace java.util.regex
{
	[System.Serializable]
	public sealed class Pattern : java.lang.Object, java.io.Serializable.__Interface
	{
		public const int CASE_INSENSITIVE = 2, COMMENTS = 4, MULTILINE = 8, LITERAL = 16, DOTALL = 32;

		private readonly string regex;
		private readonly int flagBits;
		internal readonly Regex Find, Whole;

		private Pattern(string regex, int flags)
		{
			this.regex = regex ?? throw new java.lang.NullPointerException();
			flagBits = flags;
			string net = (flags & LITERAL) != 0 ? Regex.Escape(regex) : Translate(regex);
			var o = RegexOptions.CultureInvariant;
			if ((flags & CASE_INSENSITIVE) != 0) o |= RegexOptions.IgnoreCase;
			if ((flags & COMMENTS) != 0) o |= RegexOptions.IgnorePatternWhitespace;
			if ((flags & MULTILINE) != 0) o |= RegexOptions.Multiline;
			if ((flags & DOTALL) != 0) o |= RegexOptions.Singleline;
			try
			{
				Find = new Regex(net, o);
				Whole = new Regex(@"\A(?:" + net + @")\z", o);
			}
			catch (System.ArgumentException e) { throw new PatternSyntaxException(e.Message, regex, -1); }
		}

		// \Q...\E quoting becomes escaped text.
		private static string Translate(string r)
		{
			if (r.IndexOf("\\Q", System.StringComparison.Ordinal) < 0) return r;
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < r.Length; i++)
			{
				if (r[i] == '\\' && i + 1 < r.Length)
				{
					if (r[i + 1] == 'Q')
					{
						int end = r.IndexOf("\\E", i + 2, System.StringComparison.Ordinal);
						string lit = end < 0 ? r.Substring(i + 2) : r.Substring(i + 2, end - i - 2);
						sb.Append(Regex.Escape(lit));
						i = end < 0 ? r.Length : end + 1;
						continue;
					}
					sb.Append(r[i]).Append(r[++i]);
					continue;
				}
				sb.Append(r[i]);
			}
			return sb.ToString();
		}

		public static Pattern compile(string regex) => new Pattern(regex, 0);
		public static Pattern compile(string regex, int flags) => new Pattern(regex, flags);

		// A pattern string that matches s literally.
		public static string quote(string s) => Regex.Escape(s);

		public Matcher matcher(java.lang.CharSequence input) => new Matcher(this, input.toString());

		public override string toString() => regex;
	}
}
