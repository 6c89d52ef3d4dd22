/*
 * Adds or removes an initial state processor identified only by its class name string.
 */
namespace com.ibm.disthub2.spi
{
	[global::IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.EntryPoint"})]
	public interface InitialStateProcessorEntryPoint : EntryPoint
	{
		void addLastInitialStateProcessor(string className);
		
		void removeInitialStateProcessor(string className);
	}
}
