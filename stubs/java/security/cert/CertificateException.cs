// Stand-in for the Java class library (java.security.cert.CertificateException): members as the converted code calls them.
namespace java.security.cert
{
	public class CertificateException : java.security.GeneralSecurityException
	{
		public CertificateException() { }
		public CertificateException(string message) : base(message) { }
		public CertificateException(string message, System.Exception cause) : base(message, cause) { }
		public CertificateException(System.Exception cause) : base(cause) { }
	}
}
