// Stand-in for the Java class library (javax.crypto.ShortBufferException): members as the converted code calls them.
namespace javax.crypto
{
	public class ShortBufferException : java.security.GeneralSecurityException
	{
		public ShortBufferException() { }
		public ShortBufferException(string message) : base(message) { }
	}
}
