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

		public bool matches() => Set(pat.Whole.Match(input));

		private bool Set(M m)
		{
			match = m != null && m.Success ? m : null;
			return match != null;
		}

		private M Current => match ?? throw new java.lang.IllegalStateException("No match found");

		public int start() => Current.Index;
		public int end() => Current.Index + Current.Length;
		public int start(int group) => Current.Groups[group].Success ? Current.Groups[group].Index : -1;
		public int end(int group) => Current.Groups[group].Success ? Current.Groups[group].Index + Current.Groups[group].Length : -1;

		public Matcher reset() { match = null; from = 0; return this; }
		public Matcher reset(java.lang.CharSequence input) { this.input = input.toString(); return reset(); }
	}
}
