/*
 * Reads one environment variable as a PrivilegedAction: the constructor stores the name, and run
 * returns java.lang.System.getenv of it or null.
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
	[EnclosingMethod("com.ibm.mq.jmqi.internal.JmqiTools", "getEnvironmentProperty", "(Ljava.lang.String;)Ljava.lang.String;")]
	[Modifiers(Modifiers.Super)]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
	internal sealed class EnvironmentPropertyAction : java.lang.Object, java.security.PrivilegedAction
	{
		// Set once by the constructor; a null name makes getenv throw, which run turns into null.
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal string VariableName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1967)]
		internal EnvironmentPropertyAction(string a)
		{
			VariableName = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			167, 62, 130, 253, 71, 226, 59, 225,
			70
		})]
		public object run()
		{
			string result;
			try
			{
				result = java.lang.System.getenv(VariableName);
			}
			catch (System.Exception)
			{
				// Every exception is swallowed here, so null means either an unset variable or a
				// failed lookup.
				result = null;
			}
			return result;
		}
	}
}
