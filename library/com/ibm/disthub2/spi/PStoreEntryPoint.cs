/*
 * Exposes one console call that takes a command string and returns a string.
 */
namespace com.ibm.disthub2.spi
{
	[global::IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.EntryPoint"})]
	public interface PStoreEntryPoint : EntryPoint
	{
		string PSConsole(string cmd);
	}
}
