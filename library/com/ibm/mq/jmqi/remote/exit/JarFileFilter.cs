/*
 * Filename filter that accepts an entry only when it sits directly in the stored parent directory
 * and its name ends in ".jar". When tracing is on, each call is traced on entry and on exit.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.security;

namespace com.ibm.mq.jmqi.remote.exit
{
	internal sealed class JarFileFilter : java.lang.Object, FilenameFilter
	{
		internal JarFileFilter(RemoteExitChain exitChain, File parentDirectory)
		{
			this.exitChain = exitChain;
			this.parentDirectory = parentDirectory;
		}

		public bool accept(File file, string text)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.RemoteExitChain", "accept(File,String)", new object[]
				{
					file,
					text
				});
			}
			bool flag;
			// The suffix match is ordinal, so "exit.JAR" is rejected, and so is any entry listed
			// from a directory other than the parent.
			if (file.equals(this.parentDirectory) && text.EndsWith(".jar", StringComparison.Ordinal))
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.exit.null", "accept(File,String)", java.lang.Boolean.valueOf(true), 1);
				}
				flag = true;
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.exit.null", "accept(File,String)", java.lang.Boolean.valueOf(false), 2);
				}
				flag = false;
			}
			return flag;
		}

		internal File parentDirectory;

		internal RemoteExitChain exitChain;
	}
}
