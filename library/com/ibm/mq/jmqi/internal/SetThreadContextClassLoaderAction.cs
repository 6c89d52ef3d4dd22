/*
 * Sets the current thread's context class loader as a PrivilegedAction: the constructor stores the
 * loader, and run installs it on whichever thread calls run. It reports failure by return value
 * rather than by throwing.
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
	[EnclosingMethod("com.ibm.mq.jmqi.internal.JmqiTools", "setThreadContextClassLoader", "(Ljava.lang.ClassLoader;)V")]
	[Modifiers(Modifiers.Super)]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
	internal sealed class SetThreadContextClassLoaderAction : java.lang.Object, java.security.PrivilegedAction
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal java.lang.ClassLoader ClassLoader;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(2362)]
		internal SetThreadContextClassLoaderAction(java.lang.ClassLoader a)
		{
			ClassLoader = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 201, 130, 255, 3, 71, 226, 59,
			193, 130
		})]
		public object run()
		{
			// Stays null on success, so a non-null result means the change was refused.
			object result = null;
			try
			{
				java.lang.Thread.currentThread().setContextClassLoader(ClassLoader);
			}
			catch (java.lang.SecurityException e)
			{
				// The SecurityException is returned, not thrown, and the thread keeps its previous
				// loader.
				result = ByteCodeHelper.MapException<java.lang.SecurityException>(e, ByteCodeHelper.MapFlags.NoRemapping);
			}
			return result;
		}
	}
}
