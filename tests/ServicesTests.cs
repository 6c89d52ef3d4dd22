using com.ibm.msg.client.commonservices.j2se.trace;
using com.ibm.msg.client.commonservices.propertystore;
using java.util.logging;
using Xunit;

// Common services: trace formatting; the AMS service's put to the error queue.
public class ServicesTests
{
	class TraceOptions : DefaultTracer
	{
		public void Read() => getTracerOptionsFromProperties();
	}

	// The trace's maxBytes setting limits each parameter dump of SimpleFormatter: 16 bytes come out as 4 (8 hex digits).
	[Fact]
	public void SimpleFormatterDumpsParametersWithinTheTraceByteLimit()
	{
		PropertyStore.set(DefaultTracer.maxBytesProperty, "4");
		new TraceOptions().Read();
		var record = new LogRecord(Level.INFO, "TRACE_DATA");
		record.setParameters(new object[] { new byte[16] });
		string line = new com.ibm.msg.client.commonservices.j2se.trace.SimpleFormatter().format(record);
		PropertyStore.set(DefaultTracer.maxBytesProperty, "-1");
		new TraceOptions().Read();
		Assert.EndsWith("#8#00000000##\n", line);
	}

	class Packageless { public override string ToString() => "p"; }

	// A method entry line names each parameter's class once, also for a class outside any package.
	// (SimpleFormatter reads the limit once, when first used: the same 4 as above, whichever test runs first.)
	[Fact]
	public void SimpleFormatterNamesEntryParameterClassesOnce()
	{
		PropertyStore.set(DefaultTracer.maxBytesProperty, "4");
		new TraceOptions().Read();
		var record = new LogRecord(Level.INFO, "METHOD_ENTRY");
		record.setSourceMethodName("m");
		record.setParameters(new object[] { "abc", new Packageless() });
		string line = new com.ibm.msg.client.commonservices.j2se.trace.SimpleFormatter().format(record);
		PropertyStore.set(DefaultTracer.maxBytesProperty, "-1");
		new TraceOptions().Read();
		Assert.EndsWith("==>#m#3#java.lang.String#abc#1#ServicesTests$Packageless#p##\n", line);
	}

	// When the put to the error queue fails (here: no connection, 2018) and no fallback queue is named, the caller hears of it.
	[Fact]
	public void AFailedErrorQueuePutWithoutFallbackThrows()
	{
		var env = com.ibm.mq.jmqi.JmqiFactory.getInstance(new com.ibm.mq.jmqi.samples.SampleThreadPoolFactory(), new com.ibm.mq.jmqi.samples.SamplePropertyHandler());
		var service = new com.ibm.mq.ese.service.EseMQServiceImpl(env.getMQI(com.ibm.mq.jmqi.JmqiFactory.REMOTE, 0), env);
		var e = Assert.Throws<com.ibm.mq.ese.service.EseMQException>(() =>
			service.putInErrorq(null, "ERRQ", "", "QM", "Q", env.newMQMD(), false, java.nio.ByteBuffer.wrap(new byte[] { 1 }), 2063));
		Assert.Equal(2018, e.getReason());
	}
}
