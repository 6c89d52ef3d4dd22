// Stand-in for the Java class library (java.security.cert.CertificateException): members as the converted code calls them.
namespace java.security.cert
{
	public class CertificateException : java.security.GeneralSecurityException
	{
		public CertificateException(string message) : base(message) { }
	}
}
