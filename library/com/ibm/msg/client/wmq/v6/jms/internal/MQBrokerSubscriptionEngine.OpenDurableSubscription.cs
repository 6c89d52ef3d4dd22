/*
 * Opens a durable subscription by registering it with the publish/subscribe broker through a
 * deferred message and a register command, then checking the broker's reply against what was asked
 * for. The Pint created from the JMQI environment carries cleanup flags: the register helpers and
 * the reply checks set bits in it, and the outer catch reads them to decide what to undo. When the
 * broker's stored subscription differs from the request, or its reply flags an earlier update
 * error, the method closes and unsubscribes it and then calls itself again with the same
 * arguments. When clone support is on (WSClone equal to 1), the method also records the
 * subscription in the shared localSubscriptions table. Failed reasons 3155 and 3156 are handed to
 * webSphereCloneHandling. The instance field durableSubscriptionMessage is reset here and is read
 * again during cleanup.
 */
using System;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;

using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed partial class MQBrokerSubscriptionEngine : MQSubscriptionEngine
	{
		/// <summary>
		/// Returns either a subscription built here, one from a recursive re-registration, or one
		/// from clone handling. Every failure path rethrows a JMSException after the outer catch
		/// has undone whatever the cleanup bits record.
		/// </summary>
		public override MQSubscription openDurableSubscription(MQSession session, WMQDestination destMeta, string selector, bool noLocal, bool shared, string queueName, string subName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", new object[] { session, destMeta, selector, java.lang.Boolean.valueOf(noLocal), java.lang.Boolean.valueOf(shared), queueName, subName });
			}
			string fullName = null;
			MQBrokerSubscription subscription = null;
			byte[] correlationId = null;
			byte[] messageId = null;
			JmqiEnvironment jmqiEnv = MQSESSION.getJmqiEnv();
			// Cleanup bits, starting at 0. Bit 1 means the deferred message must be cancelled and
			// bit 2 means a DeregSub must be sent. Bit 8, when clear, is traced as closing the
			// subscriber queue. Setting 9 marks bits 1 and 8, and 11 marks bits 1, 2 and 8.
			Pint pint = jmqiEnv.newPint(0);
			// Set to 1 only once the fullName entry is in localSubscriptions, so cleanup removes
			// only an entry this call added.
			int localSubscriptionRegistered = 0;
			string receivedSubName = null;
			// Reset so the DeregSub cleanup uses the message prepared during this call rather than
			// one left by an earlier call.
			durableSubscriptionMessage = null;
			if (Trace.isOn && WSClone == 1)
			{
				Trace.traceData(this, "WebSphere clones enabled", null);
			}
			// Defaults to 1; a destination's failIfQuiesce property overrides the session's value,
			// and the session is consulted only when destMeta is null.
			int failIfQuiesce = 1;
			if (destMeta != null)
			{
				failIfQuiesce = destMeta.getIntProperty("failIfQuiesce");
			}
			else if (session != null)
			{
				failIfQuiesce = session.getFailIfQuiesce();
			}
			try
			{
				// A durable subscription is identified by client ID, so a connection without one
				// fails with MQJMS3024 before anything is sent to the broker.
				string clientID = getMQConnection().getClientID();
				if (clientID == null)
				{
					JMSException noClientId = ConfigEnvironment.newException("MQJMS3024");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", noClientId, 1);
					}
					throw noClientId;
				}
				subscription = new MQBrokerSubscription(this, session, /*isDurable: */ true, shared, session.getQMName(), clientID, subName, destMeta, selector, noLocal, queueName, null, null);
				string escapedQMName = WMQCommonUtils.escapeString(session.getQMName());
				string escapedClientID = WMQCommonUtils.escapeString(getMQConnection().getClientID());
				string escapedSubName = WMQCommonUtils.escapeString(subName);
				// Broker-side name. For example, queue manager QM1, client ID app and subscription
				// s1 give JMS:QM1:app:s1 when escaping changes none of them.
				fullName = "JMS" + ":" + escapedQMName + ":" + escapedClientID + ":" + escapedSubName;
				if (Trace.isOn)
				{
					Trace.traceData(this, "Fullname = '" + fullName + "'", null);
				}
				string subUserData;
				// A null or whitespace-only selector gives empty user data. Otherwise a selector
				// a>1 becomes sel="a>1" after escaping. The reply's user data is compared with
				// this text later.
				if (selector != null && !selector.Trim().Equals(""))
				{
					string escapedSelector = WMQCommonUtils.escapeString(selector);
					subUserData = "sel=\"" + escapedSelector + "\"";
				}
				else
				{
					subUserData = "";
				}
				byte[] deferredCorrelId;
				try
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Setting deferred message", null);
					}
					MQBrokerMessage registerMessage = createProviderMessage(session, destMeta, fullName, subscription.getFilter());
					if (Trace.isOn)
					{
						Trace.traceData(this, "creating put message options", null);
					}
					// Builds the deferred message and put options that setDeferredMessage uses;
					// the returned correl ID is later passed to the register helpers.
					MQPutMessageOptions putMessageOptions = new MQPutMessageOptions(/*isBrokerPubSub: */ true);
					MQMsg2 deferredMessage = new MQMsg2();
					deferredMessage.setMessageType(8);
					putMessageOptions.options += 128;
					if (Trace.isOn)
					{
						Trace.traceData(this, "setting deferred message", null);
					}
					deferredCorrelId = setDeferredMessage(session, registerMessage, deferredMessage, putMessageOptions, /*isRegSub: */ true, failIfQuiesce);
					// Kept for cancelling the deferred message on failure and for storing on the
					// resulting subscription.
					messageId = deferredMessage.getMessageId();
					if (Trace.isOn)
					{
						Trace.traceData(this, "got correlID", deferredCorrelId);
						Trace.traceData(this, "got MessgeID", messageId);
					}
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 1);
					}
					// Clears bits 1 and 2 so the outer catch neither cancels a deferred message
					// nor deregisters when the deferred message itself could not be set.
					pint.x &= -2;
					pint.x &= -3;
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 2);
					}
					throw ex;
				}
				if (WSClone == 1)
				{
					try
					{
						// Registering fullName in the local table comes before the broker
						// register; a failure sets bits 1 and 8 so the deferred message is
						// cancelled.
						localSubscriptions.getSubscription(fullName, session);
						localSubscriptionRegistered = 1;
					}
					catch (JMSException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 2);
						}
						pint.x |= 9;
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 3);
						}
						throw ex;
					}
				}
				MQBrokerMessage brokerMessage;
				// The shared path registers against a shared queue. The non-shared path may choose
				// the queue, so queueName is refreshed from the subscription for the reply checks
				// and any recursive call.
				if (shared)
				{
					brokerMessage = sharedQueueRegister(session, subscription, deferredCorrelId, pint);
				}
				else
				{
					brokerMessage = nonSharedQueueRegister(session, subscription, deferredCorrelId, pint, queueName, failIfQuiesce);
					queueName = subscription.getQueueName();
				}
				// The correlation ID is optional in the reply; when absent, correlationId stays
				// null and is stored as null on the subscription.
				string correlIdText = brokerMessage.get("MQPSCorrelId");
				if (correlIdText != null)
				{
					correlationId = Utils.hexToBytes(correlIdText);
				}
				int reason = java.lang.Integer.parseInt(brokerMessage.get("MQPSReason"));
				string reasonText = brokerMessage.get("MQPSReasonText");
				if (Trace.isOn)
				{
					Trace.traceData(this, "got response from exclusive register", null);
				}
				// The completion code selects the outcome: 0 continues to the reply checks, 1 is a
				// warning, 2 is a failure, and any other value fails with MQJMS1087.
				switch (java.lang.Integer.parseInt(brokerMessage.get("MQPSCompCode")))
				{
					case 1:
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "broker returned with warning", null);
						}
						// Warning reason 3157 on a non-shared subscription is treated as success.
						// The same reason on a shared one throws without marking a deregistration.
						// Any other warning reason also marks bit 2, so the register is undone.
						pint.x |= 9;
						if (reason == 3157)
						{
							if (!shared)
							{
								break;
							}
						}
						else
						{
							pint.x |= 2;
						}
						com.ibm.mq.jms.BrokerCommandFailedException warning = new com.ibm.mq.jms.BrokerCommandFailedException("Broker command failed: " + reasonText + " Reason code " + reason, "MQCCF" + java.lang.Integer.toString(reason));
						warning.setReason(reason);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", warning, 4);
						}
						throw warning;
					}
					case 2:
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "broker command failed", null);
						}
						if (WSClone == 1)
						{
							// With clones enabled, failed reasons 3155 and 3156 return whatever
							// webSphereCloneHandling produces instead of throwing.
							if (reason == 3155 || reason == 3156)
							{
								MQBrokerSubscription cloneSubscription = webSphereCloneHandling(session, destMeta, /*isRegSub: */ shared, queueName, subUserData, subscription, brokerMessage, deferredCorrelId, correlationId, messageId, pint, failIfQuiesce, reason);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", cloneSubscription, 1);
								}
								return cloneSubscription;
							}
						}
						// A failed register needs only the deferred message cancelled; bit 2 is
						// not set, so no DeregSub is sent.
						pint.x |= 1;
						reason = java.lang.Integer.parseInt(brokerMessage.get("MQPSReason"));
						reasonText = brokerMessage.get("MQPSReasonText");
						com.ibm.mq.jms.BrokerCommandFailedException failure = new com.ibm.mq.jms.BrokerCommandFailedException("Broker command failed: " + reasonText + " Reason code " + reason, "MQCCF" + java.lang.Integer.toString(reason));
						failure.setReason(reason);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", failure, 5);
						}
						throw failure;
					}
					case 0:
						break;
					default:
					{
						// An unknown completion code marks every cleanup action, because the
						// registration state is uncertain.
						pint.x |= 11;
						if (Trace.isOn)
						{
							Trace.traceData(this, "unrecognized completion code: " + brokerMessage.get("MQPSCompCode"), null);
						}
						JMSException unknownCode = ConfigEnvironment.newException("MQJMS1087", "MQRCCF: " + brokerMessage.get("MQPSCompCode"));
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", unknownCode, 6);
						}
						throw unknownCode;
					}
				}
				subscription.setCorrelationId(correlationId);
				// Reads the broker's subscription name only to trace it next to fullName; it takes
				// no part in the checks below.
				if (Trace.isOn)
				{
					try
					{
						receivedSubName = brokerMessage.get("MQPSSubName");
					}
					catch (Exception ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 3);
						}
						Trace.traceData(this, "Couldn't get subName", null);
					}
					if (receivedSubName == null)
					{
						Trace.traceData(this, "received null subName", null);
					}
					else
					{
						receivedSubName = receivedSubName.Trim();
						Trace.traceData(this, "got subName         = '" + receivedSubName + "'", null);
					}
					Trace.traceData(this, "wanted subName      = '" + fullName + "'", null);
				}
				// The reply fields are trimmed before comparison, so trailing blanks in the
				// broker's values do not cause a mismatch.
				string replyQMName = brokerMessage.get("MQPSQMgrName").Trim();
				if (Trace.isOn)
				{
					Trace.traceData(this, "got QueueManager    = '" + replyQMName + "'", null);
					Trace.traceData(this, "wanted QueueManager = '" + escapedQMName + "'", null);
				}
				string replyQueueName = brokerMessage.get("MQPSQName").Trim();
				if (Trace.isOn)
				{
					Trace.traceData(this, "got Queue           = '" + replyQueueName + "'", null);
					Trace.traceData(this, "wanted Queue        = '" + queueName + "'", null);
				}
				string replyUserData = brokerMessage.get("MQPSSubUserData");
				// A missing user data field is treated as empty, so a selector-less request
				// matches a reply without user data.
				if (replyUserData == null)
				{
					replyUserData = "";
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "got UserSubData      = '" + replyUserData + "'", null);
					Trace.traceData(this, "wanted UserSubData   = '" + subUserData + "'", null);
				}
				string replyTopic = brokerMessage.get("MQPSTopic").Trim();
				if (Trace.isOn)
				{
					Trace.traceData(this, "got Topic            = '" + replyTopic + "'", null);
					Trace.traceData(this, "wanted Topic         = '" + destMeta.getName() + "'", null);
				}
				// The queue manager and queue must match exactly. A mismatch reports both as
				// "qm:queue" pairs in MQJMS3022, for example expected QM1:Q.A and received
				// QM2:Q.A.
				if (!session.getQMName().Equals(replyQMName) || !queueName.Equals(replyQueueName))
				{
					pint.x |= 11;
					string expected = session.getQMName() + ":" + queueName;
					string received = replyQMName + ":" + replyQueueName;
					JMSException mismatch = ConfigEnvironment.newException("MQJMS3022", expected, received);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", mismatch, 7);
					}
					throw mismatch;
				}
				MQBrokerSubscription resultSubscription;
				// A differing selector or topic means the stored subscription is stale. It is
				// closed and unsubscribed with errors suppressed, then registered again by a
				// recursive call with the same arguments.
				if (!subUserData.Equals(replyUserData) || !topicMatches(destMeta, replyTopic))
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Subscription exists, but requires updating", null);
					}
					try
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "subscription needs to drop and recreate a previous subscription", null);
						}
						// Storing the deferred message ID before closing lets
						// closeDurableSubscription deal with this call's deferred message.
						subscription.setDeferredMsgId(messageId);
						closeDurableSubscription(subscription);
						durableUnsubscribe(session, subName, /*suppress: */ true);
						resultSubscription = (MQBrokerSubscription)openDurableSubscription(session, destMeta, selector, noLocal, shared, queueName, subName);
					}
					catch (JMSException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 4);
						}
						// A failure while recreating marks every cleanup action for this call's
						// own registration before rethrowing.
						pint.x |= 11;
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 8);
						}
						throw ex;
					}
				}
				else if (brokerMessage.isOptionSet("MQPSRegOpts", 32))
				{
					if (Trace.isOn)
					{
						// Option 32 in the registration options flags an earlier update that did
						// not complete, so the same drop-and-recreate sequence runs even though
						// the selector and topic match.
						Trace.traceData(this, "subscription needs to recover from previous update error", null);
					}
					try
					{
						subscription.setDeferredMsgId(messageId);
						closeDurableSubscription(subscription);
						durableUnsubscribe(session, subName, /*suppress: */ true);
						resultSubscription = (MQBrokerSubscription)openDurableSubscription(session, destMeta, selector, noLocal, shared, queueName, subName);
					}
					catch (JMSException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 5);
						}
						pint.x |= 11;
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 9);
						}
						throw ex;
					}
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "subscription exists as requested.", null);
					}
					// The broker already holds the subscription as requested, so the object built
					// here is returned.
					resultSubscription = subscription;
					if (WSClone == 1)
					{
						try
						{
							// With clones enabled, migrateToShared is given the shared flag and
							// the subscription; its errors rethrow without setting extra cleanup
							// bits.
							migrateToShared(session, /*isShared: */ shared, resultSubscription);
						}
						catch (JMSException ex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 6);
							}
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 10);
							}
							throw ex;
						}
					}
					// A subscriber queue is opened here only if a register helper did not already
					// attach one.
					if (resultSubscription.getSubscriberQueue() == null)
					{
						resultSubscription.setSubscriberQueue(openSubscriberQueue(session, queueName, shared, /*isRegister: */ true, failIfQuiesce));
					}
					resultSubscription.setDeferredMsgId(messageId);
				}
				if (Trace.isOn)
				{
					if (shared)
					{
						Trace.traceData(this, "got subscription with correlID", resultSubscription.getCorrelationId());
					}
					else
					{
						Trace.traceData(this, "got dynamic queue subscrpition", null);
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", resultSubscription, 2);
				}
				return resultSubscription;
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 7);
				}
				// This tracing only reports the planned cleanup; the actions follow below.
				if (Trace.isOn)
				{
					Trace.traceData(this, "cleaning up after exception", null);
					if ((pint.x & 1) != 0)
					{
						Trace.traceData(this, "must cancel deferred message", null);
					}
					if ((pint.x & 2) != 0)
					{
						Trace.traceData(this, "must cancel register broker command", null);
					}
					if ((pint.x & 8) == 0)
					{
						Trace.traceData(this, "closing subscriber queue", null);
					}
					// CLEANUP_PURGE_QUEUE is tested only for tracing here; no purge is done in
					// this method.
					if ((pint.x & CLEANUP_PURGE_QUEUE) == 0)
					{
						Trace.traceData(this, "Purging subscriber queue", null);
					}
				}
				// Bit 2 sends a DeregSub for the subscription using the durableSubscriptionMessage
				// field. Errors are only traced, so the original exception is still the one
				// thrown.
				if ((pint.x & 2) != 0)
				{
					try
					{
						int deregOptions = 524288;
						durableSubscriptionMessage.clearMessageData();
						durableSubscriptionMessage.setMessageType(8);
						sendBrokerMessage(subscription, "DeregSub", deregOptions, durableSubscriptionMessage, null);
					}
					catch (JMSException cleanupEx)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", cleanupEx, 8);
						}
					}
				}
				// Bit 1 cancels the deferred message by the ID captured after setDeferredMessage.
				// A failure here is traced and does not replace the original exception.
				if ((pint.x & 1) != 0)
				{
					try
					{
						cancelDeferredMessage(session, messageId);
					}
					catch (JMSException cleanupEx)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", cleanupEx, 9);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "Exception cancelling deferred message", null);
						}
					}
				}
				// The local table entry is removed only if this call added it, and only while
				// clone support is on.
				if (WSClone == 1 && localSubscriptionRegistered != 0)
				{
					try
					{
						localSubscriptions.removeSubscription(fullName);
					}
					catch (Exception cleanupEx)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", cleanupEx, 11);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "error encountered while removing subscription entry from localSubscriptions table", null);
						}
					}
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", ex, 11);
				}
				// The original exception is rethrown after cleanup, whatever the cleanup steps
				// did.
				throw ex;
			}
		}
	}
}
