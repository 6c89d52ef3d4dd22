using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

// Job 5: the JMQI samples put lines from standard input, browse them back and get them off, over MQSERVER.
public class SamplesTests
{
	static string Run(int port, string input, params string[] args)
	{
		var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
		info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Launcher.dll"));
		foreach (string a in args) info.ArgumentList.Add(a);
		info.Environment["MQSERVER"] = "SYSTEM.DEF.SVRCONN/TCP/127.0.0.1(" + port + ")";
		using var p = Process.Start(info);
		p.StandardInput.Write(input);
		p.StandardInput.Close();
		var err = p.StandardError.ReadToEndAsync();
		string output = p.StandardOutput.ReadToEnd();
		Assert.True(p.WaitForExit(60000));
		return output + err.Result;
	}

	[Fact]
	public void PutBrowseGet_RoundTripThroughTheStandIn()
	{
		TcpListener listener = QueueManager.Server.Start("QMS", 0);
		int port = ((IPEndPoint) listener.LocalEndpoint).Port;
		try
		{
			Run(port, "line one\nline two\n", "com.ibm.mq.jmqi.samples.JmqiPut", "SAMPLE.Q", "QMS");
			string browsed = Run(port, "", "com.ibm.mq.jmqi.samples.JmqiBrowse", "SAMPLE.Q", "QMS");
			Assert.Contains("|line one|", browsed);
			Assert.Contains("|line two|", browsed);
			string got = Run(port, "", "com.ibm.mq.jmqi.samples.JmqiGet", "SAMPLE.Q", "QMS");
			Assert.Contains("message <line one>", got);
			Assert.Contains("message <line two>", got);
		}
		finally
		{
			listener.Stop();
		}
	}
}
