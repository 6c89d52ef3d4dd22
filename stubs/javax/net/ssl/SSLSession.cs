// Stand-in for the Java class library (javax.net.ssl.SSLSession): members as the converted code calls them.
namespace javax.net.ssl
{
	public interface SSLSession
	{
		javax.security.cert.X509Certificate[] getPeerCertificateChain();
	}
}
