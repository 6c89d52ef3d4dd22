/*
 * Builds and launches the strmqm command that starts the named queue manager, through a
 * ConsoleCommand that reports to the listener supplied by the caller. The constructors record the
 * start method and the failover choice. start turns them into command-line flags, appends the
 * queue manager name held by the base class, and registers exit codes 0, 5 and 30 as expected
 * results. The start-method flag is only added on platform value 1.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.commonservices.@internal.console;
using com.ibm.mq.commonservices.@internal.trace;
using com.ibm.mq.commonservices.@internal.utils;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using StringBuilder = java.lang.StringBuilder;

namespace com.ibm.mq.commonservices.@internal.command
{
	public class StartQueueManager : AbstractCommand
	{
		public new const string COPYRIGHT_NOTICE = "(c) Copyright IBM Corporation 2005, 2009";

		public  new const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/command/StartQueueManager.java";

		/// <summary>
		/// When true, start adds the -x flag.
		/// </summary>
		private bool failover;

		/// <summary>
		/// Picks the start flag on platform value 1: 0 gives -si, 2 gives -ss, and any other value
		/// gives no flag.
		/// </summary>
		private int startMethod;

		/// <summary>
		/// Stores the caller's start method and failover flag; they only take effect when start
		/// builds the command line.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			122,
			67,
			237,
			35,
			231,
			73,
			231,
			87,
			103,
			104
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public StartQueueManager(Trace t, [Signature("Ljava/lang/Object;")] object id,
			IConsoleCommandListener ccl, string qm, int _startMethod, bool _failover)
		 : base(t, id, ccl, qm)
		{
			var flag = _failover;
			failover = false;
			startMethod = 2;
			failover = flag;
			startMethod = _startMethod;
		}

		/// <summary>
		/// Each flag is padded with spaces on both sides so it stays separate from its neighbours
		/// when concatenated.
		/// </summary>
		private string getStartMethod(Trace b)
		{
			switch (startMethod)
			{
				case 0:
					{
						return " -si ";
					}
				default:
					switch (startMethod)
					{
						case 2:
							{
								return " -ss ";
							}
						default:
							{
								return "";
							}
					}
			}
		}

		/// <summary>
		/// Returns " -x " when failover is set, otherwise an empty string.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			121,
			134,
			104,
			172
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private string getOptions(Trace b)
		{
			var stringBuffer = new StringBuffer();
			if (failover)
			{
				stringBuffer.append(" -x ");
			}

			return stringBuffer.toString();
		}

		/// <summary>
		/// Defaults to start method 2 (-ss) without failover.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			66,
			111
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public StartQueueManager(Trace t, [Signature("Ljava/lang/Object;")] object id,
			IConsoleCommandListener ccl, string qm)
		 : this(t, id, ccl, qm, 2, false)
		{
		}

		/// <summary>
		/// Builds the command text, adds the queue manager name and starts the console command on
		/// its own thread.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			77,
			166,
			141,
			98,
			136,
			127,
			14,
			130,
			223,
			2,
			188,
			103,
			191,
			13,
			126,
			109,
			109,
			174,
			171,
			111
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void start(Trace t)
		{
			t.entry(64, "StartQueueManager.start");
			string text;
			if (CommonServices.currentPlatform == 1)
			{
				// With start method 0, failover and queue manager QM1, the text is "strmqm  -si
				// -x QM1". The doubled spaces do no harm, because the parser's tokenizer skips
				// empty tokens.
				text = new StringBuilder().append("strmqm ").append(getStartMethod(t)).append(getOptions(t))
					.toString();
			}
			else
			{
				text = new StringBuilder().append("strmqm ").append(getOptions(t)).toString();
			}

			text = new StringBuilder().append(text).append(queueManagerName).toString();
			if (Trace.isTracing)
			{
				t.data(64, "StartQueueManager.start", 300,
					new StringBuilder().append("Console command : ").append(text).toString());
			}

			// ConsoleCommand later puts an installation bin directory in front of strmqm.
			consoleCommand = new ConsoleCommand(t, listenerId, listener, text);
			consoleCommand.addExitValue(0);
			consoleCommand.addExitValue(5);
			consoleCommand.addExitValue(30);
			consoleCommand.start();
			t.exit(64, "StartQueueManager.start");
		}
	}
}
