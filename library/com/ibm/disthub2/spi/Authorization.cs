/*
 * A Service built around an opaque object. createConsolidatedPerms returns it,
 * resetConsolidatedPerms takes it, and consolidatePermissions takes it together with an
 * Enumeration. The three check methods each take a Principal, a string and that object, and return
 * a bool.
 */
namespace com.ibm.disthub2.spi
{
	[IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.spi.Service"
	})]
	public interface Authorization : com.ibm.disthub2.spi.Service
	{
		object createConsolidatedPerms();
		void resetConsolidatedPerms(object obj);
		void consolidatePermissions(java.util.Enumeration e, object obj);
		bool checkPersistencePermission(com.ibm.disthub2.spi.Principal p, string str, object obj);
		bool checkPublishPermission(com.ibm.disthub2.spi.Principal p, string str, object obj);
		bool checkSubscribePermission(com.ibm.disthub2.spi.Principal p, string str, object obj);
	}
}
