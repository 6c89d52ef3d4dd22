/*
 * Launches the strmqikm program as a console command and records the exit code it reports back.
 * The class is both the command and its own listener: start builds a ConsoleCommand that calls
 * finish, stdout and stderr on the command's own thread, and finish stores the code that
 * getExitValue later returns. On platform value 1 no environment array is built. On other
 * platforms a DISPLAY entry and a HOME entry are built and handed to the console command as its
 * environment.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.commonservices.@internal.console;
using com.ibm.mq.commonservices.@internal.trace;
using com.ibm.mq.commonservices.@internal.utils;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using StringBuilder = java.lang.StringBuilder;

namespace com.ibm.mq.commonservices.@internal.command
{
	[Implements(new string[]
	{
		"com.ibm.mq.commonservices.internal.console.IConsoleCommandListener"
	})]
	public class StartIKeyManProgram : AbstractCommand, IConsoleCommandListener
	{
		public new const string COPYRIGHT_NOTICE = "(c) Copyright IBM Corporation 2005, 2009";

		public new const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/command/StartIKeyManProgram.java";

		private const string IKEYMAN_CMD = "strmqikm";

		// Holds 0 until finish runs, so getExitValue returns 0 both before the command ends and
		// after a run that succeeded.
		private int exitValue;

		// Joins the executable directory and the platform file separator with strmqikm. If the
		// directory lookup throws, the error is only traced and the empty string is returned
		// instead of propagating.
		[LineNumberTable(new byte[]
		{
			31,
			166,
			141,
			198,
			167,
			255,
			24,
			71,
			226,
			59,
			129,
			103,
			216,
			141
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getIKeyManProgramPath(Trace t)
		{
			t.entry(64, "StartIKeyManProgram.getIKeyManProgramPath");
			var text = "";
			try
			{
				var text2 = QueryValue.queryExecDir(t);
				// For an exec directory of /opt/inst/bin and a separator of '/', the result is
				// /opt/inst/bin/strmqikm.
				text = new StringBuilder().append(text2).append(File.separator).append("strmqikm").toString();
			}
			catch (CommonServicesException e)
			{
				var ex = ByteCodeHelper.MapException<CommonServicesException>(e,
					ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isTracing)
				{
					t.data(64, "StartIKeyManProgram.getIKeyManProgramPath", 900, Throwable.instancehelper_toString(ex));
				}
			}

			t.exit(64, "StartIKeyManProgram.getIKeyManProgramPath");
			return text;
		}

		// Passes a null id, a null listener and an empty name to the base command; the exit code
		// starts at 0.
		[LineNumberTable(new byte[]
		{
			19,
			240,
			56,
			231,
			73
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public StartIKeyManProgram(Trace t)
		 : base(t, null, null, "")
		{
			exitValue = 0;
		}

		// Chooses the command text and its environment, then creates and starts the console
		// command with this object as the listener and 0 as an expected exit code.
		[LineNumberTable(new byte[]
		{
			65,
			198,
			98,
			191,
			5,
			173,
			168,
			136,
			102,
			133,
			139,
			166,
			144,
			103,
			162,
			188,
			176,
			103,
			255,
			15,
			70,
			103,
			191,
			13,
			112,
			173,
			171,
			111
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void start(Trace t)
		{
			string[] array = null;
			// HOME comes from the user.home system property and is only used on platforms other
			// than value 1.
			var text =
				new StringBuilder().append("HOME=").append(java.lang.System.getProperty("user.home")).toString();
			t.entry(64, "StartIKeyManProgram.start");
			getIKeyManProgramPath(t);
			string text2;
			if (CommonServices.currentPlatform == 1)
			{
				text2 = "strmqikm";
			}
			else
			{
				var environment = java.lang.System.getenv("DISPLAY");
				text2 = "strmqikm";
				string text3;
				// An unset or empty DISPLAY falls back to the first local display, :0.0. Otherwise
				// the current value is copied through, so DISPLAY=host:1 stays host:1.
				if (environment == null || environment.Equals(""))
				{
					text3 = "DISPLAY=:0.0";
				}
				else
				{
					text3 = new StringBuilder().append("DISPLAY=").append(environment).toString();
				}

				// Once a non-null environment is given, Runtime.exec uses it in place of the
				// parent's, so these two entries make up the child's whole environment.
				array = new[]
				{
					text3,
					text
				};
				if (Trace.isTracing)
				{
					// Only the DISPLAY entry is traced.
					t.data(64, "StartIKeyManProgram.start", 800,
						new StringBuilder().append("  ").append(array[0]).toString());
				}
			}

			if (Trace.isTracing)
			{
				t.data(64, "StartIKeyManProgram.start", 300,
					new StringBuilder().append("Console command : ").append(text2).toString());
			}

			// The listener id is null, so the callbacks here ignore it. Passing this routes
			// finish, stdout and stderr back into this object.
			consoleCommand = new ConsoleCommand(t, null, this, text2, array);
			consoleCommand.addExitValue(0);
			// The command runs on its own daemon thread, so start returns before the program
			// exits, and exitValue is set later from that thread.
			consoleCommand.start();
			t.exit(64, "StartIKeyManProgram.start");
		}

		// Called by the console command thread once the process is over. ev is -1 after an I/O
		// error and 0 if the wait was interrupted.
		[LineNumberTable(new byte[]
		{
			160,
			67,
			134,
			103,
			223,
			13,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void finish(Trace t, [Signature("Ljava/lang/Object;")] object id, int ev)
		{
			if (Trace.isTracing)
			{
				t.data(64, "StartIKeyManProgram.finish", 300,
					new StringBuilder().append("rc=").append(ev).toString());
			}

			exitValue = ev;
		}

		// Text passed here is only traced, not kept.
		[LineNumberTable(new byte[]
		{
			160,
			86,
			134,
			103,
			149
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void stderr(Trace t, [Signature("Ljava/lang/Object;")] object id, string text)
		{
			if (Trace.isTracing)
			{
				t.data(64, "StartIKeyManProgram.stderr", 300, text);
			}
		}

		// Also receives the full command text once, before the process starts, because run reports
		// it through this callback. Like stderr, it only traces the text.
		[LineNumberTable(new byte[]
		{
			160,
			102,
			134,
			103,
			149
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void stdout(Trace t, [Signature("Ljava/lang/Object;")] object id, string text)
		{
			if (Trace.isTracing)
			{
				t.data(64, "StartIKeyManProgram.stderr", 300, text);
			}
		}

		// Returns 0 until finish has been called.
		public virtual int getExitValue(Trace t)
		{
			return exitValue;
		}
	}
}
