using System;
using System.Runtime.Serialization;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.config
{
	/// <summary>
	/// A keystore configuration that cannot be read or is not valid. The message comes from the AMS message catalogue by message id and inserts.
	/// </summary>
	[Serializable]
	public class ConfigException : AMBIException
	{
		public ConfigException(string messageid) : base(messageid)
		{
		}

		public ConfigException(string messageid, java.util.HashMap inserts) : base(messageid, inserts)
		{
		}

		public ConfigException(string messageid, java.util.HashMap inserts, Exception cause) : base(messageid, inserts, cause)
		{
		}

		public ConfigException(string messageid, Exception cause) : base(messageid, cause)
		{
		}

		public ConfigException(Exception cause) : base(cause)
		{
		}

		protected ConfigException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Called before the class is first used, so that it is initialized first.</summary>
		public static void EnsureLoaded()
		{
		}
	}
}
