namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using MQMsg2 = com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2;
	using MQPutMessageOptions = com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions;

	public partial class MQSession
	{
		/// <summary>A session working on the given queue manager connection.</summary>
		protected internal MQSession(MQConnection connection, com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager qm, bool transacted, int acknowledgeMode) : this(connection, transacted, acknowledgeMode)
		{
			setQM(qm);
		}

		/// <summary>
		/// Puts a message (one backed out too often) to another queue: in the session's unit of
		/// work when sync, so it goes with the removal of the original at commit; on its own
		/// otherwise.
		/// </summary>
		internal virtual void redirectMessage(string destinationName, MQMsg2 message, bool sync)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "redirectMessage(String,MQMsg2,boolean)", new object[] { destinationName, message, java.lang.Boolean.valueOf(sync) });
			}
			if (sync)
			{
				getServicesMgr().redirectMessage(destinationName, message, false, this);
			}
			else
			{
				try
				{
					getQM().putMsg2(destinationName, null, message, new MQPutMessageOptions());
				}
				catch (com.ibm.mq.MQException e)
				{
					javax.jms.JMSException je = ConfigEnvironment.newException("MQJMS1081");
					je.setLinkedException(e);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "redirectMessage(String,MQMsg2,boolean)", je);
					}
					throw je;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "redirectMessage(String,MQMsg2,boolean)");
			}
		}
	}
}
