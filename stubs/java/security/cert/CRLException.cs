// Stand-in for the Java class library (java.security.cert.CRLException): members as the converted code calls them.
namespace java.security.cert
{
	public class CRLException : java.security.GeneralSecurityException
	{
		public CRLException(string message) : base(message) { }
		public CRLException(string message, System.Exception cause) : base(message, cause) { }
	}
}
