/*
 * Sends publish/subscribe broker command messages to the broker's control queue and reads the
 * matching reply from the session's response queue. sendBrokerMessage opens the control queue
 * named in the session's broker connection info, puts the message normally or as a deferred put,
 * then closes the queue. Any MQ failure is wrapped in a JMSException with the MQException linked.
 * getBrokerResponse waits for the message whose correlation id equals the request's message id, so
 * its request argument should be the message returned by sendBrokerMessage. It parses the reply
 * and the request in RFH1 or RFH2 form, depending on the broker version, and in one case rewrites
 * the reply as a failure.
 */
using java.lang;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using MQException = com.ibm.mq.MQException;
using NoBrokerResponseException = com.ibm.mq.jms.NoBrokerResponseException;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    internal sealed partial class MQMigrateSubscriptionEngine : MQSubscriptionEngine
    {
        /// <summary>
        /// On success returns the same message object it was given. Returns null without sending
        /// anything when a deferred put is asked for but the queue manager does not support it. A
        /// null putOptions is replaced by a new default MQPutMessageOptions, so the caller's null
        /// is never used.
        /// </summary>
        private MQMsg2 sendBrokerMessage(MQSession session, MQMsg2 message, MQPutMessageOptions putOptions, bool deferred, int failIfQuiesce)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "sendBrokerMessage(MQSession,MQMsg2,MQPutMessageOptions,boolean,int)", new object[5]
                {
                     session,
                     message,
                     putOptions,
                     java.lang.Boolean.valueOf(deferred),
                     Integer.valueOf(failIfQuiesce)
                });
            try
            {
                // The broker info supplies both the control queue name and the queue manager name
                // passed to accessQueue.
                BrokerConnectionInfo brk = session.getBrk();
                try
                {
                    MQQueue mqQueue;
                    try
                    {
                        // The open options start at 16; the only addition is the 8192 bit below.
                        int openOptions = 16;
                        MQQueueManager qm = session.getQM();
                        if (putOptions == null)
                            putOptions = new MQPutMessageOptions();
                        // Only the value 1 turns this on. The same 8192 bit goes into both the
                        // open options and the put options, so opening and putting behave alike.
                        if (failIfQuiesce == 1)
                        {
                            openOptions |= 8192;
                            putOptions.options |= 8192;
                        }
                        if (deferred)
                        {
                            // Returning here, before accessQueue, means no queue is open and
                            // nothing needs closing.
                            if (!qm.spiSupportsDeferred())
                            {
                                if (Trace.isOn)
                                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "sendBrokerMessage(MQSession,MQMsg2,MQPutMessageOptions,boolean,int)", null, 1);
                                return null;
                            }
                            // The deferred branch uses the qm fetched above, while the normal
                            // branch below fetches the queue manager again from the session; both
                            // open the same control queue.
                            mqQueue = qm.accessQueue(brk.controlQ, openOptions, brk.qmName, null, null);
                            mqQueue.spiDeferredPut(message, putOptions);
                        }
                        else
                        {
                            mqQueue = session.getQM().accessQueue(brk.controlQ, openOptions, brk.qmName, null, null);
                            mqQueue.putMsg2(message, putOptions);
                        }
                    }
                    catch (MQException ex)
                    {
                        if (Trace.isOn)
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "sendBrokerMessage(MQSession,MQMsg2,MQPutMessageOptions,boolean,int)", ex, 1);
                        // A failure in either the open or the put becomes MQJMS2008, which carries
                        // the control queue name. The original MQException is linked so its reason
                        // code is not lost.
                        JMSException putException = ConfigEnvironment.newException("MQJMS2008", brk.controlQ);
                        putException.setLinkedException(ex);
                        if (Trace.isOn)
                            Trace.traceData(this, "Failed to MQPUT broker command.", null);
                        if (Trace.isOn)
                            Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "sendBrokerMessage(MQSession,MQMsg2,MQPutMessageOptions,boolean,int)", putException, 1);
                        throw putException;
                    }
                    try
                    {
                        // The close is reached only after a successful put. A close failure is
                        // still reported as MQJMS2000 even though the command has already been
                        // put.
                        mqQueue.close();
                    }
                    catch (MQException ex)
                    {
                        if (Trace.isOn)
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "sendBrokerMessage(MQSession,MQMsg2,MQPutMessageOptions,boolean,int)", ex, 2);
                        JMSException closeException = ConfigEnvironment.newException("MQJMS2000");
                        closeException.setLinkedException(ex);
                        if (Trace.isOn)
                            Trace.traceData(this, "Failed to close broker queue.", null);
                        if (Trace.isOn)
                            Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "sendBrokerMessage(MQSession,MQMsg2,MQPutMessageOptions,boolean,int)", closeException, 2);
                        throw closeException;
                    }
                }
                catch (JMSException ex)
                {
                    // This layer and the outer one only trace and rethrow the same exception
                    // object, so callers receive the MQJMS2008 or MQJMS2000 exception built above.
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "sendBrokerMessage(MQSession,MQMsg2,MQPutMessageOptions,boolean,int)", ex, 3);
                    if (Trace.isOn)
                        Trace.traceData(this, "Failed to put message to broker queue.", null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "sendBrokerMessage(MQSession,MQMsg2,MQPutMessageOptions,boolean,int)", ex, 3);
                    throw ex;
                }
            }
            catch (JMSException ex)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "sendBrokerMessage(MQSession,MQMsg2,MQPutMessageOptions,boolean,int)", ex, 4);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "sendBrokerMessage(MQSession,MQMsg2,MQPutMessageOptions,boolean,int)", ex, 4);
                throw ex;
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "sendBrokerMessage(MQSession,MQMsg2,MQPutMessageOptions,boolean,int)", message, 2);
            // The returned object is the caller's own message, which has passed through the put
            // call.
            return message;
        }

        /// <summary>
        /// Blocks on the session's response queue for up to DEFAULT_BROKER_TIMEOUT, waiting for the
        /// reply to request. Returns the parsed reply, which may be rewritten into a failure by the
        /// check further down.
        /// </summary>
        private MQBrokerMessage getBrokerResponse(MQSession session, MQMsg2 request)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)", new object[2]
                {
                     session,
                     request
                });
            MQBrokerMessage brokerMessageImpl1;
            try
            {
                MQBrokerMessage brokerMessageImpl2;
                // A broker version of 0 or -1 selects the RFH1 format, and any other version
                // selects RFH2. Two parsers are created: impl1 for the reply and impl2 for the
                // request.
                if (this.getMQConnection().getBrkVersion() == 0 || this.getMQConnection().getBrkVersion() == -1)
                {
                    brokerMessageImpl1 = new RFH1BrokerMessageImpl();
                    brokerMessageImpl2 = new RFH1BrokerMessageImpl();
                }
                else
                {
                    brokerMessageImpl1 = new RFH2BrokerMessageImpl();
                    brokerMessageImpl2 = new RFH2BrokerMessageImpl();
                }
                // The empty receive message has its correlation id set to the request's message
                // id, so the get matches only the reply to this request.
                MQMsg2 mqMsg2 = new MQMsg2();
                mqMsg2.setCorrelationId(request.getMessageId());
                try
                {
                    MQQueue responseQueue = session.getResponseQueue();
                    MQGetMessageOptions getMessageOptions = new MQGetMessageOptions();
                    // The wait interval takes effect together with option 1. As in
                    // sendBrokerMessage, bit 8192 is added when the connection's failIfQuiesce is
                    // 1.
                    getMessageOptions.options = 1;
                    getMessageOptions.waitInterval = DEFAULT_BROKER_TIMEOUT;
                    if (this.getMQConnection().getFailIfQuiesce() == 1)
                        getMessageOptions.options |= 8192;
                    if (Trace.isOn)
                        Trace.traceData(this, "setting broker timeout to 120000", null);
                    responseQueue.getMsg2(mqMsg2, getMessageOptions);
                }
                catch (MQException ex)
                {
                    // Any MQException from the get, such as no reply arriving within the wait
                    // interval, becomes a NoBrokerResponseException for MQJMS5053 with the
                    // MQException linked.
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)", ex, 1);
                    string message = "MQJMS5053";
                    string str = ConfigEnvironment.getErrorMessage(message);
                    NoBrokerResponseException brokerResponseException = new NoBrokerResponseException(str, message);
                    brokerResponseException.setLinkedException(ex);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)", brokerResponseException, 1);
                    throw brokerResponseException;
                }
                if (Trace.isOn)
                    Trace.traceData(this, "got broker response", null);
                // The request is parsed as well as the reply, because the check below reads the
                // request's registration options and topic.
                brokerMessageImpl1.initializeFromMessage(mqMsg2);
                brokerMessageImpl2.initializeFromMessage(request);
                // The reply is rewritten when three things hold: the request set bit 65536 in
                // MQPSRegOpts, the request carried no MQPSTopic, and the reply's completion code
                // is not 2. For example, a reply with MQPSCompCode 0 becomes code 2 with reason
                // 2337 and text MQRC_RFH_PARM_ERROR.
                if (brokerMessageImpl2.isOptionSet("MQPSRegOpts", 65536) && Integer.parseInt(brokerMessageImpl1.get("MQPSCompCode")) != 2 && brokerMessageImpl2.get("MQPSTopic") == null)
                {
                    if (Trace.isOn)
                        Trace.traceData(this, "Full response didn't work, using workaround and setting fail", null);
                    brokerMessageImpl1.set("MQPSCompCode", Integer.toString(2));
                    brokerMessageImpl1.set("MQPSReason", Integer.toString(2337));
                    brokerMessageImpl1.set("MQPSReasonText", "MQRC_RFH_PARM_ERROR");
                }
            }
            catch (JMSException ex)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)", ex, 2);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)", ex, 2);
                throw ex;
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2)", brokerMessageImpl1);
            // Only the reply parser is returned; the request parser served just the check above.
            return brokerMessageImpl1;
        }
    }
}
