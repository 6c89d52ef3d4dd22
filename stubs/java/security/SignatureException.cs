// Stand-in for the Java class library (java.security.SignatureException): members as the converted code calls them.
namespace java.security
{
	public class SignatureException : GeneralSecurityException
	{
		public SignatureException() { }
		public SignatureException(string message) : base(message) { }
	}
}
