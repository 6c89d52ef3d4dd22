// Stand-in for the Java class library (javax.security.cert.CertificateExpiredException): members as the converted code calls them.
namespace javax.security.cert
{
	public class CertificateExpiredException : CertificateException
	{
		public CertificateExpiredException() { }
		public CertificateExpiredException(string message) : base(message) { }
	}
}
