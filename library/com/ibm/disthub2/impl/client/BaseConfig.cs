using System;
using System.Reflection;

namespace com.ibm.disthub2.impl.client
{
	/// <summary>
	/// The client's configuration parameters. Each parameter is a public field named as the
	/// parameter; setParameter sets the field of that name on the process-wide configuration
	/// from its string value. Once a connection has started (noMoreChanges) the configuration is
	/// frozen.
	/// </summary>
	public class BaseConfig : java.lang.Object
	{
		/// <summary>
		/// The class that ConnectorImpl loads for authentication; it has a constructor taking a
		/// BaseConfig.
		/// </summary>
		public static string CLIENT_SECURITY_IMPL = "com.ibm.disthub2.impl.client.NoSecurity";

		public static bool noMoreChanges = false;

		/// <summary>
		/// The process-wide configuration; a SessionConfig, so that getSessionConfig hands out
		/// the same values.
		/// </summary>
		internal static BaseConfig defaultConfig;

		public string AUTH_PROTOCOLS = "P";
		public int AUTH_TIMEOUT = 60000;
		public int CLIENT_PING_INTERVAL = 30000;
		public int PING_MIN = 10000;
		public int PING_TIMEOUT_MULTIPLE = 3;
		public bool ENABLE_CLIENT_FLOW_CONTROL = false;
		public bool ENABLE_QOP_SECURITY = false;
		public bool ENABLE_TCP_NODELAY = true;
		public int EXPECTED_MESSAGE_SIZE = 1024;
		public int MAX_MESSAGE_SIZE = 4194304;
		public int MESSAGE_SIZE_EXTRA_ALLOWANCE = 1024;
		public string QOP_KEYSETUP_LIBRARY = "cryptolite-export";
		public string QOP_KEYSETUP_OPTIONS = "";
		public string QOP_MSGHANDLER_LIBRARY = "cryptolite-nonexport";
		public string QOP_MSGHANDLER_OPTIONS = "";
		public string SSL_CIPHER_SUITES = null;
		public object SSL_SOCKET_FACTORY = null;
		public string SSL_PEER_NAME = null;
		public java.util.Collection SSL_CERT_STORES = null;
		public string SSL_CLASS = null;
		public com.ibm.disthub2.client.ThreadProvider THREADER = null;
		public int DEBUG_LEVEL = 0;
		public string DEBUG_NAME = null;
		public long LOG_LEVEL_ERROR = -1L;
		public long LOG_LEVEL_WARNING = -1L;
		public long LOG_LEVEL_INFO = 0L;

		public BaseConfig()
		{
		}

		public static BaseConfig getBaseConfig()
		{
			lock (typeof(BaseConfig))
			{
				if (defaultConfig == null)
				{
					defaultConfig = new SessionConfig();
				}
				return defaultConfig;
			}
		}

		/// <summary>
		/// Called once per process by ConnectorImpl.initialize. With an applet, every parameter
		/// that the applet tag names is set from it.
		/// </summary>
		public static void initialize(java.lang.Class c, java.applet.Applet a)
		{
			BaseConfig config = getBaseConfig();
			if (a == null)
			{
				return;
			}
			foreach (FieldInfo field in config.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
			{
				if (field.IsLiteral || field.IsInitOnly)
				{
					continue;
				}
				string value = a.getParameter(field.Name);
				if (value != null)
				{
					setParameter(field.Name, value);
				}
			}
		}

		/// <summary>
		/// Sets the parameter named str1 to the value str2. An unknown name or a value of the
		/// wrong form throws IllegalArgumentException; a change after the first connection
		/// throws IllegalStateException.
		/// </summary>
		public static void setParameter(string str1, string str2)
		{
			BaseConfig config = getBaseConfig();
			lock (typeof(BaseConfig))
			{
				if (noMoreChanges)
				{
					throw new java.lang.IllegalStateException(str1);
				}
				FieldInfo field = str1 == null ? null : config.GetType().GetField(str1, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
				if (field == null || field.IsLiteral || field.IsInitOnly || field.Name == "noMoreChanges")
				{
					throw new java.lang.IllegalArgumentException(str1);
				}
				object value;
				string text = str2 == null ? null : str2.Trim();
				try
				{
					if (field.FieldType == typeof(int))
					{
						value = int.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
					}
					else if (field.FieldType == typeof(long))
					{
						value = long.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
					}
					else if (field.FieldType == typeof(bool))
					{
						if (string.Equals(text, "true", StringComparison.OrdinalIgnoreCase))
						{
							value = true;
						}
						else if (string.Equals(text, "false", StringComparison.OrdinalIgnoreCase))
						{
							value = false;
						}
						else
						{
							throw new FormatException(text);
						}
					}
					else if (field.FieldType == typeof(string) || field.FieldType == typeof(object))
					{
						value = str2;
					}
					else
					{
						throw new java.lang.IllegalArgumentException(str1);
					}
				}
				catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentNullException)
				{
					throw new java.lang.IllegalArgumentException(str1 + "=" + str2);
				}
				field.SetValue(field.IsStatic ? null : config, value);
			}
		}
	}
}
