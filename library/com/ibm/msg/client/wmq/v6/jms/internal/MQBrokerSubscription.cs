using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// A subscription held with the publish/subscribe broker: the subscription of MQSubscription,
	/// the message id of the deferred deregistration sent for it, and the name the broker knows it
	/// by, "JMS:qmgr:clientId:subName" with each part escaped.
	/// </summary>
	internal sealed class MQBrokerSubscription : MQSubscription
	{
		private byte[] deferredMsgId;

		internal MQBrokerSubscription(MQSubscriptionEngine ctx, MQSession session, bool durable, bool sharedQueue, string qmgrName, string clientId, string subName, WMQDestination mqTopic, string selector, bool noLocal, string queueName, com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue subscriberQueue, byte[] correlationId)
			: base(ctx, session, durable, sharedQueue, qmgrName, clientId, subName, mqTopic, selector, noLocal, queueName, subscriberQueue, correlationId)
		{
		}

		internal byte[] getDeferredMsgId()
		{
			return deferredMsgId;
		}

		internal void setDeferredMsgId(byte[] deferredMsgId)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscription", "setDeferredMsgId(byte [ ])", "setter", deferredMsgId);
			this.deferredMsgId = deferredMsgId;
		}

		internal string getEscapedFullName()
		{
			string name = "JMS:" + WMQCommonUtils.escapeString(getQmgrName()) + ":" + WMQCommonUtils.escapeString(getClientId()) + ":" + WMQCommonUtils.escapeString(getSubName());
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscription", "getEscapedFullName()", "getter", name);
			return name;
		}
	}
}
