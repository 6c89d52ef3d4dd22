namespace com.ibm.mq.jms.resources
{
	/// <summary>
	/// The message catalogue of the WebSphere MQ JMS classes (namespace JMSMQ), in its plainest
	/// form: each text says what its key (JMSMQ_Messages) names, with the inserts the code passes.
	/// </summary>
	public class JMSMQ_MessageResourceBundle : java.util.ResourceBundle
	{
		private static readonly string[][] contents = new string[][]
		{
			new string[] { "JMSMQ0003", "The destination is not valid for this operation." },
			new string[] { "JMSMQ0012", "The version of this destination cannot be set." },
			new string[] { "JMSMQ1006", "The value {XMSC_INSERT_VALUE} is not valid for the property {XMSC_INSERT_PROPERTY}." },
			new string[] { "JMSMQ1112", "The operation {XMSC_INSERT_METHOD} is not valid for the type {XMSC_INSERT_TYPE}." },
			new string[] { "JMSMQ1113", "The destination name is not set." },
			new string[] { "JMSMQ1115", "No components were found." },
			new string[] { "JMSMQ1121", "The connection metadata was created without a delegate." },
			new string[] { "JMSMQ1123", "client installation assumed" },
			new string[] { "JMSMQ5076", "Message received by the listener." },
			new string[] { "JMSMQ5085", "An exception occurred during cleanup:" },
			new string[] { "JMSMQ5086", "Linked exception:" },
		};

		private readonly java.util.Hashtable table = new java.util.Hashtable();

		public JMSMQ_MessageResourceBundle()
		{
			foreach (string[] entry in contents)
			{
				table.put(entry[0], entry[1]);
			}
		}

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
