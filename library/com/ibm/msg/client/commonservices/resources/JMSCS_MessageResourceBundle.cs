/*
 * Supplies the common-services message texts to java.util.ResourceBundle lookups. The static table
 * of key and text pairs is copied into a hash table each time an instance is built, and both
 * lookup and key enumeration read only that hash table. Inserts such as {0} stay in the text for
 * the caller to fill in.
 */
namespace com.ibm.msg.client.commonservices.resources
{
	/// <summary>
	/// The message catalogue of the common services (namespace JMSCS), in its plainest form: each
	/// text says what its key (JMSCS_Messages) names, with the inserts the code passes.
	/// </summary>
	public class JMSCS_MessageResourceBundle : java.util.ResourceBundle
	{
		/// <summary>
		/// Each row is {key, text}. Row order does not matter because the rows go into a hash
		/// table, but a key listed twice would keep only the text of its later row.
		/// </summary>
		private static readonly string[][] contents = new string[][]
		{
			new string[] { "JMSCS0001", "The properties file {0} could not be read." },
			new string[] { "JMSCS0002", "Common services are not initialized." },
			new string[] { "JMSCS0003", "No common services component was found." },
			new string[] { "JMSCS0004", "No messaging provider component was found." },
			new string[] { "JMSCS0005", "The component was not found." },
			new string[] { "JMSCS0006", "Internal error." },
			new string[] { "JMSCS0007", "Explanation:" },
			new string[] { "JMSCS0008", "Action:" },
			new string[] { "JMSCS0009", "Security exception." },
			new string[] { "JMSCS0010", "Component failure." },
			new string[] { "JMSCS0011", "Message" },
			new string[] { "JMSCS0012", "Class" },
			new string[] { "JMSCS0013", "Stack" },
			new string[] { "JMSCS0014", "Linked exception {0}" },
			new string[] { "JMSCS0015", "The command object is in an invalid state." },
			new string[] { "JMSC0016", "Command manager exception." },
		};

		private readonly java.util.Hashtable table = new java.util.Hashtable();

		public JMSCS_MessageResourceBundle()
		{
			// Fills the table once per instance, so every lookup after construction is a single
			// hash read.
			foreach (string[] entry in contents)
			{
				table.put(entry[0], entry[1]);
			}
		}

		/// <summary>
		/// Gives null for a key that is not in the table, which leaves ResourceBundle to look in
		/// any parent bundle and fail when none has the key.
		/// </summary>
		protected override object handleGetObject(string key)
		{
			return table.get(key);
		}

		public override java.util.Enumeration getKeys()
		{
			return table.keys();
		}
	}
}
