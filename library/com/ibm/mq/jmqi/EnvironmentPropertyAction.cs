/*
 * Reads one environment variable as a privileged action created inside
 * JmqiEnvironment.getEnvironmentProperty, holding the owning environment and the variable name. If
 * the lookup raises a Java exception, the owning environment is flagged as unable to read
 * environment variables and null is returned. Entry, catch and exit are traced when tracing is on.
 */
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi
{
	[InnerClass(null, 0)]
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/String;>;")]
	[EnclosingMethod("com.ibm.mq.jmqi.JmqiEnvironment", "getEnvironmentProperty", "(Ljava.lang.String;)Ljava.lang.String;")]
	[SourceFile("JmqiEnvironment.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class EnvironmentPropertyAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		[LineNumberTable(new byte[] { 163, 211, 103, 144, 130, byte.MaxValue, 4, 72, 226, 58, 97, 103, 177, 141, 103, 145 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiEnvironment", "run()");
			}
			// Stays null when the variable is unset or the lookup fails, so callers see both cases
			// the same way.
			string ex = null;
			try
			{
				ex = global::java.lang.System.getenv(this.PropertyName);
			}
			catch (global::System.Exception x)
			{
				global::java.lang.Exception ex2 = ByteCodeHelper.MapException<global::java.lang.Exception>(x, ByteCodeHelper.MapFlags.None);
				// Only throwables that map to java.lang.Exception are handled here; anything else
				// is rethrown unchanged.
				if (ex2 == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.null", "run()", ex2);
				}
				// Flags the owning environment as unable to read environment variables.
				JmqiEnvironment.accessSetEnvironmentAccessible(OwningEnvironment, false);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.null", "run()", ex);
			}
			return ex;
		}

		[LineNumberTable(1092)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EnvironmentPropertyAction(JmqiEnvironment jmqienvironment, string s)
		{
			OwningEnvironment = jmqienvironment;
			PropertyName = s;
		}

		[LineNumberTable(1092)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		object global::java.security.PrivilegedAction.run()
		{
			// Implements the untyped interface method by forwarding to the string-returning run,
			// so both give the same result.
			return run();
		}

		// Name of the environment variable to read, set once in the constructor.
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal string PropertyName;

		// Environment whose accessibility flag is cleared when the lookup fails.
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal JmqiEnvironment OwningEnvironment;
	}
}
