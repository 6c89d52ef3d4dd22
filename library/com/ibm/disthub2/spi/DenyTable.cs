/*
 * Service contract holding string entries, checked against byte arrays.
 */
namespace com.ibm.disthub2.spi
{
	public interface DenyTable : Service
	{
		bool checkDeny(byte[] barr);

		void addDeny(string str);

		void removeDeny(string str);

		string[] getTable();
	}
}
