/*
 * Provides two private steps of the message consumer: shutting the consumer down, and building a
 * report message in reply to a received message. closeT marks the consumer as closing and closed,
 * detaches any asynchronous listener, acknowledges pending work in some acknowledge modes, closes
 * the subscription (and for durable consumers the queue), then unregisters from the session. The
 * whole close is bracketed by setPlayNice(true) and setPlayNice(false) on the shared session, and
 * the second call is repeated in a finally so it also runs on failure. generateReport copies
 * chosen header fields from the incoming message into a new MQMessage and, depending on its report
 * bits, may attach all or part of the original body. IO and MQ failures while building the report
 * become a JMSException with code MQJMS1016.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.msg.client.provider;
    using com.ibm.msg.client.wmq.common.@internal;
    using com.ibm.msg.client.wmq.v6.@base.@internal;
    using java.io;
    using java.lang;
    using javax.jms;
    using MQException = com.ibm.mq.MQException;

    public partial class MQMessageConsumer : WMQPropertyContext, ProviderMessageConsumer
    {
        /// <summary>
        /// Tears down this consumer; most of the work runs under the consumer's monitor, and any
        /// JMSException raised inside is handled by the outer catch before being rethrown.
        /// </summary>
        private void closeT()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeT()");
            }
            // Stays true unless closing a non-durable subscription fails with linked reason code
            // 2055, in which case the consumer is left registered with the session.
            bool removeFromSession = true;
            // Set only on the durable path once subscription.close has succeeded; the outer catch
            // reads it to decide whether the subscription may need removing.
            bool queueClosed = false;
            try
            {
                if (this.session != null)
                {
                    this.session.setPlayNice(true);
                }
                // Set before acquiring the lock, so the flag is raised even while another thread
                // holds the monitor.
                this.closing = true;
                // Serialises the teardown with any other code that synchronises on this consumer.
                lock (this)
                {
                    if (this.listener != null)
                    {
                        if (this.session != null)
                        {
                            this.session.removeAsync(this);
                        }
                        this.listener = null;
                    }
                    this.closed = true;
                    try
                    {
                        // Acknowledgement happens only when the session and its QM exist, the QM
                        // reports spiSupportsInherited, and the acknowledge mode is 1 or 3; an
                        // MQException here is only traced, so closing carries on.
                        if ((null != this.session) && ((null != this.session.getQM()) && this.session.getQM().spiSupportsInherited()))
                        {
                            if ((this.session.getAcknowledgeMode() == 1) || (this.session.getAcknowledgeMode() == 3))
                            {
                                this.session._acknowledgeInternal();
                            }
                        }
                    }
                    catch (MQException ackException)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeT()", ackException, 1);
                        }
                    }
                    if (!this.durable)
                    {
                        try
                        {
                            // The queue reference is dropped after a successful close, or after a
                            // failure other than reason 2055.
                            this.subscription.close();
                            this.queue = null;
                        }
                        catch (JMSException closeException)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeT()", closeException, 2);
                            }
                            Exception linked = closeException.getLinkedException();
                            // Example: a linked MQException with reasonCode 2055 keeps the queue
                            // and skips removeConsumer; any other failure, including one with no
                            // linked exception, clears the queue and still removes the consumer.
                            // Either way the exception is swallowed.
                            if ((linked is MQException) && (((MQException) linked).reasonCode == 2055))
                            {
                                removeFromSession = false;
                                if (Trace.isOn)
                                {
                                    Trace.traceData(this, "close ignoring MQException 2055", null);
                                }
                            }
                            else
                            {
                                if (Trace.isOn)
                                {
                                    Trace.traceData(this, "close() ignoring exception", null);
                                }
                                this.queue = null;
                            }
                        }
                    }
                    else if (this.queue != null)
                    {
                        try
                        {
                            // Only MQException is caught here; a JMSException from
                            // subscription.close reaches the outer catch with queueClosed still
                            // false.
                            this.subscription.close();
                            queueClosed = true;
                            this.queue.close();
                            this.queue = null;
                        }
                        catch (MQException queueException)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeT()", queueException, 3);
                            }
                            // By now queueClosed is already true, so when this exception reaches
                            // the outer catch no subscription removal is attempted and it is
                            // simply rethrown.
                            JMSException ex = ConfigEnvironment.newException("MQJMS3017", this.subscription.getQueueName());
                            ex.setLinkedException(queueException);
                            if (Trace.isOn)
                            {
                                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeT()", ex, 1);
                            }
                            throw ex;
                        }
                    }
                    if ((this.session != null) && removeFromSession)
                    {
                        // Unregisters the consumer unless the 2055 case above chose to keep it.
                        this.session.removeConsumer(this);
                    }
                    if (this.session != null)
                    {
                        // The finally block calls setPlayNice(false) again, so on success it is
                        // called twice.
                        this.session.setPlayNice(false);
                    }
                    if (Trace.isOn)
                    {
                        Trace.traceData(this, "Leaving the session object in the Consumer", null);
                    }
                }
            }
            catch (JMSException exception)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeT()", exception, 4);
                }
                // Removal is attempted only for a durable subscription whose close did not
                // complete, and only when the linked MQException has a reason that
                // Reason.isConnectionBroken accepts.
                if (this.subscription.isDurable() && !queueClosed)
                {
                    Exception linked = exception.getLinkedException();
                    if (Trace.isOn)
                    {
                        Trace.traceData(this, "JMSException thrown while closing a durable subscription", null);
                        Trace.traceData(this, "Linked Exception:", linked);
                    }
                    if ((linked != null) && (linked is MQException))
                    {
                        int reasonCode = ((MQException) linked).getReason();
                        if (Reason.isConnectionBroken(reasonCode))
                        {
                            try
                            {
                                if (Trace.isOn)
                                {
                                    Trace.traceData(this, "The JMSException was thrown because of a broken connection. Checking if the subscription needs to be removed from the subscription list", null);
                                }
                                // A failure here is traced and swallowed, so the original close
                                // exception is still the one rethrown.
                                this.subscription.remove();
                            }
                            catch (JMSException removeException)
                            {
                                if (Trace.isOn)
                                {
                                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeT()", removeException, 5);
                                }
                            }
                        }
                    }
                }
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeT()", exception, 2);
                }
                // Rethrows the original exception with its stack intact.
                throw;
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeT()");
                }
                if (this.session != null)
                {
                    // Runs on both the normal and the exceptional path.
                    this.session.setPlayNice(false);
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeT()");
            }
        }

        /// <summary>
        /// Builds a report message whose feedback field is the given reason and whose headers come
        /// from the received message; it needs this.session to be non-null for the reply-to queue
        /// manager name.
        /// </summary>
        private MQMessage generateReport(MQJMSMessage message, int reason)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", new object[] { message, Integer.valueOf(reason) });
            }
            MQMessage reportMessage = new MQMessage();
            ByteArrayOutputStream outputStream = new ByteArrayOutputStream();
            DataOutputStream output = new DataOutputStream(outputStream);
            try
            {
                // Fixed report settings: report 0, message type 4, expiry -1, backout count 0 and
                // an empty reply-to queue, with the caller's reason placed in feedback.
                reportMessage.report = 0;
                reportMessage.messageType = 4;
                reportMessage.expiry = -1;
                reportMessage.feedback = reason;
                reportMessage.encoding = message.getEncoding();
                reportMessage.characterSet = message.getCharacterSet();
                reportMessage.format = message.getFormat();
                reportMessage.priority = message.getPriority();
                reportMessage.persistence = message.getPersistence();
                // The original message id is copied only when report bit 0x80 is set.
                if ((message.getReport() & 0x80) == 0x80)
                {
                    reportMessage.messageId = message.getMessageId();
                }
                // Example: with report bit 0x40 set, the report carries the original correlation
                // id; without it, the original message id becomes the correlation id.
                if ((message.getReport() & 0x40) == 0x40)
                {
                    reportMessage.correlationId = message.getCorrelationId();
                }
                else
                {
                    reportMessage.correlationId = message.getMessageId();
                }
                reportMessage.backoutCount = 0;
                reportMessage.replyToQueueName = "";
                reportMessage.replyToQueueManagerName = this.session.getQMName();
                reportMessage.putApplicationType = 0x1c;
                reportMessage.putApplicationName = "MQ JMS Message Consumer";
                // Mask 0x7000000 contains every bit of 0x3000000, so it must be tested first:
                // report 0x7000000 copies the whole body, 0x3000000 alone takes the next branch,
                // and neither adds no body.
                if ((message.getReport() & 0x7000000) == 0x7000000)
                {
                    byte[] messageData = message.getMessageData();
                    reportMessage.write(messageData);
                }
                else if ((message.getReport() & 0x3000000) == 0x3000000)
                {
                    string format = message.getFormat();
                    int characterSet = message.getCharacterSet();
                    try
                    {
                        // Only formats starting with "MQH" are serialised, using the message's own
                        // character set; any other format leaves the report without a body.
                        if (format.StartsWith("MQH", global::System.StringComparison.Ordinal))
                        {
                            message.writeTo(output, characterSet, true);
                            output.flush();
                            reportMessage.write(outputStream.toByteArray());
                        }
                    }
                    catch (IOException io)
                    {
                        // An IOException in this partial copy is only traced, and the report is
                        // returned without a body.
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", io, 1);
                        }
                    }
                }
            }
            catch (IOException ioException)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", ioException, 2);
                }
                // Reached by an IOException from writing the full body in the first branch, which
                // is wrapped as MQJMS1016 with the cause linked.
                JMSException jmsException = ConfigEnvironment.newException("MQJMS1016");
                jmsException.setLinkedException(ioException);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", jmsException, 1);
                }
                throw jmsException;
            }
            catch (MQException mqException)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", mqException, 3);
                }
                // An MQException from setting fields or writing data is wrapped the same way, also
                // as MQJMS1016.
                JMSException jmsException = ConfigEnvironment.newException("MQJMS1016");
                jmsException.setLinkedException(mqException);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", jmsException, 2);
                }
                throw jmsException;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", reportMessage);
            }
            // Returned unsent; the caller decides where the report goes.
            return reportMessage;
        }
    }
}
