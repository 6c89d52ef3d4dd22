// Stand-in for the Java class library (java.net.UnknownHostException): members as the converted code calls them.
namespace java.net
{
	public class UnknownHostException : java.io.IOException
	{
		public UnknownHostException() { }
		public UnknownHostException(string message) : base(message) { }
	}
}
