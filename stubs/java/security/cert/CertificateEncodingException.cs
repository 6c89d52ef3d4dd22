// Stand-in for the Java class library (java.security.cert.CertificateEncodingException): members as the converted code calls them.
namespace java.security.cert
{
	public class CertificateEncodingException : CertificateException
	{
		public CertificateEncodingException() { }
		public CertificateEncodingException(string message) : base(message) { }
	}
}
