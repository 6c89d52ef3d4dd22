// Stand-in for the Java class library (java.net.MalformedURLException): members as the converted code calls them.
namespace java.net
{
	public class MalformedURLException : java.io.IOException
	{
		public MalformedURLException(string message) : base(message) { }
	}
}
