/*
 * An EntryPoint that makes client Connectors for a Listener, with or without a Principal. Both
 * overloads may throw IllegalCallException, and only the Principal overload also declares
 * ConnectionLimitExceededException.
 */
namespace com.ibm.disthub2.spi
{
	[IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.spi.EntryPoint"
	})]
	public interface ClientEntryPoint : com.ibm.disthub2.spi.EntryPoint
	{
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.ibm.disthub2.spi.IllegalCallException"
		})]
		com.ibm.disthub2.client.Connector createClient(com.ibm.disthub2.client.Listener l);
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.ibm.disthub2.spi.IllegalCallException",
			"com.ibm.disthub2.spi.ConnectionLimitExceededException"
		})]
		com.ibm.disthub2.client.Connector createClient(com.ibm.disthub2.spi.Principal p, com.ibm.disthub2.client.Listener l);
	}
}
