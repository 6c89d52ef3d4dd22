// Stand-in for the Java class library (java.security.UnrecoverableKeyException): members as the converted code calls them.
namespace java.security
{
	public class UnrecoverableKeyException : GeneralSecurityException
	{
		public UnrecoverableKeyException(string message) : base(message) { }
	}
}
