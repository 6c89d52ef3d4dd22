/*
 * Empties a queue named by the caller of the messages selected by the match options, tolerating a
 * queue that does not exist. It opens the queue, hands it to the queue-taking overload for the
 * actual removal, and closes it in the finally block. Other open failures and JMS errors are
 * traced and rethrown as JMSException.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    using com.ibm.mq.constants;
    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.msg.client.wmq.v6.jms;
    using com.ibm.msg.client.wmq.v6.@base.@internal;

    public partial class Cleanup
    {
        // Open the named queue and remove the messages matching the given options
        internal static void removeMessages(MQQueueManager qMgr, string toEmpty, byte[] matchOptions)
        {
            if (Trace.isOn)
                Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(MQQueueManager,String,byte [ ])", new object[] { qMgr, toEmpty, matchOptions });

            // Stays null until the open succeeds, so the finally block closes only a queue that
            // was actually opened, including on the missing-queue return.
            MQQueue intQueue = null;

            try
            {
                try
                {
                    // Adding the two constants combines flags: the queue opens for input with its
                    // default sharing, and the open fails if the queue manager is quiescing.
                    intQueue = qMgr.accessQueue(toEmpty, CMQC.MQOO_INPUT_AS_Q_DEF + CMQC.MQOO_FAIL_IF_QUIESCING);
                }
                catch (com.ibm.mq.MQException mqE)
                {
                    if (Trace.isOn)
                        Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(MQQueueManager,String,byte [ ])", mqE, 1);
                    // A missing queue means there is nothing to remove rather than an error; the
                    // return still runs the finally block, which skips close because intQueue is
                    // null.
                    if (mqE.reasonCode == CMQC.MQRC_UNKNOWN_OBJECT_NAME)
                    {
                        // Probably the queue doesn't exist.
                        if (Trace.isOn)
                            Trace.traceData(CLSNAME, "Queue doesn't exist. No messages to remove.", null);

                        if (Trace.isOn)
                            Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(MQQueueManager,String,byte [ ])", 1);
                        return;
                    }
                    else
                    {
                        // Any other open failure becomes a JMSException carrying the queue name,
                        // with the MQ exception linked as its cause.
                        javax.jms.JMSException jmsE = ConfigEnvironment.newException("MQJMS3014", toEmpty);
                        jmsE.setLinkedException(mqE);
                        if (Trace.isOn)
                            Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(MQQueueManager,String,byte [ ])", jmsE, 1);

                        throw jmsE;
                    }
                }

                // Delegates the removal to the overload that takes the opened queue.
                removeMessages(intQueue, matchOptions);
            }
            catch (javax.jms.JMSException jmsE)
            {
                // Catches both the wrapped open failure and any JMSException from the overload,
                // tracing it before rethrowing the same exception.
                if (Trace.isOn)
                    Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(MQQueueManager,String,byte [ ])", jmsE, 2);
                if (Trace.isOn)
                    Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(MQQueueManager,String,byte [ ])", jmsE, 2);

                throw jmsE;
            }
            finally
            {
                if (Trace.isOn)
                    Trace.finallyBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(MQQueueManager,String,byte [ ])");

                try
                {
                    // Close failures are swallowed and traced so they cannot replace an exception
                    // already propagating from the try block.
                    if (intQueue != null) intQueue.close();
                }
                catch (com.ibm.mq.MQException onlyDebug)
                {
                    if (Trace.isOn)
                        Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(MQQueueManager,String,byte [ ])", onlyDebug, 3);
                    if (Trace.isOn)
                        Trace.traceData(CLSNAME, "Ignoring exception from queue.close()", null);
                }
            }

            // Reached only on normal completion; the missing-queue path records its own exit with
            // index 1.
            if (Trace.isOn)
                Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(MQQueueManager,String,byte [ ])", 2);
        }
    }
}
