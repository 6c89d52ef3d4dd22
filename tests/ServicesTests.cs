using com.ibm.msg.client.commonservices.j2se.trace;
using com.ibm.msg.client.commonservices.propertystore;
using java.util.logging;
using Xunit;

// Common services: trace formatting.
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
}
