/*
 * Reads the JVM "line.separator" system property as a PrivilegedAction, so a caller can run it
 * through AccessController.doPrivileged and get the platform line ending, such as "\n" on Unix or
 * "\r\n" on Windows.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.ibm.msg.client.commonservices.trace
{
	[InnerClass(null, Modifiers.Static)]
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
	[EnclosingMethod("com.ibm.msg.client.commonservices.trace.FlightRecorder", null, null)]
	[SourceFile("FlightRecorder.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class LineSeparatorAction : Object, global::java.security.PrivilegedAction
	{
		[LineNumberTable(51)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LineSeparatorAction()
		{
		}

		[LineNumberTable(new byte[] { 3, 153, 161 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object run()
		{
			try
			{
				return global::java.lang.System.getProperty("line.separator");
			}
			catch (global::java.security.AccessControlException)
			{
				// A security manager denying the read is turned into a null result rather than an
				// exception, so callers must handle null.
				return null;
			}
		}
	}
}
