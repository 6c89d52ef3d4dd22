/*
 * Looks up a named property through JmqiTools.getRegistryPropertyInternal as a PrivilegedAction:
 * the constructor stores the name, and run passes it on and returns the string unchanged.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.@internal
{
	[Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[SourceFile("JmqiTools.java")]
	[InnerClass(null, Modifiers.Static)]
	[EnclosingMethod("com.ibm.mq.jmqi.internal.JmqiTools", "getRegistryProperty", "(Ljava.lang.String;)Ljava.lang.String;")]
	[Modifiers(Modifiers.Super)]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/String;>;")]
	internal sealed class RegistryPropertyAction : java.lang.Object, java.security.PrivilegedAction
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal string PropertyName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(2008)]
		public string run()
		{
			// There is no exception handling here, so anything the lookup throws reaches the
			// caller of run.
			return JmqiTools.getRegistryPropertyInternal(PropertyName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(2007)]
		internal RegistryPropertyAction(string a)
		{
			PropertyName = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(2007)]
		object java.security.PrivilegedAction.run()
		{
			// Untyped interface entry point; it forwards to the typed run, so both return the same
			// string.
			return run();
		}
	}
}
