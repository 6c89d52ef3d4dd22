namespace com.ibm.disthub2.spi
{
	/// <summary>
	/// A service that an Embeddable registers under a name (EntryPointNames) so that other
	/// components can look it up; each kind of entry point extends this interface.
	/// </summary>
	public interface EntryPoint
	{
	}
}
