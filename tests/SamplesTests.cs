/*
 * Puts two lines from standard input as messages with the JmqiPut sample over MQSERVER, browses
 * them with JmqiBrowse, and then takes them off with JmqiGet, checking each program's output.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

// The JMQI samples put lines from standard input, browse them back and get them off, over MQSERVER.
public class SamplesTests
{
	[Fact]
	public void PutBrowseGet_RoundTripThroughTheStandIn()
	{
		TcpListener listener = QueueManager.Server.Start("QMS", 0);
		// MQSERVER takes the form channel/TCP/host(port).
		string mqserver = "SYSTEM.DEF.SVRCONN/TCP/127.0.0.1(" + ((IPEndPoint) listener.LocalEndpoint).Port + ")";
		string dir = Path.GetTempPath();
		try
		{
			ProgramRunner.RunWith(dir, mqserver, "line one\nline two\n", "com.ibm.mq.jmqi.samples.JmqiPut", "SAMPLE.Q", "QMS");
			// Browsing leaves the messages on the queue, so JmqiGet still finds both.
			string browsed = ProgramRunner.RunWith(dir, mqserver, null, "com.ibm.mq.jmqi.samples.JmqiBrowse", "SAMPLE.Q", "QMS").Output;
			Assert.Contains("|line one|", browsed);
			Assert.Contains("|line two|", browsed);
			string got = ProgramRunner.RunWith(dir, mqserver, null, "com.ibm.mq.jmqi.samples.JmqiGet", "SAMPLE.Q", "QMS").Output;
			Assert.Contains("message <line one>", got);
			Assert.Contains("message <line two>", got);
		}
		finally
		{
			// The listener is stopped even when an assertion fails.
			listener.Stop();
		}
	}
}
