// Stand-in for the Java class library (java.security.InvalidParameterException): members as the converted code calls them.
namespace java.security
{
	public class InvalidParameterException : java.lang.IllegalArgumentException
	{
		public InvalidParameterException(string message) : base(message) { }
	}
}
