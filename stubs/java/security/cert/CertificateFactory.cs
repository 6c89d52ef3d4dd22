// Stand-in for the Java class library (java.security.cert.CertificateFactory): members as the converted code calls them.
namespace java.security.cert
{
	public class CertificateFactory : java.lang.Object
	{
	}
}
