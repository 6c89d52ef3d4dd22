// The admin tool (com.ibm.mq.jms.admin) and the direct transport name ConfigEnvironment without
// its package; this alias joins them to the one class below.
global using ConfigEnvironment = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment;

namespace com.ibm.msg.client.wmq.v6.@jms.@internal
{
	using com.ibm.msg.client.commonservices.nls;

	/// <summary>
	/// Message texts and exceptions by message key (MQJMSnnnn, JMSADMnnnn): the text comes from
	/// the catalogue registered for the key's namespace, or is the key with its inserts. The
	/// exceptions carry the key as their error code and take their linked exception as cause.
	/// </summary>
	public sealed class ConfigEnvironment : java.lang.Object
	{
		// The administration tool's messages (JMSADM) come from its catalogue.
		static ConfigEnvironment()
		{
			NLSServices.addCatalogue("com.ibm.mq.jms.admin.resources.JMSADM_MessageResourceBundle", "JMSADM");
		}

		private ConfigEnvironment()
		{
		}

		public static string getMessage(string key, params object[] inserts)
		{
			return NLSServices.getMessage(key, inserts);
		}

		public static string getErrorMessage(string key, params object[] inserts)
		{
			return getMessage(key, inserts);
		}

		public static javax.jms.JMSException newException(string key)
		{
			return new LinkedCauseException(getErrorMessage(key), key);
		}

		public static javax.jms.JMSException newException(string key, object insert)
		{
			return new LinkedCauseInsertException(getErrorMessage(key, insert), key);
		}

		public static javax.jms.JMSException newException(string key, object insert1, object insert2)
		{
			return new LinkedCauseInsertsException(getErrorMessage(key, insert1, insert2), key);
		}
	}
}
