// Stand-in for the Java class library (java.security.AccessControlException): members as the converted code calls them.
namespace java.security
{
	public class AccessControlException : java.lang.SecurityException
	{
	}
}
