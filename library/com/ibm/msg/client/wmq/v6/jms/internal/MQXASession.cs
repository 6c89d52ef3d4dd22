namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/// <summary>
	/// XA session of the v6 provider: a transacted session on the connection's queue manager whose
	/// unit of work is driven through the queue manager's XA resource. It keeps the plain session
	/// the connection created for it on the same queue manager.
	/// </summary>
	[global::System.Serializable]
	public class MQXASession : MQSession, com.ibm.msg.client.provider.ProviderXASession
	{
		internal MQSession session;

		internal com.ibm.mq.jmqi.JmqiXAResource xaResource;

		public MQXASession(MQXAConnection connection, com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager qm, MQSession session, com.ibm.mq.jmqi.JmqiXAResource xaResource) : base(connection, qm, true, 0)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXASession", "<init>(MQXAConnection,MQQueueManager,MQSession,JmqiXAResource)", new object[] { connection, qm, session, xaResource });
			}
			this.session = session;
			this.xaResource = xaResource;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXASession", "<init>(MQXAConnection,MQQueueManager,MQSession,JmqiXAResource)");
			}
		}

		public virtual javax.transaction.xa.XAResource getXAResource()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXASession", "getXAResource()", "getter", xaResource);
			}
			return xaResource;
		}

		// An XA transaction is active while the resource is between start and end.
		public virtual bool isXASessionActive()
		{
			bool active = xaResource != null && xaResource.getActiveState();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXASession", "isXASessionActive()", "getter", java.lang.Boolean.valueOf(active));
			}
			return active;
		}

		[IKVM.Attributes.HideFromJava]
		protected MQXASession(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
