// Stand-in for the Java class library (java.security.cert.CertificateNotYetValidException): members as the converted code calls them.
namespace java.security.cert
{
	public class CertificateNotYetValidException : CertificateException
	{
		public CertificateNotYetValidException() { }
		public CertificateNotYetValidException(string message) : base(message) { }
	}
}
