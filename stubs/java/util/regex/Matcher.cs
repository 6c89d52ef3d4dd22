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

		internal Matcher(Pattern pattern, string input) { pat = pattern; this.input = input; }

		public bool matches() => Set(pat.Whole.Match(input));

		private bool Set(M m)
		{
			match = m != null && m.Success ? m : null;
			return match != null;
		}
	}
}
