/*
 * Lists the files in one directory that pass a filename filter, packaged as a java.security
 * PrivilegedAction whose typed result is a File array. The typed run does the work, and the
 * interface run forwards to it. A security denial during listing is turned into an empty array
 * rather than an error.
 */
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.security;
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi.remote.exit
{
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[EnclosingMethod("com.ibm.mq.jmqi.remote.exit.RemoteExitChain", "getWMQExitClasspath", "(Ljava.lang.String;)[Ljava.net.URL;")]
	[InnerClass(null, 0)]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<[Ljava/io/File;>;")]
	[Modifiers(Modifiers.Super)]
	[SourceFile("RemoteExitChain.java")]
	internal sealed class ClasspathLister : java.lang.Object, java.security.PrivilegedAction
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal java.io.File Directory;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal java.io.FilenameFilter Filter;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.remote.exit.RemoteExitChain Owner;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 8, 103, 176,
			114, 103, 146, 151,
			97, 103, 177, 104,
			103, 147
		})]
		public File[] run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.RemoteExitChain", "run()");
			}
			File[] result;
			try
			{
				// listFiles returns null, not an empty array, when the path is not a directory or
				// an I/O error occurs, and that null is passed through unchanged; a null filter
				// accepts every entry.
				File[] array = this.Directory.listFiles(this.Filter);
				if (Trace.isOn)
				{
					// The trailing 1 and 2 in the exit traces tell the normal and denied return
					// paths apart.
					Trace.exit(this, "com.ibm.mq.jmqi.remote.exit.null", "run()", array, 1);
				}
				result = array;
			}
			catch (AccessControlException ex)
			{
				// A denied read is reported as zero files, so callers see an empty listing instead
				// of an exception.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.exit.null", "run()", ex);
				}
				File[] array2 = new File[0];
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.exit.null", "run()", array2, 2);
				}
				result = array2;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1145)]
		object PrivilegedAction.run()
		{
			return this.run();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1145)]
		internal ClasspathLister(RemoteExitChain owner, File directory, FilenameFilter filter)
		{
			this.Owner = owner;
			this.Directory = directory;
			this.Filter = filter;
		}
	}
}
