/*
 * Supplies the admin tool's message texts by key through the standard java.util.ResourceBundle
 * lookup. The static key/text rows are copied into a per-instance Hashtable by the constructor.
 * handleGetObject and getKeys then serve lookups from that table. Texts with {0} or {1} hold
 * positions for inserts that the code building the message fills in.
 */
namespace com.ibm.mq.jms.admin.resources
{
	/// <summary>
	/// The message catalogue of the administration tool (namespace JMSADM), in its plainest form:
	/// each text says what its key (JMSADM_Messages) names, with the inserts the code passes.
	/// </summary>
	public class JMSADM_MessageResourceBundle : java.util.ResourceBundle
	{
		/// <summary>
		/// Each row is a pair: the key first and the text second. {0} is the first insert and {1}
		/// the second, so JMSADM4125 and JMSADM4128 take two inserts while most rows take one or
		/// none. JMSADM4097 and JMSADM4130 have the same text under different keys, so changing one
		/// does not change the other.
		/// </summary>
		private static readonly string[][] contents = new string[][]
		{
			new string[] { "JMSADM1003", "JMSAdmin: administration of JMS objects in a naming context." },
			new string[] { "JMSADM1016", "Internal error: {0}" },
			new string[] { "JMSADM1059", "Encoding not supported: {0}" },
			new string[] { "JMSADM4000", "Starting the administration tool." },
			new string[] { "JMSADM4001", "Stopping the administration tool." },
			new string[] { "JMSADM4002", "Initializing." },
			new string[] { "JMSADM4003", "Done." },
			new string[] { "JMSADM4007", "Initial context" },
			new string[] { "JMSADM4008", "Error" },
			new string[] { "JMSADM4009", "The context is not empty." },
			new string[] { "JMSADM4053", "Transport type" },
			new string[] { "JMSADM4085", "Administration tool for JMS objects in a naming context. Type END to leave." },
			new string[] { "JMSADM4086", "The command failed" },
			new string[] { "JMSADM4087", "Unknown command" },
			new string[] { "JMSADM4089", "Contents of {0}" },
			new string[] { "JMSADM4094", "INITIAL_CONTEXT_FACTORY" },
			new string[] { "JMSADM4095", "PROVIDER_URL" },
			new string[] { "JMSADM4096", "The name is not bound to an administered object." },
			new string[] { "JMSADM4097", "The context was not found." },
			new string[] { "JMSADM4098", "Object(s)" },
			new string[] { "JMSADM4099", "Context(s)" },
			new string[] { "JMSADM4100", "Binding(s)" },
			new string[] { "JMSADM4101", "Administered" },
			new string[] { "JMSADM4104", "The object is inactive." },
			new string[] { "JMSADM4105", "The configuration file is missing INITIAL_CONTEXT_FACTORY or PROVIDER_URL." },
			new string[] { "JMSADM4106", "The object is not a JMS administered object of this provider." },
			new string[] { "JMSADM4110", "The naming context could not be initialized." },
			new string[] { "JMSADM4111", "The new context could not be created." },
			new string[] { "JMSADM4112", "The object could not be validated." },
			new string[] { "JMSADM4113", "The object could not be bound." },
			new string[] { "JMSADM4115", "Invalid name." },
			new string[] { "JMSADM4116", "See the trace for more information." },
			new string[] { "JMSADM4117", "The name {0} could not be resolved." },
			new string[] { "JMSADM4120", "Syntax error." },
			new string[] { "JMSADM4121", "The configuration file could not be opened" },
			new string[] { "JMSADM4122", "The object was copied but the original could not be deleted." },
			new string[] { "JMSADM4123", "The command could not be read." },
			new string[] { "JMSADM4124", "A property value is missing." },
			new string[] { "JMSADM4125", "The property {1} is not valid for {0}." },
			new string[] { "JMSADM4127", "The property is not valid in this context." },
			new string[] { "JMSADM4128", "The value {1} is not valid for the property {0}." },
			new string[] { "JMSADM4129", "Unknown property {0}." },
			new string[] { "JMSADM4130", "The context was not found." },
			new string[] { "JMSADM4131", "The object type does not match." },
			new string[] { "JMSADM4132", "The property clashes with the client transport." },
			new string[] { "JMSADM4133", "An exit's initialization string is given without the exit." },
			new string[] { "JMSADM4134", "User name" },
			new string[] { "JMSADM4135", "Password" },
			new string[] { "JMSADM4137", "This object type needs the application server installation." },
			new string[] { "JMSADM4139", "Invalid security authentication type." },
			new string[] { "JMSADM4140", "The cipher spec was converted to a cipher suite." },
			new string[] { "JMSADM4142", "The initial context factory was not found." },
			new string[] { "JMSADM5003", "Unknown properties are ignored." },
		};

		/// <summary>
		/// Filled once per instance in the constructor and only read afterwards.
		/// </summary>
		private readonly java.util.Hashtable table = new java.util.Hashtable();

		public JMSADM_MessageResourceBundle()
		{
			// Row order does not matter because the rows go into a hash table; if a key were
			// listed twice, the later row's text would replace the earlier one.
			foreach (string[] entry in contents)
			{
				// The row's element 0 becomes the key and element 1 the text; a row with fewer
				// than two elements would throw IndexOutOfRangeException during construction.
				table.put(entry[0], entry[1]);
			}
		}

		protected override object handleGetObject(string key)
		{
			// An unknown key returns null, which tells ResourceBundle.getObject to try a parent
			// bundle or throw MissingResourceException.
			return table.get(key);
		}

		public override java.util.Enumeration getKeys()
		{
			// The keys come in hash table order, not the order of the rows in contents.
			return table.keys();
		}
	}
}
