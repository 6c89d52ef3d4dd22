namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	/// <summary>
	/// The connection settings the v6 base classes read: a setting from the given properties when
	/// present there, otherwise the process-wide default of com.ibm.mq.MQEnvironment.
	/// </summary>
	public sealed class MQEnvironment : java.lang.Object
	{
		private MQEnvironment()
		{
		}

		public static object getObjectProperty(string key, java.util.Map props)
		{
			if (props != null && props.containsKey(key))
			{
				return props.get(key);
			}
			return com.ibm.mq.MQEnvironment.getObjectProperty(key, null);
		}

		public static string getStringProperty(string key, java.util.Map props)
		{
			return (string)getObjectProperty(key, props);
		}

		// 0 when the setting is absent.
		public static int getIntegerProperty(string key, java.util.Map props)
		{
			object obj = getObjectProperty(key, props);
			return obj == null ? 0 : ((java.lang.Integer)obj).intValue();
		}

		public static string stringFromBytes(byte[] bytes)
		{
			return com.ibm.mq.MQEnvironment.stringFromBytes(bytes);
		}

		// This library does not run inside an application server's container.
		public static bool runningInWS()
		{
			return false;
		}
	}
}
