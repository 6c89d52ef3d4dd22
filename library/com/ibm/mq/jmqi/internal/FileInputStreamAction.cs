/*
 * Opens a file for reading as a PrivilegedAction: the constructor stores the path, and run returns
 * a FileInputStream on it or null if the file is not found.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.io;

namespace com.ibm.mq.jmqi.@internal
{
	[Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[SourceFile("JmqiTools.java")]
	[InnerClass(null, Modifiers.Static)]
	[EnclosingMethod("com.ibm.mq.jmqi.internal.JmqiTools", "newFileInputStream", "(Ljava.lang.String;)Ljava.io.FileInputStream;")]
	[Modifiers(Modifiers.Super)]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/io/FileInputStream;>;")]
	internal sealed class FileInputStreamAction : java.lang.Object, java.security.PrivilegedAction
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal string FileName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(2147)]
		internal FileInputStreamAction(string a)
		{
			FileName = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			167, 243, 130, 252, 69, 226, 61, 193
		})]
		public FileInputStream run()
		{
			FileInputStream result;
			try
			{
				result = new FileInputStream(FileName);
			}
			catch (FileNotFoundException)
			{
				// Only FileNotFoundException becomes null; any other exception, such as a
				// SecurityException, propagates to the caller.
				result = null;
			}
			// The opened stream is not closed here; whoever receives it owns it and must close it.
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(2147)]
		object java.security.PrivilegedAction.run()
		{
			// Untyped interface entry point; it forwards to the typed run.
			return run();
		}
	}
}
