/*
 * Feeds a fixed list of text lines to a child process's standard input on its own thread. The
 * constructor keeps the ConsoleCommand, the lines and the command's listener, and names the thread
 * after the command. Once started, run writes each line through a PrintStream over the process's
 * input stream, pausing between lines. It then closes the stream, so the process sees end of
 * input. Errors are recorded through FFST rather than thrown, unless they do not map to
 * java.lang.Exception.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Runtime;

namespace com.ibm.mq.commonservices.@internal.console
{
	public class ConsoleStdinWriter : java.lang.Thread
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConsoleStdinWriter(ConsoleCommand aJob, string[] aText)
		{
			consoleCommand = null;
			input = null;
			listener = null;
			consoleCommand = aJob;
			// Stored by reference, not copied. A null array means nothing is written and the
			// stream is simply closed.
			input = aText;
			listener = consoleCommand.getListener();
			base.setName(new java.lang.StringBuilder().append("WMQ stdin for ").append(consoleCommand.getCommand()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void run()
		{
			com.ibm.mq.commonservices.@internal.trace.Trace @default = com.ibm.mq.commonservices.@internal.trace.Trace.getDefault();
			@default.entry(64, "ConsoleStdinWriter.run");
			java.io.PrintStream printStream = new java.io.PrintStream(consoleCommand.getProcess().getOutputStream());
			if (com.ibm.mq.commonservices.@internal.trace.Trace.isTracing)
			{
				@default.data(64, "ConsoleStdinWriter.run", "Sending stdin to sub-process");
			}
			try
			{
				if (input != null)
				{
					for (int i = 0; i < input.Length; i++)
					{
						if (com.ibm.mq.commonservices.@internal.trace.Trace.isTracing)
						{
							@default.data(64, "ConsoleStdinWriter.run", new java.lang.StringBuilder().append("input = ").append(input[i]).toString());
						}
						// PrintStream.println does not throw on write failures but records them
						// internally, so a process that has already exited does not stop this
						// loop.
						printStream.println(input[i]);
						// Sleeps 100 ms after each line, so n lines take at least n times 100 ms;
						// for example, 5 lines take at least 0.5 s. An InterruptedException from
						// the sleep ends the writing and is recorded by the catch below.
						java.lang.Thread.sleep(100L);
					}
				}
			}
			catch (System.Exception ex)
			{
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				string text = null;
				if (listener != null)
				{
					text = java.lang.Object.instancehelper_toString(listener);
				}
				@default.FFST(64, "ConsoleStdinWriter.run", 0, 50044, 0, 0, text, consoleCommand.getCommand(), java.lang.Throwable.instancehelper_toString(mapped));
			}
			finally
			{
				try
				{
					// printStream is assigned before the try, so this check always passes. Closing
					// it also closes the process's input stream underneath.
					if (printStream != null)
					{
						printStream.close();
					}
				}
				catch (System.Exception ex)
				{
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
					// Close failures are recorded with 1 in the third argument, where write
					// failures use 0, and are not propagated, so run still reaches its exit trace.
					@default.FFST(64, "ConsoleStdinWriter.run", 1, 50044, 0, 0, text2, consoleCommand.getCommand(), java.lang.Throwable.instancehelper_toString(mapped));
				}
			}
			@default.exit(64, "ConsoleStdinWriter.run");
		}

		public const string COPYRIGHT_NOTICE = "(c) Copyright IBM Corporation 2005, 2009";

		public const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/console/ConsoleStdinWriter.java";

		private ConsoleCommand consoleCommand;

		private string[] input;

		private IConsoleCommandListener listener;
	}
}
