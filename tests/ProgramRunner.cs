using System;
using System.Diagnostics;
using System.IO;

// Runs a library program through the Launcher (built beside the tests) as a child process.
static class ProgramRunner
{
	// The library's common services and trace start here, once, before the test classes use them from several
	// threads at once: two threads starting them together can wait on each other for ever.
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void StartCommonServices() => _ = com.ibm.msg.client.commonservices.trace.Trace.isOn;

	public static string RepoRoot
	{
		get
		{
			string dir = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "MQ.slnx")))
				dir = Path.GetDirectoryName(dir) ?? throw new DirectoryNotFoundException("MQ.slnx not found above " + AppContext.BaseDirectory);
			return dir;
		}
	}

	// Runs `Launcher args...` in workDir; returns the exit code and standard output (standard error appended).
	public static (int Code, string Output) Run(string workDir, params string[] args)
	{
		return RunWith(workDir, null, null, args);
	}

	// The same, with MQSERVER set (when given) and the input written to standard input.
	public static (int Code, string Output) RunWith(string workDir, string mqserver, string input, params string[] args)
	{
		var info = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet") { WorkingDirectory = workDir, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
		info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Launcher.dll"));
		foreach (string a in args) info.ArgumentList.Add(a);
		if (mqserver != null) info.Environment["MQSERVER"] = mqserver;
		using var p = Process.Start(info);
		p.StandardInput.Write(input ?? "");
		p.StandardInput.Close();
		var err = p.StandardError.ReadToEndAsync();
		string output = p.StandardOutput.ReadToEnd();
		if (!p.WaitForExit(60000)) { p.Kill(true); throw new TimeoutException(string.Join(" ", args)); }
		return (p.ExitCode, output + err.Result);
	}

	public static string TempDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "mqtests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}
}
