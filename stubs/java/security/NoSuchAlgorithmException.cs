// Stand-in for the Java class library (java.security.NoSuchAlgorithmException): members as the converted code calls them.
namespace java.security
{
	public class NoSuchAlgorithmException : GeneralSecurityException
	{
		public NoSuchAlgorithmException(string message) : base(message) { }
	}
}
