using System;
using System.IO;
using Xunit;

// Job 7: JMSAdmin defines, displays and deletes administered objects in the file-system naming context.
public class JMSAdminTests
{
	[Fact]
	public void DefineDisplayDelete_KeepsTheObjectsInTheContextDirectory()
	{
		string dir = ProgramRunner.TempDir();
		string ctx = Path.Combine(dir, "ctx");
		Directory.CreateDirectory(ctx);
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

		string bindings = File.ReadAllText(Path.Combine(ctx, ".bindings"));
		Assert.Contains("MYQCF/ClassName=com.ibm.mq.jms.MQQueueConnectionFactory", bindings);
		Assert.DoesNotContain("MYQ/", bindings);

		string listed = ProgramRunner.RunWith(dir, null, "DIS CTX\nEND\n", "com.ibm.mq.jms.admin.JMSAdmin", "-cfg", "JMSAdmin.config").Output;
		Assert.Matches(@"MYQCF\s+com\.ibm\.mq\.jms\.MQQueueConnectionFactory", listed);
		Assert.DoesNotMatch(@"MYQ\s+com\.ibm\.mq\.jms\.MQQueue\b", listed);
		Directory.Delete(dir, true);
	}
}
