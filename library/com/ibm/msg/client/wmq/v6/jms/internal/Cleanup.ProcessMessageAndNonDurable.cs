/*
 * Decides and carries out cleanup work for the broker's report messages and for non-durable
 * subscription queues. processMessage takes a message category and the fields of a parsed broker
 * message, and either removes matching messages from a queue, removes a dynamic queue, or does
 * nothing. It returns 0, 1 or 2 from what happened: 1 only when a TransactionInProgressException
 * was caught and the cleanup should be retried later. cleanupNonDur walks every queue whose name
 * matches the non-durable pattern and either empties it or marks it for deletion at close.
 * Failures on one queue never stop the others.
 */
using System;
using System.Collections.Generic;

using javax.jms;

using com.ibm.mq;
using com.ibm.msg.client.wmq.common.@internal;

using MQMsg2 = com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2;
using MQQueue = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue;
using MQQueueManager = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;


namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    

    using System;

    /// <summary>
    /// Used to cleanup temporary destinations
    /// 
    /// <p>This class is run by the broker when it finds an exception report, the
    /// message for which contains certain other information.
    /// </summary>
    public partial class Cleanup
    {
        /// <summary>
        /// Looks at the supplied message to determine what cleanup action is
        /// needed, and performs that action
        /// </summary>
        private int processMessage(MQQueueManager qMgr, MQMsg2 message, MQBrokerMessage brokerMessage, int category) /* throws JMSException */
        {
            const String className = "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup";
            const String methodName = "processMessage(MQQueueManager,MQMsg2,MQBrokerMessage,int)";


            if (Trace.isOn)
                Trace.entry(this, className, methodName, new Object[] { qMgr, message, brokerMessage, java.lang.Integer.valueOf(category), });

            int result;
            try
            {
                if (Trace.isOn)
                    Trace.traceData(this, "Category " + category + " message", null);

                // Categories 1 and 2 are the only ones that do work. 3, 4, 5 and CAT_UNRECOGNISED
                // return 0, and any other value reaches the default case and throws.
                switch (category)
                {
                    case 1:
                    case 2:
                        if (Trace.isOn)
                            Trace.traceData(this, "Cleaning up any orphaned message", null);
                        
                        // When the registration used the correlation id as identity, the
                        // correlation id names the orphaned messages to remove. Otherwise the
                        // report concerns a whole queue.
                        if (brokerMessage.isOptionSet("MQPSRegOpts", "CorrelAsId"))
                        {
                            try
                            {
                                String qMgrName = brokerMessage.get("MQPSQMgrName");
                                String queueName = brokerMessage.get("MQPSQName");
                                String messageIdHex = brokerMessage.get("MQPSCorrelId");
                                byte[] messageId = Utils.hexToBytes(messageIdHex);

                                // All of these checks must hold before anything is removed: the
                                // queue manager name must equal ours exactly, untrimmed, and the
                                // decoded id must be exactly 24 bytes. Anything else gives result
                                // 2 rather than an exception.
                                if (qMgrName != null && qMgrName.Equals(qMgr.name) &&
                                        queueName != null && messageIdHex != null &&
                                        messageId != null && messageId.Length == 24)
                                {
                                    if (Trace.isOn)
                                        Trace.traceData(this, "Removing messages with correlId " + messageIdHex + " from " + queueName, null);

                                    removeMessages(qMgr, queueName, messageId);
                                    result = 0;
                                }
                                else
                                {
                                    if (Trace.isOn)
                                        Trace.traceData(this, "Response message has surprising information - ignoring", null);
                                    result = 2;
                                }
                            }
                            catch (JMSException e)
                            {
                                if (Trace.isOn)
                                    Trace.catchBlock(this, className, methodName, e, 1);
                                result = 2;
                            }
                            
                        }
                        else
                        { 
                          try
                          {
                            String qMgrName = brokerMessage.get("MQPSQMgrName");
                            String queueName = brokerMessage.get("MQPSQName");
                            String topic = brokerMessage.get("MQPSTopic");

                            // Unlike the correlation-id branch, both names are trimmed before
                            // comparing, so a padded "QM1   " matches a queue manager named "QM1".
                            // A null topic is allowed here; only the queue name is required.
                            if (qMgrName != null && qMgrName.Trim().Equals(qMgr.name.Trim()) &&
                                    queueName != null)
                            {
                                if (Trace.isOn)
                                    Trace.traceData(this, "Removing dynamic queue " + queueName, null);

                                // When the durable subscriber is unsubscribed, his
                                // durable queue is removed on the Broker but the
                                // actual queue object remains in the Queue Manager
                                // until it is restarted. To force the queue to be
                                // deleted in the Queue Manager we therefore must
                                // explicitly open and delete it
                                //
                                //Check if the queueName is the same as our reportQueue.
                                //If so, it means that we have got a DurablesubUnsubscribe request response on our report queue
                                // We will then have to remove the orphaned message.
                                if (topic != null && topic.Trim().Equals("JMS:SYS:Unknown")
                                        && queueName.Trim().Equals(reportQueueName))
                                {
                                    if (Trace.isOn)
                                        Trace.traceData(this, "Found durable subscriber unsubscribe request response, flagging to remove", null);
                                    result = 0;
                                }
                                else
                                {
                                    // Just delete the dynamic queue
                                    if (Trace.isOn)
                                        Trace.traceData(this, "Removing dynamic queue " + queueName, null);
                                    removeDynamicQueue(qMgr, queueName);
                                    result = 0;
                                }
                            }
                            else
                            {
                                if (Trace.isOn)
                                    Trace.traceData(this, "Reponse message has surprising information - ignoring", null);
                                result = 2;
                            }
                          }
                          catch (TransactionInProgressException tipe)
                          {
                              if (Trace.isOn)
                                Trace.catchBlock(this, className, methodName, tipe, 2);

                              if (Trace.isOn)
                                Trace.traceData(this, "Will retry this cleanup later", null);

                              result = 1;
                          }
                          catch (JMSException e)
                          {
                              if (Trace.isOn)
                                Trace.catchBlock(this, className, methodName, e, 3);
                              result = 2;
                          }
                        }
                        break;
                        
                    case 3:
                    case 4:
                    case 5:
                    case CAT_UNRECOGNISED:
                        if (Trace.isOn)
                            Trace.traceData(this, "Nothing to do", null);
                        result = 0;
                        break;
                        
                    default:
                        // An unknown category is treated as an error: the exception is traced and
                        // thrown. The outer catch traces it again and rethrows it unchanged.
                        JMSException ex1 = ConfigEnvironment.newException("MQJMS1016");
                        if (Trace.isOn)
                            Trace.throwing(this, className, methodName, ex1, 1);
                        throw ex1;
                        
                    }

                if (Trace.isOn)
                    Trace.exit(this, className, methodName, java.lang.Integer.valueOf(result));
                return result;
            }
            catch (JMSException e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, className, methodName, e, 4);
                if (Trace.isOn)
                    Trace.throwing(this, className, methodName, e, 2);
                throw;
            }
        }

        /// <summary>
        /// Empties or marks for deletion every queue matching "SYSTEM.JMS.ND.*", using replyQueue
        /// to list the matching names. Only exceptions from the listing step or from tracing can
        /// escape. MQException and JMSException raised while handling a single queue are caught and
        /// ignored.
        /// </summary>
        private void cleanupNonDur(MQQueueManager qMgr, MQQueue replyQueue) // throws MQException, JMSException
        {
            const String className = "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup";
            const String methodName = "cleanupNonDur(MQQueueManager,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)";

            if (Trace.isOn)
                Trace.entry(this, className, methodName, new Object[] { qMgr, replyQueue });

            // We look at all queues with names matching the non-durable subscription naming system
            String[] queueNames = Utils.listMatchingQueues(qMgr, replyQueue, "SYSTEM.JMS.ND.*");
            // A null listing means the query failed, so the fixed defaultNDQueues names are used
            // instead and cleanup still runs.
            if (queueNames == null)
            {
                if (Trace.isOn)
                    Trace.traceData(this, "listMatchingQueues failed; only clearing out known SYSTEM.JMS.ND.* queues", null);
                queueNames = defaultNDQueues;
            }

            for (int i = 0; i < queueNames.Length; i++)
            {
                String queueName = queueNames[i];
                // queue is reset to null on every pass, so a failed accessQueue leaves it null and
                // the close step below skips it, instead of closing the previous iteration's queue
                // again.
                MQQueue queue = null;

                if (Trace.isOn)
                    Trace.traceData(this, "Dealing with queue " + queueName, null);

                try
                {
                    // Opens the queue with option value 8228, which the following trace reports as
                    // input and inquire access. The definition type is read from this open handle.
                    queue = qMgr.accessQueue(queueName, 8228);
                    if (Trace.isOn)
                        Trace.traceData(this, "Opened queue for input and inquire", null);

                    int definitionType = queue.getDefinitionType();
                    if (Trace.isOn)
                        Trace.traceData(this, "Definition type is " + definitionType, null);

                    bool leaveAlone = false;
                    bool wipeOut = false;
                    // Definition types 1 and 3 only have their messages removed. Type 2 is deleted
                    // when its name ends in a 16-character alphanumeric suffix and is emptied
                    // otherwise. Any other type is left untouched.
                    switch (definitionType)
                    {
                        case 1:
                        case 3:
                            wipeOut = false;
                            break;

                        case 2:
                            {
                                String subq = queueName.Trim();
                                // A trimmed name shorter than 16 characters gives a negative start
                                // index, so wipeOut stays false and the queue is only emptied.
                                int startIndex = subq.Length - 16;
                                if (startIndex < 0)
                                {
                                    wipeOut = false;
                                }
                                else
                                {
                                    // Retrieve the last 16 characters of the Queue
                                    subq = subq.Substring(startIndex);
                                    char[] subqc = subq.ToCharArray();
                                    wipeOut = true;
                                    // Test each of the 16 to check that they are valid
                                    for (int z = 0; z < 16 && wipeOut == true; ++z)
                                    {
                                        if (subqc[z] < '0' || subqc[z] > '9')
                                            if (subqc[z] < 'a' || subqc[z] > 'z')
                                                if (subqc[z] < 'A' || subqc[z] > 'Z')
                                                    wipeOut = false;
                                    }
                                }
                            }
                            break;

                        default:
                            // We don't expect to get here
                            if (Trace.isOn)
                                Trace.traceData(this, "WARNING: Unrecognised definition type", null);
                            leaveAlone = true;
                            wipeOut = false;
                            break;
                    }

                    // When leaveAlone is set, neither branch runs, so unrecognised definition
                    // types are neither emptied nor marked for deletion.
                    if (!leaveAlone && !wipeOut)
                    {
                        if (Trace.isOn)
                            Trace.traceData(this, "Removing messages from queue", null);
                        removeMessages(queue);
                    }
                    else if ((!leaveAlone && wipeOut))
                    {
                        if (Trace.isOn)
                            Trace.traceData(this, "Setting queue.closeOptions to DELETE_PURGE", null);
                        // Setting closeOptions alone deletes nothing. The deletion, which the
                        // trace labels DELETE_PURGE, happens when queue.close() runs below with
                        // these options.
                        queue.closeOptions = 2;
                    }
                }
                catch (MQException e)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, className, methodName, e, 1);

                    // Do not throw this exception - we want to continue cleanup of other queues
                    if (Trace.isOn)
                        Trace.traceData(this, "Ignoring exception while performing NONDUR cleanup:", null);
                }
                catch (JMSException e)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, className, methodName, e, 2);

                    // Do not throw this exception - we want to continue cleanup of other queues
                    if (Trace.isOn)
                        Trace.traceData(this, "Ignoring exception while performing NONDUR cleanup:", null);
                }

                // A separate try after the per-queue handling ensures every successfully opened
                // queue is closed, and thereby deleted if it was marked, even when that handling
                // threw. A failing close is traced and ignored, so it does not stop the loop.
                try
                {
                    if (queue != null) queue.close();
                }
                catch (MQException e)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, className, methodName, e, 3);

                    if (Trace.isOn)
                        Trace.traceData(this, "Ignoring exception on queue.close", null);
                }

            }
            if (Trace.isOn)
                Trace.exit(this, className, methodName);
        }
    }

}
