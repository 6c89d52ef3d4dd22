// Stand-in for the Java class library (java.util.regex.Matcher): members as the converted code calls them.
using System.Text;
using M = System.Text.RegularExpressions.Match;

namespace java.util.regex
{
	public sealed class Matcher : java.lang.Object
	{
		private readonly Pattern pat;
		private string input;
		private M match;
		private int from;

		internal Matcher(Pattern pattern, string input) { pat = pattern; this.input = input; }

		public Pattern pattern() => pat;

		public bool matches() => Set(pat.Whole.Match(input));

		public bool find()
		{
			if (from > input.Length) return Set(null);
			bool found = Set(pat.Find.Match(input, from));
			if (found) from = match.Length == 0 ? match.Index + 1 : match.Index + match.Length;
			return found;
		}

		public bool find(int start)
		{
			if (start < 0 || start > input.Length) throw new java.lang.IndexOutOfBoundsException("Illegal start index");
			from = start;
			return find();
		}

		private bool Set(M m)
		{
			match = m != null && m.Success ? m : null;
			return match != null;
		}

		private M Current => match ?? throw new java.lang.IllegalStateException("No match found");

		public string group() => Current.Value;

		public string group(int group)
		{
			var g = Current.Groups;
			if (group < 0 || group > groupCount()) throw new java.lang.IndexOutOfBoundsException("No group " + group);
			return g[group].Success ? g[group].Value : null;
		}

		public string group(string name)
		{
			var g = Current.Groups[name];
			return g.Success ? g.Value : null;
		}

		public int groupCount() => pat.Find.GetGroupNumbers().Length - 1;
		public int start() => Current.Index;
		public int end() => Current.Index + Current.Length;
		public int start(int group) => Current.Groups[group].Success ? Current.Groups[group].Index : -1;
		public int end(int group) => Current.Groups[group].Success ? Current.Groups[group].Index + Current.Groups[group].Length : -1;

		public Matcher reset() { match = null; from = 0; return this; }
		public Matcher reset(java.lang.CharSequence input) { this.input = input.toString(); return reset(); }

		// Java replacement text: $n or ${name} is a group, \x is x literally.
		private static string NetReplacement(string r)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < r.Length; i++)
			{
				char c = r[i];
				if (c == '\\' && i + 1 < r.Length) { c = r[++i]; sb.Append(c == '$' ? "$$" : c.ToString()); }
				else if (c == '$')
				{
					if (i + 1 < r.Length && r[i + 1] == '{')
					{
						int end = r.IndexOf('}', i);
						sb.Append("${").Append(r, i + 2, end - i - 2).Append('}');
						i = end;
					}
					else
					{
						int j = i + 1;
						while (j < r.Length && char.IsDigit(r[j])) j++;
						if (j == i + 1) throw new java.lang.IllegalArgumentException("Illegal group reference");
						sb.Append("${").Append(r, i + 1, j - i - 1).Append('}');
						i = j - 1;
					}
				}
				else sb.Append(c);
			}
			return sb.ToString();
		}
	}
}
