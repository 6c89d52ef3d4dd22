/*
 * An EntryPoint that edits ACLs. Each add, change or delete call takes a string and a Principal,
 * and add and change also take a Permissions. deleteAllAcls takes no arguments.
 */
namespace com.ibm.disthub2.spi
{
	[IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.spi.EntryPoint"
	})]
	public interface AclLoaderEntryPoint : com.ibm.disthub2.spi.EntryPoint
	{
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.lang.IllegalStateException",
			"com.ibm.disthub2.spi.IllegalParameterException"
		})]
		void addAcl(string str, com.ibm.disthub2.spi.Principal p1, com.ibm.disthub2.spi.Permissions p2);
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.lang.IllegalStateException",
			"com.ibm.disthub2.spi.IllegalParameterException"
		})]
		void changeAcl(string str, com.ibm.disthub2.spi.Principal p1, com.ibm.disthub2.spi.Permissions p2);
		// Unlike add and change, this declares only IllegalStateException and no
		// IllegalParameterException, and deleteAllAcls below declares no exceptions.
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.lang.IllegalStateException"
		})]
		void deleteAcl(string str, com.ibm.disthub2.spi.Principal p);
		void deleteAllAcls();
	}
}
