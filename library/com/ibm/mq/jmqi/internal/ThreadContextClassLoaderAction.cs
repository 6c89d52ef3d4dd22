/*
 * Fetches the current thread's context class loader as a PrivilegedAction; run returns the loader
 * of the thread that calls it.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.@internal
{
	[Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[SourceFile("JmqiTools.java")]
	[InnerClass(null, Modifiers.Static)]
	[EnclosingMethod("com.ibm.mq.jmqi.internal.JmqiTools", "getThreadContextClassLoader", "()Ljava.lang.ClassLoader;")]
	[Modifiers(Modifiers.Super)]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
	internal sealed class ThreadContextClassLoaderAction : java.lang.Object, java.security.PrivilegedAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(2329)]
		internal ThreadContextClassLoaderAction()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 168, 130, 253, 71, 226, 59, 193,
			130
		})]
		public object run()
		{
			object result;
			try
			{
				// The loader itself may be null, so null does not signal failure.
				result = java.lang.Thread.currentThread().getContextClassLoader();
			}
			catch (java.lang.SecurityException e)
			{
				// A refused read returns the SecurityException object instead of a loader, so
				// callers must check the result's type before casting.
				result = ByteCodeHelper.MapException<java.lang.SecurityException>(e, ByteCodeHelper.MapFlags.NoRemapping);
			}
			return result;
		}
	}
}
