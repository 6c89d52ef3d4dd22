// Stand-in for the Java class library (java.security.KeyStoreException): members as the converted code calls them.
namespace java.security
{
	public class KeyStoreException : GeneralSecurityException
	{
		public KeyStoreException() { }
		public KeyStoreException(string message) : base(message) { }
		public KeyStoreException(string message, System.Exception cause) : base(message, cause) { }
		public KeyStoreException(System.Exception cause) : base(cause) { }
	}
}
