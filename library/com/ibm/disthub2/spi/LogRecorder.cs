/*
 * Declares the logging service. log and debug record a formatted message under a long mask, with a
 * thread and a label index; logIt tests a mask alone; dumpEvents writes to a stream.
 */
namespace com.ibm.disthub2.spi
{
	[global::IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.Service", "com.ibm.disthub2.spi.LogConstants"})]
	public interface LogRecorder : Service, LogConstants, BuildConstants
	{
		void log(long mask, java.lang.Thread t, long labelIndex, string formatString, object[] parms);

		
		void debug(long mask, java.lang.Thread thr, long labelIndex, object source, string formatString, object[] parms);

		
		void dumpEvents(java.io.OutputStream os);

		
		bool logIt(long mask);
	}
}
