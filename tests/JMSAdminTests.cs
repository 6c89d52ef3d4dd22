/*
 * Tests the JMSAdmin tool end to end. Each test makes a fresh temp directory with a config that
 * points the file-system context factory at its ctx subdirectory, then runs the tool there with a
 * script of commands. It checks the exit code, the properties echoed by DIS, and what the context
 * directory holds afterwards.
 */
using System;
using System.IO;
using Xunit;

// JMSAdmin defines, displays and deletes administered objects in the file-system naming context.
public class JMSAdminTests
{
	[Fact]
	public void DefineDisplayDelete_KeepsTheObjectsInTheContextDirectory()
	{
		string dir = ProgramRunner.TempDir();
		string ctx = Path.Combine(dir, "ctx");
		Directory.CreateDirectory(ctx);
		// PROVIDER_URL must be a URL, so the ctx path is given as its file URI from
		// Uri.AbsoluteUri; the .bindings file read below is written into that directory.
		File.WriteAllText(Path.Combine(dir, "JMSAdmin.config"),
			"INITIAL_CONTEXT_FACTORY=com.sun.jndi.fscontext.RefFSContextFactory\n" +
			"PROVIDER_URL=" + new Uri(ctx).AbsoluteUri + "\n" +
			"SECURITY_AUTHENTICATION=none\n");

		var run = ProgramRunner.RunWith(dir, null,
			"DEF Q(MYQ) QUEUE(Q1)\n" +
			"DEF QCF(MYQCF) TRAN(CLIENT) HOST(127.0.0.1) PORT(1414)\n" +
			"DIS Q(MYQ)\n" +
			"DIS QCF(MYQCF)\n" +
			"DELETE Q(MYQ)\n" +
			"END\n",
			"com.ibm.mq.jms.admin.JMSAdmin", "-cfg", "JMSAdmin.config");
		Assert.Equal(0, run.Code);
		Assert.Contains("QUEUE(Q1)", run.Output);
		Assert.Contains("TRANSPORT(CLIENT)", run.Output);
		Assert.Contains("HOSTNAME(127.0.0.1)", run.Output);
		Assert.Contains("PORT(1414)", run.Output);

		// After DELETE Q(MYQ) only the factory's entries should remain. The "MYQ/" check still
		// passes while "MYQCF/..." lines exist, because "MYQCF/" does not contain "MYQ/" as a
		// substring.
		string bindings = File.ReadAllText(Path.Combine(ctx, ".bindings"));
		Assert.Contains("MYQCF/ClassName=com.ibm.mq.jms.MQQueueConnectionFactory", bindings);
		Assert.DoesNotContain("MYQ/", bindings);

		// A separate run with only DIS CTX shows that the remaining definition is read back from
		// the directory, not just held by the first run.
		string listed = ProgramRunner.RunWith(dir, null, "DIS CTX\nEND\n", "com.ibm.mq.jms.admin.JMSAdmin", "-cfg", "JMSAdmin.config").Output;
		Assert.Matches(@"MYQCF\s+com\.ibm\.mq\.jms\.MQQueueConnectionFactory", listed);
		// MYQ\s+ cannot match MYQCF, since "CF" is not whitespace, and \b after MQQueue keeps
		// MQQueueConnectionFactory from matching.
		Assert.DoesNotMatch(@"MYQ\s+com\.ibm\.mq\.jms\.MQQueue\b", listed);
		Directory.Delete(dir, true);
	}

	// ALTER with HOSTNAME or PORT on a connection name list without a port ("h1") changes the list instead of ending the tool.
	[Fact]
	public void AlterHostAndPort_OnConnectionNameWithoutPort()
	{
		string dir = ProgramRunner.TempDir();
		string ctx = Path.Combine(dir, "ctx");
		Directory.CreateDirectory(ctx);
		File.WriteAllText(Path.Combine(dir, "JMSAdmin.config"),
			"INITIAL_CONTEXT_FACTORY=com.sun.jndi.fscontext.RefFSContextFactory\n" +
			"PROVIDER_URL=" + new Uri(ctx).AbsoluteUri + "\n" +
			"SECURITY_AUTHENTICATION=none\n");

		var run = ProgramRunner.RunWith(dir, null,
			"DEF QCF(MYQCF) TRAN(CLIENT) CNLIST(h1)\n" +
			"ALTER QCF(MYQCF) HOST(h2)\n" +
			"DIS QCF(MYQCF)\n" +
			"ALTER QCF(MYQCF) PORT(1415)\n" +
			"DIS QCF(MYQCF)\n" +
			"END\n",
			"com.ibm.mq.jms.admin.JMSAdmin", "-cfg", "JMSAdmin.config");
		Assert.Equal(0, run.Code);
		Assert.Contains("CONNECTIONNAMELIST(h2)", run.Output);
		// After PORT(1415) the port is written in parentheses after the host, so "h2" becomes
		// "h2(1415)". The exit code 0 and the closing message show that both ALTERs let the script
		// run on to END.
		Assert.Contains("CONNECTIONNAMELIST(h2(1415))", run.Output);
		Assert.Contains("Stopping the administration tool.", run.Output);
		Directory.Delete(dir, true);
	}
}
