/*
 * Runs JMS publish/subscribe against a queue-based broker. Subscriptions are registered by putting
 * RFH1 or RFH2 command messages on the broker's control queue and waiting for a reply whose
 * correlation id is the command's message id. Non-durable subscriptions are recorded on the
 * pub/sub status queue, and the message id of that put becomes the subscription's correlation id.
 * Durable subscriptions are recorded as admin queue entries carrying a state character ('t', 'u'
 * or 'i'). The durable paths add a new entry before removing the old one, so an interrupted step
 * leaves records that getResolvedSubscription finds and repairs on a later lookup. The constructor
 * registers the connection with a status manager whose id is stamped on subscriptions, and close
 * releases that manager under a private lock.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    internal sealed partial class MQQueueSubscriptionEngine : global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscriptionEngine
    {
        internal const string copyright_notice = "Licensed Materials - Property of Example Vendor 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Vendor 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Vendor.";
        /// <summary>
        /// The static constructor below writes this identifier to trace when tracing is on; it
        /// plays no part in the messaging logic.
        /// </summary>
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQQueueSubscriptionEngine.java";
        /// <summary>
        /// Broker command codes. sendBrokerCommand takes the raw int, and the callers in this class
        /// pass the literals 1 and 2, which equal the register and deregister subscriber values
        /// here and select its RegSub and DeregSub branches.
        /// </summary>
        private const int REGISTER_SUBSCRIBER = 1;
        private const int DEREGISTER_SUBSCRIBER = 2;
        /// <summary>
        /// sendBrokerCommand has cases only for 1 and 2, so passing either publisher value to it
        /// would reach its default branch and throw MQJMS1016 before anything is put.
        /// </summary>
        private const int REGISTER_PUBLISHER = 3;
        private const int DEREGISTER_PUBLISHER = 4;
        /// <summary>
        /// Set in the constructor when the status manager is created, and set to null by close once
        /// removeConnection and close have both succeeded. It also stays null when the
        /// constructor's setup threw, so anyone using getPubSubStatusMgr must allow for null.
        /// </summary>
        private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQPSStatusMgr pubsubStatusMgr;
        /// <summary>
        /// Created first in the constructor, before anything that can fail, so close always has a
        /// non-null object to lock on, whatever happened during setup.
        /// </summary>
        private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscriptionEngine.StatusMgrCloseLock statusMgrCloseLock;
        /// <summary>
        /// The id that addConnection returned for this connection, or null when setup failed. It is
        /// copied onto non-durable subscriptions in openSubscription and onto durable ones when
        /// they are reopened or re-created. The status queue code then uses it as a correlation id
        /// when removing entries and as a message id when checking whether a shared subscriber is
        /// active.
        /// </summary>
        private byte[] statusMgrId;

        /// <summary>
        /// Runs once, before the type is first used; its only work is the trace record of the
        /// sccsid constant when tracing is enabled.
        /// </summary>
        static MQQueueSubscriptionEngine()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "static", "SCCS id", sccsid);
        }

        /// <summary>
        /// When the status manager cannot be created the error is swallowed. pubsubStatusMgr then
        /// stays null and statusMgrId stays null.
        /// </summary>
        public MQQueueSubscriptionEngine(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQConnection connection, com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager mgr) : base(connection)
        {
            // Creating the lock before the try means a failed status manager setup still leaves
            // the engine in a state where close() can run: it takes the lock, finds
            // pubsubStatusMgr null and does nothing.
            statusMgrCloseLock = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscriptionEngine.StatusMgrCloseLock();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "<init>(MQConnection,MQQueueManager)", new object[] { connection, mgr });
            try
            {
                // The status manager is built from the queue manager plus the connection's broker
                // control and publication queues. If the constructor or addConnection throws,
                // statusMgrId is never assigned; if only addConnection throws, pubsubStatusMgr is
                // set but statusMgrId stays null.
                pubsubStatusMgr = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQPSStatusMgr(mgr, connection.getBrkControlQueue(), connection.getBrkPubQueue());
                statusMgrId = pubsubStatusMgr.addConnection(connection);
            }
            catch (global::javax.jms.JMSException err)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "<init>(MQConnection,MQQueueManager)", err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "<init>(MQConnection,MQQueueManager)", 1);
                // The early return skips the success exit trace; the two exit traces pass 1 and 2
                // so a trace shows which path the constructor took.
                return;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "<init>(MQConnection,MQQueueManager)", 2);
        }

        /// <summary>
        /// Releases this connection's hold on the status manager. A JMSException from
        /// removeConnection or close is traced and swallowed, so close never reports one to its
        /// caller.
        /// </summary>
        public override void close()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "close()");
            try
            {
                // The lock makes sure removeConnection and close run at most once when close is
                // called from several threads.
                lock (statusMgrCloseLock)
                {
                    if (pubsubStatusMgr != null)
                    {
                        // removeConnection is given the queue manager name, the connection
                        // properties and the connection id rather than statusMgrId, so the entry
                        // is found from the connection's own identity.
                        pubsubStatusMgr.removeConnection(this.connection.qmgrName, this.connection.mqProperties, this.connection.getConnectionID());
                        pubsubStatusMgr.close();
                        // This assignment is only reached when both calls above succeeded. If
                        // either throws, the field keeps its value, the lock is released by the
                        // lock statement, and a later close call tries the removal again.
                        pubsubStatusMgr = null;
                    }
                }
            }
            catch (global::javax.jms.JMSException err)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "close()", err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "close()", 1);
                return;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "close()", 2);
        }

        /// <summary>
        /// Opens a non-durable subscription in order: build the subscription object, open its
        /// subscriber queue, put a status queue entry to obtain a correlation id, then register
        /// with the broker and wait for the reply. The order matters because each step feeds the
        /// next: the queue name and correlation id are both sent in the broker command. Any
        /// JMSException in these steps reaches the outer catch, which undoes what was done
        /// (deregister, close the queue, remove the status entry) before rethrowing the original
        /// error.
        /// </summary>
        public override global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscription openSubscription(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, global::com.ibm.msg.client.wmq.common.@internal.WMQDestination destination, string topic, bool noLocal, bool durable, string subName)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", new object[] { session, destination, topic, global::java.lang.Boolean.valueOf(noLocal), global::java.lang.Boolean.valueOf(durable), subName });
            global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue queue = null;
            global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription qSub = null;
            // Tells the cleanup block whether a deregister must be sent. It is set after a
            // successful register and also when the broker gave no reply, but stays false when the
            // broker rejected the command.
            bool subscriberCreated = false;
            // Declared outside the try so it is assigned on both branches below; it is only read
            // by the queue open.
            int failIfQuiesceValue;
            try
            {
                // A failIfQuiesce value on the destination takes precedence over the session's.
                if (destination != null)
                    failIfQuiesceValue = destination.getIntProperty("failIfQuiesce");
                else
                    failIfQuiesceValue = session.getFailIfQuiesce();
                try
                {
                    // The subscription is built with no queue and no correlation id; both are
                    // filled in by the steps below.
                    qSub = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription(this, session, false, durable, session.getQMName(), getMQConnection().getClientID(), null, destination, topic, noLocal, subName, null, null);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setting StatusMgrId = ", statusMgrId);
                    // statusMgrId may be null when the constructor could not set up the status
                    // manager; the subscription then carries no status manager id and
                    // removeNDSubscriptionEntry later matches on the message id alone.
                    qSub.setStatusMgrId(statusMgrId);
                    // If the open throws, queue stays null, the subscription's queue fields stay
                    // unset, and cleanup below has no queue to close. The subName and durable
                    // arguments are passed through unchanged to the inherited open.
                    queue = openSubscriberQueue(session, subName, durable, false, failIfQuiesceValue);
                    qSub.setSubscriberQueue(queue);
                    // The name is taken from the opened queue rather than from any requested name,
                    // because this is the value sendBrokerCommand sends to the broker as
                    // MQPSQName.
                    qSub.setQueueName(queue.name);
                }
                catch (global::javax.jms.JMSException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", err, 1);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", err, 1);
                    // Rethrown to the outer catch, which runs cleanup. At this point
                    // subscriberCreated is still false, so no deregister is sent.
                    throw err;
                }

                try
                {
                    // The status queue put returns the message id that becomes the subscription's
                    // correlation id. It must be set before the broker command, which sends it for
                    // shared queues.
                    byte[] corrId = addNDSubscriptionEntry(qSub);
                    qSub.setCorrelationId(corrId);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Using correl ID = ", corrId);
                }
                catch (global::javax.jms.JMSException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", err, 2);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", err, 2);
                    // A failed status entry put leaves the queue open; the outer cleanup closes
                    // it, deleting it when the subscription is not durable.
                    throw err;
                }

                try
                {
                    // Command 1 takes the RegSub branch of sendBrokerCommand. Passing true makes
                    // it wait for and check the broker's reply, so a rejection arrives here as
                    // BrokerCommandFailedException.
                    sendBrokerCommand(qSub, 1, true);
                    subscriberCreated = true;
                }
                catch (global::com.ibm.mq.jms.NoBrokerResponseException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", err, 3);
                    subscriberCreated = true;
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", err, 3);
                    throw err;
                }
                catch (global::com.ibm.mq.jms.BrokerCommandFailedException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", err, 4);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", err, 4);
                    throw err;
                }
            }
            catch (global::javax.jms.JMSException err)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", err, 5);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "cleaning up partial subscription", null);
                // Set when the deregister or the queue close fails; it decides whether the status
                // queue entry is removed or left to record the possible leftover.
                bool cleanupFailed = false;
                // subscriberCreated is also true after NoBrokerResponseException, because the
                // broker may have applied the register without answering.
                if (subscriberCreated)
                {
                    try
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "deregistering", null);
                        // The deregister also waits for a reply. If it fails in any way, the
                        // broker may still hold the registration, which is why cleanupFailed keeps
                        // the status entry.
                        sendBrokerCommand(qSub, 2, true);
                    }
                    catch (global::javax.jms.JMSException ex)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 6);
                        cleanupFailed = true;
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "the cancel command also failed.", null);
                    }
                }

                if (queue != null)
                {
                    try
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "deleting subscription queue", null);
                        // Only a non-durable subscriber queue is deleted on close. A durable one
                        // keeps its messages.
                        if (!durable)
                            queue.closeOptions = 2;
                        queue.close();
                    }
                    catch (global::java.lang.Exception ex)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 7);
                        // Every exception from close is caught, not only MQException, so the
                        // cleanup always reaches the decision about the status entry instead of
                        // escaping halfway.
                        cleanupFailed = true;
                    }
                }

                // The status entry stays when broker or queue cleanup failed, so the leftover
                // registration is still recorded.
                if (!cleanupFailed)
                    removeNDSubscriptionEntry(qSub);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", err, 5);
                // The original error is rethrown; if removeNDSubscriptionEntry above threw
                // instead, its MQJMS3013 leaves the method in place of this one.
                throw err;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", qSub);
            // On success the subscription has its queue, queue name, correlation id and status
            // manager id set, and the broker has accepted the register.
            return qSub;
        }

        /// <summary>
        /// Closes a non-durable queue subscription. An open one is deregistered and its waiting
        /// messages deleted; a closed one only has leftover messages deleted. The status queue
        /// entry is then removed for an open subscription. Errors from the deregister or delete
        /// step are swallowed, while a subscription of the wrong type, a durable one, or a failed
        /// status entry removal leads to a thrown JMSException.
        /// </summary>
        public override void closeSubscription(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscription subscription)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "closeSubscription(MQSubscription)", new object[] { subscription });
            try
            {
                if (!(subscription is global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription))
                {
                    // Both rejections in this method use the same MQJMS1016 code, so a caller
                    // cannot tell from the code alone whether the type or the durable check
                    // failed.
                    global::javax.jms.JMSException notQueueSub = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1016");
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "closeSubscription(MQSubscription)", notQueueSub, 1);
                    throw notQueueSub;
                }

                global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription qSub = (global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription)subscription;
                if (!qSub.isDurable())
                {
                    try
                    {
                        // For a closed subscription only its leftover messages are deleted; no
                        // deregister is sent.
                        if (qSub.isClosed())
                        {
                            if (qSub.getSubscriberQueue() != null)
                                global::com.ibm.msg.client.wmq.v6.jms.@internal.SubscriptionHelper.deleteSubscriberMessages(qSub);
                        }
                        else
                        {
                            // deleteSubscriber sends the deregister, deletes the subscriber's
                            // messages even when the deregister fails, and then rethrows the
                            // deregister error; that error lands in the catch below and is
                            // swallowed there.
                            deleteSubscriber(qSub);
                        }

                        // Reached only when the step above did not throw; dropping the reference
                        // means a later close of the same subscription does not try to use the
                        // queue again.
                        qSub.setSubscriberQueue(null);
                    }
                    catch (global::javax.jms.JMSException err)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "closeSubscription(MQSubscription)", err, 1);
                        // The linked exception can be null or something other than an MQException;
                        // the is test below sends both of those cases to the else branch.
                        global::java.lang.Exception exception = err.getLinkedException();
                        // Reason 2055 is ignored and the queue reference is kept. Every other
                        // failure is also ignored, but the reference is cleared.
                        if (exception is global::com.ibm.mq.MQException && ((global::com.ibm.mq.MQException)exception).reasonCode == 2055)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "close ignoring MQException 2055", null);
                        }
                        else
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "closeSubscription() ignoring exception.", null);
                            qSub.setSubscriberQueue(null);
                        }
                    }
                }
                else
                {
                    // Durable subscriptions are not closed here; they are removed through
                    // unsubscribe.
                    global::javax.jms.JMSException durableSub = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1016");
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "closeSubscription(MQSubscription)", durableSub, 2);
                    throw durableSub;
                }

                // The status entry is removed only for an open non-durable subscription; a closed
                // one is taken to have removed it already.
                if (!qSub.isClosed() && !qSub.isDurable())
                    removeNDSubscriptionEntry(qSub);
            }
            catch (global::javax.jms.JMSException err)
            {
                // Reached for the MQJMS1016 rejections and for a failed status entry removal; the
                // exception is rethrown unchanged after tracing.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "closeSubscription(MQSubscription)", err, 2);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "closeSubscription(MQSubscription)", err, 3);
                throw err;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "closeSubscription(MQSubscription)");
        }

        /// <summary>
        /// Serialises the subscription with toMessage, puts it on the pub/sub status queue and
        /// returns the message id of that put, which openSubscription stores as the subscription's
        /// correlation id. It is static and uses only the subscription's session and queue manager.
        /// Any MQException from the open, put or close becomes MQJMS3013 with the original linked.
        /// </summary>
        private static byte[] addNDSubscriptionEntry(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription qSub)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "addNDSubscriptionEntry(MQQueueSubscription)", new object[] { qSub });
            com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager qm = qSub.getMQSession().getQM();
            com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage qme = qSub.toMessage();
            byte[] messageId;
            try
            {
                // The status queue is opened for this one put and closed again; no handle is kept
                // between calls.
                com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue systemStatus = qm.accessQueue("SYSTEM.JMS.PS.STATUS.QUEUE", 8208);
                systemStatus.put(qme);
                // The message id is read after the put so it reflects any id the put set;
                // removeNDSubscriptionEntry later uses this same value to find the entry.
                messageId = qme.messageId;
                systemStatus.close();
            }
            catch (global::com.ibm.mq.MQException err)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "addNDSubscriptionEntry(MQQueueSubscription)", err);
                global::javax.jms.JMSException err_2 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3013");
                err_2.setLinkedException(err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "addNDSubscriptionEntry(MQQueueSubscription)", err_2);
                throw err_2;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "addNDSubscriptionEntry(MQQueueSubscription)", messageId);
            return messageId;
        }

        /// <summary>
        /// Builds a broker command for the subscription, puts it on the broker's control queue and,
        /// when waitForResponse is true, waits for and checks the reply. The loop repeats only when
        /// the reply fails with reason 3078 and supplies a user id, or with reason 3083 while
        /// optional registration flags can still be dropped. Building the message wraps any
        /// non-runtime exception as MQJMS3008, and a failed put becomes MQJMS3009 except for one
        /// tolerated warning. A reply failure surfaces as BrokerCommandFailedException, and a
        /// missing reply as NoBrokerResponseException from getBrokerResponse.
        /// </summary>
        private void sendBrokerCommand(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription subscription, int command, bool waitForResponse)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", new object[] { subscription, global::java.lang.Integer.valueOf(command), global::java.lang.Boolean.valueOf(waitForResponse) });
            // Starts false and is set by the shared-queue branches of the switch; once true it
            // stays true on later passes and makes the command carry the subscription's
            // correlation id.
            bool qmgrSpecified = false;
            bool retry = true;
            // Decides whether NonPers is requested; it is computed once before the loop and never
            // changes, while optLevel decides whether the option is still sent.
            bool optLevelReduced = false;
            // Despite its name, this flag only controls whether DupsOK is requested and whether a
            // 3083 reply may be retried; it never sets a user id on the message.
            bool needsUserId = false;
            string userId = null;
            global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session = subscription.getMQSession();
            global::com.ibm.msg.client.wmq.v6.jms.@internal.BrokerConnectionInfo broker = session.getBrk();
            // Read once before the loop. In openSubscription it holds the status entry's message
            // id, and in createNewDurableSubscription the admin entry's message id, because both
            // set it before calling here.
            byte[] corrId = subscription.getCorrelationId();
            bool durableSub = subscription.isDurable();
            // A local copy of the connection's broker option level. It is only ever lowered, and
            // each lowered value is written back to the connection before the retry.
            int optLevel = getMQConnection().getBrkOptLevel();
            // A non-persistent registration is only requested for a non-durable subscribe to a
            // broker on the same queue manager whose persistence is not taken from the message
            // descriptor.
            if (command == 1 && !durableSub && broker.qmName.Equals(getMQConnection().qmgrName) && !session.persistenceFromMD)
                optLevelReduced = true;
            // Session acknowledge mode 3 on a subscribe asks the broker for DupsOK.
            if (session.acknowledgeMode == 3 && command == 1)
                needsUserId = true;
            try
            {
                // Each pass rebuilds the header and the outgoing message from scratch; nothing set
                // in an earlier pass carries over except userId, optLevel and qmgrSpecified.
                while (retry)
                {
                    global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerMessage psMessage;
                    // Broker version 0 or -1 gets an RFH1 header; any other version gets RFH2. A
                    // new header is built on every retry.
                    if (getMQConnection().getBrkVersion() == 0 || getMQConnection().getBrkVersion() == -1)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Creating RFH1 ProviderMessage", null);
                        psMessage = new global::com.ibm.msg.client.wmq.v6.jms.@internal.RFH1BrokerMessageImpl();
                    }
                    else
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Creating RFH2 ProviderMessage", null);
                        psMessage = new global::com.ibm.msg.client.wmq.v6.jms.@internal.RFH2BrokerMessageImpl();
                    }

                    // A new message object per pass, so the message id read after the put, and
                    // therefore the reply correlation below, always belong to the command sent in
                    // this pass.
                    global::com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage jmsMessage = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage();
                    // Only the reply handling below sets retry back to true, so any other path
                    // runs the loop once.
                    retry = false;
                    // The command value decides the MQPSCommand text; the topic, stream, queue
                    // name and filter fields set further down are the same for both commands.
                    switch (command)
                    {
                        case 1:
                            psMessage.@set("MQPSCommand", "RegSub");
                            if (subscription.isSharedQueue())
                            {
                                // The register and deregister cases set the same CorrelAsId option
                                // for a shared queue, so the broker is told about the correlation
                                // id in both directions; only the command name differs between
                                // them.
                                psMessage.setOption("MQPSRegOpts", "CorrelAsId");
                                qmgrSpecified = true;
                            }
                            break;
                        case 2:
                            psMessage.@set("MQPSCommand", "DeregSub");
                            if (subscription.isSharedQueue())
                            {
                                psMessage.setOption("MQPSRegOpts", "CorrelAsId");
                                qmgrSpecified = true;
                            }
                            break;
                        // Reached for any command other than 1 or 2. The throw happens before
                        // anything is put, and since it is outside the inner try it goes straight
                        // to the outer catch, which rethrows it unchanged.
                        default:
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "unknown value of command: " + command, null);
                            global::javax.jms.JMSException unknownCommand = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1016", "unknown command value " + command);
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", unknownCommand, 1);
                            throw unknownCommand;
                    }

                    try
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "getting topic", null);
                        // The topic is always set; the stream, queue name and optional filter
                        // follow, all before writeToMessage serialises them.
                        psMessage.@set("MQPSTopic", subscription.getTopic());
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Current brkOptLevel: " + optLevel, null);
                        // These options are only sent while optLevel is above zero. Each reason
                        // 3083 retry lowers optLevel by one, so the options stop being sent once
                        // it reaches zero.
                        if (optLevelReduced && optLevel > 0)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Setting non persistent", null);
                            psMessage.setOption("MQPSRegOpts", "NonPers");
                        }

                        if (needsUserId && optLevel > 0)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Setting DupsOK", null);
                            psMessage.setOption("MQPSRegOpts", "DupsOK");
                        }

                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setting stream name", null);
                        if (subscription.getMQTopic() != null)
                        {
                            string stream = subscription.getMQTopic().getStringProperty("XMSC_WMQ_BROKER_PUBQ");
                            // A non-blank stream set on the topic wins. Otherwise the broker's
                            // stream queue is used when present. With no topic no stream name is
                            // set.
                            if (null != stream && stream.Trim().Length > 0)
                                psMessage.@set("MQPSStreamName", stream);
                            else if (null != session.getBrk().streamQ)
                                psMessage.@set("MQPSStreamName", session.getBrk().streamQ);
                        }
                        else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "subscription.getMQTopic() returned null", null);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setting queue Name", null);
                        // The queue name comes from the subscription, where the callers stored the
                        // name of the queue they actually opened.
                        psMessage.@set("MQPSQName", subscription.getQueueName());
                        string filter = subscription.getFilter();
                        // A null filter leaves MQPSFilter out entirely rather than sending an
                        // empty filter.
                        if (filter != null)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setting filter to " + filter, null);
                            psMessage.@set("MQPSFilter", filter);
                        }

                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "writing to message", null);
                        // writeToMessage serialises everything set on psMessage so far into the
                        // outgoing message, so every @set and setOption call must come before this
                        // line.
                        psMessage.writeToMessage(jmsMessage);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setting jms message as persistent", null);
                        // The command message itself is always sent persistent; NonPers is only an
                        // option inside the header and does not change how this message is put.
                        jmsMessage.setPersistence(1);
                        // The format is taken from the header object, so it matches whichever of
                        // RFH1 or RFH2 was built for this pass.
                        jmsMessage.setFormat(psMessage.getHeaderFormat());
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setting jmsMessage reply to queue", null);
                        // Replies are addressed to this fixed queue name, while getBrokerResponse
                        // reads from the session's response queue.
                        jmsMessage.setReplyToQueueName("SYSTEM.JMS.REPORT.QUEUE");
                        if (qmgrSpecified)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setting jmsMessage correlId: ", corrId);
                            // With a shared queue the broker must tell subscribers apart by
                            // correlation id, so the subscription's id goes on the command.
                            jmsMessage.setCorrelationId(corrId);
                        }

                        if (waitForResponse)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setting jmsMessage report options to wait", null);
                            // The report value is set only when a reply will be awaited; without
                            // it the command goes out with the message's default report setting.
                            jmsMessage.setReport(3);
                        }

                        // userId is only set after a reason 3078 reply. The retry then resends
                        // with the user id the broker reported.
                        if (userId != null)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setting userId", null);
                            jmsMessage.setUserId(userId);
                        }
                    }
                    catch (global::java.lang.RuntimeException err)
                    {
                        // Runtime exceptions are rethrown as they are, so they are not wrapped;
                        // the next catch wraps every other exception from the building steps as
                        // MQJMS3008.
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", err, 1);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", err, 2);
                        throw err;
                    }
                    catch (global::java.lang.Exception err_2)
                    {
                        // Any checked failure while building the header or message ends the method
                        // here with MQJMS3008; nothing has been put at this point.
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", err_2, 2);
                        global::javax.jms.JMSException jMSException_2 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3008");
                        jMSException_2.setLinkedException(err_2);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", jMSException_2, 3);
                        throw jMSException_2;
                    }

                    try
                    {
                        // The put targets the broker's queue manager name and control queue from
                        // the session's broker information, which can name a different queue
                        // manager from the session's own.
                        global::com.ibm.msg.client.wmq.v6.jms.@internal.SubscriptionHelper.MQPUT1(session.getQM(), broker.qmName, broker.controlQ, jmsMessage);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "created msg id: ", jmsMessage.getMessageId());
                    }
                    catch (global::javax.jms.JMSException err_3)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", err_3, 3);
                        // Marks the one tolerated put result. When true, the catch ends without
                        // throwing and execution continues to the reply wait as though the put had
                        // succeeded.
                        bool isCheckedEx = false;
                        global::java.lang.Exception linked = err_3.getLinkedException();
                        if (linked is global::com.ibm.mq.MQException)
                        {
                            global::com.ibm.mq.MQException mqex = (global::com.ibm.mq.MQException)linked;
                            // This one completion and reason pair is not treated as a failure: the
                            // put is taken as done and the reply is still awaited.
                            if (mqex.completionCode == com.ibm.msg.client.wmq.v6.@base.@internal.MQC.MQCC_WARNING && mqex.reasonCode == 2104)
                            {
                                isCheckedEx = true;
                            }
                        }

                        if (!isCheckedEx)
                        {
                            global::javax.jms.JMSException putFailed = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3009");
                            putFailed.setLinkedException(err_3);
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", putFailed, 4);
                            throw putFailed;
                        }
                    }
                    catch (global::java.lang.Exception err_4)
                    {
                        // Catches put failures that are not JMSException. The MQJMS3009 thrown by
                        // the catch above is not caught here, because a sibling catch does not
                        // handle exceptions thrown in another catch.
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", err_4, 4);
                        global::javax.jms.JMSException putFailed = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3009");
                        putFailed.setLinkedException(err_4);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", putFailed, 5);
                        throw putFailed;
                    }

                    if (waitForResponse)
                    {
                        // A fresh reply holder per pass; only its correlation id is set before the
                        // get.
                        com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 replyMessage = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2();
                        // The reply is matched on the correlation id, which must equal the message
                        // id of the command just put.
                        replyMessage.setCorrelationId(jmsMessage.getMessageId());
                        // A missing reply arrives as NoBrokerResponseException; the
                        // BrokerCommandFailedException handler below does not catch it, so no
                        // retry happens and it leaves through the outer catch.
                        getBrokerResponse(session, replyMessage);
                        try
                        {
                            // checkResponse throws BrokerCommandFailedException for a failed
                            // reply; a successful reply leaves retry false, so the loop ends after
                            // this pass.
                            global::com.ibm.msg.client.wmq.v6.jms.@internal.SubscriptionHelper.checkResponse(replyMessage);
                        }
                        catch (global::com.ibm.mq.jms.BrokerCommandFailedException err_5)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", err_5, 5);
                            // The reason code decides between retrying, lowering the option level
                            // and giving up.
                            int reason = err_5.getReason();
                            // A retry for reason 3078 happens only once, while userId is still
                            // null, and only with a user id from the reply. Any other 3078 is thrown.
                            if (reason == 3078)
                            {
                                if (userId == null && err_5.getUserId() != null)
                                {
                                    userId = err_5.getUserId();
                                    retry = true;
                                }
                            }
                            else if (reason == 3083 && optLevel > 0)
                            {
                                // The two flags only decide whether a retry is allowed, and both
                                // branches lower optLevel by one. Example: with optLevel 2 and
                                // DupsOK requested, a first 3083 retries at level 1, still sending
                                // DupsOK; a second retries at 0 without it; a third 3083 is thrown
                                // because optLevel is no longer above zero. With neither flag set
                                // there is nothing to drop and the 3083 is thrown.
                                if (needsUserId)
                                {
                                    optLevel -= 1;
                                    retry = true;
                                }
                                else if (optLevelReduced)
                                {
                                    optLevel -= 1;
                                    retry = true;
                                }

                                // The lowered level is stored on the connection, so later commands
                                // start at the level this broker accepted.
                                if (retry)
                                    getMQConnection().setBrkOptLevel(optLevel);
                            }

                            // Retry is false for every reason except a first 3078 that supplied a
                            // user id and a 3083 that lowered optLevel; all of those other cases
                            // rethrow the broker's exception.
                            if (!retry)
                            {
                                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Failed to reregister.", null);
                                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", err_5, 6);
                                throw err_5;
                            }
                        }
                    }
                }
            }
            catch (global::javax.jms.JMSException err_7)
            {
                // JMSExceptions from any part of the loop, including the unknown-command throw and
                // the wrapped build and put failures, pass through here unchanged.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", err_7, 6);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)", err_7, 7);
                throw err_7;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "sendBrokerCommand(MQQueueSubscription,int,boolean)");
        }

        /// <summary>
        /// Removes a non-durable subscription's entry from the pub/sub status queue with a get
        /// whose message id is the subscription's correlation id, which is the id
        /// addNDSubscriptionEntry returned. The retrieved content is discarded. It is static and
        /// uses only the subscription's session and queue manager. Any MQException, including
        /// finding no such message, becomes MQJMS3013 with the original linked.
        /// </summary>
        private static void removeNDSubscriptionEntry(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription qSub)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "removeNDSubscriptionEntry(MQQueueSubscription)", new object[] { qSub });
            com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage qme = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
            // The subscription's correlation id is the status entry's message id, so this is the
            // key that picks out the entry openSubscription wrote.
            qme.messageId = qSub.getCorrelationId();
            byte[] statusId = qSub.getStatusMgrId();
            // When present, the status manager id narrows the removal to the entry this connection
            // wrote.
            if (statusId != null)
                qme.correlationId = statusId;
            try
            {
                com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager qm = qSub.getMQSession().getQM();
                // Opened for this one get with its own fixed options, then closed, just as
                // addNDSubscriptionEntry does for its put.
                com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue systemStatus = qm.accessQueue("SYSTEM.JMS.PS.STATUS.QUEUE", 8194);
                // The get is made without explicit get options; the ids set on qme above are what
                // select the entry.
                systemStatus.get(qme);
                systemStatus.close();
            }
            catch (global::com.ibm.mq.MQException err)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "removeNDSubscriptionEntry(MQQueueSubscription)", err);
                global::javax.jms.JMSException err_2 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3013");
                err_2.setLinkedException(err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "removeNDSubscriptionEntry(MQQueueSubscription)", err_2);
                throw err_2;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "removeNDSubscriptionEntry(MQQueueSubscription)");
        }

        /// <summary>
        /// Deregisters a subscription with the broker and then deletes the messages waiting for it.
        /// The deregister error is held in err_1 while the messages are deleted, then rethrown, so
        /// the caller sees that failure even though the delete still ran.
        /// </summary>
        private void deleteSubscriber(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription qSub)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "deleteSubscriber(MQQueueSubscription)", new object[] { qSub });
            // Holds the deregister failure, if any, until the messages have been deleted.
            global::javax.jms.JMSException err_1 = null;
            string subKey;
            // Durable entries are keyed "clientId:subName", for example "app1:orders"; non-durable
            // ones use an empty key.
            if (qSub.isDurable())
                subKey = qSub.getClientId() + ":" + qSub.getSubName();
            else
                subKey = "";
            // The entry carries the key, topic, queue name, selector, noLocal flag, status manager
            // id and shared flag, and is handed to deleteSubscriberMessages together with the
            // queue.
            global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubEntry ssEntry = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubEntry(subKey, qSub.getTopic(), qSub.getQueueName(), qSub.getSelector(), qSub.getNoLocal(), qSub.getStatusMgrId(), qSub.isSharedQueue());
            ssEntry.setSubscriberId(qSub.getCorrelationId());
            // This may be null, for example when unsubscribe found the durable queue missing; it
            // is passed to deleteSubscriberMessages as it is.
            com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue subscriberQueue = qSub.getSubscriberQueue();
            try
            {
                try
                {
                    // Command 2 takes the DeregSub branch, and the reply is awaited, so a broker
                    // rejection or a missing reply both land in the catch below.
                    sendBrokerCommand(qSub, 2, true);
                }
                catch (global::javax.jms.JMSException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "deleteSubscriber(MQQueueSubscription)", err, 1);
                    err_1 = err;
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Failed to deregister.", null);
                }

                // Messages are deleted even when the deregister failed, and that deregister error
                // is rethrown afterwards.
                global::com.ibm.msg.client.wmq.v6.jms.@internal.SubscriptionHelper.deleteSubscriberMessages(ssEntry, subscriberQueue);
                if (err_1 != null)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "deleteSubscriber(MQQueueSubscription)", err_1, 1);
                    throw err_1;
                }
            }
            catch (global::javax.jms.JMSException err_2)
            {
                // err_2 is either err_1 rethrown from the try or a new failure from
                // deleteSubscriberMessages; the ReferenceEquals test tells the two apart.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "deleteSubscriber(MQQueueSubscription)", err_2, 2);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Failure in deleteSubscriber.", null);
                // When deleting messages also failed, the earlier deregister error is thrown in
                // place of the later one.
                if (err_1 != null && !ReferenceEquals(err_2, err_1))
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "NOTE! Throwing pending deregException instead!", null);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "deleteSubscriber(MQQueueSubscription)", err_1, 2);
                    throw err_1;
                }

                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "deleteSubscriber(MQQueueSubscription)", err_2, 3);
                throw err_2;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "deleteSubscriber(MQQueueSubscription)");
        }

        /// <summary>
        /// Opens the system admin queue, retrying only on reason 2042, with a random wait between
        /// attempts, until it succeeds or the attempt limit is reached. forUpdate only decides
        /// whether one extra open option bit is added. The returned queue is left open for the
        /// caller.
        /// </summary>
        private com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue getAdminQueueAccess(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, int forUpdate)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", new object[] { session, global::java.lang.Integer.valueOf(forUpdate) });
            com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager qMngr = session.getQM();
            // Counts failed attempts, so after a success it is the number of retries that preceded
            // it, as the trace below reports.
            int tries = 0;
            com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue;
            while (true)
            {
                try
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Try to open the adminQueue", null);
                    int openOptions = 60;
                    // forUpdate 1 is the only value that adds this option; any other value leaves
                    // it off.
                    if (forUpdate == 1)
                        openOptions |= 8192;
                    // A successful open breaks out of the loop with adminQueue assigned; a failing
                    // open never assigns it.
                    adminQueue = qMngr.accessQueue("SYSTEM.JMS.ADMIN.QUEUE", openOptions);
                    break;
                }
                catch (global::com.ibm.mq.MQException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", err, 1);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Cannot open adminQueue", null);
                    // Only reason 2042 is retried. Any other reason fails at once.
                    if (err.reasonCode != 2042)
                    {
                        global::javax.jms.JMSException err_4 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS2008", "SYSTEM.JMS.ADMIN.QUEUE");
                        err_4.setLinkedException(err);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", err_4, 2);
                        throw err_4;
                    }

                    // Example: two failures and a success on the third attempt leave tries at 2;
                    // the 20th failure makes tries 20 and throws without another wait.
                    tries++;
                    // At most 20 attempts, so the worst case waits about 19 × 5.1 seconds before
                    // giving up.
                    if (tries >= 20)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Tried 20 attempts. I'm bored now so I'll throw an exception", null);
                        global::javax.jms.JMSException err_3 = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS2008", "SYSTEM.JMS.ADMIN.QUEUE");
                        err_3.setLinkedException(err);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", err_3, 1);
                        throw err_3;
                    }

                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "admin queue locked, tried " + tries + "times", null);
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "suppressing exception and retrying after wait", null);
                    }

                    try
                    {
                        // A random wait of 100 to 5100 ms keeps clients competing for the admin
                        // queue from retrying in step.
                        long waitTime = (long)(100.0 + 5000.0 * global::java.lang.Math.random());
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "waiting for " + waitTime + " milis...", null);
                        global::java.lang.Thread.sleep(waitTime);
                    }
                    catch (global::java.lang.InterruptedException ie)
                    {
                        // An interrupt only cuts the wait short; it is traced and swallowed, and
                        // the next open attempt follows at once.
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", ie, 2);
                    }
                }
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Obtaining the admin queue lock required " + tries + " retries", null);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", adminQueue);
            return adminQueue;
        }

        /// <summary>
        /// Looks up a durable subscription's admin entry by its full name and repairs what an
        /// interrupted create, re-create, close or unsubscribe left behind. When a second record
        /// with the same correlation id exists, or the single record is in state 't', the records
        /// are rewritten or removed. It returns the entry that remains, in state 'i' after a repair
        /// when correlId is non-null, or null when nothing usable is left. correlId is only tested
        /// for null and is not used to search.
        /// </summary>
        private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription getResolvedSubscription(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription testSub, byte[] correlId, bool durable)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getResolvedSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription,byte [ ],boolean)", new object[] { adminQueue, testSub, correlId, global::java.lang.Boolean.valueOf(durable) });
            global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription matchingSub;
            try
            {
                // The full name built from the probe subscription is the key the admin entries are
                // matched against.
                string fullName = testSub.getFullName();
                global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription confirmedExistingSub = null;
                // The durable argument is passed as getSubscriptionEntry's browseNext flag: false
                // browses from the first message, true continues from the current cursor. The id
                // arguments are null, so only the name decides the match.
                matchingSub = getSubscriptionEntry(adminQueue, testSub.getMQSession(), fullName, null, null, durable);
                if (matchingSub != null)
                {
                    // Entries read back from the admin queue are treated as durable, since only
                    // durable subscriptions are kept there.
                    matchingSub.setDurable(true);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Matching subscriber found. Checking for a second record.", null);
                    // A second record with the same correlation id means an earlier create,
                    // re-create, close or unsubscribe stopped between writing the new admin entry
                    // and removing the old one.
                    confirmedExistingSub = getSubscriptionEntry(adminQueue, testSub.getMQSession(), null, matchingSub.getCorrelationId(), null, true);
                }

                // The second lookup passes the first match's correlation id as the message id to
                // read and continues the browse from after the first match, so it only finds a
                // different record carrying the same id.
                if (confirmedExistingSub != null)
                {
                    confirmedExistingSub.setDurable(true);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Second record found: earlier problem must have occurred.", null);
                    // Browsing again with browseNext false moves the cursor back to the first
                    // match, so the removals below act on the right entries. If no entry is found
                    // there, the cursor state cannot be trusted and resolution stops.
                    if (getSubscriptionEntry(adminQueue, testSub.getMQSession(), null, matchingSub.getCorrelationId(), null, false) == null)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "getResolved ERROR: couldn't reset browse cursor position", null);
                        global::javax.jms.JMSException exception = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3013");
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getResolvedSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription,byte [ ],boolean)", exception, 1);
                        throw exception;
                    }

                    // State 't' on either record marks an interrupted create or unsubscribe. The
                    // broker subscription and both entries are dropped. With no correlId the
                    // caller is told nothing is left.
                    if (matchingSub.getSubscriberState() == 't' || confirmedExistingSub.getSubscriberState() == 't')
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Trying to resolve problem detected with earlier create or unsubscribe.", null);
                        // Unlike the single-record case below, a deregister failure here is not
                        // caught; it propagates, and both admin records stay for a later lookup to
                        // try again.
                        deleteSubscriber(matchingSub);
                        // Both records are removed by the same correlation id, one per call, so
                        // after these two calls neither remains.
                        removeSubscriptionEntry(adminQueue, matchingSub);
                        removeSubscriptionEntry(adminQueue, confirmedExistingSub);
                        // The returned object is no longer backed by any admin entry; the caller
                        // receives it in state 'i' when it passed a correlId, or null otherwise.
                        if (correlId != null)
                            matchingSub.setSubscriberState('i');
                        else
                            matchingSub = null;
                    }
                    else
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Trying to resolve problem detected with earlier re-create or close.", null);
                        // Otherwise the interrupted step was a re-create or close. One clean
                        // inactive entry replaces both records. The status manager id is cleared
                        // so the entry is not tied to this connection.
                        matchingSub.setSubscriberState('i');
                        matchingSub.setStatusMgrId(com.ibm.msg.client.wmq.v6.@base.@internal.MQC.MQCI_NONE);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Remove the first old subscriptionEntry", null);
                        removeSubscriptionEntry(adminQueue, matchingSub);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Add the new subscriptionEntry", null);
                        // The new entry is added before the second old one is removed, so at every
                        // point at least one record for the subscription stays on the admin queue.
                        addSubscriptionEntry(adminQueue, matchingSub, false);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Remove the second old subscriptionEntry", null);
                        removeSubscriptionEntry(adminQueue, confirmedExistingSub);
                    }
                }
                else if (matchingSub != null && matchingSub.getSubscriberState() == 't')
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Trying to resolve problem detected with earlier create or unsubscribe.", null);
                    // A failed deregister is swallowed here so the stale admin entry is still
                    // removed. Without that, every later lookup would hit the same broken record.
                    try
                    {
                        deleteSubscriber(matchingSub);
                    }
                    catch (global::javax.jms.JMSException err)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getResolvedSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription,byte [ ],boolean)", err, 1);
                    }

                    // Removal uses the entry's correlation id; a failure here is not swallowed and
                    // leaves the method through the outer catch.
                    removeSubscriptionEntry(adminQueue, matchingSub);
                    if (correlId != null)
                        matchingSub.setSubscriberState('i');
                    else
                        matchingSub = null;
                }
            }
            catch (global::javax.jms.JMSException err_2)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getResolvedSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription,byte [ ],boolean)", err_2, 2);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getResolvedSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription,byte [ ],boolean)", err_2, 2);
                throw err_2;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getResolvedSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription,byte [ ],boolean)", matchingSub);
            // Null means either no entry with this full name, or one that was in state 't' and has
            // been cleaned up for a caller that passed no correlId.
            return matchingSub;
        }

        /// <summary>
        /// Creates a durable subscription from scratch: opens its subscriber queue, writes a 't'
        /// admin entry whose message id becomes the correlation id, registers with the broker, then
        /// swaps the 't' entry for a 'u' entry. Each step records how far it got (subscriberQueue,
        /// entryAdded, subscriberCreated) so the failure handler undoes only what was done before
        /// rethrowing.
        /// </summary>
        private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription createNewDurableSubscription(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription subscription)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", new object[] { adminQueue, subscription });
            // Declared outside the try so the MQJMS2008 message can name the queue whose open
            // failed.
            string queueName = null;
            com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue subscriberQueue = null;
            // The failIfQuiesce bit is added from the topic when the topic asks for it, otherwise
            // from the connection.
            int openOptions = 33;
            // Set only after the broker confirms the register, and used by the failure handler to
            // decide whether to send a deregister.
            bool subscriberCreated = false;
            bool entryAdded = false;
            // Example: a topic whose failIfQuiesce is 0 falls through to the connection setting,
            // so a connection value of 1 still adds the bit; a topic value of 1 adds it whatever
            // the connection says.
            if (subscription.getMQTopic() != null && subscription.getMQTopic().getIntProperty("failIfQuiesce") == 1)
                openOptions |= 8192;
            else if (connection.getFailIfQuiesce() == 1)
                openOptions |= 8192;
            global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session = subscription.getMQSession();
            try
            {
                try
                {
                    com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager qm = session.getQM();
                    queueName = subscription.getQueueName();
                    if (!subscription.isSharedQueue())
                    {
                        // The subscription's stored queue name is passed to the model queue open
                        // as the dynamic name. The name the queue manager really gave is then
                        // written back.
                        subscriberQueue = qm.accessQueue("SYSTEM.JMS.MODEL.QUEUE", openOptions, null, queueName, null);
                        // The subscription now holds the real queue name, which the admin entry
                        // and the broker command both use.
                        subscription.setQueueName(subscriberQueue.name);
                        queueName = subscriberQueue.name;
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Using multiple-queue approach.", null);
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Model:  SYSTEM.JMS.MODEL.QUEUE", null);
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Prefix: SYSTEM.JMS.D.*", null);
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "QName:  " + queueName, null);
                        }
                    }
                    else
                    {
                        // A shared queue is opened by its stored name; no model queue is involved,
                        // and the failure paths below only close it rather than deleting it.
                        subscriberQueue = qm.accessQueue(queueName, openOptions);
                        queueName = subscriberQueue.name;
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Using shared-queue approach.", null);
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Prefix: SYSTEM.JMS.D.", null);
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "QName:  " + queueName, null);
                        }
                    }
                }
                catch (global::com.ibm.mq.MQException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err, 1);
                    // Reported as MQJMS2008 naming the queue; nothing else has been done yet, so
                    // there is nothing to clean up.
                    global::javax.jms.JMSException openFailed = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS2008", queueName);
                    openFailed.setLinkedException(err);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", openFailed, 1);
                    throw openFailed;
                }

                try
                {
                    // The queue is attached to the subscription before the admin entry is written,
                    // so later cleanup and close paths can find it there.
                    subscription.setSubscriberQueue(subscriberQueue);
                    // State 't' is written before registering with the broker. If the process dies
                    // midway, getResolvedSubscription finds the 't' entry and cleans it up.
                    subscription.setSubscriberState('t');
                    // checkExists is true, so a second durable subscription with the same name
                    // fails with MQJMS3013 instead of adding a duplicate entry.
                    byte[] corrId = addSubscriptionEntry(adminQueue, subscription, true);
                    entryAdded = true;
                    // This id is sent on the broker command for a shared queue and is the key the
                    // final removeSubscriptionEntry uses to remove the 't' entry.
                    subscription.setCorrelationId(corrId);
                }
                catch (global::javax.jms.JMSException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err, 2);
                    // entryAdded is false here, so the outer handler will not remove an entry.
                    // Setting subscriberQueue to null after a good close stops the outer handler
                    // closing it again; if close throws, the reference stays and the outer handler
                    // tries once more.
                    try
                    {
                        if (!subscription.isSharedQueue())
                            subscriberQueue.closeOptions = 2;
                        subscriberQueue.close();
                        subscriberQueue = null;
                    }
                    catch (global::com.ibm.mq.MQException closeErr)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", closeErr, 3);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Error closing subscriber queue.", null);
                    }

                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err, 2);
                    throw err;
                }

                try
                {
                    // Command 1 is the register; the reply is awaited so the outcome is known
                    // before the 'u' entry is written.
                    sendBrokerCommand(subscription, 1, true);
                    subscriberCreated = true;
                }
                catch (global::com.ibm.mq.jms.NoBrokerResponseException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err, 4);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "subscribe command failed, sending an unsubscribe to cancel it", null);
                    // No reply may still mean the broker applied the register, so a deregister is
                    // sent at once. The original NoBrokerResponseException is then rethrown; the
                    // outer handler sees subscriberCreated still false.
                    try
                    {
                        sendBrokerCommand(subscription, 2, true);
                    }
                    catch (global::javax.jms.JMSException cancelErr)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", cancelErr, 5);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "the cancel command also failed.", null);
                    }

                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err, 3);
                    throw err;
                }
                catch (global::com.ibm.mq.jms.BrokerCommandFailedException err)
                {
                    // A rejected register needs no deregister, so subscriberCreated stays false
                    // and the failure handler only closes the queue and removes the 't' entry.
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err, 6);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err, 4);
                    throw err;
                }

                // The 'u' entry is added before the 't' entry is removed, so the subscription is
                // never left without an admin record.
                subscription.setSubscriberState('u');
                addSubscriptionEntry(adminQueue, subscription, false);
                // Removal goes by the correlation id set above. That id is the message id of the
                // 't' entry, so only that entry is removed and the new 'u' entry stays.
                removeSubscriptionEntry(adminQueue, subscription);
            }
            catch (global::javax.jms.JMSException failure)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", failure, 7);
                // Set when the deregister or queue close fails; the 't' admin entry is then kept.
                bool cleanupFailed = false;
                // Deregister only when the broker confirmed the register. The NoBrokerResponse
                // path has already sent its own cancel.
                if (subscriberCreated)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "cleanup sending a cancel command", null);
                    try
                    {
                        sendBrokerCommand(subscription, 2, true);
                    }
                    catch (global::javax.jms.JMSException ex)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", ex, 8);
                        cleanupFailed = true;
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "the cancel command also failed.", null);
                    }
                }

                // Null either because the open failed or because the inner cleanup already closed
                // the queue.
                if (subscriberQueue != null)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "closing subscription queue", null);
                    // Only a queue made from the model queue is deleted on close. A shared queue
                    // holds other subscribers' messages and is only closed.
                    if (!subscription.isSharedQueue())
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "not a shared queue so will be deleted", null);
                        subscriberQueue.closeOptions = 2;
                    }

                    try
                    {
                        subscriberQueue.close();
                    }
                    catch (global::com.ibm.mq.MQException ex)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", ex, 9);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Failed to delete subscription queue.", null);
                        cleanupFailed = true;
                    }
                }

                // The admin entry is kept when broker or queue cleanup failed. That leaves a 't'
                // record for getResolvedSubscription to find and retry later.
                if (!cleanupFailed && entryAdded)
                    removeSubscriptionEntry(adminQueue, subscription);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", failure, 5);
                // The original failure is rethrown unless the removeSubscriptionEntry call above
                // threw, in which case its MQJMS3013 leaves instead.
                throw failure;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createNewDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", subscription);
            // The same object that was passed in, now with queue, queue name, correlation id and
            // state 'u' set.
            return subscription;
        }

        /// <summary>
        /// Reopens a durable subscription that already has an admin entry. checkInactive confirms
        /// it can be used and opens its queue; the subscription is then marked 'u' with this
        /// connection's status manager id and its admin entry is replaced. No broker command is
        /// sent here.
        /// </summary>
        private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription createExistingDurableSubscription(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription subscription)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createExistingDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", new object[] { adminQueue, subscription });
            try
            {
                // checkInactive throws if another consumer is using the subscription, so it is not
                // reopened twice.
                com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue subscriberQueue = checkInactive(subscription);
                // The queue opened by checkInactive is attached before the entry is rewritten; if
                // the entry update fails, the queue stays attached and is not closed here.
                subscription.setSubscriberQueue(subscriberQueue);
                subscription.setSubscriberState('u');
                subscription.setStatusMgrId(statusMgrId);
                // The new 'u' entry records this connection's status manager id. The old entry is
                // removed afterwards by its correlation id.
                addSubscriptionEntry(adminQueue, subscription, false);
                // Removal goes by the correlation id the subscription already carried; the id
                // returned by the put above is not stored, so the subscription's correlation id is
                // unchanged.
                removeSubscriptionEntry(adminQueue, subscription);
            }
            catch (global::javax.jms.JMSException err)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createExistingDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createExistingDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err);
                throw err;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createExistingDurableSubscription(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", subscription);
            return subscription;
        }

        /// <summary>
        /// Replaces a durable subscription whose settings changed. unsubscribe removes the old
        /// registration, admin entries and queued messages under the subscription's name, and
        /// createNewDurableSubscription then builds a new one with the same name.
        /// </summary>
        private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription createUpdatedDurableSubscriber(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription subscription)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createUpdatedDurableSubscriber(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", new object[] { adminQueue, subscription });
            global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription result;
            try
            {
                // A subscription whose settings changed is fully removed and then created anew,
                // because the broker registration cannot be changed in place.
                unsubscribe(adminQueue, subscription.getMQSession(), subscription.getSubName());
                // Set between the two calls, so the id is in place before
                // createNewDurableSubscription writes any admin entry.
                subscription.setStatusMgrId(statusMgrId);
                // If creation fails after unsubscribe succeeded, the old subscription is already
                // gone and is not restored; the caller gets the creation error.
                result = createNewDurableSubscription(adminQueue, subscription);
            }
            catch (global::javax.jms.JMSException err)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createUpdatedDurableSubscriber(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createUpdatedDurableSubscriber(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err);
                throw err;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "createUpdatedDurableSubscriber(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", result);
            return result;
        }

        /// <summary>
        /// Puts one serialised subscription on the admin queue and returns the message id of that
        /// put, which callers use as the correlation id or the removal key. With checkExists true
        /// it first refuses, with MQJMS3013, a name already present. Put failures also become
        /// MQJMS3013.
        /// </summary>
        private byte[] addSubscriptionEntry(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription subscription, bool checkExists)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "addSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription,boolean)", new object[] { adminQueue, subscription, global::java.lang.Boolean.valueOf(checkExists) });
            // Only callers that pass checkExists true get the duplicate check; the others rely on
            // the entry being new.
            if (checkExists && contains(adminQueue, subscription.getMQSession(), subscription.getSubName()))
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "In addSubscriptionEntry() - entry already exists!", null);
                global::javax.jms.JMSException exists = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3013");
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "addSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription,boolean)", exists, 1);
                throw exists;
            }

            // toMessage builds the whole entry from the subscription's current fields, so state,
            // queue and status manager id must be set before this call.
            com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage entryMessage = subscription.toMessage();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "MQPUT with messageId: ", entryMessage.messageId);
            byte[] messageId;
            try
            {
                // The message id is read back after the put, since it is the key later used to
                // remove this entry.
                adminQueue.put(entryMessage, new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions());
                // Read only after a successful put; on failure the method throws before returning
                // anything.
                messageId = entryMessage.messageId;
            }
            catch (global::com.ibm.mq.MQException err)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "addSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription,boolean)", err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "In addSubscriptionEntry() - unable to MQPUT new entry", null);
                global::javax.jms.JMSException putFailed = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3013");
                putFailed.setLinkedException(err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "addSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription,boolean)", putFailed, 2);
                throw putFailed;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "addSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription,boolean)", messageId);
            return messageId;
        }

        /// <summary>
        /// Removes one admin entry. With a correlation id the entry is taken directly; without one,
        /// the queue is browsed until a valid entry with the same sub name appears and the message
        /// under the cursor is taken. Running out of messages raises an MQException from the get,
        /// which becomes MQJMS3013 like any other failure.
        /// </summary>
        private void removeSubscriptionEntry(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription subscription)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "removeSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", new object[] { adminQueue, subscription });
            // The correlation id decides which of the two removal paths below is used; subName is
            // only used on the browse path.
            byte[] correlId = subscription.getCorrelationId();
            string subName = subscription.getSubName();
            com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions getMsgOpts = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
            // With no correlation id, entries are browsed and matched by sub name. With one, a
            // direct read matched on message id removes the entry in one step.
            if (correlId == null)
                getMsgOpts.options = 16;
            // The loop ends only by setting this false after a removal, or by an exception from a
            // get.
            bool searching = true;
            if (connection.getFailIfQuiesce() == 1)
                getMsgOpts.options |= 8192;
            try
            {
                while (searching)
                {
                    // A fresh message per pass so ids from the previous read do not carry over
                    // into the next get.
                    com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage entryMessage = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
                    if (correlId != null)
                    {
                        entryMessage.messageId = correlId;
                        // Matching on message id means a missing entry raises an MQException,
                        // which becomes MQJMS3013 rather than a silent no-op.
                        getMsgOpts.matchOptions |= 1;
                    }

                    adminQueue.get(entryMessage, getMsgOpts);
                    // The entry is read before it is inspected, so an entry whose sub name does
                    // not match is never removed. When correlId is set the first read already
                    // removed the matching message and the loop ends at once.
                    global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription current = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription(this, subscription.getMQSession(), entryMessage);
                    if (correlId != null)
                    {
                        // The first get already removed the entry, so the parsed subscription is
                        // not inspected on this path.
                        searching = false;
                    }
                    else if (current.isValid() && current.getSubName().Equals(subName))
                    {
                        // Taking the message under the browse cursor removes exactly the entry
                        // just inspected. Reading again by sub name could pick a different entry.
                        getMsgOpts.options = 256;
                        com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage removed = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
                        adminQueue.get(removed, getMsgOpts);
                        searching = false;
                    }
                    else
                    {
                        // Advance the browse cursor; the first pass used the options set before
                        // the loop. The failIfQuiesce bit must be re-added because the options
                        // word is replaced here.
                        getMsgOpts.options = 32;
                        if (connection.getFailIfQuiesce() == 1)
                            getMsgOpts.options |= 8192;
                    }
                }
            }
            catch (global::com.ibm.mq.MQException err)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "removeSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", err);
                global::javax.jms.JMSException removeFailed = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3013");
                removeFailed.setLinkedException(err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "In removeSubscriptionEntry() - cannot remove msg!", null);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "removeSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)", removeFailed);
                throw removeFailed;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "removeSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQQueueSubscription)");
        }

        /// <summary>
        /// Removes a durable subscription by name: resolves its admin entry, checks it is not in
        /// use and opens its queue, writes a 't' entry, deregisters it and deletes its messages,
        /// then removes both entries. A name with no usable entry raises
        /// InvalidDestinationException with MQJMS3018. Any failure leaves the admin records in
        /// place for a later lookup to finish.
        /// </summary>
        public void unsubscribe(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, string subName)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "unsubscribe(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String)", new object[] { adminQueue, session, subName });
            try
            {
                // A probe subscription built from the session, queue manager name, client id and
                // subName, so that getResolvedSubscription can build the full name to look up.
                global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription testSub = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription(this, session, true, false, session.getQMName(), getMQConnection().getClientID(), subName, null, null, false, null, null, null);
                // correlId null means an entry repaired from state 't' comes back as null and is
                // reported as not found; durable false makes the lookup browse from the first
                // message.
                global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription existingSub = getResolvedSubscription(adminQueue, testSub, null, false);
                if (existingSub == null)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "No entry found for '" + subName + "'", null);
                    string error = "MQJMS3018";
                    string errorMessage = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(error, subName);
                    global::javax.jms.InvalidDestinationException notFound = new global::javax.jms.InvalidDestinationException(errorMessage, error);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "unsubscribe(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String)", notFound, 1);
                    throw notFound;
                }

                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Entry found for '" + subName + "'", null);
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, existingSub.toString(), null);
                }

                com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue subscriberQueue = null;
                try
                {
                    // checkInactive rejects states other than 'i' and 'u' and a shared subscriber
                    // still in use, so an active subscription is not unsubscribed.
                    subscriberQueue = checkInactive(existingSub);
                }
                catch (global::javax.jms.JMSException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "unsubscribe(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String)", err, 1);
                    // The linked exception is cast without a type check, so a JMSException from
                    // checkInactive must always carry an MQException.
                    global::com.ibm.mq.MQException linked = (global::com.ibm.mq.MQException)err.getLinkedException();
                    int reason = linked.reasonCode;
                    // For these two reasons the queue is treated as already gone, and the broker
                    // deregister and entry removal still go ahead with a null queue.
                    if (reason == 2052 || reason == 2085)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Warning: durable sub queue '" + existingSub.getQueueName() + " is missing\n", null);
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Carrying on with deregister", null);
                        }
                    }
                    else
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "unsubscribe(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String)", err, 2);
                        throw err;
                    }
                }

                // A missing queue is stored as null; deleteSubscriber then hands null to
                // deleteSubscriberMessages.
                existingSub.setSubscriberQueue(subscriberQueue);
                // Marking the entry 't' before deregistering lets an interrupted unsubscribe be
                // finished by a later getResolvedSubscription.
                existingSub.setSubscriberState('t');
                addSubscriptionEntry(adminQueue, existingSub, false);
                // A deregister failure is rethrown by deleteSubscriber after the messages are
                // deleted; the admin entries, including the new 't' one, then stay for
                // getResolvedSubscription to finish later.
                deleteSubscriber(existingSub);
                try
                {
                    // The first call removes the entry found by its correlation id. The second
                    // call below removes the 't' entry just added, which has the same correlation
                    // id.
                    removeSubscriptionEntry(adminQueue, existingSub);
                }
                catch (global::javax.jms.JMSException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "unsubscribe(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String)", err, 2);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "unsubscribe problem - failed to remove the admin entry.", null);
                    // A failure on the first removal stops before the second, so the 't' entry
                    // stays on the admin queue.
                    global::javax.jms.JMSException removeFailed = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3013");
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "unsubscribe(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String)", removeFailed, 3);
                    throw removeFailed;
                }

                // A failure in this second removal reaches the outer catch and is rethrown
                // unchanged.
                removeSubscriptionEntry(adminQueue, existingSub);
            }
            catch (global::javax.jms.JMSException failure)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "unsubscribe(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String)", failure, 3);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "unsubscribe(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String)", failure, 4);
                throw failure;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "unsubscribe(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String)");
        }

        /// <summary>
        /// Browses the admin queue for the first valid entry that matches: by full name when
        /// fullName is given, otherwise the first valid one read with the given ids set. Messages
        /// are only browsed, never removed. Any MQException, including running out of messages,
        /// ends the search and returns null, so callers cannot tell not-found from a failed read.
        /// </summary>
        private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription getSubscriptionEntry(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, string fullName, byte[] messageId, byte[] correlationId, bool browseNext)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String,byte [ ],byte [ ],boolean)", new object[] { adminQueue, session, fullName, messageId, correlationId, global::java.lang.Boolean.valueOf(browseNext) });
            global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription result = null;
            com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions getMsgOpts = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
            // browseNext false starts from the first message; true continues from wherever the
            // cursor was left by an earlier browse on the same queue handle.
            if (browseNext)
                getMsgOpts.options = 32;
            else
                getMsgOpts.options = 16;
            if (connection.getFailIfQuiesce() == 1)
                getMsgOpts.options |= 8192;
            bool searching = true;
            while (searching)
            {
                try
                {
                    com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage entryMessage = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
                    // The ids are set on every new message, so each pass asks for the same message
                    // id and correlation id.
                    if (messageId != null)
                        entryMessage.messageId = messageId;
                    if (correlationId != null)
                        entryMessage.correlationId = correlationId;
                    adminQueue.get(entryMessage, getMsgOpts);
                    global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription current = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription(this, session, entryMessage);
                    // A null fullName takes the first valid entry matching the message id or
                    // correlation id. Invalid entries are skipped in either case.
                    if (fullName == null && current.isValid())
                    {
                        result = current;
                        searching = false;
                    }
                    else if (fullName != null && current.isValid() && current.getFullName().Equals(fullName))
                    {
                        result = current;
                        searching = false;
                    }
                    else
                    {
                        // After the first read the options become a plain browse-next; the
                        // failIfQuiesce bit set above is not re-added.
                        getMsgOpts.options = 32;
                    }
                }
                catch (global::com.ibm.mq.MQException err)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String,byte [ ],byte [ ],boolean)", err);
                    // Swallowed: any failed read, including the end of the queue, is reported as
                    // no entry.
                    searching = false;
                }
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getSubscriptionEntry(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String,byte [ ],byte [ ],boolean)", result);
            return result;
        }

        /// <summary>
        /// Confirms a durable subscription may be reopened and opens its subscriber queue. State
        /// 'i' goes straight to the open; state 'u' on a shared queue must first have its status
        /// manager's message present on the status queue; any other state fails with MQJMS3005.
        /// Open failures become MQJMS3023 for reason 2042 and MQJMS3005 otherwise, with the
        /// MQException linked.
        /// </summary>
        private com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue checkInactive(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription subscription)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "checkInactive(MQQueueSubscription)", new object[] { subscription });
            bool inactive = false;
            com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager qm = subscription.getMQSession().getQM();
            // Only states 'i' and 'u' may be reopened. Any other state is rejected with MQJMS3005.
            if (subscription.getSubscriberState() == 'i')
            {
                inactive = true;
            }
            else if (subscription.getSubscriberState() != 'u')
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "checkInactive: state is neither unknown or inactive!", null);
                global::javax.jms.JMSException badState = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3005");
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "checkInactive(MQQueueSubscription)", badState, 1);
                throw badState;
            }

            // The default is 1 when there is neither a topic nor a session.
            int failIfQuiesce = 1;
            // Example: with a topic present, its failIfQuiesce property is used even when the
            // session's setting differs; the session is only consulted when there is no topic.
            if (subscription.getMQTopic() != null)
                failIfQuiesce = subscription.getMQTopic().getIntProperty("failIfQuiesce");
            else if (subscription.getMQSession() != null)
                failIfQuiesce = subscription.getMQSession().getFailIfQuiesce();
            com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue subscriberQueue;
            try
            {
                // A shared queue subscriber not already known to be inactive is checked for by
                // reading the status message under its status manager id. Reason 2033 means no
                // such message, so the subscriber is taken to be active and MQJMS3023 is thrown.
                if (subscription.isSharedQueue() && !inactive)
                {
                    // failIfQuiesce 1 adds the same 8192 bit this class adds elsewhere for that
                    // setting.
                    int openOptions = 10;
                    if (failIfQuiesce == 1)
                        openOptions |= 8192;
                    com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue statusQueue = qm.accessQueue("SYSTEM.JMS.PS.STATUS.QUEUE", openOptions);
                    com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage jvmMessage = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
                    // The status manager id stored on the subscription is the message id looked
                    // for, so it is the id of the connection that last wrote the 'u' entry.
                    jvmMessage.messageId = subscription.getStatusMgrId();
                    com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions getMsgOpts = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
                    getMsgOpts.options = 16;
                    try
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "attempting MQGET for jvm reference msg.", null);
                        statusQueue.get(jvmMessage, getMsgOpts);
                    }
                    catch (global::com.ibm.mq.MQException err)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "checkInactive(MQQueueSubscription)", err, 1);
                        if (err.reasonCode == com.ibm.msg.client.wmq.v6.@base.@internal.MQC.MQRC_NO_MSG_AVAILABLE)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "shared subscriber assumed active.", null);
                            global::javax.jms.JMSException active = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3023");
                            active.setLinkedException(err);
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "checkInactive(MQQueueSubscription)", active, 2);
                            throw active;
                        }

                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "checkInactive(MQQueueSubscription)", err, 3);
                        // Any other reason is rethrown as the MQException itself and mapped by the
                        // outer catch below to MQJMS3023 or MQJMS3005.
                        throw err;
                    }

                    // Reaching this line means the status message was found, and the queue is
                    // opened below as for an inactive subscription.
                    statusQueue.close();
                }

                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "opening subscription queue", null);
                // The queue name, shared flag and failIfQuiesce come from the subscription; the
                // fourth argument is true here and false in openSubscription.
                subscriberQueue = openSubscriberQueue(subscription.getMQSession(), subscription.getQueueName(), subscription.isSharedQueue(), true, failIfQuiesce);
            }
            catch (global::com.ibm.mq.MQException err)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "checkInactive(MQQueueSubscription)", err, 2);
                global::javax.jms.JMSException failure;
                // Reason 2042 on opening means another handle is using the queue, so this is
                // reported as an active subscriber (MQJMS3023) and not as a general failure.
                if (err.reasonCode == 2042)
                    failure = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3023");
                else
                    failure = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3005");
                // The original MQException stays linked, which unsubscribe relies on when it reads
                // the reason code from a checkInactive failure.
                failure.setLinkedException(err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "checkInactive(MQQueueSubscription)", failure, 4);
                throw failure;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "checkInactive(MQQueueSubscription)", subscriberQueue);
            return subscriberQueue;
        }

        /// <summary>
        /// Reports whether a valid admin entry whose full name equals subName exists, browsing from
        /// the first message; a read failure counts as not found.
        /// </summary>
        internal bool contains(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, string subName)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "contains(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String)", new object[] { adminQueue, session, subName });
            // subName is passed where getSubscriptionEntry expects the full name, so the match is
            // against getFullName().
            bool result = getSubscriptionEntry(adminQueue, session, subName, null, null, false) != null;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "contains(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession,String)", global::java.lang.Boolean.valueOf(result));
            return result;
        }

        /// <summary>
        /// Waits for the broker's reply to one command on the session's response queue, using the
        /// correlation id the caller already set in qPSReply. The reply is read into qPSReply for
        /// the caller to check. An MQException becomes NoBrokerResponseException with MQJMS5053 and
        /// the original linked.
        /// </summary>
        internal void getBrokerResponse(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 qPSReply)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)", new object[] { session, qPSReply });
            try
            {
                com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue replyQueue = session.getResponseQueue();
                com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions getMsgOpts = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
                // Fixed get and match options; the correlation id already set in qPSReply is what
                // picks out this command's reply.
                getMsgOpts.options = 1;
                getMsgOpts.matchOptions = 2;
                // The wait on the reply queue is bounded by DEFAULT_BROKER_TIMEOUT. A timeout or
                // any MQ failure becomes NoBrokerResponseException, which callers treat as "may
                // have been applied".
                getMsgOpts.waitInterval = DEFAULT_BROKER_TIMEOUT;
                if (connection.getFailIfQuiesce() == 1)
                    getMsgOpts.options |= 8192;
                // On success qPSReply holds the reply, and sendBrokerCommand passes it to
                // checkResponse next.
                replyQueue.getMsg2(qPSReply, getMsgOpts);
            }
            catch (global::com.ibm.mq.MQException err)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)", err, 1);
                // MQJMS5053 supplies both the message text and the error code of the
                // NoBrokerResponseException.
                string error = "MQJMS5053";
                string errorMessage = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(error);
                global::com.ibm.mq.jms.NoBrokerResponseException nbre = new global::com.ibm.mq.jms.NoBrokerResponseException(errorMessage, error);
                nbre.setLinkedException(err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)", nbre, 1);
                throw nbre;
            }
            catch (global::javax.jms.JMSException err_2)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)", err_2, 2);
                // A JMSException here is turned into an unchecked exception, so it skips the
                // JMSException handlers in callers.
                global::java.lang.RuntimeException runtimeException = new global::java.lang.RuntimeException("MQJMS1016");
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)", runtimeException, 2);
                throw runtimeException;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)");
        }

        /// <summary>
        /// Returns the current status manager, which is null when the constructor could not create
        /// it and after a successful close.
        /// </summary>
        internal global::com.ibm.msg.client.wmq.v6.jms.@internal.MQPSStatusMgr getPubSubStatusMgr()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getPubSubStatusMgr()", "getter", pubsubStatusMgr);
            return pubsubStatusMgr;
        }

        /// <summary>
        /// Returns the id set by the constructor, or null if setup failed; close does not clear it.
        /// </summary>
        internal byte[] getStatusMgrId()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscriptionEngine", "getStatusMgrId()", "getter", statusMgrId);
            return statusMgrId;
        }

        /// <summary>
        /// Private monitor for close(); a separate object so the lock is not shared with callers
        /// locking on the engine.
        /// </summary>
        internal sealed class StatusMgrCloseLock : global::java.lang.Object
        {
            /// <summary>
            /// Only traces entry and exit; the instance exists solely to be locked on by close.
            /// </summary>
            internal StatusMgrCloseLock()
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrCloseLock", "<init>()");
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrCloseLock", "<init>()");
            }
        }
    }
}
