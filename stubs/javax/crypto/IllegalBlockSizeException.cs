// Stand-in for the Java class library (javax.crypto.IllegalBlockSizeException): members as the converted code calls them.
namespace javax.crypto
{
	public class IllegalBlockSizeException : java.security.GeneralSecurityException
	{
		public IllegalBlockSizeException(string message) : base(message) { }
	}
}
