/*
 * Extends ServiceNames with string constants that name broker services. Because they are C#
 * consts, their values are copied into the code that uses them, so changing a value means
 * rebuilding that code.
 */
namespace com.ibm.disthub2.spi
{
	[IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.spi.ServiceNames"
	})]
	public interface BrokerServiceNames : com.ibm.disthub2.spi.ServiceNames
	{
		const string SVC_CLIENT_PDIRECTORY = "ClientPrincipalDirectory";
		const string SVC_BROKER_PDIRECTORY = "BrokerPrincipalDirectory";
		const string SVC_DENYTBL = "DenyTable";
		const string SVC_TOPOLOGYCONFIG = "TopologyConfigurator";
		const string SVC_AUTHORIZATION = "Authorization";
		const string SVC_GDTOPICMODELOADER = "GDTopicModeLoader";
		const string SVC_BROKER_AUTHENTICATION = "BrokerAuthentication";
		const string SVC_MULTICAST = "Multicast";
	}
}
