// Stand-in for the Java class library (java.security.KeyStoreException): members as the converted code calls them.
namespace java.security
{
	public class KeyStoreException : GeneralSecurityException
	{
		public KeyStoreException(string message) : base(message) { }
	}
}
