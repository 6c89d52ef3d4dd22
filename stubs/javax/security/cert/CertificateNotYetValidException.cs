// Stand-in for the Java class library (javax.security.cert.CertificateNotYetValidException): members as the converted code calls them.
namespace javax.security.cert
{
	public class CertificateNotYetValidException : CertificateException
	{
		public CertificateNotYetValidException() { }
		public CertificateNotYetValidException(string message) : base(message) { }
	}
}
