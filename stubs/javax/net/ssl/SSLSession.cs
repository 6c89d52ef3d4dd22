// Stand-in for the Java class library (javax.net.ssl.SSLSession): members as the converted code calls them.
namespace javax.net.ssl
{
	public interface SSLSession
	{
		string getProtocol();
		java.security.cert.Certificate[] getPeerCertificates();
		javax.security.cert.X509Certificate[] getPeerCertificateChain();
		bool isValid();
		void invalidate();
	}
}
