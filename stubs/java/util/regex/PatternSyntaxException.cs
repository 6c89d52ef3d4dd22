// Stand-in for the Java class library (java.util.regex.PatternSyntaxException): members as the converted code calls them.
namespace java.util.regex
{
	[System.Serializable]
	public class PatternSyntaxException : java.lang.IllegalArgumentException
	{
		private readonly string desc, pattern;
		private readonly int index;

		public PatternSyntaxException(string desc, string regex, int index) : base(desc + " near index " + index + System.Environment.NewLine + regex)
		{
			this.desc = desc;
			pattern = regex;
			this.index = index;
		}
	}
}
