/*
 * Moves a message that a consumer cannot deliver onto the queue manager's dead-letter queue, and
 * registers or clears an asynchronous listener with the owning session. deadLetter wraps the
 * message in a DLH aimed at the consumer's queue or its backout-retry queue and puts it to the
 * dead-letter queue. If the message asks for one, it also sends a generated report to the
 * message's reply-to queue, then commits unless the session is transacted or in acknowledge mode
 * 2. Failures in that put sequence are held in locals and dealt with afterwards: for
 * non-persistent messages the error is absorbed, while persistent ones are backed out and
 * rethrown. The two listener setters differ only in the error key used for a closed consumer; both
 * store the listener in the shared listener field and then add this consumer to, or remove it
 * from, the session's async set.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal {
    public partial class MQMessageConsumer : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, com.ibm.msg.client.provider.ProviderMessageConsumer, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
        private void deadLetter(MQJMSMessage message, int reason) {
            // Every trace call here is guarded by Trace.isOn, so the argument arrays and trace
            // strings are built only when tracing is enabled.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)", new object[]{message, java.lang.Integer.valueOf(reason)});
            }
            // These locals are declared outside the try so the failure handling and the final
            // close-and-commit block can see which queues were opened and whether a report was
            // built; any still null means that step was never reached.
            com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage report = null;
            string replyToQueueName = null;
            string replyToQueueManagerName = null;
            com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue deadLetterQueue = null;
            com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue replyQueue = null;
            // At most one of these gets set. The try records the first MQ or JMS failure instead
            // of handling it inline, so the choice to absorb, back out or rethrow is made in one
            // place after the try.
            com.ibm.mq.MQException mqFailure = null;
            javax.jms.JMSException jmsFailure = null;
            try {
                // The dead-letter queue name is fetched from the queue manager only while
                // mqDLQName is null and is then cached on the consumer. An empty result is cached
                // too, so later calls fail at the check below without querying again.
                if (mqDLQName == null) {
                    mqDLQName = Utils.inquireString(session.getQM(), 2006);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "DLQ = <" + mqDLQName + ">", null);
                }
                // This throw is inside the try, so it is caught by the JMSException handler below.
                // For a non-persistent message that error is then absorbed and the method goes on
                // to the commit step with nothing put to any queue.
                if (mqDLQName == null || mqDLQName.Length == 0) {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Unable to find DLQ name - is one defined?", null);
                    }
                    javax.jms.JMSException noDeadLetterQueue = ConfigEnvironment.newException("MQJMS1079");
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)", noDeadLetterQueue, 1);
                    }
                    throw noDeadLetterQueue;
                }
                // A report is generated only when one of the bits in this mask is set in the
                // message's report options. The reply-to names are trimmed because they are used
                // as they stand as the queue and queue manager names when the report is put below.
                if ((message.getReport() & 117440512) != 0) {
                    report = generateReport(message, reason);
                    replyToQueueName = message.getReplyToQueueName().Trim();
                    replyToQueueManagerName = message.getReplyToQueueManagerName().Trim();
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Constructing DLH", null);
                }
                // The DLH carries the reason passed in, the session's queue manager name and a
                // destination queue. The destination is the backout-retry queue when one is
                // configured and non-empty, otherwise the consumer's own queue; for example, with
                // backoutRetryQueue empty and queue.name "Q1", destQName becomes "Q1".
                DLH header = new DLH();
                header.reason = reason;
                if (backoutRetryQueue == null || backoutRetryQueue.Length == 0) {
                    header.destQName = queue.name;
                } else {
                    header.destQName = backoutRetryQueue;
                }
                header.destQMgrName = session.getQMName();
                header.putApplType = 28;
                header.putApplName = "MQ JMS ConnectionConsumer";
                // The put date and time come from a calendar fixed to GMT, so the header timestamp
                // does not depend on the process's local time zone.
                java.util.GregorianCalendar now = new java.util.GregorianCalendar(java.util.TimeZone.getTimeZone("GMT"));
                header.putDate = Utils.getDate(now);
                header.putTime = Utils.getTime(now);
                com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage deadLetterMessage = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
                // The header is written into a new MQMessage together with the original message,
                // and this new message, not the consumer's MQJMSMessage, is what goes to the
                // dead-letter queue.
                header.write(deadLetterMessage, message);
                int openOptions = 8720;
                // The dead-letter queue is opened on the session's queue manager on every call. It
                // is closed either in the final block or through closeIgnoringFailure on a failure
                // path.
                deadLetterQueue = session.getQM().accessQueue(mqDLQName, openOptions, session.getQMName(), null, null);
                com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions putOptions = new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions();
                putOptions.options = 514;
                // The consumer's queue is passed as the context reference for this put, alongside
                // the option value set just above.
                putOptions.contextReference = queue;
                deadLetterQueue.put(deadLetterMessage, putOptions);
                // The report is attempted only after the dead-letter put has returned; if that put
                // threw, control has already gone to the MQException handler.
                if (report != null) {
                    try {
                        openOptions = 8720;
                        replyQueue = session.getQM().accessQueue(replyToQueueName, openOptions, replyToQueueManagerName, null, null);
                        putOptions = new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions();
                        putOptions.options = 514;
                        putOptions.contextReference = queue;
                        replyQueue.put(report, putOptions);
                    } catch (com.ibm.mq.MQException reportFailure) {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)", reportFailure, 1);
                        }
                        header.destQName = replyToQueueName;
                        header.destQMgrName = replyToQueueManagerName;
                        header.reason = reportFailure.reasonCode;
                        header.write(report);
                        deadLetterQueue.put(report, putOptions);
                    }
                }
            } catch (com.ibm.mq.MQException ex) {
                mqFailure = ex;
            } catch (javax.jms.JMSException ex) {
                jmsFailure = ex;
            }
            if (mqFailure != null) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)", mqFailure, 2);
                }
                // A message that is no longer there counts as success, so the code falls through
                // to the close-and-commit block as if the put had worked.
                if (mqFailure.reasonCode == com.ibm.mq.MQException.MQRC_NO_MSG_AVAILABLE) {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderMessage to dead-letter has disappeared! Continue as normal", null);
                    }
                } else if (message != null && message.getPersistence() == 0) {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Could not send report message, but message isnon-persistent - so subsume the error", null);
                    }
                } else {
                    try {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "backing out attempt to send Report message", null);
                        }
                        // Backout is done here only outside a transacted session and outside
                        // acknowledge mode 2, which the trace text calls Client Ack. In those
                        // cases only the rethrow happens. A failing backout is traced and dropped,
                        // so the MQ error being handled is the one reported.
                        if (session.getTransacted() || session.getAcknowledgeMode() == 2) {
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Unable to backout Report message as session is transacted or Client Ack", null);
                            }
                        } else {
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "backing out Report message", null);
                            }
                            session.getQM().backout();
                        }
                    } catch (com.ibm.mq.MQException backoutFailure) {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)", backoutFailure, 3);
                        }
                    }
                    // Whatever happened to the backout, the MQ error is rethrown wrapped as
                    // MQJMS1079, so the commit below is skipped; the queue handles opened above
                    // are closed first.
                    closeIgnoringFailure(deadLetterQueue);
                    closeIgnoringFailure(replyQueue);
                    // The MQ failure is kept as the linked exception of the MQJMS1079 error, so
                    // the caller can still read its reason code.
                    javax.jms.JMSException failure = ConfigEnvironment.newException("MQJMS1079");
                    failure.setLinkedException(mqFailure);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)", failure, 2);
                    }
                    throw failure;
                }
            } else if (jmsFailure != null) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)", jmsFailure, 4);
                }
                if (message != null && message.getPersistence() == 0) {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderMessage is non-persistent so ignoring error", null);
                    }
                } else {
                    try {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "backing out attempt to DLQ message", null);
                        }
                        if (session.getTransacted() || session.getAcknowledgeMode() == 2) {
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Unable to backout DLQ'd message as session is transacted or Client Ack", null);
                            }
                        } else {
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "backing out DLQ'd message", null);
                            }
                            session.getQM().backout();
                        }
                    } catch (com.ibm.mq.MQException backoutFailure) {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)", backoutFailure, 5);
                        }
                    }
                    // The queue handles opened above are closed before the rethrow, as on the MQ
                    // failure path.
                    closeIgnoringFailure(deadLetterQueue);
                    closeIgnoringFailure(replyQueue);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)", jmsFailure, 3);
                    }
                    throw jmsFailure;
                }
            }
            // Reached only when nothing failed or the failure was absorbed above. Both handles are
            // closed before the commit, and a failure to close is caught by the same handler as a
            // commit failure and reported as MQJMS1079.
            try {
                if (deadLetterQueue != null) {
                    deadLetterQueue.close();
                }
                if (replyQueue != null) {
                    replyQueue.close();
                }
                // Same rule as on the backout paths: the commit is issued here only when the
                // session is neither transacted nor in acknowledge mode 2; otherwise it is not
                // done by this method.
                if (session.getTransacted() || session.getAcknowledgeMode() == 2) {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Unable to commit requeued message as session is transacted or Client Ack", null);
                    }
                } else {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "commiting requeued message", null);
                    }
                    session.getQM().commit();
                }
            } catch (com.ibm.mq.MQException commitFailure) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)", commitFailure, 6);
                }
                // The commit or close failure is linked to the MQJMS1079 error so its MQ reason
                // code stays available to the caller.
                javax.jms.JMSException failure = ConfigEnvironment.newException("MQJMS1079");
                failure.setLinkedException(commitFailure);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)", failure, 4);
                }
                throw failure;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int)");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
        private void setMessageListenerQ(com.ibm.msg.client.provider.ProviderMessageListener messageListener) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerQ(ProviderMessageListener)", new object[]{messageListener});
            }
            try {
                // IllegalStateException is a JMSException, so this throw is also caught by the
                // handler below, traced there and rethrown unchanged.
                if (closed || session == null) {
                    string errorMessage = ConfigEnvironment.getErrorMessage("MQJMS3033");
                    javax.jms.IllegalStateException illegalState = new javax.jms.IllegalStateException(errorMessage);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerQ(ProviderMessageListener)", illegalState, 1);
                    }
                    throw illegalState;
                }
                if (messageListener != null && session.hasMessageListener()) {
                    javax.jms.JMSException alreadyListening = ConfigEnvironment.newException("MQJMS1013");
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerQ(ProviderMessageListener)", alreadyListening, 2);
                    }
                    throw alreadyListening;
                }
                // The field is assigned before the session is updated, so if addAsync or
                // removeAsync throws, listener already holds the new value when the exception
                // propagates.
                listener = messageListener;
                if (messageListener == null) {
                    session.removeAsync(this);
                } else {
                    session.addAsync(this);
                }
            } catch (javax.jms.JMSException failure) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerQ(ProviderMessageListener)", failure);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerQ(ProviderMessageListener)", failure, 3);
                }
                throw failure;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerQ(ProviderMessageListener)");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
        private void setMessageListenerT(com.ibm.msg.client.provider.ProviderMessageListener messageListener) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerT(ProviderMessageListener)", new object[]{messageListener});
            }
            try {
                if (closed || session == null) {
                    string errorMessage = ConfigEnvironment.getErrorMessage("MQJMS3034");
                    javax.jms.IllegalStateException illegalState = new javax.jms.IllegalStateException(errorMessage);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerT(ProviderMessageListener)", illegalState, 1);
                    }
                    throw illegalState;
                }
                // As in setMessageListenerQ, clearing the listener with null is never blocked by
                // this check.
                if (messageListener != null && session.hasMessageListener()) {
                    javax.jms.JMSException alreadyListening = ConfigEnvironment.newException("MQJMS1013");
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerT(ProviderMessageListener)", alreadyListening, 2);
                    }
                    throw alreadyListening;
                }
                // The listener is stored before addAsync or removeAsync runs, so a failure there
                // leaves the field already changed.
                listener = messageListener;
                if (messageListener == null) {
                    session.removeAsync(this);
                } else {
                    session.addAsync(this);
                }
            } catch (javax.jms.JMSException failure) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerT(ProviderMessageListener)", failure);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerT(ProviderMessageListener)", failure, 3);
                }
                throw failure;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListenerT(ProviderMessageListener)");
            }
        }

        // Closes a queue opened by deadLetter on a failure path; a failure to close is ignored, as
        // the failure being handled is the one reported.
        private void closeIgnoringFailure(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue queue) {
            try {
                // The handle is null when the failure came before that queue was opened. For
                // example, a missing dead-letter queue name leaves both handles null.
                if (queue != null) {
                    queue.close();
                }
            } catch (com.ibm.mq.MQException) {
            }
        }
    }
}
