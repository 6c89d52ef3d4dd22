namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// Privileged action of the MQConnection constructor: reads the end-of-queue timeout from the
	/// system property named like the XMSC_WMQ_EOQ_TIMEOUT connection property; null when unset.
	/// </summary>
	internal sealed class EoqTimeoutPropertyAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		internal MQConnection connection;

		internal EoqTimeoutPropertyAction(MQConnection connection)
		{
			this.connection = connection;
		}

		public object run()
		{
			return global::java.lang.Long.getLong(global::com.ibm.msg.client.wmq.common.CommonConstants.__Fields.WMQ_EOQ_TIMEOUT);
		}
	}
}
