/*
 * Reads the system property com.ibm.msg.client.FlightRecorder as a boolean inside a privileged
 * action; the attributes tie it to FlightRecorder.start. The untyped interface run forwards to the
 * typed run, so both give the same boxed Boolean.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using global::java.lang;
using global::System.Runtime.CompilerServices;
using global::java.security;

namespace com.ibm.msg.client.commonservices.trace
{
	[EnclosingMethod("com.ibm.msg.client.commonservices.trace.FlightRecorder", "start", "()V")]
	[InnerClass(null, Modifiers.Static)]
	[Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[Modifiers(Modifiers.Super)]
	[SourceFile("FlightRecorder.java")]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Boolean;>;")]
	internal sealed class FlightRecorderPropertyReader : Object, PrivilegedAction
	{
		[LineNumberTable(new byte[]
		{
			160,
			79,
			158,
			161
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean run()
		{
			Boolean result;
			try
			{
				// Boolean.getBoolean gives true only when the property exists and equals "true",
				// ignoring case; a missing property gives false.
				result = Boolean.valueOf(Boolean.getBoolean("com.ibm.msg.client.FlightRecorder"));
			}
			catch (AccessControlException)
			{
				// A security manager that refuses the property read makes the answer false instead
				// of throwing to the caller.
				return Boolean.FALSE;
			}
			return result;
		}

		[LineNumberTable(191)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FlightRecorderPropertyReader()
		{
		}

		[LineNumberTable(191)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		object PrivilegedAction.run()
		{
			// Callers holding only the raw PrivilegedAction reach the typed run here and get the
			// same Boolean as an object.
			return this.run();
		}
	}
}
