using System;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.security;

namespace com.ibm.mq.jmqi.remote.exit
{
	/// <summary>
	/// Answers whether a path is a folder; meant to run as a PrivilegedAction so the check uses
	/// this code's own access rights rather than the caller's.
	/// </summary>
	internal sealed class DirectoryCheckAction : java.lang.Object, PrivilegedAction
	{
		internal DirectoryCheckAction(RemoteExitChain exitChain, File directory)
		{
			this.exitChain = exitChain;
			this.directory = directory;
		}

		public object run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.RemoteExitChain", "run()");
			}
			java.lang.Boolean value;
			// A refused access check is treated as "not a folder" and returns FALSE instead of
			// propagating the exception.
			try
			{
				value = java.lang.Boolean.valueOf(this.directory.isDirectory());
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.exit.null", "run()", value, 1);
				}
				return value;
			}
			catch (AccessControlException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.exit.null", "run()", ex);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.exit.null", "run()", java.lang.Boolean.FALSE, 2);
				}
			}
			return java.lang.Boolean.FALSE;
		}

		internal File directory;

		internal RemoteExitChain exitChain;
	}

	internal sealed class JarFileFilter : java.lang.Object, FilenameFilter
	{
		internal JarFileFilter(RemoteExitChain exitChain, File parentDirectory)
		{
			this.exitChain = exitChain;
			this.parentDirectory = parentDirectory;
		}

		/// <summary>
		/// Accepts only names ending in ".jar" (case-sensitive, so ".JAR" is rejected) whose
		/// containing folder equals parentDirectory, so files from any other folder are excluded.
		/// </summary>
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
			if (file.equals(this.parentDirectory) && text.EndsWith(".jar", StringComparison.Ordinal))
			{
				// The trailing number in each exit trace marks which return path was taken.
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
