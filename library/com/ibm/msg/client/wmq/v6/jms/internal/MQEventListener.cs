namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/// <summary>
	/// The listener a connection registers on each queue manager it creates: a broken connection
	/// reaches the connection's exception listener as an exception-listener event (MQJMS1107)
	/// with the queue manager's exception linked.
	/// </summary>
	internal sealed class MQEventListener : java.lang.Object, com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManagerEventListener
	{
		private readonly MQConnection connection;

		internal MQEventListener(MQConnection connection)
		{
			this.connection = connection;
		}

		public void onConnectionBrokenException(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager mqqm, com.ibm.mq.MQException mqe)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQEventListener", "onConnectionBrokenException(MQQueueManager,MQException)", new object[] { mqqm, mqe });
			}
			javax.jms.JMSException e = ConfigEnvironment.newException(com.ibm.msg.client.wmq.v6.jms.@internal.services.MQJMS_Messages.MQJMS_EXP_LSTNR_EVENT);
			e.setLinkedException(mqe);
			MQConnection.accessDeliverException(connection, e, true);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQEventListener", "onConnectionBrokenException(MQQueueManager,MQException)");
			}
		}
	}
}
