// Stand-in for the Java class library (java.security.cert.CertificateParsingException): members as the converted code calls them.
namespace java.security.cert
{
	public class CertificateParsingException : CertificateException
	{
		public CertificateParsingException(string message) : base(message) { }
	}
}
