/*
 * Entry point contract that maps an int id to a Principal.
 */
namespace com.ibm.disthub2.spi
{
	public interface ClientInfoEntryPoint : EntryPoint
	{
		com.ibm.disthub2.spi.Principal mapIdToPrincipal(int id);
	}
}
