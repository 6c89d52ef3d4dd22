/*
 * Fixed string names, several unlike their constant names, for example EP_STATS is "StatGenerator"
 * and EP_PERSISTENTSTORE is "PStoreEntryPoint", so search for both forms. Being const, the values
 * are compiled into callers, so a changed value needs those callers rebuilt.
 */
namespace com.ibm.disthub2.spi
{
	public interface EntryPointNames
	{
		const string EP_ACLLOADER = "AclLoader";
		
		const string EP_QOPLOADER = "QopLoader";
		
		const string EP_SCHEMALOADER = "SchemaLoader";
		
		const string EP_STATS = "StatGenerator";
		
		const string EP_TOPOLOGYCONFIGURATION = "TopologyConfiguration";
		
		const string EP_CEP = "ClientEntryPoint";
		
		const string EP_GDTOPICMODELOADER = "GDTopicModeLoader";
		
		const string EP_ISP = "InitialStateProcessorEntryPoint";

		const string EP_ACCEPTOR = "AcceptorEntryPoint";
		
		const string EP_WAN = "WanEntryPoint";
		
		const string EP_PERSISTENTSTORE = "PStoreEntryPoint";

		const string EP_MULTICASTTOPICSLOADER = "MulticastTopicsLoaderEntryPoint";
	}
}
