using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    #region Imports

    using Trace = com.ibm.msg.client.commonservices.trace.Trace;
    using JMSException = javax.jms.JMSException;

    #endregion Imports

    /// <summary> This is MQMigrateSubscriptionEngine.
    /// </summary>
    internal sealed partial class MQMigrateSubscriptionEngine:MQSubscriptionEngine
    {
        /// <summary> Closes a durable subscriber.
        /// </summary>
        /// <param name="subscription">MQSubscription object is a reference to the durable subscribe to close.
        /// </param>
        /// <exception cref="JMSException">if the subscription is of neither known kind.
        /// </exception>
        public override void closeDurableSubscription(com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscription subscription)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "closeDurableSubscription(MQSubscription)", new System.Object[] { subscription });
              // Dispatch is by the subscription's runtime type, so each close goes to the store
              // that holds it. An instance of neither type falls through to the exception below.
              if (subscription is com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerSubscription)
            {
                  brokerSubStore.closeDurableSubscription(subscription);
            }
        else if (subscription is com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription)
            {
                  queueSubStore.closeDurableSubscription(subscription);
            }
        else
            {
                  // MQJMS3049 is raised for a subscription of neither known kind. Nothing is
                  // closed in either store before the throw.
                  JMSException exception = ConfigEnvironment.newException("MQJMS3049");
                if (Trace.isOn)
                      Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "closeDurableSubscription(MQSubscription)", exception);
                  throw exception;
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "closeDurableSubscription(MQSubscription)");
        }

        /// <summary> Close the subscription engine and all objects reference-able internally.  This closes
        /// the connection to the repository </summary>
        public override void close()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "close()");
            // Each store is checked for null and closed independently, so an engine holding only
            // one store still closes it. Without these checks, close would fail on a missing
            // store.
            if (queueSubStore != null)
                queueSubStore.close();
            // If queueSubStore.close() throws, this line is never reached and the broker store
            // stays open.
            if (brokerSubStore != null)
                brokerSubStore.close();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "close()");
        }

        /// <summary> Overridden method to create an globally unique sessionId.
        /// </summary>
        /// <param name="session">MQSession This is the session for which an unique name is to be
        /// created. It could a session of XAConnection/QueueConnection or other.
        /// </param>
        /// <returns> byte [] This is the newly created session name, or null if there is no broker store.
        /// </returns>
        /// <exception cref="JMSException">If internal error occurs.
        /// </exception>
        internal byte[] createSessionName(com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "createSessionName(MQSession)", new System.Object[] { session });
              // Session names come only from the broker store. The queue store is never asked,
              // even when it exists.
              if (brokerSubStore != null)
            {
                byte[] sessionName = brokerSubStore.createSessionName(session);
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "createSessionName(MQSession)", sessionName, 1);
                return sessionName;
            }
            else
            {
                // A null return means "no broker store", not a failure. Callers must handle a null
                // name.
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "createSessionName(MQSession)", null, 2);
                return null;
            }
        }

        /// <summary>
        /// Runs once per type load and only writes the sccsid to trace when tracing is on.
        /// </summary>
        static MQMigrateSubscriptionEngine()
        {
            if (Trace.isOn)
                Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "static", "SCCS id", sccsid);
        }
    }
}
