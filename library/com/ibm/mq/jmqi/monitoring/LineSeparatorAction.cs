/*
 * Looks up the line.separator system property inside a privileged action, falling back to a single
 * newline when a security manager refuses the read.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.monitoring
{
	[InnerClass(null, Modifiers.Static)]
	[EnclosingMethod("com.ibm.mq.jmqi.monitoring.FlightRecorder", null, null)]
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[SourceFile("FlightRecorder.java")]
	[Modifiers(Modifiers.Super)]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/String;>;")]
	internal sealed class LineSeparatorAction : java.lang.Object, java.security.PrivilegedAction
	{
		[LineNumberTable(new byte[]
		{
			23, 153, 129
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string run()
		{
			// Only access denial is caught; if the property is simply unset, getProperty's null is
			// returned as is.
			try
			{
				return java.lang.System.getProperty("line.separator");
			}
			catch (java.security.AccessControlException)
			{
				return "\n";
			}
		}

		[LineNumberTable(71)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LineSeparatorAction()
			: base()
		{
		}

		// Untyped interface entry point that forwards to the typed run, so callers holding a
		// PrivilegedAction receive the same string.
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(71)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		object java.security.PrivilegedAction.run()
		{
			return this.run();
		}
	}
}
