// Stand-in for the Java class library (java.security.AccessController): no security manager, so privileged actions just run; checked exceptions of
// PrivilegedExceptionAction come wrapped in PrivilegedActionException as in Java.
namespace java.security
{
	public static class AccessController
	{
		public static object doPrivileged(PrivilegedAction action) => action.run();
		public static object doPrivileged(PrivilegedAction action, AccessControlContext context) => action.run();
		public static object doPrivileged(PrivilegedAction action, ikvm.@internal.CallerID callerID) => action.run();

		public static object doPrivileged(PrivilegedExceptionAction action)
		{
			try
			{
				return action.run();
			}
			catch (java.lang.Exception e) when (!(e is java.lang.RuntimeException))
			{
				throw new PrivilegedActionException(e);
			}
		}

		public static AccessControlContext getContext() => new AccessControlContext();
	}
}
