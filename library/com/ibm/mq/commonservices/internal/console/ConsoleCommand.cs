/*
 * Runs one external program on its own daemon thread and reports its progress to a listener. The
 * constructor turns a bare command text into a path under a bin directory chosen by platform. run
 * then splits that text into arguments, starts the process and hands this object to the stdout,
 * stderr and stdin helper threads. It waits for the exit code and passes it to the listener's
 * finish. process is only set once run reaches the exec call, so cancel has nothing to stop before
 * then.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.commonservices.@internal.trace;
using com.ibm.mq.commonservices.@internal.utils;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using StringBuilder = java.lang.StringBuilder;
using Thread = java.lang.Thread;

namespace com.ibm.mq.commonservices.@internal.console
{
	public class ConsoleCommand : Thread
	{
		public const string COPYRIGHT_NOTICE = "(c) Copyright IBM Corporation 2005, 2009";

		public const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/console/ConsoleCommand.java";

		/// <summary>
		/// Lines handed to the stdin writer thread; null when none were given.
		/// </summary>
		private string[] input;

		/// <summary>
		/// Assigned by run at exec time; read by cancel and returned by getProcess.
		/// </summary>
		private Process process;

		private string command;

		private IConsoleCommandListener listener;

		[Signature("Ljava/lang/Object;")]
		private object listenerId;

		/// <summary>
		/// Collects the exit codes that callers register as expected through addExitValue.
		/// </summary>
		[Signature("Ljava/util/ArrayList<Ljava/lang/Integer;>;")]
		private ArrayList expectedExitValues;

		/// <summary>
		/// When null, the child inherits this process's environment. Otherwise exec gets exactly
		/// these NAME=value entries.
		/// </summary>
		private string[] environmentVars;

		/// <summary>
		/// Ends the process if run has started one. The waiting run call then gets the process's
		/// exit code and still calls finish.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160,
			193,
			104,
			141
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void cancel(Trace t)
		{
			if (process != null)
			{
				process.destroy();
			}
		}

		/// <summary>
		/// Resolves the command text to a full path. If the install directory lookup throws, the
		/// error is only traced and the fallback rules below apply.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			36,
			232,
			29,
			199,
			199,
			199,
			199,
			199,
			203,
			231,
			77,
			166,
			173,
			104,
			103,
			167,
			130,
			249,
			70,
			226,
			60,
			97,
			103,
			243,
			69,
			191,
			6,
			146,
			104,
			103,
			111,
			118,
			112,
			145,
			127,
			35,
			226,
			71,
			108,
			127,
			12,
			162,
			159,
			6,
			226,
			71,
			167,
			103,
			223,
			18,
			109
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ConsoleCommand(Trace t, [Signature("Ljava/lang/Object;")] object id,
			IConsoleCommandListener ccl, string cmd)
		{
			input = null;
			process = null;
			command = null;
			listener = null;
			listenerId = null;
			expectedExitValues = new ArrayList();
			environmentVars = null;
			t.entry(64, "ConsoleCommand.constructor");
			command = cmd;
			listener = ccl;
			listenerId = id;
			string text = null;
			try
			{
				text = QueryValue.queryInstallDir(t);
			}
			catch (CommonServicesException e)
			{
				var ex = ByteCodeHelper.MapException<CommonServicesException>(e,
					ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isTracing)
				{
					t.data(64, "ConsoleCommand.constructor", Throwable.instancehelper_toString(ex));
				}
			}

			// Platform values other than 1 through 5 leave the command text unchanged.
			switch (CommonServices.currentPlatform)
			{
				case 1:
					{
						// Only the first word is quoted and given the install bin path. With
						// install directory D:\inst and command strmqm -x QM1, the text becomes
						// "D:\inst\bin\strmqm" -x QM1.
						if (text != null && text.Length > 0)
						{
							var text2 = command;
							var text3 = "";
							var num = command.IndexOf(' ');
							// With no space, a leading space or only a trailing space, the whole
							// text is quoted as the program name and nothing follows it.
							if (num > 0 && num < command.Length - 1)
							{
								text2 = command.Substring(0, num);
								text3 = command.Substring(num + 1);
							}

							command = new StringBuilder().append("\"").append(text).append("\\bin\\").append(text2)
								.append("\" ").append(text3).toString();
						}

						break;
					}
				case 2:
				case 3:
				case 4:
				case 5:
					// The whole text is prefixed, so /opt/inst and strmqm QM1 give
					// /opt/inst/bin/strmqm QM1; without an install directory the result is
					// /usr/bin/strmqm QM1.
					if (text != null && text.Length > 0)
					{
						command = new StringBuilder().append(text).append("/bin/").append(command).toString();
					}
					else
					{
						command = new StringBuilder().append("/usr/bin/").append(command).toString();
					}

					break;
			}

			// As a daemon thread it does not keep the JVM alive while the command runs.
			setDaemon(true);
			if (Trace.isTracing)
			{
				t.data(64, "ConsoleCommand.constructor", 300,
					new StringBuilder().append("Command : ").append(command).toString());
			}

			t.exit(64, "ConsoleCommand.constructor");
		}

		[LineNumberTable(new byte[]
		{
			161,
			41
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool addExitValue(int value)
		{
			return expectedExitValues.add(new Integer(value));
		}

		/// <summary>
		/// Adds environment entries and stdin lines on top of the basic path resolution.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160,
			76,
			173,
			168,
			104
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ConsoleCommand(Trace t, [Signature("Ljava/lang/Object;")] object id,
			IConsoleCommandListener ccl, string cmd, string[] env, string[] args)
		 : this(t, id, ccl, cmd)
		{
			environmentVars = env;
			input = args;
		}

		[LineNumberTable(new byte[]
		{
			116,
			173,
			104
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ConsoleCommand(Trace t, [Signature("Ljava/lang/Object;")] object id,
			IConsoleCommandListener ccl, string cmd, string[] env)
		 : this(t, id, ccl, cmd)
		{
			environmentVars = env;
		}

		[LineNumberTable(new byte[]
		{
			160,
			93,
			166,
			162,
			166,
			173,
			223,
			6,
			104,
			184,
			109,
			167,
			136,
			119,
			162,
			209,
			104,
			135,
			104,
			135,
			115,
			167,
			172,
			227
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void run()
		{
			// Stays 0 if the wait is interrupted before the process ends.
			var num = 0;
			var trace = Trace.getDefault();
			trace.entry(64, "ConsoleCommand.run");
			setName(new StringBuilder().append("WMQ console command ").append(command).toString());
			try
			{
				if (listener != null)
				{
					// The listener sees the final command text on its stdout callback before any
					// process output.
					listener.stdout(trace, listenerId, command);
				}

				// Double-quoted words stay single arguments, so a quoted program path from the
				// constructor is not split at its spaces.
				var consoleCommandParser = new ConsoleCommandParser(trace, command);
				var parsedCommand = consoleCommandParser.getParsedCommand();
				process = environmentVars == null
					? java.lang.Runtime.getRuntime().exec(parsedCommand)
					: java.lang.Runtime.getRuntime().exec(parsedCommand, environmentVars);
				// The helpers are created only after process is assigned, since they are given
				// this object rather than the process itself.
				var consoleStdoutReader = new ConsoleStdoutReader(this);
				consoleStdoutReader.start();
				var consoleStderrReader = new ConsoleStderrReader(this);
				consoleStderrReader.start();
				var consoleStdinWriter = new ConsoleStdinWriter(this, input);
				consoleStdinWriter.start();
				// Blocks until the process ends.
				num = process.waitFor();
				Thread.@yield();
				// The helpers are interrupted once the process has ended; run does not join them.
				consoleStdoutReader.interrupt();
				consoleStderrReader.interrupt();
				consoleStdinWriter.interrupt();
			}
			catch (IOException e)
			{
				var ex = ByteCodeHelper.MapException<IOException>(e,
					ByteCodeHelper.MapFlags.NoRemapping);
				// -1 marks a failure to start or talk to the process, and an FFST record is
				// written with the command text.
				num = -1;
				trace.FFST(64, "ConsoleCommand.run", 0, 0,
					new StringBuilder().append("IO exception occurred executing command : ").append(command)
						.append(Common.LINE_SEPARATOR).append(Throwable.instancehelper_toString(ex)).toString());
			}
			catch (InterruptedException e)
			{
				var ex = ByteCodeHelper.MapException<InterruptedException>(e,
					ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isTracing)
				{
					trace.data(64, "ConsoleCommand.run", Throwable.instancehelper_toString(ex));
				}
			}

			if (Trace.isTracing)
			{
				trace.data(64, "ConsoleCommand.run", 300,
					new StringBuilder().append("Returning exit value : ").append(num).toString());
			}

			// finish is reached on the normal path and after both caught exceptions, so the
			// listener hears of every run that ends that way.
			if (listener != null)
			{
				listener.finish(trace, listenerId, num);
			}

			trace.exit(64, "ConsoleCommand.run");
		}

		public virtual IConsoleCommandListener getListener()
		{
			return listener;
		}

		[Signature("()Ljava/lang/Object;")]
		public virtual object getListenerId()
		{
			return listenerId;
		}

		public virtual string getCommand()
		{
			return command;
		}

		protected internal virtual Process getProcess()
		{
			return process;
		}
	}
}
