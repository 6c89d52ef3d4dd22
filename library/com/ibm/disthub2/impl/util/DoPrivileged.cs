/*
 * Gives callers the system properties, one property, a connected socket or a started thread, doing
 * the work through a privileged helper when the security API is present and directly otherwise.
 * Each public static method probes for java.security.AccessController by name, then reflectively
 * creates a new DoPrivilegedImpl and calls the matching protected abstract method on it. No state
 * is kept between calls. If the probe fails, or the helper fails with a Java exception, the method
 * does the same work in place, except that createSocket falls back only when the probe or the
 * helper's creation fails.
 */
namespace com.ibm.disthub2.impl.util
{
	using System;
    using ikvm.lang;
	
	public abstract class DoPrivileged
	{
		private const string copyright = "Licensed Material - Property of Example Vendor \n" + "All Rights Reserved.";
		
		/// <summary>
		/// These are the subclass hooks that do the privileged work. The static methods call them
		/// only after the helper has been created.
		/// </summary>
		protected internal abstract java.util.Properties getPropertiesImpl();
		protected internal abstract System.String getPropertyImpl(System.String str1, System.String str2);
		
		[IKVM.Attributes.Throws(new string[] { "java.net.UnknownHostException", "java.io.IOException" })]
		protected internal abstract java.net.Socket createSocketImpl(System.String str, int i);
		
		
		protected internal abstract java.lang.Thread createAndStartThreadImpl(java.lang.Runnable r, bool b);
		
		
		
		public static java.util.Properties getProperties()
		{
			
			try
			{
				// Loading the class by name only tests whether the security API exists. If it is
				// absent, the exception drops into the catch and the plain call at the end runs.
				java.lang.Class.forName("java.security.AccessController");
				DoPrivileged impl = (DoPrivileged) java.lang.Class.forName("com.ibm.disthub2.impl.util.DoPrivilegedImpl").newInstance();
				return impl.getPropertiesImpl();
			}
			catch (System.Exception exc)
			{
				// Any exception that maps to java.lang.Exception is swallowed, including one
				// thrown by getPropertiesImpl, and the direct lookup runs. Anything else, such as
				// a java.lang.Error, is rethrown.
				if (!(ikvm.runtime.Util.mapException(exc) is java.lang.Exception))
				{
					throw;
				}
			}
			return java.lang.System.getProperties();
		}
		
		public static System.String getProperty(System.String str1, System.String str2)
		{
			
			try
			{
				java.lang.Class.forName("java.security.AccessController");
				DoPrivileged impl = (DoPrivileged) java.lang.Class.forName("com.ibm.disthub2.impl.util.DoPrivilegedImpl").newInstance();
				return impl.getPropertyImpl(str1, str2);
			}
			catch (System.Exception exc)
			{
				if (!(ikvm.runtime.Util.mapException(exc) is java.lang.Exception))
				{
					throw;
				}
			}
			// The fallback reads the property directly, and str2 is returned when str1 is unset.
			return java.lang.System.getProperty(str1, str2);
		}
		
		[IKVM.Attributes.Throws(new string[] { "java.net.UnknownHostException", "java.io.IOException" })]
		public static java.net.Socket createSocket(System.String str, int i)
		{
			
			// Unlike the other methods, the probe and the helper are guarded separately. Only a
			// missing security API or a helper that cannot be created falls back to a direct
			// socket.
			try
			{
				java.lang.Class.forName("java.security.AccessController");
			}
			catch (System.Exception exc)
			{
				if (!(ikvm.runtime.Util.mapException(exc) is java.lang.Exception))
				{
					throw;
				}
				return new java.net.Socket(str, i);
			}
			
			try
			{
				DoPrivileged impl = (DoPrivileged) java.lang.Class.forName("com.ibm.disthub2.impl.util.DoPrivilegedImpl").newInstance();
				// Errors from the helper, such as UnknownHostException or IOException, are not
				// caught here. They reach the caller, so a failed connect is not retried without
				// privileges.
				return impl.createSocketImpl(str, i);
			}
			catch (java.lang.ClassNotFoundException classnotfoundexception)
			{
				return new java.net.Socket(str, i);
			}
			catch (java.lang.InstantiationException instantiationexception)
			{
				return new java.net.Socket(str, i);
			}
			catch (java.lang.IllegalAccessException illegalaccessexception)
			{
				return new java.net.Socket(str, i);
			}
		}
		
        /// <returns> a running thread
        /// </returns>
		
		public static java.lang.Thread createAndStartThread(java.lang.Runnable r, bool b)
		{
			
			bool flag = b?true:false;
			try
			{
				java.lang.Class.forName("java.security.AccessController");
				DoPrivileged impl = (DoPrivileged) java.lang.Class.forName("com.ibm.disthub2.impl.util.DoPrivilegedImpl").newInstance();
				return impl.createAndStartThreadImpl(r, flag);
			}
			catch (System.Exception exception)
			{
				if (!(ikvm.runtime.Util.mapException(exception) is java.lang.Exception))
				{
					throw;
				}
			}
			// The daemon flag is set before start because Java rejects setDaemon on a thread that
			// is already running.
			java.lang.Thread thread = new java.lang.Thread(r);
			thread.setDaemon(flag);
			thread.start();
			return thread;
		}
	}
}
