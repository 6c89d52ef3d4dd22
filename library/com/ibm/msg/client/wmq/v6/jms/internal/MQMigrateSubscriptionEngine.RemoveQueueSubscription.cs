/*
 * Removes a queue-based subscription's entry from an admin queue and closes its subscriber queue,
 * reporting failures as JMS exceptions. The admin queue is opened through getAdminQueueAccess with
 * a fail-if-quiesce value taken from the subscription's topic or, when it has none, from the
 * session. If the subscription carries a correlation id, a single get matched on that id as
 * message id ends the search. Otherwise messages are read one at a time and parsed into candidate
 * subscriptions until a valid one with the same subscription name is found and taken off the
 * queue. The admin queue is closed in the finally block whatever the outcome.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.msg.client.wmq.v6.jms.@internal {

    internal sealed partial class MQMigrateSubscriptionEngine : MQSubscriptionEngine {

        [Throws(new string[] {"javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void removeQueueSubscription(MQSession session, MQQueueSubscription subscription) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "removeQueueSubscription(MQSession,MQQueueSubscription)", new object[]{session, subscription});
            }
            // Declared outside the try so the finally block can close it; it stays null if
            // getAdminQueueAccess throws, and the null check there then skips the close.
            MQQueue adminQueue = null;
            try {
                int failIfQuiesce;
                // The topic's own property takes precedence, and the session value is used only
                // for subscriptions without a topic.
                if (subscription.getMQTopic() != null) {
                    failIfQuiesce = subscription.getMQTopic().getIntProperty("failIfQuiesce");
                } else {
                    failIfQuiesce = session.getFailIfQuiesce();
                }
                adminQueue = getAdminQueueAccess(session, failIfQuiesce);
                byte[] correlationId = subscription.getCorrelationId();
                string subName = subscription.getSubName();
                MQGetMessageOptions gmo = new MQGetMessageOptions();
                // Without a correlation id the scan starts with this option value and later
                // switches to another one for each further message; with an id the options start
                // at zero.
                if (correlationId == null) {
                    gmo.options = 16;
                }
                // Nonzero keeps the loop running, and it is cleared only after a wanted message
                // has been handled, so otherwise the loop ends only through an exception from get.
                int searching = 1;
                if (getMQConnection().getFailIfQuiesce() == 1) {
                    gmo.options |= 8192;
                }
                while (searching != 0) try {
                    MQMessage message = new MQMessage();
                    // The id and match option are set again on each fresh message; OR-ing the
                    // match option repeatedly leaves it unchanged.
                    if (correlationId != null) {
                        message.messageId = correlationId;
                        gmo.matchOptions |= 1;
                    }
                    adminQueue.get(message, gmo);
                    // Every message read is parsed into a candidate, even in the correlation-id
                    // case where the candidate is not inspected.
                    MQQueueSubscription candidate = new MQQueueSubscription(this, subscription.getMQSession(), message);
                    if (correlationId != null) {
                        searching = 0;
                    } else {
                        // The name is compared only for valid candidates; a match leads to a
                        // second get with a different option value into a new message before the
                        // search stops.
                        if (candidate.isValid() && java.lang.String.instancehelper_equals(candidate.getSubName(), subName)) {
                            gmo.options = 256;
                            MQMessage removed = new MQMessage();
                            adminQueue.get(removed, gmo);
                            searching = 0;
                        } else {
                            // Options are replaced rather than OR-ed here, so the fail-if-quiesce
                            // flag has to be added again.
                            gmo.options = 32;
                            if (getMQConnection().getFailIfQuiesce() == 1) {
                                gmo.options |= 8192;
                            }
                        }
                    }
                } catch (com.ibm.mq.MQException mqe) {
                    if (Trace.isOn) {
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "removeQueueSubscription(MQSession,MQQueueSubscription)", mqe, 1);
                    }
                    // Any MQ failure during the search becomes MQJMS3013 with the MQ exception
                    // linked, which also ends the loop.
                    javax.jms.JMSException je = ConfigEnvironment.newException("MQJMS3013");
                    je.setLinkedException(mqe);
                    if (Trace.isOn) {
                        Trace.traceData(this, "In removeSubscriptionEntry() - cannot remove msg!", null);
                    }
                    if (Trace.isOn) {
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "removeQueueSubscription(MQSession,MQQueueSubscription)", je, 1);
                    }
                    throw je;
                }
                try {
                    // The subscriber queue is closed only after the admin entry is handled; a
                    // close failure becomes MQJMS1032 carrying the MQ reason code.
                    if (subscription.getSubscriberQueue() != null) {
                        MQQueue subscriberQueue = subscription.getSubscriberQueue();
                        subscriberQueue.close();
                    }
                } catch (com.ibm.mq.MQException mqe) {
                    if (Trace.isOn) {
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "removeQueueSubscription(MQSession,MQQueueSubscription)", mqe, 2);
                    }
                    javax.jms.JMSException je = ConfigEnvironment.newException("MQJMS1032", java.lang.Integer.valueOf(mqe.reasonCode));
                    je.setLinkedException(mqe);
                    if (Trace.isOn) {
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "removeQueueSubscription(MQSession,MQQueueSubscription)", je, 2);
                    }
                    throw je;
                }
            } catch (javax.jms.JMSException je) {
                if (Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "removeQueueSubscription(MQSession,MQQueueSubscription)", je, 3);
                }
                if (Trace.isOn) {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "removeQueueSubscription(MQSession,MQQueueSubscription)", je, 3);
                }
                throw je;
            } finally {
                if (Trace.isOn) {
                    Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "removeQueueSubscription(MQSession,MQQueueSubscription)");
                }
                // Close errors are only traced, so they never replace an exception already
                // propagating from the try block.
                try {
                    if (adminQueue != null) adminQueue.close();
                } catch (com.ibm.mq.MQException closeError) {
                    if (Trace.isOn) {
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "removeQueueSubscription(MQSession,MQQueueSubscription)", closeError, 4);
                    }
                    if (Trace.isOn) {
                        Trace.traceData(this, "error closing adminQueue - tracing exception only", null);
                    }
                }
            }
            // Reached only when no exception escaped the try block.
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "removeQueueSubscription(MQSession,MQQueueSubscription)");
            }
        }

    }
}
