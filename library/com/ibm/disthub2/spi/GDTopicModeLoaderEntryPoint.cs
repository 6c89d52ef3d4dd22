/*
 * Declares entry-point calls that add, change and delete per-topic log modes, keyed by a topic
 * string. Add and change may throw IllegalParameterException, while single deletion may throw
 * IllegalStateException.
 */
namespace com.ibm.disthub2.spi
{
	[global::IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.EntryPoint"})]
	public interface GDTopicModeLoaderEntryPoint : EntryPoint
	{
		[global::IKVM.Attributes.Throws(new string[]{"com.ibm.disthub2.spi.IllegalParameterException"})]
		void addGDTopicLogMode(string topicString, int logMode);
		
		[global::IKVM.Attributes.Throws(new string[]{"com.ibm.disthub2.spi.IllegalParameterException"})]
		void changeGDTopicLogMode(string topic, int mode);
		
		[global::IKVM.Attributes.Throws(new string[]{"java.lang.IllegalStateException"})]
		void deleteGDTopicLogMode(string topic);

		
		void deleteAllGDTopicLogModes();
	}
}
