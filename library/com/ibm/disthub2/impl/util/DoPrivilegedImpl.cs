/*
 * Runs each DoPrivileged operation inside AccessController.doPrivileged, so the permission check
 * stops at this code's protection domain instead of needing every caller on the stack to hold the
 * permission. Each override wraps its arguments in a small private action object whose run method
 * does the real work and returns the result as an Object, which the override casts back. The
 * property and thread actions use PrivilegedAction, which cannot throw checked exceptions. Socket
 * creation uses PrivilegedExceptionAction, so connect failures come back wrapped and
 * createSocketImpl unwraps them.
 */
namespace com.ibm.disthub2.impl.util
{
	
	public class DoPrivilegedImpl:DoPrivileged
	{
		private const string copyright = "Licensed Material - Property of Example Vendor \n" + "All Rights Reserved.";
		
		protected internal override java.util.Properties getPropertiesImpl()
		{
			return (java.util.Properties) java.security.AccessController.doPrivileged(new PropertiesAction(this));
		}
		
		protected internal override System.String getPropertyImpl(System.String str1, System.String str2)
		{
			return (System.String) java.security.AccessController.doPrivileged(new PropertyAction(this, str1, str2));
		}
		
		[IKVM.Attributes.Throws(new string[] { "java.net.UnknownHostException", "java.io.IOException" })]
		protected internal override java.net.Socket createSocketImpl(System.String str, int i)
		{
			try
			{
				return (java.net.Socket) java.security.AccessController.doPrivileged(new SocketAction(this, str, i));
			}
			catch (java.security.PrivilegedActionException pae)
			{
				// doPrivileged wraps checked exceptions from SocketAction.run in
				// PrivilegedActionException. The original is rethrown with its own type, so
				// callers see what a direct Socket constructor would throw.
				java.lang.Exception exc = pae.getException();
				if (exc is java.net.UnknownHostException)
				{
					throw (java.net.UnknownHostException) exc;
				}
				if (exc is java.io.IOException)
				{
					throw (java.io.IOException) exc;
				}
				if (exc is java.lang.RuntimeException)
				{
					throw (java.lang.RuntimeException) exc;
				}
				// Any other exception is handed to Assert.failure, and the null after it is
				// returned only if that call comes back normally.
				Assert.failure(pae);
				return null;
			}
		}
		
		protected internal override java.lang.Thread createAndStartThreadImpl(java.lang.Runnable r, bool b)
		{
			return (java.lang.Thread) java.security.AccessController.doPrivileged(new ThreadAction(this, r, b));
		}
		
        private sealed class PropertiesAction : java.security.PrivilegedAction
		{
			/// <summary>
			/// The enclosing instance is accepted but not stored, and run needs no state.
			/// </summary>
			public PropertiesAction(DoPrivilegedImpl enclosingInstance)
			{
			}
			public System.Object run()
			{
				return java.lang.System.getProperties();
			}
		}
		
        private sealed class PropertyAction : java.security.PrivilegedAction
		{
			public PropertyAction(DoPrivilegedImpl enclosingInstance, System.String str1, System.String str2)
			{
				// The key and the default are kept so that run can make the same two-argument
				// getProperty call under privilege.
				this.str1 = str1;
				this.str2 = str2;
			}
			public System.Object run()
			{
                return java.lang.System.getProperty(str1, str2);
			}
			
			internal System.String str1;
			internal System.String str2;
		}
		
        private sealed class SocketAction : java.security.PrivilegedExceptionAction
		{
			public SocketAction(DoPrivilegedImpl enclosingInstance, System.String str, int i)
			{
				this.str = str;
				this.i = i;
			}
			public System.Object run()
			{
				// The Socket constructor connects right away, so the connect permission is checked
				// inside the privileged block.
				return new java.net.Socket(str, i);
			}
			
			internal System.String str;
			internal int i;
		}
		
        private sealed class ThreadAction : java.security.PrivilegedAction
		{
			public ThreadAction(DoPrivilegedImpl enclosingInstance, java.lang.Runnable r, bool b)
			{
				this.r = r;
				this.b = b;
			}
			public System.Object run()
			{
				java.lang.Thread thread = new java.lang.Thread(r);
				// The daemon flag has to be set before start, as in the fallback path of
				// DoPrivileged.
				thread.setDaemon(b);
				thread.start();
				return thread;
			}
			
			internal java.lang.Runnable r;
			internal bool b;
		}
	}
}
