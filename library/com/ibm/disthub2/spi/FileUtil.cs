/*
 * Declares a service that opens a named file as a BufferedReader, then reads from a reader either
 * single configuration lines or a whole Properties set; stanzaName works on a line already read.
 */
namespace com.ibm.disthub2.spi
{
	[global::IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.Service"})]
	public interface FileUtil : Service
	{
		[global::IKVM.Attributes.Throws(new string[]{"java.io.IOException","java.lang.SecurityException"})]
		java.io.BufferedReader open(string fileName);
		
		[global::IKVM.Attributes.Throws(new string[]{"java.io.IOException"})]
		string readConfigLine(java.io.BufferedReader br);
		
		string stanzaName(string line, string name);
		
		[global::IKVM.Attributes.Throws(new string[]{"java.io.IOException"})]
		java.util.Properties load(java.io.BufferedReader br);
	}
}
