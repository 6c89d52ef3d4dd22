/*
 * Registers and deregisters publish/subscribe subscriptions with a queued broker by exchanging
 * command messages over the session's queue manager. openSubscription opens a subscriber queue,
 * puts a deferred "DeregSub" message, sends "RegSub" with the same correlation id, then parses the
 * broker's reply. If any step fails, a local bit mask records which undo steps apply, and the
 * catch block runs them before rethrowing. closeSubscription reverses a successful open: it sends
 * "DeregSub", drains leftover messages, closes a shared queue and cancels the deferred message.
 * durableUnsubscribe forwards to a three-argument overload, and close() only traces.
 */
using com.ibm.mq.jmqi;

using com.ibm.mq.jmqi.handles;

using com.ibm.msg.client.commonservices.trace;

using com.ibm.msg.client.wmq.common;

using com.ibm.msg.client.wmq.common.@internal;

using com.ibm.msg.client.wmq.v6.@base.@internal;

using java.lang;

using javax.jms;

using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed partial class MQBrokerSubscriptionEngine : MQSubscriptionEngine
	{
		/// <summary>
		/// Returns a registered MQBrokerSubscription or throws a JMSException after undoing
		/// whatever broker and queue state was already created.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override MQSubscription openSubscription(MQSession aMQSession, WMQDestination wmqDest, string selector, bool noLocal, bool durable, string subscriptionName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", new object[]
				{
					aMQSession,
					wmqDest,
					selector,
					Boolean.valueOf(noLocal),
					Boolean.valueOf(durable),
					subscriptionName
				});
			}
			// These stay null until their step succeeds, so the cleanup code can tell how far the
			// method got.
			MQBrokerSubscription subscription = null;
			MQQueue subscriberQueue = null;
			byte[] deferredMsgId = null;
			string clientId = WMQCommonUtils.escapeString(getMQConnection().getClientID());
			// Base command options: a non-durable subscription sends 65536; a durable one gets bit
			// 1 as well, giving 65537.
			int options = 65536;
			MQMsg2 mqMsg = new MQMsg2();
			JmqiEnvironment jmqiEnv = MQSESSION.getJmqiEnv();
			// Cleanup mask: bit 4 means send a "DeregSub" during cleanup and bit 1 means cancel
			// the deferred message. It starts at 0, so a failure before the deferred put undoes no
			// broker state.
			Pint cleanupFlags = jmqiEnv.newPint(0);
			int failIfQuiesce;
			// The destination's own failIfQuiesce property wins; the session value is used only
			// when no destination is given.
			if (wmqDest != null)
			{
				failIfQuiesce = wmqDest.getIntProperty("failIfQuiesce");
			}
			else
			{
				failIfQuiesce = aMQSession.getFailIfQuiesce();
			}
			try
			{
				if (durable)
				{
					options |= 1;
				}
				string qmName = aMQSession.getQMName();
				// The subscription object is built before the queue is opened, so every later
				// cleanup call has a subscription to pass.
				subscription = new MQBrokerSubscription(this, aMQSession, false, durable, qmName, clientId, null, wmqDest, selector, noLocal, subscriptionName, null, null);
				// Once this queue is open, any later failure reaches the outer catch, which closes
				// it.
				subscriberQueue = openSubscriberQueue(aMQSession, subscriptionName, durable, false, failIfQuiesce);
				subscription.setSubscriberQueue(subscriberQueue);
				subscription.setQueueName(subscriberQueue.name);
				mqMsg.setMessageType(1);
				mqMsg.setReport(0);
				MQPutMessageOptions putMessageOptions = new MQPutMessageOptions(true);
				if (durable)
				{
					// Durable subscriptions add 128 to the put options of the deferred message.
					putMessageOptions.options += 128;
				}
				if (failIfQuiesce == 1)
				{
					putMessageOptions.options |= 8192;
				}
				// The deferred "DeregSub" is put before registering. Its correlation id becomes
				// the subscription's id, and the message id read back from mqMsg is what cleanup
				// and closeSubscription later cancel.
				byte[] correlId = setDeferredMessage(subscription, "DeregSub", options, mqMsg, putMessageOptions);
				deferredMsgId = mqMsg.getMessageId();
				if (Trace.isOn)
				{
					Trace.traceData(this, "Put deferred message, correID:", correlId);
				}
				try
				{
					// A fresh message keeps the ids of the deferred put off the "RegSub" command;
					// only durable subscriptions carry the correlation id explicitly.
					mqMsg = new MQMsg2();
					subscription.setCorrelationId(correlId);
					if (durable)
					{
						mqMsg.setCorrelationId(correlId);
						options |= 1;
					}
					mqMsg.setMessageType(1);
					mqMsg.setReport(0);
					sendBrokerMessage(subscription, "RegSub", options, mqMsg, null);
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 1);
					}
					// The "RegSub" was not sent, so there is nothing to deregister: bit 4 is
					// cleared and only the deferred message is cancelled.
					cleanupFlags.x &= -5;
					cleanupFlags.x |= 1;
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 1);
					}
					throw;
				}
				try
				{
					// A broker version of 0 or -1 selects the RFH1 trace text; the response is
					// read the same way in both cases.
					if (getMQConnection().getBrkVersion() == 0 || getMQConnection().getBrkVersion() == -1)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "Receiving RFH1 ProviderMessage from broker", null);
						}
						new RFH1BrokerMessageImpl();
					}
					else if (Trace.isOn)
					{
						Trace.traceData(this, "Receiving RFH2 ProviderMessage from broker", null);
					}
					MQBrokerMessage brokerResponse = getBrokerResponse(aMQSession, mqMsg, true);
					// Completion code 0 clears both cleanup bits; code 1 and any unrecognised code
					// set both bits, so a "DeregSub" is sent; code 2 sets only bit 1. For example,
					// code 2 with reason MQRC_NOT_AUTHORIZED cancels the deferred message and
					// reports the user id.
					switch (Integer.parseInt(brokerResponse.@get("MQPSCompCode")))
					{
					case 1:
					{
						// Even with code 1, the broker is sent a "DeregSub" and the open fails.
						cleanupFlags.x |= 4;
						cleanupFlags.x |= 1;
						int reason = Integer.parseInt(brokerResponse.@get("MQPSReason"));
						string reasonText = brokerResponse.@get("MQPSReasonText");
						com.ibm.mq.jms.BrokerCommandFailedException.loadLinkageError();
						com.ibm.mq.jms.BrokerCommandFailedException warningException = new com.ibm.mq.jms.BrokerCommandFailedException(new StringBuilder().append("Broker command failed: ").append(reasonText).append(" Reason code ").append(reason).toString(), new StringBuilder().append("MQRCCF").append(Integer.toString(reason)).toString());
						warningException.setReason(reason);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", warningException, 2);
						}
						throw warningException;
					}
					case 2:
					{
						cleanupFlags.x &= -5;
						cleanupFlags.x |= 1;
						int reason = Integer.parseInt(brokerResponse.@get("MQPSReason"));
						string reasonText = brokerResponse.@get("MQPSReasonText");
						com.ibm.mq.jms.BrokerCommandFailedException.loadLinkageError();
						com.ibm.mq.jms.BrokerCommandFailedException failedException = new com.ibm.mq.jms.BrokerCommandFailedException(new StringBuilder().append("Broker command failed: ").append(reasonText).append(" Reason code ").append(reason).toString(), new StringBuilder().append("MQRCCF").append(Integer.toString(reason)).toString());
						failedException.setReason(reason);
						// The user id is read from the reply only for the not-authorized reason.
						if (reason == com.ibm.mq.constants.CMQC.MQRC_NOT_AUTHORIZED)
						{
							failedException.setUserId(brokerResponse.@get("MQPSUserId"));
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", failedException, 3);
						}
						throw failedException;
					}
					case 0:
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "non-durable RegSub command processed ok", null);
						}
						cleanupFlags.x &= -5;
						cleanupFlags.x &= -2;
						break;
					}
					default:
					{
						cleanupFlags.x |= 4;
						cleanupFlags.x |= 1;
						if (Trace.isOn)
						{
							Trace.traceData(this, new StringBuilder().append("unrecognized completion code: ").append(brokerResponse.@get("MQPSCompCode")).toString(), null);
						}
						string errorMessage = ConfigEnvironment.getErrorMessage("MQJMS1087");
						com.ibm.mq.jms.BrokerCommandFailedException.loadLinkageError();
						com.ibm.mq.jms.BrokerCommandFailedException unknownException = new com.ibm.mq.jms.BrokerCommandFailedException(errorMessage, new StringBuilder().append("MQRCCF").append(brokerResponse.@get("MQPSCompCode")).toString());
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", unknownException, 4);
						}
						throw unknownException;
					}
					}
				}
				catch (com.ibm.mq.jms.NoBrokerResponseException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 2);
					}
					// With no reply, the broker's state is unknown, so cleanup both deregisters
					// and cancels the deferred message.
					cleanupFlags.x |= 4;
					cleanupFlags.x |= 1;
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 5);
					}
					throw;
				}
				// The deferred message id is stored only after a successful reply, for
				// closeSubscription to cancel.
				subscription.setDeferredMsgId(deferredMsgId);
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 3);
				}
				// Undo steps run in reverse order of creation: deregister, cancel the deferred
				// message, then close the queue. The original exception is rethrown unless closing
				// the queue fails.
				if ((cleanupFlags.x & 4) != 0)
				{
					// Cleanup's "DeregSub" uses options 1 alone, reusing the last message with its
					// data cleared.
					options = 1;
					mqMsg.clearMessageData();
					sendBrokerMessage(subscription, "DeregSub", options, mqMsg, null);
				}
				if ((cleanupFlags.x & 1) != 0)
				{
					cancelDeferredMessage(aMQSession, deferredMsgId);
				}
				if (subscriberQueue != null && subscriberQueue.isOpen())
				{
					try
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "deleting subscription queue", null);
						}
						if (!durable)
						{
							// Only non-durable queues get closeOptions 2; durable queues close
							// with their existing options.
							subscriberQueue.closeOptions = 2;
						}
						subscriberQueue.close();
					}
					catch (com.ibm.mq.MQException mqe)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", mqe, 4);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "queue delete failed", null);
						}
						string errorMessage2 = ConfigEnvironment.getErrorMessage("MQJMS2000");
						// This exception replaces the one that started the cleanup; that one is
						// not linked to it.
						com.ibm.mq.jms.BrokerCommandFailedException deleteException = new com.ibm.mq.jms.BrokerCommandFailedException(errorMessage2, "MQJMS2000");
						deleteException.setLinkedException(mqe);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", deleteException, 6);
						}
						throw deleteException;
					}
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 7);
				}
				throw;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", subscription);
			}
			return subscription;
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override void closeSubscription(MQSubscription aMQSubscription)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeSubscription(MQSubscription)", new object[1]
				{
					aMQSubscription
				});
			}
			int options = 0;
			MQMsg2 mqMsg = new MQMsg2();
			try
			{
				if (!(aMQSubscription is MQBrokerSubscription))
				{
					JMSException typeException = ConfigEnvironment.newException("MQJMS3049");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeSubscription(MQSubscription)", typeException, 1);
					}
					throw typeException;
				}
				MQBrokerSubscription subscription = (MQBrokerSubscription)aMQSubscription;
				if (subscription.isClosed() || subscription.getMQSession() == null)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "null or closed session. Subscription should already be closed. Returning", null);
					}
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeSubscription(MQSubscription)", 1);
					}
					return;
				}
				MQQueue subscriberQueue = subscription.getSubscriberQueue();
				options |= 65536;
				mqMsg.setMessageType(1);
				mqMsg.setReport(0);
				if (subscription.isSharedQueue())
				{
					// Shared queues add bit 1 and the stored correlation id, so 65536 becomes
					// 65537.
					options++;
					mqMsg.setCorrelationId(subscription.getCorrelationId());
				}
				sendBrokerMessage(subscription, "DeregSub", options, mqMsg, null);
				if (subscription.getMQSession() == null && Trace.isOn)
				{
					Trace.traceData(this, "session is null", null);
				}
				// Leftover messages are removed using the queue name and correlation id kept on
				// the subscription, after the broker has been told to stop publishing.
				cleanupUnconsumedMessages(aMQSubscription.getMQSession(), aMQSubscription.isSharedQueue(), aMQSubscription.getQueueName(), aMQSubscription.getCorrelationId(), mqMsg);
				// Only a shared subscriber queue is closed here.
				if (aMQSubscription.isSharedQueue() && subscriberQueue != null && subscriberQueue.isOpen())
				{
					try
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "closing subscription queue", null);
						}
						subscriberQueue.close();
					}
					catch (com.ibm.mq.MQException mqe)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeSubscription(MQSubscription)", mqe, 1);
						}
						JMSException closeException = ConfigEnvironment.newException("MQJMS2000");
						closeException.setLinkedException(mqe);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeSubscription(MQSubscription)", closeException, 2);
						}
						throw closeException;
					}
				}
				// Cancels the deferred "DeregSub" whose id openSubscription stored; this runs
				// last, after the explicit "DeregSub" has been sent.
				cancelDeferredMessage(subscription.getMQSession(), subscription.getDeferredMsgId());
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeSubscription(MQSubscription)", ex, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeSubscription(MQSubscription)", ex, 3);
				}
				throw;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeSubscription(MQSubscription)", 2);
			}
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override void durableUnsubscribe(MQSession aMQsession, string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "durableUnsubscribe(MQSession,String)", new object[2]
				{
					aMQsession,
					name
				});
			}
			durableUnsubscribe(aMQsession, name, false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "durableUnsubscribe(MQSession,String)");
			}
		}

		/// <summary>
		/// The engine holds no resources of its own to release here, so only entry and exit are
		/// traced.
		/// </summary>
		public override void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "close()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "close()");
			}
		}
	}

}
