/*
 * Moves a message that a consumer could not process to a backout requeue queue, or removes it from
 * the input queue by discarding or dead-lettering it. backoutRequeue looks up the backout requeue
 * queue name once and keeps it in backoutRetryQueue. If the consumer's queue is an alias, it reads
 * the name from the base queue instead, and it also caches the queue type and base queue name in
 * fields. It then puts the message on that queue and commits unless the session must leave the
 * commit to the application. removeBadMessage chooses between discard and deadLetter from the
 * message's report options.
 */
using System;
using java.io;
using com.ibm.msg.client.commonservices;
using javax.jms;


using com.ibm.msg.client.wmq.@internal.nls;
using com.ibm.msg.client.wmq.overrides.@internal;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.compat.@base.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.factories;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using CMQC = com.ibm.mq.constants.CMQC;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    public partial class MQMessageConsumer: WMQPropertyContext , ProviderMessageConsumer
    {
        /// <summary>
        /// Resolves the backout requeue queue name, opens that queue, puts the message there and
        /// commits when the session is neither transacted nor in client acknowledge mode. Every
        /// failure reaches the caller as a JMSException, and any queue opened here is closed in the
        /// finally block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 162, 249, 103, 218, 162, 184, 104, 179, 108, 103, 223, 22, 117, 150, 103, 255, 7, 69, 166, 216, 145, 248, 71, 249, 160, 97, 103, 208, 99, 250, 73, 226, 58, 98, 103, 243, 69, 253, 159, 138, 98, 103, 211, 244, 160, 96, 103, 208, 99, 250, 73, 226, 58, 98, 103, 243, 69, 237, 159, 146, 255, 11, 160, 94, 103, 208, 99, 250, 73, 226, 58, 98, 103, 243, 69, 234, 159, 150, 117, 108, 103, 179, 168, 177, 103, 255, 17, 70, 134, 191, 0, 103, 108, 141, 137, 219, 103, 108, 162, 103, 140, 255, 4, 97, 244, 79, 103, 208, 99, 250, 73, 226, 58, 98, 103, 243, 69, 249, 4, 98, 103, 179, 142, 103, 108, 226, 72, 103, 204, 108, 105, 103, 179, 242, 80, 103, 208, 99, 250, 73, 226, 58, 98, 103, 243, 69, 232, 48, 103, 208, 99, 250, 73, 229, 58, 98, 103, 243, 69, 233, 36, 98, 103, 179, 103, 179, 168, 103, 208, 99, 250, 73, 226, 58, 98, 103, 243, 69, 97, 103, 176 })]
        private void backoutRequeue(MQJMSMessage providermessage) //throws javax.jms.JMSException
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", new object[]{providermessage});
            MQQueue mqqueuerq = null;

            try
            {
                // The name is looked up only while the cached field is null or empty, so later
                // calls reuse the name found by the first successful lookup.
                if (backoutRetryQueue == null || backoutRetryQueue.Length == 0)
                {
                    // A type of zero means it has not been inquired yet; once the inquiry stores a
                    // nonzero value, this branch no longer queries the queue manager.
                    if (type == 0)
                        type = Utils.inquireInt(queue, 20);
                    if (type == CMQC.MQQT_ALIAS)
                    {
                        if (Trace.isOn)
                            Trace.traceData(this, "Queue " + queue.name + "is an ALIAS queue.", null);
                        // The base object name is inquired once per consumer and then reused, in
                        // the same way as the type.
                        if (baseQueueName == null || baseQueueName.Length == 0)
                            baseQueueName = Utils.inquireString(queue, CMQC.MQCA_BASE_OBJECT_NAME);
                        if (Trace.isOn)
                            Trace.traceData(this, "Attempting to read Backout Requeue Queue from underlying LOCAL queue " + baseQueueName, null);
                        // An alias queue is read from its base queue, which is opened only long
                        // enough to read one attribute. An MQException here is only traced, so
                        // backoutRetryQueue can stay empty and the check below then raises
                        // MQJMS1080.
                        try
                        {
                            int j = 8232;
                            MQQueue obj = session.getQM().accessQueue(baseQueueName, j);
                            backoutRetryQueue = Utils.inquireString(obj, CMQC.MQCA_BACKOUT_REQ_Q_NAME);
                            obj.close();
                        }
                        catch (com.ibm.mq.MQException mqexception)
                        {
                            if (Trace.isOn)
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", mqexception, 1);
                        }
                    }
                    else
                    {
                        // A queue that is not an alias carries the backout requeue name itself.
                        backoutRetryQueue = Utils.inquireString(queue, CMQC.MQCA_BACKOUT_REQ_Q_NAME);
                    }
                }
                // With no configured backout requeue queue the message cannot be moved, so the
                // caller gets MQJMS1080.
                if (backoutRetryQueue == null || backoutRetryQueue.Length == 0)
                {
                    JMSException jmsexception = ConfigEnvironment.newException("MQJMS1080");
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", jmsexception, 1);
                    throw  jmsexception;
                }
                // Surrounding spaces are trimmed before the value is used as a queue name; the
                // angle brackets in the trace show the exact trimmed value.
                backoutRetryQueue = backoutRetryQueue.Trim();
                if (Trace.isOn)
                    Trace.traceData(this, "BORQ = <" + backoutRetryQueue + ">", null);
                try
                {
                    int i = 8720;
                    // The opened queue is kept in mqqueuerq, declared outside the try, so the
                    // finally block can close it on every path.
                    mqqueuerq = session.getQM().accessQueue(backoutRetryQueue, i, "", null, null);
                    MQPutMessageOptions mqputmessageoptions = new MQPutMessageOptions();
                    mqputmessageoptions.options = 514;
                    // The put options point at the consumer's queue, so the put has a reference to
                    // the queue the message was read from.
                    mqputmessageoptions.contextReference = queue;
                    mqqueuerq.putMsg2(providermessage, mqputmessageoptions);
                    // Acknowledge mode 2 is client acknowledge, as the trace text says. In that
                    // mode, or in a transacted session, the put stays uncommitted and is completed
                    // by the application's own commit or acknowledge. In any other mode it is
                    // committed here at once.
                    if (session.getTransacted() || session.getAcknowledgeMode() == 2)
                    {
                        if (Trace.isOn)
                            Trace.traceData(this, "Unable to commit requeued message as session is transacted or Client Ack", null);
                    }
                    else
                    {
                        if (Trace.isOn)
                            Trace.traceData(this, "commiting requeued message", null);
                        session.getQM().commit();
                    }
                }
                catch (com.ibm.mq.MQException mqexception2)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", mqexception2, 2);
                    // The two reason-code branches differ only in what they trace; both go on to
                    // throw MQJMS1081 with the MQException linked as its cause.
                    if (mqexception2.reasonCode == CMQC.MQRC_NO_MSG_AVAILABLE)
                    {
                        if (Trace.isOn)
                            Trace.traceData(this, "ProviderMessage to requeue has disappeared! Continue as normal", null);
                    }
                    else if (Trace.isOn)
                        Trace.traceData(this, "Unable to requeue message", null);
                    JMSException jmsexception1 = ConfigEnvironment.newException("MQJMS1081");
                    jmsexception1.setLinkedException(mqexception2);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", jmsexception1, 2);
                    throw  jmsexception1;
                }
            }
            catch (JMSException jmsexception2)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", jmsexception2, 3);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", jmsexception2, 3);
                throw  jmsexception2;
            }
            finally
            {
                if (Trace.isOn)
                    Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)");
                // Errors on close are traced and swallowed, so a close failure never replaces an
                // exception that is already propagating.
                try
                {
                    if (mqqueuerq != null)
                        mqqueuerq.close();
                }
                catch (com.ibm.mq.MQException mqexception1)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", mqexception1, 4);
                }
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)");
        }

        /// <summary>
        /// Takes a bad message off the input queue by the route its report options ask for, passing
        /// the int argument unchanged to discard or deadLetter. Any JMSException from either path
        /// is traced and rethrown to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 177, 221, 103, 255, 4, 69, 115, 103, 140, 104, 130, 103, 140, 250, 80, 226, 51, 97, 103, 177, 103, 159, 2, 103, 177, 167, 103, 176 })]
        private void removeBadMessage(MQJMSMessage mqjmsmessage, int i) //throws javax.jms.JMSException
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBadMessage(MQJMSMessage,int)", new object[]{mqjmsmessage, i });
            try
            {
                // The report field is masked, so other report bits do not affect the test. A
                // report that holds MQRO_DISCARD_MSG together with any other option still leads to
                // discard, while a report without that bit, including zero, leads to
                // dead-lettering.
                if ((mqjmsmessage.getReport() & CMQC.MQRO_DISCARD_MSG) == CMQC.MQRO_DISCARD_MSG)
                {
                    if (Trace.isOn)
                        Trace.traceData(this, "Discarding message as per MQMD.Report", null);
                    discard(mqjmsmessage, i);
                }
                else
                {
                    if (Trace.isOn)
                        Trace.traceData(this, "Dead-lettering message as per MQMD.Report", null);
                    deadLetter(mqjmsmessage, i);
                }
            }
            catch (JMSException jmsexception)
            {
                // The exception is rethrown as it is, after tracing, so the caller sees the
                // original error from discard or deadLetter.
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBadMessage(MQJMSMessage,int)", jmsexception);
                if (Trace.isOn)
                    Trace.traceData(this, "throwing " + jmsexception, null);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBadMessage(MQJMSMessage,int)", jmsexception);
                throw  jmsexception;
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBadMessage(MQJMSMessage,int)");
        }
    }
}
