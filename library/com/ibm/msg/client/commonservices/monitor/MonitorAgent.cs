namespace com.ibm.msg.client.commonservices.monitor
{
	/// <summary>
	/// Registers management beans with the platform MBean server, under the domain
	/// com.ibm.msg.client, as "com.ibm.msg.client:type=&lt;type&gt;,name=&lt;name&gt;". Where the
	/// server cannot be had, registering does nothing.
	/// </summary>
	public class MonitorAgent : java.lang.Object
	{
		private static javax.management.MBeanServer mBeanServer;

		private MonitorAgent()
		{
		}

		/// <summary>The platform MBean server, or null when access to it was refused.</summary>
		internal static javax.management.MBeanServer getMBeanServer()
		{
			return mBeanServer;
		}
	}
}
