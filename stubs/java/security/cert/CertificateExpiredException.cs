// Stand-in for the Java class library (java.security.cert.CertificateExpiredException): members as the converted code calls them.
namespace java.security.cert
{
	public class CertificateExpiredException : CertificateException
	{
		public CertificateExpiredException() { }
		public CertificateExpiredException(string message) : base(message) { }
	}
}
