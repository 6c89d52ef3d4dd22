/*
 * Drains a child process's standard error on its own thread. The constructor captures the
 * ConsoleCommand and its listener and names the thread after the command. Once the thread is
 * started, run reads the error stream line by line through a reader from ConsoleInputStream and
 * passes each non-empty line to the listener. Reading ends at end of stream, on interruption or on
 * an error, which is reported through FFST. The three streams are closed on each of these paths.
 * The command's process must already exist when the thread starts, because run fetches its error
 * stream immediately.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Runtime;

namespace com.ibm.mq.commonservices.@internal.console
{
	public class ConsoleStderrReader : java.lang.Thread
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConsoleStderrReader(ConsoleCommand aJob)
		{
			consoleCommand = null;
			listener = null;
			consoleCommand = aJob;
			// Captured once here; if it is null, lines are still traced but no one is told of
			// them.
			listener = consoleCommand.getListener();
			base.setName(new java.lang.StringBuilder().append("WMQ stderr for ").append(consoleCommand.getCommand()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void run()
		{
			com.ibm.mq.commonservices.@internal.trace.Trace @default = com.ibm.mq.commonservices.@internal.trace.Trace.getDefault();
			@default.entry(64, "ConsoleStderrReader.run");
			java.io.InputStream inputStream = consoleCommand.getProcess().getErrorStream();
			java.io.InputStreamReader inputStreamReader = new ConsoleInputStream(@default, inputStream).getInputStreamReader();
			java.io.BufferedReader bufferedReader = new java.io.BufferedReader(inputStreamReader);
			try
			{
				// readLine returns null once the process closes its error stream, which ends the
				// loop normally. Empty lines are traced but not forwarded.
				for (string text = bufferedReader.readLine(); text != null; text = bufferedReader.readLine())
				{
					if (com.ibm.mq.commonservices.@internal.trace.Trace.isTracing)
					{
						@default.data(64, "ConsoleStderrReader.run", new java.lang.StringBuilder().append("stderr data : ").append(text).toString());
					}
					if (listener != null && java.lang.String.instancehelper_length(text) > 0)
					{
						listener.stderr(@default, consoleCommand.getListenerId(), text);
					}
					// This check runs only after a line has been handled, so it cannot stop a
					// thread blocked in readLine; an InterruptedIOException from the read is
					// caught below instead.
					if (isInterrupted())
					{
						break;
					}
				}
			}
			catch (java.io.InterruptedIOException ex)
			{
				if (com.ibm.mq.commonservices.@internal.trace.Trace.isTracing)
				{
					@default.data(64, "ConsoleStderrReader.run", java.lang.Throwable.instancehelper_toString(ex));
				}
			}
			catch (System.Exception ex)
			{
				// Exceptions that do not map to java.lang.Exception are rethrown unchanged. The
				// rest are recorded with the listener text, the command and the exception, using 0
				// in the third argument where the close failure below uses 1.
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				string text2 = null;
				if (listener != null)
				{
					text2 = java.lang.Object.instancehelper_toString(listener);
				}
				@default.FFST(64, "ConsoleStderrReader.run", 0, 50044, 0, 0, text2, consoleCommand.getCommand(), java.lang.Throwable.instancehelper_toString(mapped));
			}
			finally
			{
				// Closes the outermost wrapper first. A failure here is recorded and not
				// propagated, so run still reaches its exit trace.
				try
				{
					bufferedReader.close();
					inputStreamReader.close();
					inputStream.close();
				}
				catch (java.io.IOException ex)
				{
					string text3 = null;
					if (listener != null)
					{
						text3 = java.lang.Object.instancehelper_toString(listener);
					}
					@default.FFST(64, "ConsoleStderrReader.run", 1, 50044, 0, 0, text3, consoleCommand.getCommand(), java.lang.Throwable.instancehelper_toString(ex));
				}
			}
			@default.exit(64, "ConsoleStderrReader.run");
		}

		public const string COPYRIGHT_NOTICE = "(c) Copyright IBM Corporation 2005, 2009";

		public const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/console/ConsoleStderrReader.java";

		private ConsoleCommand consoleCommand;

		private IConsoleCommandListener listener;
	}
}
