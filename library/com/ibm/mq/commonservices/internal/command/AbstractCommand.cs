using System.Runtime.CompilerServices;
using com.ibm.mq.commonservices.@internal.console;
using com.ibm.mq.commonservices.@internal.trace;

namespace com.ibm.mq.commonservices.@internal.command
{
	/// <summary>
	/// Base of the control commands run against a queue manager: keeps the queue manager name, the
	/// listener told about the command's output and its id, and the console command once start
	/// has built it.
	/// </summary>
	public abstract class AbstractCommand : java.lang.Object
	{
		protected internal string queueManagerName;

		protected internal object listenerId;

		protected internal IConsoleCommandListener listener;

		protected internal ConsoleCommand consoleCommand;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractCommand(Trace t, object id, IConsoleCommandListener ccl, string qm)
		{
			t.entry(64, "AbstractCommand.constructor");
			listenerId = id;
			listener = ccl;
			queueManagerName = qm;
			consoleCommand = null;
			t.exit(64, "AbstractCommand.constructor");
		}

		/// <summary>
		/// Builds the console command and starts it on its own thread; the listener hears the
		/// result.
		/// </summary>
		public abstract void start(Trace t);
	}
}
