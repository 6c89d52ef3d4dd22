// Stand-in for the Java class library (java.security.cert.CertStoreException): members as the converted code calls them.
namespace java.security.cert
{
	public class CertStoreException : java.security.GeneralSecurityException
	{
		public CertStoreException(string message) : base(message) { }
		public CertStoreException(string message, System.Exception cause) : base(message, cause) { }
	}
}
