/*
 * Reads one system property as a PrivilegedAction and returns null instead of throwing when the
 * security check refuses access.
 */
namespace com.ibm.msg.client.commonservices.j2se.propertystore {
	using System.Runtime.CompilerServices;
	
	using Console = System.Console;
	using global::java.security;
	
	// Inner class to allow a system property to be read inside a PrivilegedAction
	internal sealed class SystemPropertyAction : java.lang.Object, java.security.PrivilegedAction
	{
		internal string propertyName;
		
		internal PropertyStoreImpl propertyStore;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string run() {
			string result;
			try {
				result = java.lang.System.getProperty(propertyName);
			} catch(AccessControlException) {
				result = null;
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SystemPropertyAction(PropertyStoreImpl a, string b) : base() {
			propertyStore = a;
			propertyName = b;
		}
		
		/// <summary>
		/// Explicit implementation of the non-generic interface method. It forwards to the
		/// string-typed run, so callers holding the interface get the same result as an object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		object java.security.PrivilegedAction.run() {
			return run();
		}
	}
}
