/*
 * Runs the library's console commands, trace, FFST reports and main programs, some in process and
 * some as child processes through ProgramRunner, and checks their output and exit codes. The
 * static constructor points trace and FFST files at one shared folder before any test runs.
 * StartQM1 drives StartQueueManager with a listener that collects output lines and the exit value.
 * Later tests use small subclasses and reflection to force a chosen ordering of timer,
 * message-queue and writer threads, then check that no callback or waiting reader is lost. Rows
 * supplies a dictionary-backed body cursor for the bridge control messages.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using com.ibm.mq.commonservices.@internal.command;
using com.ibm.mq.commonservices.@internal.console;
using Xunit;
using CsTrace = com.ibm.mq.commonservices.@internal.trace.Trace;

// The programs: console commands, trace and FFST, the main programs.
public class ProgramsTests
{
	// The trace of com.ibm.mq.commonservices reads its settings once per process: switched on here, writing to one folder.
	static readonly string DiagDir = ProgramRunner.TempDir();

	/// <summary>
	/// The properties are set in the static constructor so they are in place before any test makes
	/// the trace read its settings.
	/// </summary>
	static ProgramsTests()
	{
		java.lang.System.setProperty("Diagnostics.Java.Trace.Destination.File", "enabled");
		java.lang.System.setProperty("Diagnostics.Java.Trace.Destination.Pathname", DiagDir);
		java.lang.System.setProperty("Diagnostics.Java.FFDC.Destination.Pathname", DiagDir);
	}

	/// <summary>
	/// Collects what a console command reports. ExitValue stays -1 until finish is called, and Done
	/// is set only there, so waiting on Done means the command has ended.
	/// </summary>
	class Listener : IConsoleCommandListener
	{
		/// <summary>
		/// A concurrent queue lets the command's callbacks add lines while the test thread reads
		/// them.
		/// </summary>
		public readonly ConcurrentQueue<string> Out = new ConcurrentQueue<string>();
		public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
		public int ExitValue = -1;
		public void stdout(CsTrace t, object id, string text) { Out.Enqueue(text); }
		public void stderr(CsTrace t, object id, string text) { Out.Enqueue("ERR " + text); }
		public void finish(CsTrace t, object id, int ev) { ExitValue = ev; Done.Set(); }
	}

	// Starts queue manager QM1 with the control programs under installDir; returns what the listener heard.
	static Listener StartQM1(string installDir)
	{
		// The command looks for its control programs under MQ_INSTALLATION_PATH. Pointing it at an
		// empty folder makes the program missing.
		Environment.SetEnvironmentVariable("MQ_INSTALLATION_PATH", installDir);
		var listener = new Listener();
		// start returns before the command ends, so the test waits up to 30 seconds for finish.
		// Without that wait the assertions would read partial output.
		new StartQueueManager(CsTrace.getDefault(), "id", listener, "QM1").start(CsTrace.getDefault());
		Assert.True(listener.Done.Wait(30000), "no finish");
		return listener;
	}

	[Fact]
	public void StartQueueManager_ListenerGetsControlProgramOutputAndExitValue()
	{
		Listener l = StartQM1(Path.Combine(ProgramRunner.RepoRoot, "stubs", "control"));
		Assert.Equal(0, l.ExitValue);
		// The first line the listener hears is the command line run, which ends with the program
		// path and the queue manager name.
		Assert.EndsWith("/bin/strmqm QM1", l.Out.First());
		Assert.Contains("Queue manager 'QM1' started.", l.Out);
	}

	[Fact]
	public void ConsoleCommand_MissingProgram_WritesFfstReport()
	{
		// An empty temporary folder has no strmqm, so the command fails inside ConsoleCommand.run.
		// The FFST report is written to the shared diagnostics folder set up in the static
		// constructor.
		StartQM1(ProgramRunner.TempDir());
		string report = File.ReadAllText(Directory.GetFiles(DiagDir, "FFST*.FDC").Single());
		Assert.Contains("First Failure", report);
		Assert.Contains("console.ConsoleCommand.run()", report);
	}

	[Fact]
	public void ConsoleCommand_MissingProgram_ReportsFailureExitValue()
	{
		Assert.NotEqual(0, StartQM1(ProgramRunner.TempDir()).ExitValue);
	}

	[Fact]
	public void TraceOn_WritesTraceFileWhereOutputNameSays()
	{
		string dir = ProgramRunner.TempDir();
		// The -D arguments turn trace on in the child process. The %PID% in the output name is why
		// the file is found with the pattern run_*.trc.
		var (code, _) = ProgramRunner.Run(dir, "-Dcom.ibm.msg.client.commonservices.trace.status=ON",
			"-Dcom.ibm.msg.client.commonservices.trace.outputName=" + Path.Combine(dir, "run_%PID%.trc"),
			"com.ibm.mq.jms.PublishSubscribeSetupException");
		Assert.Equal(0, code);
		string trace = File.ReadAllText(Directory.GetFiles(dir, "run_*.trc").Single());
		Assert.Contains("PublishSubscribeSetupException", trace);
		Assert.Contains("main(String [ ])", trace);
	}

	[Fact]
	public void MQJMSLevel_ReportsComponentVersions()
	{
		var (code, output) = ProgramRunner.Run(Path.GetTempPath(), "com.ibm.mq.jms.MQJMSLevel");
		Assert.Equal(0, code);
		Assert.Matches(@"Name: +\S", output);
		Assert.Matches(@"Version: +\d+\.\d+", output);
	}

	[Fact]
	public void FlightRecorderFormatter_FormatsRecorderDumpPerThread()
	{
		string file = Path.Combine(ProgramRunner.TempDir(), "recorder.txt");
		java.lang.System.setProperty("com.ibm.mq.jmqi.monitoring.FlightRecorder.fileLocation", file);
		// bcf and isOn are set directly so the recorder records at once. The file location
		// property set above decides where dump writes.
		var recorder = new com.ibm.mq.jmqi.monitoring.FlightRecorder { bcf = true, isOn = true };
		recorder.entry("Main.connect");
		recorder.data("QM1");
		// The worker records two events on its own thread, while the main thread records an entry,
		// a data item and an exit, three in all. The formatter must report them per thread with
		// these counts.
		var worker = new Thread(() => { recorder.entry("Worker.receive"); recorder.exit("Worker.receive"); }) { Name = "worker" };
		worker.Start();
		worker.Join();
		recorder.exit("Main.connect");
		recorder.dump();
		var (code, output) = ProgramRunner.Run(Path.GetDirectoryName(file), "com.ibm.mq.jmqi.monitoring.FlightRecorderFormatter", file);
		Assert.Equal(0, code);
		Assert.Contains("Thread: worker - 2 events", output);
		Assert.Matches(@"Thread: .+ - 3 events", output);
		Assert.Matches(@"\d+ +--> Main.connect", output);
		Assert.Matches(@"\d+ +QM1", output);
		Assert.Matches(@"\d+ +<-- Worker.receive", output);
		// Into a report file: the stream is never closed, so each line must reach the file as it is written.
		string report = Path.Combine(Path.GetDirectoryName(file), "report.txt");
		// The second argument names a report file. The test compares the file with the console
		// output after removing the Done line, which the file does not contain.
		Assert.Equal(0, ProgramRunner.Run(Path.GetDirectoryName(file), "com.ibm.mq.jmqi.monitoring.FlightRecorderFormatter", file, report).Code);
		Assert.Equal(output.Replace("Done", "").Trim(), File.ReadAllText(report).Trim());
	}
	[Fact]
	public void LevelReports_DistHubAndMQJavaLevelFollowTheirSwitches()
	{
		// The library assembly's title and "<version> - <level>" stand for the manifest's.
		var (code, output) = ProgramRunner.Run(Path.GetTempPath(), "com.ibm.disthub2.impl.util.DistHubJavaLevel", "-r", "-b");
		Assert.Equal(0, code);
		// Each line is trimmed at the end, so trailing spaces or carriage returns do not affect
		// the comparison.
		Assert.Equal(new[] { "DistHub Release: 7.5.0.6", "DistHub Build Type:" }, output.TrimEnd().Split('\n').Select(l => l.TrimEnd()));
		Assert.StartsWith("com.ibm.disthub2.impl.util.DistHubJavaLevel", ProgramRunner.Run(Path.GetTempPath(), "com.ibm.disthub2.impl.util.DistHubJavaLevel", "-?").Output);
		Assert.Equal(new[] { "Name:        MQClient", "Version:     7.5.0.6", "Level:       p750-006-160226", "Build Type:  Production" },
			ProgramRunner.Run(Path.GetTempPath(), "com.ibm.mq.MQJavaLevel").Output.TrimEnd().Split('\n'));
		// -b drops the titles, -f6 keeps version (2) and level (4) only.
		(code, output) = ProgramRunner.Run(Path.GetTempPath(), "com.ibm.mq.MQJavaLevel", "-b", "-f6");
		Assert.Equal(0, code);
		Assert.Equal(new[] { "7.5.0.6", "p750-006-160226" }, output.TrimEnd().Split('\n'));
	}

	[Fact]
	public void UniversalHash_EachLevelSpreadsTheKeysTheLevelAboveSentToBucketZero()
	{
		var (code, output) = ProgramRunner.Run(Path.GetTempPath(), "com.ibm.disthub2.impl.util.UniversalHash", "10");
		Assert.Equal(0, code);
		string[] lines = output.TrimEnd().Split('\n');
		Assert.Equal("Test for 1 hash distribution.", lines[0]);
		int[][] counts = { Counts(lines[1]), Counts(lines[3]), Counts(lines[5]) };
		Assert.All(counts, c => Assert.Equal(10, c.Length));
		// The first level spreads 10000 keys. Each later level's total equals the previous level's
		// bucket-0 count, so only the keys sent to bucket zero are hashed again.
		Assert.Equal(10000, counts[0].Sum());
		Assert.Equal(counts[0][0], counts[1].Sum());
		Assert.Equal(counts[1][0], counts[2].Sum());
		// Ten buckets over 10000 keys average 1000, so each first-level bucket must fall within
		// 500 to 1500.
		Assert.InRange(counts[0].Min(), 500, 1500);
	}

	static int[] Counts(string line) => line.Trim().Split(' ').Select(int.Parse).ToArray();

	[Fact]
	public void APriorityQueue_HeapAfterEachInsertThenValuesInPriorityOrder()
	{
		var (code, output) = ProgramRunner.Run(Path.GetTempPath(), "com.ibm.disthub2.impl.util.APriorityQueue");
		Assert.Equal(0, code);
		// Ten lines show the heap after each insert and ten more show the values taken out, 20
		// lines in all.
		string[] lines = output.TrimEnd().Split('\n').Select(l => l.TrimEnd()).ToArray();
		Assert.Equal(20, lines.Length);
		Assert.Equal("<1, 1>", lines[0]);
		// 8 rises past 10 (its parent) but not past 7.
		Assert.Equal("<1, 1>, <7, 7>, <2, 2>, <8, 8>, <9, 9>, <4, 4>, <3, 3>, <14, 14>, <10, 10>, <16, 16>", lines[9]);
		// The values come out in ascending order, whatever order they were inserted in.
		Assert.Equal(new[] { "1", "2", "3", "4", "7", "8", "9", "10", "14", "16" }, lines.Skip(10));
	}

	[Fact]
	public void SemaphoreClient_SendsConditionsToTheDaemonThenRunsTheCommand()
	{
		const string client = "com.ibm.disthub2.impl.util.SemaphoreClient";
		// Without -h the client contacts no daemon and just runs the command after -X.
		Assert.Equal("hello", ProgramRunner.Run(Path.GetTempPath(), client, "-X", "echo", "hello").Output.Trim());
		// Port 0 makes the daemon pick a free port, which is read back to build the host:port
		// argument.
		var daemon = SemaphoreDaemon.Daemon.Start(0);
		string at = "127.0.0.1:" + ((System.Net.IPEndPoint) daemon.LocalEndpoint).Port;
		try
		{
			// The waiting client is held until a second client's set makes its condition hold.
			var waiting = System.Threading.Tasks.Task.Run(() => ProgramRunner.Run(Path.GetTempPath(), client, "-h", at, "go>0", "-X", "echo", "released"));
			// Three seconds without an exit shows the client is still held, because go>0 does not
			// hold yet.
			Assert.False(waiting.Wait(3000));
			Assert.Equal((0, "go=1\n"), ProgramRunner.Run(Path.GetTempPath(), client, "-h", at, "go=1"));
			Assert.True(waiting.Wait(30000));
			Assert.Equal((0, "go=1\nreleased\n"), waiting.Result);
			// go>x is not a valid condition. The daemon answers with an error line, the client
			// exits with 255 and the command after -X is never run.
			var (code, output) = ProgramRunner.Run(Path.GetTempPath(), client, "-h", at, "go>x", "-X", "echo", "not run");
			Assert.Equal(255, code);
			Assert.Contains("!!Error: java.lang.Exception: Erroneous response line: !! bad item \"go>x\"", output);
			Assert.DoesNotContain("not run", output);
		}
		finally
		{
			daemon.Stop();
		}
	}

	[Fact]
	public void CodepageSetUp_PrintsTheConsoleEncodingProperty()
	{
		// The property is given as a -D argument before the class name, and the program prints its
		// value unchanged.
		var (code, output) = ProgramRunner.Run(Path.GetTempPath(), "-Dconsole.encoding=IBM-1047", "com.ibm.msg.client.commonservices.nls.CodepageSetUp");
		Assert.Equal(0, code);
		Assert.Equal("IBM-1047", output.Trim());
	}

	[Fact]
	public void ReactivateAndReleaseReq_TimeTablesReadBackAsSet()
	{
		var times = new java.util.Hashtable();
		// One entry, key 5 and value 10, so each getter must return 10 for key 5 after the setter.
		times.put(new java.lang.Long(5), new java.lang.Long(10));
		// Rows.New() supplies the body cursor, so setTable and getTable go through its dictionary.
		// The cast checks which body class construct returns for the given number.
		var reactivate = (com.ibm.disthub2.impl.formats.bridge.ReactivateReq) com.ibm.disthub2.impl.formats.bridge.ControlMessageBody.construct(22, Rows.New(), null);
		reactivate.setStartTime(times);
		Assert.Equal(new java.lang.Long(10), reactivate.getStartTime().get(new java.lang.Long(5)));
		var release = (com.ibm.disthub2.impl.formats.bridge.ReleaseReq) com.ibm.disthub2.impl.formats.bridge.ControlMessageBody.construct(26, Rows.New(), null);
		release.setReleaseTime(times);
		Assert.Equal(new java.lang.Long(10), release.getReleaseTime().get(new java.lang.Long(5)));
	}

	[Fact]
	public void TimerThreadPool_TimerThatFiresAsTheWorkerParksStillRunsItsCallback()
	{
		var pool = new LatePool();
		var first = new Expiry();
		// A zero delay makes the first timer expire at once. The worker then goes back through
		// available, where LatePool starts the second timer.
		pool.setTimer(0, first);
		Assert.True(first.Fired.Wait(5000));
		// If the late timer is lost, its callback never runs and this wait times out.
		Assert.True(pool.Late.Fired.Wait(5000), "the late timer's callback was lost");
	}

	// The second timer fires while the worker, just parked on the idle queue, is returning from available().
	public class LatePool : com.ibm.disthub2.impl.gd.HashedWheelTimerThreadPool
	{
		public Expiry Late = new Expiry();
		int calls;
		public LatePool() : base(null, 10, 16) { }
		/// <summary>
		/// On the second call, after the worker has been parked, another thread sets a zero-delay
		/// timer. The worker waits up to 500 ms, so the timer fires while the worker is still
		/// returning.
		/// </summary>
		protected override BasicTimerHandleImpl available(DispatchThread t)
		{
			BasicTimerHandleImpl h = base.available(t);
			if (++calls == 2)
			{
				var timer = new Thread(() => setTimer(0, Late));
				timer.Start();
				timer.Join(500);
			}
			return h;
		}
	}

	public class Expiry : com.ibm.disthub2.impl.gd.ExpiryHandle
	{
		public readonly ManualResetEventSlim Fired = new ManualResetEventSlim();
		public void timerExpired(com.ibm.disthub2.impl.gd.TimerHandle th) => Fired.Set();
	}

	[Theory]
	[InlineData(typeof(com.ibm.disthub2.impl.jms.MessageQueue))]
	[InlineData(typeof(com.ibm.msg.client.wmq.v6.direct.@internal.MessageQueue))]
	public void MessageQueue_CloseWakesTheReaderStillWaitingAfterATimedReaderLeft(Type t)
	{
		var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
		// The constructor is not public, so it is called by reflection with 0 as its one argument.
		object queue = Activator.CreateInstance(t, flags, null, new object[] { 0 }, null);
		Exception got = null;
		// Reflection wraps the failure in TargetInvocationException, so InnerException is the
		// exception dequeue itself threw.
		var reader = new Thread(() => { try { t.GetMethod("dequeue", flags).Invoke(queue, null); } catch (Exception e) { got = e.InnerException; } }) { IsBackground = true };
		reader.Start();
		while (t.GetField("blockedThread", flags).GetValue(queue) == null) Thread.Sleep(10);
		// A timed reader waits beside it, times out and leaves; then the connection closes with a cause.
		Assert.Null(t.GetMethod("dequeueWait", flags).Invoke(queue, new object[] { 100L }));
		var cause = new java.io.IOException("link down");
		// Closing with a cause must wake the remaining reader and fail its dequeue with a
		// JMSException that links this same cause.
		t.GetMethod("close", flags).Invoke(queue, new object[] { cause, false });
		Assert.True(reader.Join(5000), "the waiting reader was never woken");
		Assert.Same(cause, Assert.IsAssignableFrom<javax.jms.JMSException>(got).getLinkedException());
	}

	[Fact]
	public void PSUpdateThread_UnitWhoseExecuteThrowsIsToldItFailed()
	{
		var writer = new Writer();
		// The writer runs on a background thread, so its loop does not keep the test process
		// alive.
		new Thread(writer.run) { IsBackground = true }.Start();
		var eager = new Unit(false);
		var lazy = new Unit(true);
		// The non-lazy unit is queued before the lazy one, so both kinds meet an execute that
		// throws.
		writer.enqueueWork(eager);
		writer.enqueueWork(lazy);
		Assert.True(eager.Failed.Wait(5000), "the non-lazy unit got no failure");
		Assert.True(lazy.Failed.Wait(5000), "the lazy unit got no failure");
	}

	// Commits every batch, on a connection whose commit succeeds.
	public class Writer : com.ibm.disthub2.impl.durable.PSUpdateThread
	{
		/// <summary>
		/// GetUninitializedObject builds the connection without running its constructor, so no base
		/// PSConnection setup takes place.
		/// </summary>
		public Writer() : base(null, (Connection) System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(Connection))) { }
		public override void updateCommitInfo(PSWorkUnit u) { }
		/// <summary>
		/// Every check commits at once, so each queued unit reaches commit handling without waiting
		/// for a batch to fill.
		/// </summary>
		public override void checkCommit() => commitAndNotify();
	}

	public class Connection : com.ibm.disthub2.impl.durable.pstore.PSConnection
	{
		Connection() : base(null, null, 0) { }
		/// <summary>
		/// An empty commit succeeds, so any failure the units are told of can only come from their
		/// execute.
		/// </summary>
		public override void commit() { }
	}

	// A unit whose execute fails with a runtime error.
	public class Unit : com.ibm.disthub2.impl.durable.PSUpdateThread.PSWorkUnit
	{
		readonly bool lazy;
		public readonly ManualResetEventSlim Failed = new ManualResetEventSlim();
		public Unit(bool lazy) { this.lazy = lazy; }
		/// <summary>
		/// The failure is a runtime exception, not an IOException. Each unit must still get
		/// commitFailed rather than being dropped.
		/// </summary>
		public int execute() => throw new java.lang.IllegalStateException("no table");
		public void committed() { }
		public void commitFailed(java.io.IOException ioe) => Failed.Set();
		public com.ibm.disthub2.impl.durable.PSUpdateThread.PSWorkUnit prevWork() => null;
		public bool isLazy() => lazy;
		public void setIndex(int i) { }
		public int getIndex() => -1;
	}

	// A body cursor that keeps the tables and longs set on it (the envelope schema here has no control-body tables).
	public class Rows : System.Reflection.DispatchProxy
	{
		/// <summary>
		/// Holds each table or long set, keyed by the field number passed as the first argument.
		/// </summary>
		readonly System.Collections.Generic.Dictionary<int, object> values = new();
		public static com.ibm.disthub2.impl.formats.MessageDataHandle New() => Create<com.ibm.disthub2.impl.formats.MessageDataHandle, Rows>();
		/// <summary>
		/// newTableRow returns a fresh cursor of the same kind. Any other method throws
		/// NotSupportedException, so a call the test does not expect fails visibly.
		/// </summary>
		protected override object Invoke(System.Reflection.MethodInfo m, object[] a) => m.Name switch
		{
			"newTableRow" => New(),
			"setTable" or "setLong" => values[(int) a[0]] = a[1],
			"getTable" or "getLong" => values[(int) a[0]],
			_ => throw new NotSupportedException(m.Name)
		};
	}
}
