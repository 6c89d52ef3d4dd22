// Stand-in for the Java class library (javax.net.ssl.SSLPeerUnverifiedException): members as the converted code calls them.
namespace javax.net.ssl
{
	public class SSLPeerUnverifiedException : SSLException
	{
		public SSLPeerUnverifiedException(string message) : base(message) { }
		
	}
}
