using System;
using System.Reflection;

namespace com.ibm.disthub2.impl.client
{
	/// <summary>
	/// The configuration of a session: the client parameters of BaseConfig and those of the JMS
	/// layer, proxies and multicast. The multicast transport values the broker announces are
	/// static, shared by every connection.
	/// </summary>
	public class SessionConfig : BaseConfig
	{
		public static int MULTICAST_DATA_PORT = 34343;
		public static int MULTICAST_BACKOFF_TIME_MILLIS = 100;
		public static int MULTICAST_NACK_CHECK_PERIOD_MILLIS = 200;
		public static int MULTICAST_PACKET_BUFFERS = 500;
		public static int MULTICAST_SOCKET_BUFFER_SIZE_KBYTE = 256;
		public static int MULTICAST_MAX_MEMORY_ALLOWED_K_BYTES = 16384;

		public string HTTP_PROXY = null;
		public int HTTP_PROXY_PORT = 0;
		public int MAX_MESSAGE_QUEUE_SIZE = 1000;
		public bool MULTICAST_ENABLED = false;
		public string MULTICAST_MULTICAST_INTERFACE = null;
		public string MULTICAST_PROTOCOL_TYPE = null;
		public int MAX_CLIENT_READ_THREADS = 0;
		public int CLIENT_THREAD_POLLING_INTERVAL = 1000;
		public int MATCH_CACHE_INITIAL_CAPACITY = 100;
		public int LOG_MAX_QUEUE = 0;
		public int MY_BROKER_PORT = 1506;

		public SessionConfig()
		{
		}

		public static SessionConfig getSessionConfig()
		{
			return (SessionConfig)BaseConfig.getBaseConfig();
		}

		public static new void setParameter(string str1, string str2)
		{
			BaseConfig.setParameter(str1, str2);
		}

		/// <summary>
		/// Every parameter whose name starts with MULTICAST and that has a value, as the
		/// properties a multicast bridge is set up with.
		/// </summary>
		public virtual java.util.Properties getMulticastProperties()
		{
			java.util.Properties p = new java.util.Properties();
			foreach (FieldInfo field in this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
			{
				if (!field.Name.StartsWith("MULTICAST", StringComparison.Ordinal))
				{
					continue;
				}
				object value = field.GetValue(field.IsStatic ? null : this);
				if (value != null)
				{
					p.setProperty(field.Name, value is bool ? ((bool)value ? "true" : "false") : value.ToString());
				}
			}
			return p;
		}
	}
}
