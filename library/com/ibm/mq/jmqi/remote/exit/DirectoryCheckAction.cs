/*
 * Asks, as a PrivilegedAction, whether a path is a directory, giving the answer as a boxed
 * java.lang.Boolean. A security check that denies the lookup yields FALSE instead of an exception.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.security;

namespace com.ibm.mq.jmqi.remote.exit
{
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
			// Reached only when isDirectory throws AccessControlException, so a denied check reads
			// as not a directory; any other exception still propagates.
			return java.lang.Boolean.FALSE;
		}

		internal File directory;

		internal RemoteExitChain exitChain;
	}
}
