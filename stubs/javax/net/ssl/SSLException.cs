// Stand-in for the Java class library (javax.net.ssl.SSLException): members as the converted code calls them.
namespace javax.net.ssl
{
	public class SSLException : java.io.IOException
	{
		public SSLException(string message) : base(message) { }
		public SSLException(string message, System.Exception cause) : base(message, cause) { }
	}
}
