// Stand-in for the Java class library (java.security.InvalidKeyException): members as the converted code calls them.
namespace java.security
{
	public class InvalidKeyException : GeneralSecurityException
	{
		public InvalidKeyException(string message) : base(message) { }
	}
}
