namespace com.ibm.msg.client.commonservices.monitor
{
	/// <summary>
	/// Registers management beans with the platform MBean server, under the domain
	/// com.ibm.msg.client, as "com.ibm.msg.client:type=&lt;type&gt;,name=&lt;name&gt;". Where the
	/// server cannot be had, registering does nothing.
	/// </summary>
	public class MonitorAgent : java.lang.Object
	{
		internal const string sccsid = "@(#) com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/monitor/MonitorAgent.java";

		private const string domain = "com.ibm.msg.client";

		private static javax.management.MBeanServer mBeanServer;

		private static bool initialized;

		private MonitorAgent()
		{
		}

		/// <summary>The platform MBean server, or null when access to it was refused.</summary>
		internal static javax.management.MBeanServer bzb()
		{
			return mBeanServer;
		}

		public static void initialize()
		{
			lock (typeof(MonitorAgent))
			{
				if (!initialized)
				{
					mBeanServer = (javax.management.MBeanServer)java.security.AccessController.doPrivileged(new GetPlatformMBeanServerAction());
					initialized = true;
				}
			}
		}

		/// <summary>Registers the bean unless its name is taken; a refusal or a bad name registers nothing.</summary>
		public static void registerMBean(object mbean, string type, string name)
		{
			initialize();
			if (mBeanServer == null)
			{
				return;
			}
			try
			{
				string objectName = domain + ":" + ((type == null) ? "" : ("type=" + type + ",")) + "name=" + name;
				java.security.AccessController.doPrivileged(new RegisterMBeanAction(new javax.management.ObjectName(objectName), name, mbean));
			}
			catch (System.Exception e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.commonservices.monitor.MonitorAgent", "registerMBean(Object,String,String)", e);
				}
			}
		}
	}
}
