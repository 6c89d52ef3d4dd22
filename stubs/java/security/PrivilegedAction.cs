// Stand-in for the Java class library (java.security.PrivilegedAction): members as the converted code calls them.
namespace java.security
{
	public interface PrivilegedAction
	{
		object run();
	}
}
