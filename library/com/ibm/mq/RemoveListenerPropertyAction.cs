/*
 * Reads the removeConnectionEventListener system property inside a PrivilegedAction, returning a
 * java.lang.Boolean, or null when the property read is denied.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
#pragma warning disable 1591

namespace com.ibm.mq
{
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[EnclosingMethod("com.ibm.mq.XAtoJTA", null, null)]
	[InnerClass(null, Modifiers.Static)]
	[SourceFile("XAtoJTA.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class RemoveListenerPropertyAction : java.lang.Object, java.security.PrivilegedAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(281)]
		internal RemoveListenerPropertyAction()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 170, 159, 4, 97 })]
		public object run()
		{
			java.lang.Boolean boolean;
			try
			{
				// getBoolean gives true only when the property exists and equals "true" ignoring
				// case; otherwise false.
				boolean = new java.lang.Boolean(java.lang.Boolean.getBoolean("com.ibm.mq.jdbc.removeConnectionEventListener"));
			}
			catch (java.security.AccessControlException)
			{
				// Null, unlike false, marks a refused read rather than an unset property.
				return null;
			}
			return boolean;
		}
	}
}
