// Stand-in for the Java class library (javax.security.cert.CertificateException): members as the converted code calls them.
namespace javax.security.cert
{
	public class CertificateException : java.lang.Exception
	{
	}
}
