/*
 * A read-only entry that pairs a Principal and a topic string with a Permissions value.
 */
namespace com.ibm.disthub2.spi
{
	public interface AclEntry
	{
		com.ibm.disthub2.spi.Principal getPrincipal();
		string getTopic();
		com.ibm.disthub2.spi.Permissions getPermissions();
	}
}
