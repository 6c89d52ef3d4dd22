/*
 * Declares a named principal with its own equals, hashCode and toString contract.
 */
namespace com.ibm.disthub2.spi
{
	public interface Principal
	{
		string getName();

		bool equals(object other);
		
		string toString();

		int hashCode();
	}
}
