// Stand-in for the Java class library (java.security.PrivilegedExceptionAction): members as the converted code calls them.
namespace java.security
{
	public interface PrivilegedExceptionAction
	{
		object run();
	}
}
