// Stand-in for the Java class library (java.security.GeneralSecurityException): members as the converted code calls them.
namespace java.security
{
	public class GeneralSecurityException : java.lang.Exception
	{
		public GeneralSecurityException() { }
		public GeneralSecurityException(string message) : base(message) { }
		public GeneralSecurityException(string message, System.Exception cause) : base(message, cause) { }
	}
}
