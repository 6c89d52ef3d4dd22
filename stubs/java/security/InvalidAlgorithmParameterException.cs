// Stand-in for the Java class library (java.security.InvalidAlgorithmParameterException): members as the converted code calls them.
namespace java.security
{
	public class InvalidAlgorithmParameterException : GeneralSecurityException
	{
		public InvalidAlgorithmParameterException(string message) : base(message) { }
	}
}
