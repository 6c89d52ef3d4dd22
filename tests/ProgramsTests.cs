using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using com.ibm.mq.commonservices.@internal.command;
using com.ibm.mq.commonservices.@internal.console;
using Xunit;
using CsTrace = com.ibm.mq.commonservices.@internal.trace.Trace;

// The programs: console commands (job 9), trace and FFST (job 10), the main programs (jobs 6 and 8).
public class ProgramsTests
{
	// Part 003's trace reads its settings once per process: switched on here, writing to one folder.
	static readonly string DiagDir = ProgramRunner.TempDir();

	static ProgramsTests()
	{
		java.lang.System.setProperty("Diagnostics.Java.Trace.Destination.File", "enabled");
		java.lang.System.setProperty("Diagnostics.Java.Trace.Destination.Pathname", DiagDir);
		java.lang.System.setProperty("Diagnostics.Java.FFDC.Destination.Pathname", DiagDir);
	}

	class Listener : IConsoleCommandListener
	{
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
		Environment.SetEnvironmentVariable("MQ_INSTALLATION_PATH", installDir);
		var listener = new Listener();
		new StartQueueManager(CsTrace.getDefault(), "id", listener, "QM1").start(CsTrace.getDefault());
		Assert.True(listener.Done.Wait(30000), "no finish");
		return listener;
	}

	[Fact]
	public void StartQueueManager_ListenerGetsControlProgramOutputAndExitValue()
	{
		Listener l = StartQM1(Path.Combine(ProgramRunner.RepoRoot, "stubs", "control"));
		Assert.Equal(0, l.ExitValue);
		Assert.EndsWith("/bin/strmqm QM1", l.Out.First());
		Assert.Contains("Queue manager 'QM1' started.", l.Out);
	}

	[Fact]
	public void ConsoleCommand_MissingProgram_WritesFfstReport()
	{
		StartQM1(ProgramRunner.TempDir());
		string report = File.ReadAllText(Directory.GetFiles(DiagDir, "FFST*.FDC").Single());
		Assert.Contains("First Failure", report);
		Assert.Contains("console.ConsoleCommand.run()", report);
	}

	[Fact]
	public void TraceOn_WritesTraceFileWhereOutputNameSays()
	{
		string dir = ProgramRunner.TempDir();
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
		var recorder = new com.ibm.mq.jmqi.monitoring.FlightRecorder { bcf = true, isOn = true };
		recorder.entry("Main.connect");
		recorder.data("QM1");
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
	}
}
