/*
 * Consumes the one message named by a message reference, and recovers a non-transacted session by
 * backing out the queue manager's uncommitted work. consume turns the reference into get-message
 * options and opens or reuses the input queue handle cached in cbInputQueue, keyed by
 * lastQueueName. It then issues the get and maps the reason code to a JMS message, a null result
 * or a JMSException. recoverQ checks that the session is non-transacted and has a queue manager,
 * then backs out under the transaction lock. consume reaches the queue manager through getQM,
 * while recoverQ uses the qm field directly.
 */
namespace com.ibm.msg.client.wmq.v6.@jms.@internal {
       using System;
       using System.Runtime.CompilerServices;
       using IKVM.Attributes;
       using global::com.ibm.msg.client.commonservices.trace;
       using global::com.ibm.msg.client.provider;
       using global::com.ibm.msg.client.wmq.v6.@base.@internal;
       using global::com.ibm.msg.client.wmq.v6.@jms.@internal;
       using global::java.io;
       using global::java.lang;
       using global::java.util;
       using global::javax.jms;
   public partial class MQSession : global::com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, global::com.ibm.msg.client.provider.ProviderSession, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, JMSAcknowledgePoint {
    /// <summary>
    /// Returns the referenced message, or null when it is no longer on the queue or no input queue
    /// handle could be obtained. Every JMSException leaving the method, including the type-check
    /// failure and wrapped MQ errors, is first passed to connection.deliverException. The one
    /// exception is the wrap of an IOException from building the message, which is thrown as
    /// MQJMS0006 without that delivery.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][Throws(new string[] { "javax.jms.JMSException" })] 
        private ProviderMessage consume(ProviderMessageReference reference) {
            bool fieldPresent = true;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", new object[]{reference});
            }
            try {
                MQMessageReference messageReference;
                string referenceQueueName;
                MQGetMessageOptions gmo;
                MQQueueManager queueManager;
                // Only an MQMessageReference carries the queue name, token and IDs used below, so
                // any other reference type is rejected; the outer JMSException handler still
                // delivers this error to the connection.
                if (!(reference is MQMessageReference)) {
                   JMSException notReference = new JMSException("MQJMS1096");
                   if (Trace.isOn) {
                       Trace.traceData(this, "MessageReference is not an MQMessageReference.", null);
                   }
                   if (Trace.isOn) {
                       Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", notReference, 1);
                   }
                   throw notReference;
                }
                messageReference = (MQMessageReference) reference;
                referenceQueueName = messageReference.getReferenceQueue();
                if (Trace.isOn) {
                    Trace.traceData(this, new java.lang.StringBuilder().append("Got referenceQueueName = '").append(referenceQueueName).append("'").toString(), null);
                }
                // Stored in a field rather than a local, so the cached-handle check below compares
                // against the queue of the previous consume on this session.
                this.messageQueueName = referenceQueueName;
                gmo = new MQGetMessageOptions(true);
                queueManager = this.getQM();
                if (Trace.isOn) {
                    Trace.traceData(this, "Setting up GMO", null);
                }
                // When optional field 1 is present, the reference's 16-byte message token is
                // copied into gmo.msgToken and match option 32 is used; otherwise match option 1
                // is used. Array.Copy throws if the token holds fewer than 16 bytes.
                if (messageReference.checkIfOptionalFieldIsPresent(1) == fieldPresent) {
                    Array.Copy(messageReference.getMsgToken(), 0, gmo.msgToken, 0, 16);
                    gmo.matchOptions = 32;
                } else {
                    gmo.matchOptions = 1;
                }
                // These are the base options; exactly one of 4096 or 2 is then OR-ed in, depending
                // on calculateUseSPIP.
                gmo.options = 8256;
                if (this.calculateUseSPIP()) {
                    gmo.options |= 4096;
                } else {
                    gmo.options |= 2;
                }
                try {
                    // The handle is reused only if one exists and was opened for the same queue
                    // name. Otherwise any old handle is closed before the new one is opened with
                    // options 8194, so the session keeps a single cached input handle.
                    if (this.cbInputQueue == null || this.lastQueueName == null || !this.lastQueueName.Equals(this.messageQueueName)) {
                        if (Trace.isOn) {
                            Trace.traceData(this, new java.lang.StringBuilder().append("MQQueue ").append(this.messageQueueName).append(" to be opened").toString(), null);
                        }
                        if (this.cbInputQueue != null) {
                            this.cbInputQueue.close();
                        }
                        this.cbInputQueue = queueManager.accessQueue(this.messageQueueName, 8194);
                        // Recorded only after accessQueue returns, so the name always describes a
                        // handle that was actually opened.
                        this.lastQueueName = this.messageQueueName;
                        if (Trace.isOn) {
                            Trace.traceData(this, new java.lang.StringBuilder().append("Got access to ").append(this.cbInputQueue.name).toString(), null);
                        }
                    } else {
                        if (Trace.isOn) {
                            Trace.traceData(this, new java.lang.StringBuilder().append("using cached queue for ").append(this.messageQueueName).toString(), null);
                        }
                    }
                } catch (global::com.ibm.mq.MQException openException) {
                    if (Trace.isOn) {
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", openException, 1);
                    }
                    // Only a failed completion aborts here. With any other completion code the
                    // exception is dropped and the method goes on with whatever cbInputQueue
                    // holds, which is still null if no queue was ever opened.
                    if (openException.completionCode == com.ibm.mq.constants.CMQC.MQCC_FAILED) {
                        if (Trace.isOn) {
                            Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", openException, 2);
                        }
                        throw openException;
                    }
                }
                JMSMessage message;
                MQJMSMessage mqMessage;
                int reasonCode;
                message = null;
                if (this.cbInputQueue != null) {
                    // With data quantity 2, the JMS message already held by the reference is
                    // returned, and the get uses the reference's data length as its limit. A
                    // truncated-but-accepted result counts as success; any other non-zero reason
                    // discards the reused message.
                    if (messageReference.getDataQuantity() == 2) {
                        message = messageReference.getJMSMessage();
                        mqMessage = messageReference.getMQJMSMessage();
                        // Without a stored MQ message, a fresh one is created carrying the
                        // reference's message and correlation IDs for the get to use.
                        if (mqMessage == null) {
                            mqMessage = new MQJMSMessage();
                            mqMessage.setMessageId(messageReference.getMessageId());
                            mqMessage.setCorrelationId(messageReference.getCorrelId());
                        }
                        reasonCode = this.cbInputQueue.getMsg2NoExc(mqMessage, gmo, messageReference.getMsgDataLength());
                        if (reasonCode == com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED) {
                            reasonCode = com.ibm.mq.constants.CMQC.MQRC_NONE;
                        }
                        if (reasonCode != com.ibm.mq.constants.CMQC.MQRC_NONE) {
                            message = null;
                        }
                    } else {
                        mqMessage = messageReference.getMQJMSMessage();
                        if (mqMessage == null) {
                            mqMessage = new MQJMSMessage();
                            mqMessage.setMessageId(messageReference.getMessageId());
                            mqMessage.setCorrelationId(messageReference.getCorrelId());
                        }
                        // Clears the 64 bit, which 8256 includes, and keeps every other bit. For
                        // example, 8256|2 = 8258 becomes 8194, and 8256|4096 = 12352 becomes
                        // 12288.
                        gmo.options = gmo.options & -65;
                        reasonCode = this.cbInputQueue.getMsg2NoExc(mqMessage, gmo);
                        if (reasonCode == com.ibm.mq.constants.CMQC.MQRC_NONE) {
                            // The JMS message is built only after a successful get, from the MQ
                            // message and the reference's destination; an IOException thrown here
                            // surfaces as MQJMS0006.
                            message = mqMessage.createJMSMessage(this, messageReference.getDestination());
                        }
                    }
                    // No message available means the referenced message is gone, which is reported
                    // as a null result rather than an error.
                    if (reasonCode == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE) {
                        if (Trace.isOn) {
                            Trace.traceData(this, "NO_MSG_AVAILABLE - message removed from queue", null);
                        }
                        if (Trace.isOn) {
                            Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", null, 1);
                        }
                        return null;
                    }
                    if (reasonCode != com.ibm.mq.constants.CMQC.MQRC_NONE) {
                        if (Trace.isOn) {
                            Trace.traceData(this, new java.lang.StringBuilder().append("Got MQRC ").append(reasonCode).toString(), null);
                        }
                        // Any other reason code is raised as a failed MQException, so the handler
                        // below wraps it as MQJMS2002 and delivers it to the connection.
                        global::com.ibm.mq.MQException getException = new global::com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, reasonCode, this);
                        if (Trace.isOn) {
                            Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", getException, 3);
                        }
                        throw getException;
                    }
                } else {
                    // Reached when the open was skipped with a non-failed warning and no handle
                    // was ever cached; nothing can be got, so null is returned without an error.
                    if (Trace.isOn) {
                        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", null, 2);
                    }
                    return null;
                }
                // The session is attached to the message only when the session is not transacted;
                // either way the message is marked as obtained by consume.
                if (!this.getTransacted()) {
                    message._setSession(this);
                }
                message.setGotByConsume(true);
                if (Trace.isOn) {
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", message, 3);
                }
                return message;
            } catch (global::com.ibm.mq.MQException mqException) {
                if (Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", mqException, 2);
                }
                // MQ errors from the open or the get end up here and are wrapped with the MQ
                // exception linked as the cause.
                JMSException wrapped = ConfigEnvironment.newException("MQJMS2002");
                wrapped.setLinkedException(mqException);
                this.connection.deliverException(wrapped);
                if (Trace.isOn) {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", wrapped, 4);
                }
                throw wrapped;
            } catch (IOException ioException) {
                if (Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", ioException, 3);
                }
                if (Trace.isOn) {
                    Trace.traceData(this, "badly formatted message.", null);
                }
                JMSException wrapped = ConfigEnvironment.newException("MQJMS0006");
                wrapped.setLinkedException(ioException);
                if (Trace.isOn) {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", wrapped, 5);
                }
                throw wrapped;
            } catch (JMSException jmsException) {
                if (Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", jmsException, 4);
                }
                this.connection.deliverException(jmsException);
                if (Trace.isOn) {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "consume(ProviderMessageReference)", jmsException, 6);
                }
                throw jmsException;
            }
        }
        /// <summary>
        /// Fails with IllegalStateException MQJMS1020 when the session is transacted and with
        /// MQJMS2004 when there is no queue manager. Backout failures from an MQException or
        /// NullPointerException become MQJMS1021. Unlike consume, none of these errors is passed to
        /// the connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][Throws(new string[] { "javax.jms.JMSException" })] 
        private void recoverQ() {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverQ()");
            }
            try {
                string messageKey;
                string messageText;
                javax.jms.IllegalStateException stateException;
                if (this.transacted) {
                    messageKey = "MQJMS1020";
                    messageText = ConfigEnvironment.getErrorMessage(messageKey);
                    stateException = new javax.jms.IllegalStateException(messageText, messageKey);
                    if (Trace.isOn) {
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverQ()", stateException, 1);
                    }
                    throw stateException;
                }
                if (this.qm == null) {
                   JMSException noQueueManager = ConfigEnvironment.newException("MQJMS2004");
                    if (Trace.isOn) {
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverQ()", noQueueManager, 2);
                    }
                    throw noQueueManager;
                }
                try {
                    // playNice is raised before waiting on the transaction lock and cleared as
                    // soon as the lock is held, so this call sets it only for the time spent
                    // waiting.
                    this.setPlayNice(true);
                    lock (this.getTransactionLock()) {
                        this.setPlayNice(false);
                        // If the queue manager is no longer connected, nothing is backed out and
                        // the method returns normally, with only a trace entry.
                        if (this.qm.isConnected()) {
                            try {
                                this.qm.backout();
                            } catch (global::System.Exception backoutFailure) {
                               // Only a NullPointerException, mapped from the CLR exception,
                               // becomes MQJMS1021 here. Any other exception is rethrown
                               // unchanged, and an MQException rethrown this way is caught by the
                               // handler below.
                               java.lang.NullPointerException nullPointer = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.NullPointerException>(backoutFailure, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                                if (nullPointer == null) {
                                    throw;
                                }
                                if (Trace.isOn) {
                                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverQ()", nullPointer, 1);
                                }
                                JMSException recoverFailed = ConfigEnvironment.newException("MQJMS1021");
                                recoverFailed.setLinkedException(nullPointer);
                                if (Trace.isOn) {
                                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverQ()", recoverFailed, 3);
                                }
                                throw recoverFailed;
                            }
                        } else {
                            if (Trace.isOn) {
                                Trace.traceData(this, "qm not connected - race condition?", null);
                            }
                        }
                    }
                } catch (global::com.ibm.mq.MQException mqException) {
                    if (Trace.isOn) {
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverQ()", mqException, 2);
                    }
                    JMSException recoverFailed = ConfigEnvironment.newException("MQJMS1021");
                    recoverFailed.setLinkedException(mqException);
                    if (Trace.isOn) {
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverQ()", recoverFailed, 4);
                    }
                    throw recoverFailed;
                }
            } catch (JMSException jmsException) {
                // JMSExceptions raised above, including the MQJMS1021 wraps, pass through
                // unchanged; this handler only traces them.
                if (Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverQ()", jmsException, 3);
                }
                if (Trace.isOn) {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverQ()", jmsException, 5);
                }
                throw jmsException;
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recoverQ()");
            }
        }
    }
}
