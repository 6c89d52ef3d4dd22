using System;

namespace com.ibm.mq.jmqi.@internal
{
	/// <summary>
	/// A setting of the client configuration: its stanza and key in the configuration files, the
	/// Java system property that overrides it ("com.ibm.mq.cfg." stanza "." key), and optionally
	/// an environment variable.
	/// </summary>
	public abstract class ConfigurationProperty : java.lang.Object
	{
		internal readonly string stanza;
		internal readonly string key;
		internal readonly string environmentVariable;

		protected internal ConfigurationProperty(string stanza, string key, string environmentVariable)
		{
			this.stanza = stanza;
			this.key = key;
			this.environmentVariable = environmentVariable;
		}

		public virtual string getSystemPropertyName()
		{
			return "com.ibm.mq.cfg." + stanza + "." + key;
		}

		public override string toString()
		{
			return stanza + "." + key;
		}
	}
}
