// Stand-in for the Java class library (javax.net.ssl.SSLHandshakeException): members as the converted code calls them.
namespace javax.net.ssl
{
	public class SSLHandshakeException : SSLException
	{
		public SSLHandshakeException(string message) : base(message) { }
		public SSLHandshakeException(string message, System.Exception cause) : base(message, cause) { }
	}
}
