/*
 * A Principal that also holds other Principals: add, remove and membership tests each return a
 * bool, and members lists them through a java.util.Enumeration.
 */
namespace com.ibm.disthub2.impl.security
{
	[IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.spi.Principal"
	})]
	public interface Group : com.ibm.disthub2.spi.Principal
	{
		bool addMember(com.ibm.disthub2.spi.Principal p);
		bool removeMember(com.ibm.disthub2.spi.Principal p);
		bool isMember(com.ibm.disthub2.spi.Principal p);
		java.util.Enumeration members();
	}
}
