using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    using Trace = com.ibm.msg.client.commonservices.trace.Trace;
    using MQQueue = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue;
    using WMQDestination = com.ibm.msg.client.wmq.common.@internal.WMQDestination;

    /// <summary>
    /// Durable subscriptions of the queue-based store: kept as entries on SYSTEM.JMS.ADMIN.QUEUE,
    /// opened (new, existing, or re-created when changed), closed (entry back to inactive) and
    /// unsubscribed, each under the admin queue opened for update.
    /// </summary>
    internal sealed partial class MQQueueSubscriptionEngine
    {
        private const string CLASS = "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine";

        public override MQSubscription openDurableSubscription(MQSession session, WMQDestination destination, string selector, bool noLocal, bool sharedQueue, string subscriberQueueName, string subscriptionName)
        {
            if (Trace.isOn)
                Trace.entry(this, CLASS, "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", new object[] { session, destination, selector, java.lang.Boolean.valueOf(noLocal), java.lang.Boolean.valueOf(sharedQueue), subscriberQueueName, subscriptionName });
            string clientID = getMQConnection().getClientID();
            // A durable subscription is named by its client id, so without one there is nothing to register under.
            if (clientID == null)
            {
                javax.jms.JMSException noClientId = ConfigEnvironment.newException("MQJMS3024");
                if (Trace.isOn)
                    Trace.throwing(this, CLASS, "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", noClientId, 1);
                throw noClientId;
            }
            MQQueueSubscription newSub = new MQQueueSubscription(this, session, true, sharedQueue, session.getQMName(), clientID, subscriptionName, destination, selector, noLocal, subscriberQueueName, null, null);
            newSub.setStatusMgrId(statusMgrId);
            MQQueue adminQueue = getAdminQueueAccess(session, 1);
            MQQueueSubscription result;
            try
            {
                MQQueueSubscription existing = getResolvedSubscription(adminQueue, newSub, null, false);
                if (existing == null)
                {
                    result = createNewDurableSubscription(adminQueue, newSub);
                }
                else if (sameSubscription(existing, newSub))
                {
                    existing.setMQTopic(destination);
                    result = createExistingDurableSubscription(adminQueue, existing);
                }
                else
                {
                    // The broker registration cannot be changed in place: the old one goes and a new one is made.
                    result = createUpdatedDurableSubscriber(adminQueue, newSub);
                }
            }
            finally
            {
                closeAdminQueue(adminQueue);
            }
            if (Trace.isOn)
                Trace.exit(this, CLASS, "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", result);
            return result;
        }

        // The stored subscription serves the new request when topic, selector, noLocal and queue agree.
        private static bool sameSubscription(MQQueueSubscription existing, MQQueueSubscription wanted)
        {
            if (!java.lang.String.instancehelper_equals(existing.getTopic() ?? "", wanted.getTopic() ?? ""))
                return false;
            string s1 = existing.getSelector();
            string s2 = wanted.getSelector();
            s1 = s1 == null ? "" : s1.Trim();
            s2 = s2 == null ? "" : s2.Trim();
            if (!s1.Equals(s2))
                return false;
            if (existing.getNoLocal() != wanted.getNoLocal() || existing.isSharedQueue() != wanted.isSharedQueue())
                return false;
            // A non-shared subscriber's queue is named by the queue manager from the model, so only a shared queue's name is compared.
            if (wanted.isSharedQueue() && wanted.getQueueName() != null && !wanted.getQueueName().Trim().Equals((existing.getQueueName() ?? "").Trim()))
                return false;
            return true;
        }

        /// <summary>Closes a durable subscriber: its queue is closed and its admin entry is set back to inactive.</summary>
        public override void closeDurableSubscription(MQSubscription subscription)
        {
            if (Trace.isOn)
                Trace.entry(this, CLASS, "closeDurableSubscription(MQSubscription)", new object[] { subscription });
            if (!(subscription is MQQueueSubscription) || !subscription.isDurable())
            {
                javax.jms.JMSException notQueueSub = ConfigEnvironment.newException("MQJMS1016");
                if (Trace.isOn)
                    Trace.throwing(this, CLASS, "closeDurableSubscription(MQSubscription)", notQueueSub, 1);
                throw notQueueSub;
            }
            MQQueueSubscription qSub = (MQQueueSubscription)subscription;
            MQQueue subscriberQueue = qSub.getSubscriberQueue();
            if (subscriberQueue != null)
            {
                try
                {
                    subscriberQueue.close();
                }
                catch (com.ibm.mq.MQException err)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, CLASS, "closeDurableSubscription(MQSubscription)", err, 1);
                }
                qSub.setSubscriberQueue(null);
            }
            MQQueue adminQueue = getAdminQueueAccess(qSub.getMQSession(), 1);
            try
            {
                MQQueueSubscription entry = getSubscriptionEntry(adminQueue, qSub.getMQSession(), qSub.getFullName(), null, null, false);
                if (entry != null)
                {
                    // The inactive entry is added before the active one is removed, so the subscription always has a record.
                    entry.setSubscriberState('i');
                    entry.setStatusMgrId(com.ibm.msg.client.wmq.v6.@base.@internal.MQC.MQCI_NONE);
                    addSubscriptionEntry(adminQueue, entry, false);
                    removeSubscriptionEntry(adminQueue, entry);
                }
            }
            finally
            {
                closeAdminQueue(adminQueue);
            }
            if (Trace.isOn)
                Trace.exit(this, CLASS, "closeDurableSubscription(MQSubscription)");
        }

        public override void durableUnsubscribe(MQSession session, string subscriptionName)
        {
            if (Trace.isOn)
                Trace.entry(this, CLASS, "durableUnsubscribe(MQSession,String)", new object[] { session, subscriptionName });
            MQQueue adminQueue = getAdminQueueAccess(session, 1);
            try
            {
                unsubscribe(adminQueue, session, subscriptionName);
            }
            finally
            {
                closeAdminQueue(adminQueue);
            }
            if (Trace.isOn)
                Trace.exit(this, CLASS, "durableUnsubscribe(MQSession,String)");
        }

        private void closeAdminQueue(MQQueue adminQueue)
        {
            try
            {
                adminQueue.close();
            }
            catch (com.ibm.mq.MQException err)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, CLASS, "closeAdminQueue(MQQueue)", err);
            }
        }
    }
}
