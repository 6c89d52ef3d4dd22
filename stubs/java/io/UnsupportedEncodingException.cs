// Stand-in for the Java class library (java.io.UnsupportedEncodingException): members as the converted code calls them.
namespace java.io
{
	public class UnsupportedEncodingException : IOException
	{
		public UnsupportedEncodingException() { }
		public UnsupportedEncodingException(string message) : base(message) { }
	}
}
