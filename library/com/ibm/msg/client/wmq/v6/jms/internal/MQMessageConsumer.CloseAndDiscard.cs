/*
 * Closes this consumer, and disposes of a message it is discarding by sending any requested report
 * and then committing. close picks the point-to-point or publish/subscribe close routine from the
 * consumer's mode flags. discard builds a report with generateReport and puts it to the message's
 * reply-to queue. If that put fails, discard adds a dead-letter header to the report and puts it
 * to the queue manager's dead-letter queue, whose name it caches in mqDLQName. Errors are dropped
 * for non-persistent messages; for persistent ones, discard backs out the unit of work unless the
 * session is transacted or client-acknowledge, then throws a JMSException.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6.jms.resources;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using java.util.concurrent.locks;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    public partial class MQMessageConsumer : WMQPropertyContext, ProviderMessageConsumer, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map
    {
        [LineNumberTable(new byte[]
        {
            158, 133, 66, 103, 223, 4, 104, 102, 98, 104,
            230, 69, 103, 178
        })]
        [ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void close(bool closingFromSession, ReentrantLock ignored)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "close(boolean,ReentrantLock)",
                    new object[2]
                    {
                        Boolean.valueOf(closingFromSession),
                        ignored
                    });
            // setForPTP is tested first, so if both flags are set only closeQ runs, and if neither
            // is set nothing is closed.
            if (setForPTP)
                closeQ();
            else if (setForPubSub)
                closeT();
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "close(boolean,ReentrantLock)");
        }

        /// <summary>
        /// Returns normally once any report has been placed and the commit step has run. The int
        /// argument is passed to generateReport along with the message and is otherwise only
        /// traced.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            167, 103, 103, 223, 4, 98, 162, 145, 137, 108,
            236, 69, 103, 184, 103, 108, 109, 106, 247, 160,
            64, byte.MaxValue, 24, 2, 98, 103, 179, 103, 108, 236,
            71, 104, 155, 103, byte.MaxValue, 17, 69, 117, 103, 140,
            108, 103, 179, 200, 103, 110, 104, 104, 105, 172,
            118, 110, 174, 168, 103, 191, 8, 103, 108, 109,
            106, byte.MaxValue, 13, 160, 101, 229, 159, 160, 98, 103,
            211, 142, 106, 108, 229, 70, 104, 106, 108, 229,
            70, 219, 103, 108, 162, 103, 140, byte.MaxValue, 5, 72,
            226, 59, 98, 103, 243, 69, 108, 105, 103, 179,
            232, 107, 229, 24, 98, 103, 211, 104, 106, 108,
            197, 219, 103, 108, 162, 103, 140, byte.MaxValue, 5, 72,
            226, 59, 98, 103, 211, 103, 179, 232, 70, 219,
            103, 108, 162, 103, 140, byte.MaxValue, 5, 81, 226, 51,
            98, 103, 211, 108, 105, 103, 179, 136, 103, 176
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
        private void discard(MQJMSMessage message, int throwable)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)",
                    new object[2]
                    {
                        message,
                        Integer.valueOf(throwable)
                    });
            MQJMSMessage jmsMessage = message;
            try
            {
                // A report is built only when the message's report field shares a bit with this
                // mask. Otherwise nothing is sent, but the commit step at the end still runs.
                if ((jmsMessage.getReport() & 117440512) != 0)
                {
                    MQMessage mqMessage = generateReport(jmsMessage, throwable);
                    // Leading and trailing whitespace is removed from both reply-to names before
                    // they are used to open the queue and, on fallback, to fill the dead-letter
                    // header.
                    string str1 = String.instancehelper_trim(jmsMessage.getReplyToQueueName());
                    string str2 = String.instancehelper_trim(jmsMessage.getReplyToQueueManagerName());
                    try
                    {
                        // The reply-to queue is opened through the session's queue manager, with
                        // the reply-to queue manager name as the target. The put uses the
                        // consumer's own queue as its context reference.
                        MQQueue mqQueue = session.getQM().accessQueue(str1, 8720, str2, null,
                             null);
                        MQPutMessageOptions pmo = new MQPutMessageOptions();
                        pmo.options = 514;
                        pmo.contextReference = queue;
                        mqQueue.put(mqMessage, pmo);
                        // The queue is closed only after a successful put. If accessQueue or put
                        // throws, close is skipped and control goes to the catch below.
                        mqQueue.close();
                    }
                    catch (com.ibm.mq.MQException replyException)
                    {
                        if (Trace.isOn)
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
                                "discard(MQJMSMessage,int)", replyException, 1);
                        if (Trace.isOn)
                        {
                            Trace.traceData(this, "Could not put report message to replyToQ", null);
                            Trace.traceData(this, "Attempting to put to DLQ instead", null);
                        }
                        // The dead-letter queue name is inquired from the queue manager once and
                        // cached in mqDLQName for later discards. An empty result is cached too
                        // and, being non-null, is not inquired again.
                        if (mqDLQName == null)
                            mqDLQName = Utils.inquireString(session.getQM(), 2006);
                        if (Trace.isOn)
                            Trace.traceData(this,
                                new StringBuilder().append((object) "DLQ = <").append(mqDLQName).append(
                                    (object) ">").ToString(), null);
                        // Without a dead-letter queue name the report cannot be placed. MQJMS1079
                        // is thrown and handled by the JMSException catch of the outer try.
                        if (mqDLQName == null || String.instancehelper_length(mqDLQName) == 0)
                        {
                            if (Trace.isOn)
                                Trace.traceData(this, "Unable to find DLQ name - is one defined?",
                                     null);
                            JMSException jmsException =
                                ConfigEnvironment.newException("MQJMS1079");
                            if (Trace.isOn)
                                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
                                    "discard(MQJMSMessage,int)", jmsException, 1);
                            throw jmsException;
                        }
                        // The header records the reason code of the failed reply-to put and the
                        // queue and queue manager the report was meant for. It is written into the
                        // report message before the message is put to the dead-letter queue.
                        DLH dlh = new DLH();
                        dlh.reason = replyException.reasonCode;
                        dlh.destQName = str1;
                        dlh.destQMgrName = str2;
                        dlh.putApplType = 28;
                        dlh.putApplName = "MQ JMS ConnectionConsumer";
                        // Put date and time are taken from a calendar in the GMT zone, not the
                        // local one.
                        GregorianCalendar gregorianCalendar = new GregorianCalendar(TimeZone.getTimeZone(
                            "GMT"));
                        dlh.putDate = Utils.getDate(gregorianCalendar);
                        dlh.putTime = Utils.getTime(gregorianCalendar);
                        dlh.write(mqMessage);
                        int options = 8720;
                        // The dead-letter queue is opened on the session's own queue manager with
                        // the same option value as the reply-to queue. An MQException here is not
                        // caught locally and falls to the outer MQException handler.
                        MQQueue dlqQueue = session.getQM().accessQueue(mqDLQName, options,
                            session.getQMName(), null, null);
                        MQPutMessageOptions dlqPmo = new MQPutMessageOptions();
                        dlqPmo.options = 514;
                        dlqPmo.contextReference = queue;
                        dlqQueue.put(mqMessage, dlqPmo);
                        dlqQueue.close();
                    }
                }
            }
            catch (com.ibm.mq.MQException mqException)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
                        "discard(MQJMSMessage,int)", mqException, 2);
                // A message that is no longer available is treated as harmless: nothing is thrown
                // and execution continues to the commit step.
                if (mqException.reasonCode == com.ibm.mq.MQException.MQRC_NO_MSG_AVAILABLE)
                {
                    if (Trace.isOn)
                        Trace.traceData(this, "ProviderMessage to discard has disappeared! Continue as normal",
                             null);
                }
                else if (jmsMessage.getPersistence() == 0)
                {
                    // For a non-persistent message (persistence 0) the failure is dropped, and the
                    // commit step below still runs.
                    if (Trace.isOn)
                        Trace.traceData(this, "Could not send report message, but message isnon-persistent - so subsume the error",
                             null);
                }
                else
                {
                    try
                    {
                        // Backout is attempted only when the session does not own the unit of
                        // work, meaning it is neither transacted nor in client-acknowledge mode
                        // (2). In those modes the session's own commit or recover decides the
                        // outcome.
                        if (session.getTransacted() || session.getAcknowledgeMode() == 2)
                        {
                            if (Trace.isOn)
                                Trace.traceData(this, "Unable to backout the message as session is transacted or Client Ack",
                                     null);
                        }
                        else
                        {
                            if (Trace.isOn)
                                Trace.traceData(this, "backing out the message", null);
                            session.getQM().backout();
                        }
                    }
                    catch (com.ibm.mq.MQException backoutException)
                    {
                        if (Trace.isOn)
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
                                "discard(MQJMSMessage,int)", backoutException, 3);
                    }
                    // Whether backout ran, was skipped or failed, a persistent message's failure
                    // surfaces as MQJMS1082 with the MQ error linked. Any backout error is only
                    // traced.
                    JMSException jmsException = ConfigEnvironment.newException("MQJMS1082");
                    jmsException.setLinkedException(mqException);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
                            "discard(MQJMSMessage,int)", jmsException, 2);
                    throw jmsException;
                }
            }
            catch (JMSException jmsException)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
                        "discard(MQJMSMessage,int)", jmsException, 4);
                // JMSExceptions, including MQJMS1079 for a missing dead-letter queue, are dropped
                // for non-persistent messages. For persistent ones they are rethrown unchanged
                // after the same conditional backout used above.
                if (jmsMessage.getPersistence() == 0)
                {
                    if (Trace.isOn)
                        Trace.traceData(this, "ProviderMessage is non-persistent so ignoring error", null);
                }
                else
                {
                    try
                    {
                        if (session.getTransacted() || session.getAcknowledgeMode() == 2)
                        {
                            if (Trace.isOn)
                                Trace.traceData(this, "Unable to backout the message as session is transacted or Client Ack",
                                     null);
                        }
                        else
                        {
                            if (Trace.isOn)
                                Trace.traceData(this, "backing out the message", null);
                            session.getQM().backout();
                        }
                    }
                    catch (com.ibm.mq.MQException backoutException)
                    {
                        if (Trace.isOn)
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
                                "discard(MQJMSMessage,int)", backoutException, 5);
                    }
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
                            "discard(MQJMSMessage,int)", jmsException, 3);
                    throw jmsException;
                }
            }
            // Reached when a report was put, none was requested, or an error was tolerated. The
            // queue manager's pending work is committed only when the session is neither
            // transacted nor client-acknowledge; otherwise it is left to the session.
            try
            {
                if (session.getTransacted() || session.getAcknowledgeMode() == 2)
                {
                    if (Trace.isOn)
                        Trace.traceData(this, "Unable to commit the report message as session is transacted or Client Ack",
                             null);
                }
                else
                {
                    if (Trace.isOn)
                        Trace.traceData(this, "commiting the report message", null);
                    session.getQM().commit();
                }
            }
            catch (com.ibm.mq.MQException commitException)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
                        "discard(MQJMSMessage,int)", commitException, 6);
                // A commit failure is raised as MQJMS1082 with the MQ error linked, the same code
                // used when a persistent message's report fails.
                JMSException jmsException2 = ConfigEnvironment.newException("MQJMS1082");
                jmsException2.setLinkedException(commitException);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer",
                        "discard(MQJMSMessage,int)", jmsException2, 4);
                throw jmsException2;
            }
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)");
        }
    }
}
