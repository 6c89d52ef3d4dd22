// Stand-in for the Java class library (javax.crypto.BadPaddingException): members as the converted code calls them.
namespace javax.crypto
{
	public class BadPaddingException : java.security.GeneralSecurityException
	{
		public BadPaddingException() { }
		public BadPaddingException(string message) : base(message) { }
	}
}
