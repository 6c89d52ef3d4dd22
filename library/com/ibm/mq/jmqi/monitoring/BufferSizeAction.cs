/*
 * Reads a buffer-size setting from a system property as an Integer inside a privileged action, so
 * the lookup can run under the Java access controller. It yields the property's integer value, or
 * 1000 when the property is absent, cannot be parsed as an integer, or cannot be read because a
 * security manager refuses access.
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
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Integer;>;")]
	internal sealed class BufferSizeAction : java.lang.Object, java.security.PrivilegedAction
	{
		[LineNumberTable(new byte[]
		{
			49, 158, 129
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.lang.Integer run()
		{
			// A security manager may refuse property access; the same default of 1000 is then
			// returned instead of letting the exception escape.
			try
			{
				return java.lang.Integer.getInteger("com.ibm.mq.jmqi.monitoring.FlightRecorder.bufferSize", 1000);
			}
			catch (java.security.AccessControlException)
			{
				return java.lang.Integer.valueOf(1000);
			}
		}

		[LineNumberTable(97)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BufferSizeAction()
			: base()
		{
		}

		// Untyped PrivilegedAction entry point that forwards to the typed run, so callers holding
		// only the interface receive the same Integer.
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(97)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		object java.security.PrivilegedAction.run()
		{
			return this.run();
		}
	}
}
