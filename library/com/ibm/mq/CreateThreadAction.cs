/*
 * Wraps thread creation as a privileged action: run() builds a named thread around the stored
 * Runnable, applies the daemon flag and returns it without starting it.
 */
namespace com.ibm.mq
{
	internal sealed class CreateThreadAction : object, java.security.PrivilegedAction
	{
		internal java.lang.Runnable runnable;
		internal string threadName;
		internal bool daemon;
		internal CreateThreadAction(java.lang.Runnable target, string name, bool isDaemon)
		{
			runnable = target;
			threadName = name;
			daemon = isDaemon;
		}
		public object run()
		{
			java.lang.Thread th = new java.lang.Thread(runnable, threadName);
			th.setDaemon(daemon);
			return th;
		}
	}
}
