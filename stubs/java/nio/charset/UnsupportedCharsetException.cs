// Stand-in for the Java class library (java.nio.charset.UnsupportedCharsetException): members as the converted code calls them.
namespace java.nio.charset
{
	public class UnsupportedCharsetException : java.lang.IllegalArgumentException
	{
		private readonly string charsetName;
		public UnsupportedCharsetException(string charsetName) : base(charsetName) { this.charsetName = charsetName; }
	}
}
