/*
 * Retrieves messages for this consumer and deals with messages that keep failing. The synchronous
 * receive variants all funnel into receiveInternal with a wait value. receiveAsync fetches one
 * message through getMessage, hands it to the registered listener with bounded retries, and on
 * final failure redirects it to backoutRetryQueue. handlePoisonMessage and the redirect path both
 * act on the shared baseMessage field rather than on the message object passed around, and the
 * session's acknowledge and sync-point settings decide how retries, redirects and commits happen.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQMessageConsumer : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, com.ibm.msg.client.provider.ProviderMessageConsumer, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		/// <summary>
		/// Only the message argument is traced; the work is done on baseMessage. The message is
		/// first backed out and requeued, and only if that throws a JMSException is it removed as a
		/// bad message. If removal also fails, that second exception propagates and the requeue
		/// failure is seen only in trace.
		/// </summary>
		public virtual void handlePoisonMessage(com.ibm.msg.client.provider.ProviderMessage message)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "handlePoisonMessage(ProviderMessage)", new object[]
				{
					message
				});
			}
			try
			{
				// baseMessage must already hold the message being handled, because nothing in this
				// method sets it.
				this.backoutRequeue(this.baseMessage);
			}
			catch (javax.jms.JMSException requeueException)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "handlePoisonMessage(ProviderMessage)", requeueException, 1);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderMessage requeue failed. Treating it as a bad message", null);
				}
				// The reason passed to removeBadMessage comes from the MQException linked to the
				// requeue failure when there is one. Any other linked exception, or none, yields
				// the fixed code 2362.
				java.lang.Exception linkedException = requeueException.getLinkedException();
				int reasonCode;
				if (linkedException != null && linkedException is com.ibm.mq.MQException)
				{
					reasonCode = ((com.ibm.mq.MQException)linkedException).reasonCode;
				}
				else
				{
					reasonCode = 2362;
				}
				try
				{
					this.removeBadMessage(this.baseMessage, reasonCode);
				}
				catch (javax.jms.JMSException last)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "handlePoisonMessage(ProviderMessage)", last, 2);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "handlePoisonMessage(ProviderMessage)", last);
					}
					// Rethrows with the original stack, so callers see the removal failure, not
					// the earlier requeue failure.
					throw;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "handlePoisonMessage(ProviderMessage)");
			}
		}

		/// <summary>
		/// Returns true once attempts reaches or passes backoutThreshold. For example, with a
		/// threshold of 3, two attempts give false and three or more give true. The message
		/// argument is used only for tracing.
		/// </summary>
		public virtual bool shouldMessageBeRequeued(int attempts, com.ibm.msg.client.provider.ProviderMessage message)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "shouldMessageBeRequeued(int,ProviderMessage)", new object[]
				{
					java.lang.Integer.valueOf(attempts),
					message
				});
			}
			bool requeue = attempts >= this.backoutThreshold;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "shouldMessageBeRequeued(int,ProviderMessage)", java.lang.Boolean.valueOf(requeue));
			}
			return requeue;
		}

		public virtual com.ibm.msg.client.provider.ProviderMessage receive()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receive()");
			}
			try
			{
				// receiveInternal gets -1 here, the same value receive(long) passes for a JMS
				// timeout of 0, so a plain receive waits without a time limit.
				com.ibm.msg.client.provider.ProviderMessage providerMessage = this.receiveInternal(-1L);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receive()", providerMessage);
				}
				return providerMessage;
			}
			catch (javax.jms.JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receive()", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receive()", ex);
				}
				throw;
			}
		}

		public virtual com.ibm.msg.client.provider.ProviderMessage receive(long timeout)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receive(long)", new object[]
				{
					java.lang.Long.valueOf(timeout)
				});
			}
			// receiveInternal uses a different encoding from the JMS timeout. A timeout of 0
			// becomes -1 and -1 becomes 0, while any other value, such as 5000, is passed on
			// unchanged.
			long time = timeout;
			try
			{
				if (timeout == 0L)
				{
					time = -1L;
				}
				else if (timeout == -1L)
				{
					time = 0L;
				}
				com.ibm.msg.client.provider.ProviderMessage providerMessage = this.receiveInternal(time);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receive(long)", providerMessage);
				}
				return providerMessage;
			}
			catch (javax.jms.JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receive(long)", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receive(long)", ex);
				}
				throw;
			}
		}

		/// <summary>
		/// Returns true only when a message was fetched and the delivery loop ended, which includes
		/// the case where the message was redirected to the backout queue. Returns false when the
		/// consumer is closed, is set for neither point-to-point nor publish/subscribe, the session
		/// is not started, or no message arrived within timeOut. A missing listener or queue throws
		/// instead.
		/// </summary>
		protected internal virtual bool receiveAsync(long timeOut)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", new object[]
				{
					java.lang.Long.valueOf(timeOut)
				});
			}
			bool delivered = false;
			try
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Performing initial validity checks", null);
				}
				// A closed consumer is not an error here: the caller just gets false, which is
				// also the state left behind after a failed redirect closes the consumer.
				if (this.closed)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderMessageConsumer is closed.", null);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", java.lang.Boolean.valueOf(false), 1);
					}
					return false;
				}
				if (this.listener == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "No registered ProviderMessageListener.", null);
					}
					javax.jms.JMSException noListenerException = ConfigEnvironment.newException("MQJMS1012");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", noListenerException, 1);
					}
					throw noListenerException;
				}
				if (this.queue == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Queue is null.", null);
					}
					javax.jms.JMSException noQueueException = ConfigEnvironment.newException("MQJMS2001");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", noQueueException, 2);
					}
					throw noQueueException;
				}
				// A consumer configured for neither messaging style quietly delivers nothing.
				if (!this.setForPTP && !this.setForPubSub)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", java.lang.Boolean.valueOf(false), 2);
					}
					return false;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Validity checks passed.", null);
				}
				// The transacted flag is read before the started check and is used below to decide
				// whether to attach the session before delivery.
				bool transacted = this.session.getTransacted();
				if (!this.session.isStarted())
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is not started, returning immediately", null);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", java.lang.Boolean.valueOf(false), 3);
					}
					return false;
				}
				// A null result means nothing arrived within timeOut; delivered then stays false
				// and no listener is called.
				com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage jmsmessage = this.getMessage(timeOut);
				if (jmsmessage != null)
				{
					// Under JMS client acknowledge (2) without a transaction, the session is
					// attached before the listener sees the message. For modes 2 or 0 it is
					// attached again after delivery.
					if (!transacted && this.acknowledgeMode == 2)
					{
						jmsmessage._setSession(this.session);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "entering async delivery block", null);
					}
					// The listener is checked a second time here; if it is null at this point, a
					// NoMsgListenerException is thrown rather than the MQJMS1012 error used
					// earlier.
					if (this.listener != null)
					{
						bool deliver = true;
						int attempts = 0;
						// Each pass clears deliver first, so the loop repeats only when the catch
						// block asks for a redelivery. A listener that returns normally ends the
						// loop after one call.
						while (deliver)
						{
							deliver = false;
							attempts++;
							try
							{
								this.listener.onMessage(jmsmessage);
							}
							catch (global::System.Exception eventException)
							{
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", eventException, 1);
								}
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Exception thrown from ProviderMessageListener.onMessage()", null);
								}
								java.util.HashMap hashMap = new java.util.HashMap();
								hashMap.put("Exception", eventException);
								hashMap.put("Message", "MQJMS1034");
								com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "receiveAsync(long)", PROBE_01, hashMap, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
								// Retries happen only under JMS auto (1) or dups-ok (3)
								// acknowledge while attempts is below maxAsyncAttempts. With
								// maxAsyncAttempts of 3, failures on attempts 1 and 2 retry and a
								// failure on attempt 3 goes to the backout queue. In other modes
								// the first failure goes straight to redirection.
								if ((this.acknowledgeMode == 1 || this.acknowledgeMode == 3) && attempts < this.maxAsyncAttempts)
								{
									if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "We will attempt to redeliver this message", null);
									}
									deliver = true;
									// The redelivered flag is set on the same message object, so
									// the listener can tell the retry apart from the first
									// delivery.
									jmsmessage.setJMSRedelivered(true);
									continue;
								}
								try
								{
									// Throwing inside this try means a missing backout queue takes
									// the same path as a failed redirect: FFST, closing the
									// consumer, and rethrowing.
									if (this.backoutRetryQueue == null)
									{
										javax.jms.JMSException noBackoutQueueException = ConfigEnvironment.newException("MQJMS1022");
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
										{
											com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "receiveAsync() no backout queue defined.", null);
										}
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
										{
											com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", noBackoutQueueException, 3);
										}
										throw noBackoutQueueException;
									}
									// The redirect is made without synchronization when syncPoint
									// is 3, or when syncPoint is 2 and the message persistence is
									// not 1; every other combination uses a synchronous redirect.
									bool syncRedirect = true;
									if (this.syncPoint == 3 || (this.syncPoint == 2 && this.baseMessage.getPersistence() != 1))
									{
										syncRedirect = false;
									}
									this.session.redirectMessage(this.backoutRetryQueue, this.baseMessage, syncRedirect);
									// Only the syncPoint 2, non-1 persistence case acknowledges
									// internally after the redirect; syncPoint 3 does not.
									if (this.syncPoint == 2 && this.baseMessage.getPersistence() != 1)
									{
										this.session._acknowledgeInternal();
									}
								}
								catch (javax.jms.JMSException last)
								{
									if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", last, 2);
									}
									if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "failed to redirect message. Closing receiver", null);
									}
									hashMap = new java.util.HashMap();
									hashMap.put("Exception", last);
									hashMap.put("Message", "MQJMS1022");
									com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "receiveAsync(long)", PROBE_02, hashMap, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
									// The consumer is closed before the exception is rethrown, so
									// later receiveAsync calls return false at the closed check
									// instead of retrying the same message.
									this.close(false, null);
									if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", last, 4);
									}
									throw;
								}
							}
						}
					}
					else
					{
						com.ibm.mq.jms.NoMsgListenerException noMsgListenerException = new com.ibm.mq.jms.NoMsgListenerException("no message listener registered");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", noMsgListenerException, 5);
						}
						throw noMsgListenerException;
					}
					// This runs after both normal delivery and a successful redirect, so a
					// redirected message is committed in the same way as a delivered one.
					if (this.session.getCommitRequired())
					{
						this.commitIfRequired(true, false);
					}
					if (this.session.getAcknowledgeMode() == 2 || this.session.getAcknowledgeMode() == 0)
					{
						jmsmessage._setSession(this.session);
					}
					delivered = true;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", java.lang.Boolean.valueOf(delivered), 4);
				}
				return delivered;
			}
			catch (javax.jms.JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", ex, 3);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveAsync(long)", ex, 6);
				}
				throw;
			}
		}

		public virtual com.ibm.msg.client.provider.ProviderMessage receiveNoWait()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveNoWait()");
			}
			try
			{
				// A wait value of 0 asks receiveInternal not to wait, matching the -1 to 0 mapping
				// in receive(long).
				com.ibm.msg.client.provider.ProviderMessage providerMessage = this.receiveInternal(0L);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveNoWait()", providerMessage);
				}
				return providerMessage;
			}
			catch (javax.jms.JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveNoWait()", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "receiveNoWait()", ex);
				}
				throw;
			}
		}

		public virtual void setMessageListener(com.ibm.msg.client.provider.ProviderMessageListener listener)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageListener(ProviderMessageListener)", "setter", listener);
			}
			// Point-to-point takes precedence if both flags are set. If neither is set, the
			// listener is dropped and only the trace records the call.
			if (this.setForPTP)
			{
				this.setMessageListenerQ(listener);
			}
			else if (this.setForPubSub)
			{
				this.setMessageListenerT(listener);
			}
		}
	}
}
