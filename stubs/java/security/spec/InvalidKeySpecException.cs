// Stand-in for the Java class library (java.security.spec.InvalidKeySpecException): members as the converted code calls them.
namespace java.security.spec
{
	public class InvalidKeySpecException : java.security.GeneralSecurityException
	{
		public InvalidKeySpecException(string message) : base(message) { }
	}
}
