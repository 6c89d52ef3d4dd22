namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// The process-wide connection settings of the queue manager classes. A setting is looked up
	/// first in the properties given to the queue manager, then in MQEnvironment.properties, then
	/// in the static field of the same meaning (hostname, channel, port, userID, password, CCSID,
	/// sslCipherSuite). A host name selects the client transport; none selects local bindings.
	/// Also holds the default connection manager and the pool services and tokens.
	/// </summary>
	public class MQEnvironment : java.lang.Object
	{
		public static string hostname;

		public static string channel;

		public static int port;

		public static string userID;

		public static string password;

		/// <summary>
		/// The coded character set of the connection; 0 uses the default.
		/// </summary>
		public static int CCSID;

		public static string sslCipherSuite;

		/// <summary>
		/// Settings by key; "transport" is "MQSeries" unless changed, which picks client or
		/// bindings from the host name.
		/// </summary>
		public static java.util.Hashtable properties;

		/// <summary>
		/// The pool tokens held; the default connection manager pools while there are any.
		/// </summary>
		internal static java.util.Vector poolTokenSet;

		internal static MQConnectionManager defaultMQCxManager;

		internal static javax.resource.spi.ConnectionManager defaultCxManager;

		private static java.util.Vector poolServices;

		/// <summary>
		/// The number of conversations a client channel instance shares unless set.
		/// </summary>
		private const int DEFAULT_SHARING_CONVERSATIONS = 10;

		static MQEnvironment()
		{
			hostname = null;
			channel = null;
			port = 1414;
			userID = "";
			password = "";
			CCSID = 0;
			sslCipherSuite = null;
			properties = new java.util.Hashtable();
			properties.put("transport", "MQSeries");
			poolTokenSet = new java.util.Vector();
			poolServices = new java.util.Vector();
			defaultCxManager = null;
			defaultMQCxManager = new MQSimpleConnectionManager();
		}

		private MQEnvironment()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object getObjectProperty(string key, java.util.Hashtable props)
		{
			if (props != null && props.containsKey(key))
			{
				return props.get(key);
			}
			java.util.Hashtable hashtable = properties;
			if (hashtable != null && hashtable.containsKey(key))
			{
				return hashtable.get(key);
			}
			switch (key)
			{
				case "hostname":
					return hostname;
				case "channel":
					return channel;
				case "port":
					return java.lang.Integer.valueOf(port);
				case "userID":
					return userID;
				case "password":
					return password;
				case "CCSID":
					return java.lang.Integer.valueOf(CCSID);
				case "SSL Cipher Suite":
					return sslCipherSuite;
				case "sharingConversations":
					return java.lang.Integer.valueOf(DEFAULT_SHARING_CONVERSATIONS);
				default:
					return null;
			}
		}

		public static string getStringProperty(string key, java.util.Hashtable props)
		{
			return (string)getObjectProperty(key, props);
		}

		/// <summary>
		/// 0 when the setting is absent.
		/// </summary>
		public static int getIntegerProperty(string key, java.util.Hashtable props)
		{
			object obj = getObjectProperty(key, props);
			if (obj == null)
			{
				return 0;
			}
			return ((java.lang.Integer)obj).intValue();
		}

		/// <summary>
		/// Client connections are always allowed off z/OS; on z/OS only when forced, which nothing
		/// here does.
		/// </summary>
		public static bool forceAllowClientConnection()
		{
			return false;
		}

		/// <summary>
		/// The bytes as characters, one each (e.g. a structure's eye-catcher).
		/// </summary>
		public static string stringFromBytes(byte[] bytes)
		{
			char[] chars = new char[bytes.Length];
			for (int i = 0; i < bytes.Length; i++)
			{
				chars[i] = (char)(bytes[i] & 0xFF);
			}
			return new string(chars);
		}

		/// <summary>
		/// A named thread, unstarted, made under the library's own privileges.
		/// </summary>
		public static java.lang.Thread createThread(java.lang.Runnable runnable, string name, bool daemon)
		{
			return (java.lang.Thread)java.security.AccessController.doPrivileged(new CreateThreadAction(runnable, name, daemon));
		}

		internal static void registerPoolServices(MQPoolServices mqPoolServices)
		{
			lock (poolServices)
			{
				if (!poolServices.contains(mqPoolServices))
				{
					poolServices.addElement(mqPoolServices);
				}
			}
		}

		internal static void deregisterPoolServices(MQPoolServices mqPoolServices)
		{
			lock (poolServices)
			{
				poolServices.removeElement(mqPoolServices);
			}
		}
	}
}
