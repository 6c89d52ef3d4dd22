/*
 * Runs the MQPUT program as a child dotnet process against a queue manager that
 * QueueManager.Server.Start opens on a free local TCP port, then takes the message back off the
 * queue with the library's own MQI calls and checks its descriptor and body. Each test writes XML
 * settings built by Settings and Prop into a fresh temporary directory, runs RunMQPut, checks the
 * exit code and the last output line, and then calls Get. The listener is stopped in a finally
 * block, so a failed assertion still frees the port. MQPUT exits with 1 after a send, 0 when the
 * send fails with a reason code, and a negative code for bad arguments or settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using Xunit;

// The program MQPUT, run as a child process against the stand-in queue manager started here:
// <MQ> settings with descriptor fields and named properties, <MQSTR>, <JMS>, and the exit codes.
public class MQPutTests
{
	// MQPUT.dll beside this test assembly's configuration: MQPUT/bin/<configuration>/<framework>/.
	static string MQPutDll
	{
		get
		{
			// BaseDirectory ends with a separator, so it is trimmed first; otherwise DirectoryInfo
			// would name an empty last segment, and Parent would no longer be the configuration
			// folder.
			DirectoryInfo framework = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			return Path.Combine(ProgramRunner.RepoRoot, "MQPUT", "bin", framework.Parent.Name, framework.Name, "MQPUT.dll");
		}
	}

	static (int Code, string Output) RunMQPut(string workDir, params string[] args)
	{
		// Uses the dotnet host named by DOTNET_HOST_PATH when it is set, otherwise dotnet from the
		// PATH; standard input is not redirected here, unlike ProgramRunner.RunWith.
		var info = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet") { WorkingDirectory = workDir, RedirectStandardOutput = true, RedirectStandardError = true };
		info.ArgumentList.Add(MQPutDll);
		foreach (string a in args) info.ArgumentList.Add(a);
		using var p = Process.Start(info);
		// Standard error is drained asynchronously while standard output is read to its end, so
		// neither pipe can fill up and stall the child.
		var err = p.StandardError.ReadToEndAsync();
		string output = p.StandardOutput.ReadToEnd();
		// After 60 seconds the whole process tree is killed and the arguments are named in the
		// exception.
		if (!p.WaitForExit(60000)) { p.Kill(true); throw new TimeoutException(string.Join(" ", args)); }
		// Standard error is appended after standard output, so the EndsWith checks on the output
		// also need standard error to be empty or to end the same way.
		return (p.ExitCode, output + err.Result);
	}

	/// <summary>
	/// The extra text goes in just before the closing tag, which is how the tests add a
	/// MessageProperties element; no value is XML-escaped.
	/// </summary>
	static string Settings(string tag, int port, string manager, string queue, string extra = "")
	{
		return "<" + tag + "><HostName>127.0.0.1</HostName><Port>" + port + "</Port><Channel>SYSTEM.DEF.SVRCONN</Channel>"
			+ "<Manager>" + manager + "</Manager><QueueName>" + queue + "</QueueName><Message>from the settings</Message>" + extra + "</" + tag + ">";
	}

	/// <summary>
	/// Values are inserted as raw text, so a value must not contain markup characters.
	/// </summary>
	static string Prop(string key, string value, string type)
	{
		return "<PropValue><key>" + key + "</key><value>" + value + "</value><type>" + type + "</type></PropValue>";
	}

	// Takes the message off the stand-in's queue with the library's own client transport (or its bindings, type LOCAL_SERVER).
	static (MQMD Md, string Body) Get(int port, string queue, int type = JmqiFactory.REMOTE)
	{
		JmqiEnvironment env = JmqiFactory.getInstance(new com.ibm.mq.jmqi.samples.SampleThreadPoolFactory(), new com.ibm.mq.jmqi.samples.SamplePropertyHandler());
		JmqiMQ mq = env.getMQI(type, 0);
		Pint cc = env.newPint(0);
		Pint rc = env.newPint(0);
		MQCNO cno = env.newMQCNO();
		com.ibm.mq.exits.MQCD cd = env.newMQCD();
		cd.setConnectionName("127.0.0.1(" + port + ")");
		cd.setChannelName("SYSTEM.DEF.SVRCONN");
		// Only the client transport gets the channel definition; for LOCAL_SERVER the port is
		// never used.
		if (type == JmqiFactory.REMOTE) cno.setClientConn(cd);
		Phconn phconn = env.newPhconn();
		// Always connects to QM1, whatever manager the settings name, and fails the test unless
		// the reason code is 0.
		mq.MQCONNX("QM1", cno, phconn, cc, rc);
		Assert.Equal(0, rc.x);
		MQOD od = env.newMQOD();
		od.setObjectName(queue);
		Phobj phobj = env.newPhobj();
		mq.MQOPEN(phconn.getHconn(), od, 1, phobj, cc, rc); // input as the queue defines
		Assert.Equal(0, rc.x);
		MQMD md = env.newMQMD();
		MQGMO gmo = env.newMQGMO();
		gmo.setOptions(1 | 4); // wait, no syncpoint
		gmo.setWaitInterval(5000);
		// 4096 bytes holds every message these tests put, including the 900 bytes of the
		// three-byte property text plus its RFH2 header.
		byte[] got = new byte[4096];
		Pint length = env.newPint(0);
		mq.MQGET(phconn.getHconn(), phobj.getHobj(), md, gmo, got.Length, java.nio.ByteBuffer.wrap(got), length, cc, rc);
		Assert.Equal(0, rc.x);
		mq.MQCLOSE(phconn.getHconn(), phobj, 0, cc, rc);
		mq.MQDISC(phconn, cc, rc);
		// The body is decoded from the first length bytes, and any RFH2 header is included in it,
		// which is why the tests look for property folders with Contains and for the text with
		// EndsWith.
		return (md, Encoding.UTF8.GetString(got, 0, length.x));
	}

	[Fact]
	public void MQ_MessageFileWithDescriptorFieldsAndProperties_ArrivesOnQueue()
	{
		// Port 0 lets the system choose a free port, which is read back from the listener's
		// endpoint.
		TcpListener listener = QueueManager.Server.Start("QM1", 0);
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		try
		{
			string dir = ProgramRunner.TempDir();
			// PRIORITY, CORRELATIONID, REPLYTO, EXPIRATION and DELIVERYMODE are checked below as
			// descriptor fields; myInt and myString are checked as user properties in the body.
			string props = "<MessageProperties>" + Prop("PRIORITY", "7", "INT") + Prop("CORRELATIONID", "CORR1", "STRING")
				+ Prop("REPLYTO", "REPLY.Q", "QUEUE") + Prop("EXPIRATION", "6000", "INT") + Prop("DELIVERYMODE", "NON", "STRING")
				+ Prop("myInt", "42", "INT") + Prop("myString", "hello", "STRING") + "</MessageProperties>";
			File.WriteAllText(Path.Combine(dir, "settings.xml"), Settings("MQ", port, "QM1", "MQPUT.Q1", props));
			File.WriteAllText(Path.Combine(dir, "message.txt"), "from the message file");

			var (code, output) = RunMQPut(dir, "settings.xml", "message.txt");

			Assert.Equal(1, code);
			Assert.EndsWith("SendMQ: Succesfull Send", output.TrimEnd());
			var (md, body) = Get(port, "MQPUT.Q1");
			Assert.Equal(7, md.getPriority());
			// DELIVERYMODE NON gives persistence 0 (not persistent).
			Assert.Equal(0, md.getPersistence());
			Assert.Equal(6000, md.getExpiry());
			Assert.Equal("REPLY.Q", md.getReplyToQ().Trim());
			// The correlation id is a fixed-length byte field, so only its first five bytes are
			// compared.
			Assert.Equal("CORR1", Encoding.UTF8.GetString(md.getCorrelId(), 0, 5));
			Assert.Contains("<myInt dt='i4'>42</myInt>", body);
			Assert.Contains("<myString>hello</myString>", body);
			// The text of the message file replaces the settings' Message and follows any property
			// header in the body.
			Assert.EndsWith("from the message file", body);
		}
		finally
		{
			listener.Stop();
		}
	}

	[Fact]
	public void MQSTR_MessageFromSettings_ArrivesAsString()
	{
		TcpListener listener = QueueManager.Server.Start("QM1", 0);
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		try
		{
			string dir = ProgramRunner.TempDir();
			File.WriteAllText(Path.Combine(dir, "settings.xml"), Settings("MQSTR", port, "QM1", "MQPUT.Q2"));

			var (code, output) = RunMQPut(dir, "settings.xml");

			Assert.Equal(1, code);
			// MQSTR settings put the text as CCSID 1208 (UTF-8) with the format name padded to
			// eight characters.
			Assert.Contains("CSSID: 1208, Format: 'MQSTR   '", output);
			Assert.EndsWith("SendMQ: Succesfull Send", output.TrimEnd());
			var (md, body) = Get(port, "MQPUT.Q2");
			Assert.Equal("MQSTR", md.getFormat().Trim());
			// Equal rather than EndsWith: with no properties the body carries no header, only the
			// text.
			Assert.Equal("from the settings", body);
		}
		finally
		{
			listener.Stop();
		}
	}

	// <JMS> settings send a JMS text message through the provider; it arrives as an RFH2 message.
	[Fact]
	public void JMS_TextMessageWithTypeAndProperty_ArrivesAsRfh2()
	{
		TcpListener listener = QueueManager.Server.Start("QM1", 0);
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		try
		{
			string dir = ProgramRunner.TempDir();
			string props = "<MessageProperties>" + Prop("JMSTYPE", "mytype", "STRING") + Prop("JMSREPLYTO", "REPLY.Q", "QUEUE") + Prop("JMSCORRELATIONID", "corr1", "STRING")
				+ Prop("myString", "hello", "STRING") + Prop("myInt", "42", "INT") + Prop("myBool", "true", "BOOLEAN") + "</MessageProperties>";
			File.WriteAllText(Path.Combine(dir, "settings.xml"), Settings("JMS", port, "QM1", "MQPUT.Q4", props));

			var (code, output) = RunMQPut(dir, "settings.xml");

			Assert.Equal(1, code);
			Assert.EndsWith("SendJMS: Succesfull Send", output.TrimEnd());
			var (md, body) = Get(port, "MQPUT.Q4");
			// The JMS path puts an RFH2 header in front of the text, so the descriptor format is
			// MQHRF2.
			Assert.Equal("MQHRF2", md.getFormat().Trim());
			Assert.Contains("<Msd>jms_text</Msd>", body);
			Assert.Contains("<Type>mytype</Type>", body);
			Assert.Contains("<myString>hello</myString>", body);
			Assert.Contains("<myInt dt='i4'>42</myInt>", body);
			// A BOOLEAN true is written as 1 with the boolean data type.
			Assert.Contains("<myBool dt='boolean'>1</myBool>", body);
			// The reply queue is written as a queue URI in the header and also set as the
			// descriptor's ReplyToQ.
			Assert.Contains("<Rto>queue:///REPLY.Q</Rto>", body);
			Assert.Contains("<Cid>corr1</Cid>", body);
			Assert.Equal("REPLY.Q", md.getReplyToQ().Trim());
			Assert.EndsWith("from the settings", body);
		}
		finally
		{
			listener.Stop();
		}
	}

	// <JMS> with a property whose text takes three UTF-8 bytes a character: the RFH2 folder is sized for it.
	[Fact]
	public void JMS_PropertyOfThreeByteCharacters_ArrivesInTheUsrFolder()
	{
		TcpListener listener = QueueManager.Server.Start("QM1", 0);
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		try
		{
			string dir = ProgramRunner.TempDir();
			// 300 characters of three UTF-8 bytes each make 900 bytes of property text.
			string text = new string('\u65E5', 300);
			File.WriteAllText(Path.Combine(dir, "settings.xml"), Settings("JMS", port, "QM1", "MQPUT.Q4", "<MessageProperties>" + Prop("myText", text, "STRING") + "</MessageProperties>"));

			var (code, output) = RunMQPut(dir, "settings.xml");

			Assert.Equal(1, code);
			Assert.EndsWith("SendJMS: Succesfull Send", output.TrimEnd());
			var (md, body) = Get(port, "MQPUT.Q4");
			Assert.Contains("<myText>" + text + "</myText>", body);
		}
		finally
		{
			listener.Stop();
		}
	}

	[Fact]
	public void ExitCodes_SettingsMessageAndRefusedSend()
	{
		string dir = ProgramRunner.TempDir();
		File.WriteAllText(Path.Combine(dir, "empty.txt"), "");
		File.WriteAllText(Path.Combine(dir, "bad.xml"), "<MQ><Port>not a number</Port></MQ>");

		// Exit codes are seen modulo 256 where the system keeps only a byte (-1 is 255).
		Assert.Equal(-1, (sbyte)RunMQPut(dir).Code);
		// A missing settings file and an empty one give -1, the same as no argument at all.
		Assert.Equal(-1, (sbyte)RunMQPut(dir, "missing.xml").Code);
		Assert.Equal(-1, (sbyte)RunMQPut(dir, "empty.txt").Code);
		// A port that is not a number gives -3.
		Assert.Equal(-3, (sbyte)RunMQPut(dir, "bad.xml").Code);

		TcpListener listener = QueueManager.Server.Start("QM1", 0);
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		try
		{
			File.WriteAllText(Path.Combine(dir, "settings.xml"), Settings("MQ", port, "OTHERQM", "MQPUT.Q3"));
			// Valid settings with an empty message file give -2.
			Assert.Equal(-2, (sbyte)RunMQPut(dir, "settings.xml", "empty.txt").Code);

			// OTHERQM is not the name the listener serves, so the connect fails with reason 2058,
			// and MQPUT reports it and exits with 0.
			var (code, output) = RunMQPut(dir, "settings.xml");

			Assert.Equal(0, code);
			Assert.Contains("Error in SendMQ: Completion code 2, reason 2058", output);
		}
		finally
		{
			listener.Stop();
		}
	}

	// With no host name MQPUT binds to a local queue manager, whose library's stand-in hands each call to the stand-in
	// queue manager at MQ_BINDINGS_PORT (set here, so MQPUT inherits it); the message comes back through the bindings too.
	// With nothing listening there, the connect fails as for a queue manager that is not available.
	[Fact]
	public void NoHostName_LocalBindingsPutAndGet()
	{
		TcpListener listener = QueueManager.Server.Start("QM1", 0);
		// Set in this process's environment so that the child process started by RunMQPut inherits
		// it.
		Environment.SetEnvironmentVariable("MQ_BINDINGS_PORT", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
		string dir = ProgramRunner.TempDir();
		File.WriteAllText(Path.Combine(dir, "local.xml"), "<MQ><Manager>QM1</Manager><QueueName>MQPUT.Q5</QueueName><Message>from the settings</Message>"
			+ "<MessageProperties>" + Prop("PRIORITY", "7", "INT") + Prop("myString", "hello", "STRING") + "</MessageProperties></MQ>");
		try
		{
			Assert.Equal(1, RunMQPut(dir, "local.xml").Code);
			// Reads back through the local bindings as well; the port argument is not used for
			// LOCAL_SERVER.
			var (md, body) = Get(0, "MQPUT.Q5", JmqiFactory.LOCAL_SERVER);
			Assert.Equal(7, md.getPriority());
			Assert.Contains("<myString>hello</myString>", body);
			Assert.EndsWith("from the settings", body);
		}
		finally
		{
			listener.Stop();
		}
		// Runs again after the listener has stopped, so nothing is listening on MQ_BINDINGS_PORT.
		var (code, output) = RunMQPut(dir, "local.xml");
		Assert.Equal(0, code);
		Assert.Contains("Error in SendMQ: Completion code 2, reason 2059", output);
	}
}
