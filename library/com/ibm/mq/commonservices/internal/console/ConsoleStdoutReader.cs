/*
 * Reads a console command's process standard output on its own thread, line by line, tracing each
 * line and passing non-empty ones to the command's listener. The constructor captures the command
 * and its listener and names the thread after the command text. Then run reads until the stream
 * ends or the thread is interrupted, and closes the reader chain in a finally block.
 */
using System;
namespace com.ibm.mq.commonservices.@internal.console
{
	using System.Runtime.CompilerServices;

	using global::com.ibm.@internal.jruntime.console;
	using global::com.ibm.mq.commonservices.@internal.trace;
	using global::ikvm.@internal;
	using global::IKVM.Runtime;
	using global::java.io;
	using global::java.lang;
	using global::java.util;

	public class ConsoleStdoutReader : Thread
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConsoleStdoutReader(ConsoleCommand aJob)
		{
			consoleCommand = aJob;
			// The listener is read once here, so run reports to the listener present at
			// construction.
			listener = consoleCommand.getListener();
			base.setName(new StringBuilder().append("WMQ stdout for ").append(consoleCommand.getCommand()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void run()
		{
			Trace trace = Trace.getDefault();
			trace.entry(64, "ConsoleStdoutReader.run");
			InputStream inputStream = consoleCommand.getProcess().getInputStream();
			InputStreamReader inputStreamReader = new ConsoleInputStream(trace, inputStream).getInputStreamReader();
			BufferedReader bufferedReader = new BufferedReader(inputStreamReader);
			try
			{
				string text = bufferedReader.readLine();
				while (true)
				{
					// A null line means the process closed its output stream, which ends reading
					// normally.
					if (text == null)
					{
						break;
					}
					if (global::com.ibm.mq.commonservices.@internal.trace.Trace.isTracing)
					{
						trace.data(64, "ConsoleStdoutReader.run", new StringBuilder().append("stdout data : ").append(text).toString());
					}
					// Empty lines are traced but never delivered to the listener.
					if (listener != null && String.instancehelper_length(text) > 0)
					{
						listener.stdout(trace, consoleCommand.getListenerId(), text);
					}
					// Interruption is checked only after a line is handled, so a blocked readLine
					// is not cut short by this check.
					if (isInterrupted())
					{
						break;
					}
					text = bufferedReader.readLine();
				}
			}
			catch (InterruptedIOException ex)
			{
				// An interrupted read ends reading quietly, leaving only a trace record.
				if (global::com.ibm.mq.commonservices.@internal.trace.Trace.isTracing)
				{
					trace.data(64, "ConsoleStdoutReader.run", Throwable.instancehelper_toString(ex));
				}
			}
			catch (global::System.Exception caught)
			{
				Exception ex = ByteCodeHelper.MapException<Exception>(caught, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					// Throwables that don't map to a Java exception are rethrown unchanged, and
					// the rest are only recorded via FFST.
					throw;
				}
				trace.FFST(64, "ConsoleStdoutReader.run", 0, 50044, 0, 0, getListenerName(), consoleCommand.getCommand(), Throwable.instancehelper_toString(ex));
			}
			finally
			{
				try
				{
					// Closes run outermost first, and an IOException skips the remaining closes.
					bufferedReader.close();
					inputStreamReader.close();
					inputStream.close();
				}
				catch (IOException ex)
				{
					trace.FFST(64, "ConsoleStdoutReader.run", 1, 50044, 0, 0, getListenerName(), consoleCommand.getCommand(), Throwable.instancehelper_toString(ex));
				}
			}
			trace.exit(64, "ConsoleStdoutReader.run");
		}

		private string getListenerName()
		{
			// Stays null when there is no listener, so the FFST records carry null.
			string name = null;
			if (listener != null)
			{
				name = Object.instancehelper_toString(listener);
			}
			return name;
		}

		public const string COPYRIGHT_NOTICE = "(c) Copyright Example Corporation 2005, 2009";

		public const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/console/ConsoleStdoutReader.java";

		private ConsoleCommand consoleCommand = null;

		private IConsoleCommandListener listener = null;
	}
}
