// Stand-in for the Java class library (java.security.AccessControlContext): there is no security manager; the context only travels with the calls.
namespace java.security
{
	public sealed class AccessControlContext : java.lang.Object
	{
		internal AccessControlContext() { }
	}
}
