// Stand-in for the Java class library (java.security.InvalidKeyException): members as the converted code calls them.
namespace java.security
{
	public class InvalidKeyException : GeneralSecurityException
	{
		public InvalidKeyException() { }
		public InvalidKeyException(string message) : base(message) { }
		public InvalidKeyException(string message, System.Exception cause) : base(message, cause) { }
		public InvalidKeyException(System.Exception cause) : base(cause) { }
	}
}
