using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    using Trace = com.ibm.msg.client.commonservices.trace.Trace;

    internal sealed partial class MQMigrateSubscriptionEngine
    {
        /// <summary>
        /// Removes a durable subscription from the store that holds it: the queue store when that is
        /// the one in use; otherwise the broker store, and the queue store when the broker does not
        /// know the name (a subscription not yet migrated).
        /// </summary>
        public override void durableUnsubscribe(MQSession session, string subscriptionName)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "durableUnsubscribe(MQSession,String)", new object[] { session, subscriptionName });
            if (useBrokerSubStore != 0 && brokerSubStore != null)
            {
                try
                {
                    brokerSubStore.durableUnsubscribe(session, subscriptionName);
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "durableUnsubscribe(MQSession,String)", 1);
                    return;
                }
                catch (javax.jms.InvalidDestinationException notInBroker)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "durableUnsubscribe(MQSession,String)", notInBroker);
                }
            }
            if (queueSubStore == null)
            {
                com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager queueManager = getMQConnection().createQMNonXA();
                queueSubStore = new MQQueueSubscriptionEngine(getMQConnection(), queueManager);
            }
            queueSubStore.durableUnsubscribe(session, subscriptionName);
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "durableUnsubscribe(MQSession,String)", 2);
        }
    }
}
