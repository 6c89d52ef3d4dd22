// Stand-in for the Java class library (java.net.URISyntaxException): members as the converted code calls them.
namespace java.net
{
	public class URISyntaxException : java.lang.Exception
	{
		private readonly string input;

		public URISyntaxException(string input, string reason) : base(reason + ": " + input) { this.input = input; }
	}
}
