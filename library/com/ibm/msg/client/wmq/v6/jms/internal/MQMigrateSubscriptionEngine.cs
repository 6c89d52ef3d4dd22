/*
 * Migrates a JMS subscription held as a queue-based record to one managed by the publish/subscribe
 * broker, by exchanging command messages with the broker. First it puts a deferred deregistration
 * message under the subscription's full name. Then it sends a registration request and reads the
 * broker's reply. On success it builds a broker subscription from the reply's queue manager, queue
 * and correlation id, opens the subscriber queue, and stores the deferred message id on the
 * subscription. On a JMS failure after the deferred put, it tries to cancel that message before
 * rethrowing; broker version decides between RFH1 and RFH2 headers for both requests and the
 * reply.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using IKVM.Attributes;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed partial class MQMigrateSubscriptionEngine : MQSubscriptionEngine
	{
		/// <summary>
		/// Returns a broker subscription for qSub, named by correlId under the connection's client
		/// id, or throws JMSException. The deferred deregistration put here stays pending on
		/// success, and its id is stored on the returned subscription.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("javax.jms.JMSException")]
		private MQBrokerSubscription getMigratedSubscription(MQQueueSubscription qSub, MQSession session, string correlId)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", new object[3] { qSub, session, correlId });
			}
			// Both stay unset until the deferred put succeeds. The method-level catch reads them
			// to decide whether a cancel is needed and which message to cancel.
			byte[] deferredMsgId = null;
			bool deferredSent = false;
			try
			{
				BrokerConnectionInfo brk = session.getBrk();
				// Each part is escaped before joining. For example, queue manager QM1, client id
				// C1 and name S1 give JMS:QM1:C1:S1 when escaping leaves them unchanged.
				string qmgrName = WMQCommonUtils.escapeString(qSub.getQmgrName());
				string clientId = WMQCommonUtils.escapeString(getMQConnection().getClientID());
				string subName = WMQCommonUtils.escapeString(correlId);
				string fullName = "JMS:" + qmgrName + ":" + clientId + ":" + subName;
				if (Trace.isOn)
				{
					Trace.traceData(this, "Fullname = '" + fullName + "'", null);
				}
				string selector = qSub.getSelector();
				string userData;
				// A null or all-blank selector yields empty user data. Otherwise the escaped text
				// is wrapped as sel="..." and sent only with the registration, not the
				// deregistration.
				if (selector != null && java.lang.String.instancehelper_trim(selector) != "")
				{
					string escapedSelector = WMQCommonUtils.escapeString(selector);
					userData = "sel=\"" + escapedSelector + "\"";
				}
				else
				{
					userData = "";
				}
				// Defaults to 1 when there is neither a topic nor a session. The topic's own
				// failIfQuiesce property takes precedence over the session setting.
				int failIfQuiesce = 1;
				if (qSub.getMQTopic() != null)
				{
					failIfQuiesce = qSub.getMQTopic().getIntProperty("failIfQuiesce");
				}
				else if (session != null)
				{
					failIfQuiesce = session.getFailIfQuiesce();
				}
				MQBrokerMessage brokerMessage;
				MQMsg2 msg;
				int regOpts;
				string filter;
				// This is the deregistration phase. Each inner stage traces and rethrows, and this
				// outer catch adds one more trace layer before the exception reaches the
				// method-level catch.
				try
				{
					try
					{
						// Shared-queue subscriptions add 1 to the option bits, so 1572864 becomes
						// 1572865. The registration below makes the same adjustment, so both
						// commands describe the same subscription.
						regOpts = 1572864;
						if (qSub.isSharedQueue())
						{
							regOpts++;
						}
						// Broker version 0 or -1 selects RFH1 headers; any other value selects
						// RFH2. The reply is later cast using the same rule.
						if (getMQConnection().getBrkVersion() == 0 || getMQConnection().getBrkVersion() == -1)
						{
							brokerMessage = new RFH1BrokerMessageImpl();
						}
						else
						{
							brokerMessage = new RFH2BrokerMessageImpl();
						}
						// The deregistration carries the same name, identity, queue manager,
						// queue, stream, topic and filter as the later registration, so both
						// commands name the same subscription.
						brokerMessage.set("MQPSCommand", "DeregSub");
						brokerMessage.set("MQPSRegOpts", regOpts);
						brokerMessage.set("MQPSSubName", fullName);
						brokerMessage.set("MQPSSubIdentity", Utils.bytesToHex(session.getSessionName()));
						brokerMessage.set("MQPSQMgrName", qSub.getQmgrName());
						brokerMessage.set("MQPSQName", qSub.getQueueName());
						brokerMessage.set("MQPSStreamName", brk.streamQ);
						brokerMessage.set("MQPSTopic", qSub.getTopic());
						filter = qSub.getFilter();
						if (filter != null)
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "setting filter to " + filter, null);
							}
							brokerMessage.set("MQPSFilter", filter);
						}
					}
					catch (JMSException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 1);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "error composing update MQBrokerMessage", null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 1);
						}
						throw;
					}
					try
					{
						msg = new MQMsg2();
						brokerMessage.writeToMessage(msg);
						// Both outgoing messages reuse the existing queue subscription's
						// correlation id. Replies go to SYSTEM.JMS.REPORT.QUEUE, with an empty
						// reply-to queue manager name.
						msg.setCorrelationId(qSub.getCorrelationId());
						msg.setReplyToQueueManagerName("");
						msg.setReplyToQueueName("SYSTEM.JMS.REPORT.QUEUE");
						msg.setFormat(brokerMessage.getHeaderFormat());
						// This message uses type 8, unlike the registration's type 1, and no reply
						// is read for it.
						msg.setMessageType(8);
					}
					catch (java.lang.Exception ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 2);
						}
						JMSException buildError;
						// A non-JMS failure is wrapped in a new JMSException with the original
						// linked, so callers see a single exception type.
						if (ex is JMSException)
						{
							buildError = (JMSException)ex;
						}
						else
						{
							buildError = ConfigEnvironment.newException(java.lang.Throwable.instancehelper_getMessage(ex));
							buildError.setLinkedException(ex);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "error building deferred deregister MQMsg2", null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", buildError, 2);
						}
						throw buildError;
					}
					try
					{
						// Passing true as the fourth argument sends this as a deferred message.
						// deferredSent is set only after the send returns, so a failed put never
						// triggers a cancel.
						msg = sendBrokerMessage(session, msg, null, true, failIfQuiesce);
						deferredSent = true;
					}
					catch (JMSException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 3);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "error sending deferred broker message", null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 3);
						}
						throw;
					}
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 4);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "error attempting to put deferred deregister", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 4);
					}
					throw;
				}
				// The id comes from the message returned by the send. It identifies the deferred
				// message, either to cancel it or to store it on the new subscription.
				deferredMsgId = msg.getMessageId();
				try
				{
					try
					{
						// For example, with WSClone 1, a shared queue and no extra acknowledge
						// option: 1130496 + 131072 + 1 = 1261569. With any other WSClone value,
						// 262144 is added instead of 131072.
						regOpts = 1130496;
						if (WSClone == 1)
						{
							regOpts += 131072;
						}
						else
						{
							regOpts += 262144;
						}
						// Option 512 is added only when the session's acknowledge mode is 3 and
						// the connection reports a broker optimisation level above 0.
						if (session.acknowledgeMode == 3 && getMQConnection().getBrkOptLevel() > 0)
						{
							regOpts += 512;
						}
						if (qSub.isSharedQueue())
						{
							regOpts++;
						}
						if (getMQConnection().getBrkVersion() == 0 || getMQConnection().getBrkVersion() == -1)
						{
							brokerMessage = new RFH1BrokerMessageImpl();
						}
						else
						{
							brokerMessage = new RFH2BrokerMessageImpl();
						}
						brokerMessage.set("MQPSCommand", "RegSub");
						brokerMessage.set("MQPSRegOpts", regOpts);
						brokerMessage.set("MQPSSubName", fullName);
						brokerMessage.set("MQPSSubIdentity", Utils.bytesToHex(session.getSessionName()));
						brokerMessage.set("MQPSQMgrName", qSub.getQmgrName());
						brokerMessage.set("MQPSQName", qSub.getQueueName());
						brokerMessage.set("MQPSStreamName", brk.streamQ);
						brokerMessage.set("MQPSTopic", qSub.getTopic());
						// Only the registration carries the selector user data built above.
						brokerMessage.set("MQPSSubUserData", userData);
						filter = qSub.getFilter();
						if (filter != null)
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "setting filter to " + filter, null);
							}
							brokerMessage.set("MQPSFilter", filter);
						}
					}
					catch (JMSException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 5);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "error composing update MQBrokerMessage", null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 5);
						}
						throw;
					}
					try
					{
						msg = new MQMsg2();
						brokerMessage.writeToMessage(msg);
						msg.setCorrelationId(qSub.getCorrelationId());
						msg.setReplyToQueueManagerName("");
						msg.setReplyToQueueName("SYSTEM.JMS.REPORT.QUEUE");
						msg.setFormat(brokerMessage.getHeaderFormat());
						// Type 1 here, unlike the deregistration's type 8; this message's reply is
						// read below.
						msg.setMessageType(1);
					}
					catch (java.lang.Exception ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 6);
						}
						JMSException buildError;
						if (ex is JMSException)
						{
							buildError = (JMSException)ex;
						}
						else
						{
							buildError = ConfigEnvironment.newException(java.lang.Throwable.instancehelper_getMessage(ex));
							buildError.setLinkedException(ex);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "error building broker update MQMsg2", null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", buildError, 6);
						}
						throw buildError;
					}
					try
					{
						// Sent with the deferred flag false. msg is replaced by the returned
						// message, which is what getBrokerResponse receives.
						msg = sendBrokerMessage(session, msg, null, false, failIfQuiesce);
					}
					catch (JMSException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 7);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "error sending update subscription message to broker", null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 7);
						}
						throw;
					}
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 8);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "error sending broker update message", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 8);
					}
					throw;
				}
				MQBrokerMessage response;
				int compCode;
				int reason;
				try
				{
					// The reply is cast to the same header type the version test chose for the
					// request.
					if (getMQConnection().getBrkVersion() == 0 || getMQConnection().getBrkVersion() == -1)
					{
						response = (RFH1BrokerMessageImpl)getBrokerResponse(session, msg);
					}
					else
					{
						response = (RFH2BrokerMessageImpl)getBrokerResponse(session, msg);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "got update response from broker", null);
					}
					// The completion and reason codes are parsed from the reply's text fields as
					// decimal integers.
					compCode = java.lang.Integer.parseInt(response.get("MQPSCompCode"));
					reason = java.lang.Integer.parseInt(response.get("MQPSReason"));
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 9);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "error getting response from broker update message", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 9);
					}
					throw;
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "requested full Response. Did we get it?", null);
				}
				// A reply without a topic is treated as incomplete. Unless it already failed, it
				// is forced to failed with reason 2337, which also makes the next branch disable
				// the broker subscription store.
				if (response.get("MQPSTopic") == null || response.get("MQPSTopic") == "")
				{
					if (compCode != com.ibm.mq.constants.CMQC.MQCC_FAILED)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "No full Response. This should be a failure", null);
						}
						compCode = com.ibm.mq.constants.CMQC.MQCC_FAILED;
						reason = 2337;
					}
				}
				if (compCode != com.ibm.mq.constants.CMQC.MQCC_OK)
				{
					// A warning or failure with reason 3083 or 2337 turns off the broker
					// subscription store for this engine and closes it. Close errors are traced
					// and ignored, and the field is nulled either way.
					if ((compCode == com.ibm.mq.constants.CMQC.MQCC_WARNING || compCode == com.ibm.mq.constants.CMQC.MQCC_FAILED) && (reason == 3083 || reason == 2337))
					{
						useBrokerSubStore = 0;
						try
						{
							brokerSubStore.close();
						}
						catch (java.lang.Exception ex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 10);
							}
							if (Trace.isOn)
							{
								Trace.traceData(this, "error attempting to close brokerSubStore", null);
							}
						}
						brokerSubStore = null;
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "something went wrong updating the subscription", null);
						Trace.traceData(this, response.get("MQPSReasonText"), null);
					}
					// The reason text from the reply becomes the message. This throw lands in the
					// method-level catch, so a rejected registration still cancels the deferred
					// deregistration.
					JMSException failure = new JMSException(response.get("MQPSReasonText"));
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", failure, 10);
					}
					throw failure;
				}
				MQBrokerSubscription subscription;
				try
				{
					// The queue manager, queue and hex correlation id returned by the broker, not
					// those of qSub, define the new subscription. Each is trimmed, and the
					// correlation id is converted back to bytes.
					string responseQmgrName = java.lang.String.instancehelper_trim(response.get("MQPSQMgrName"));
					string responseQueueName = java.lang.String.instancehelper_trim(response.get("MQPSQName"));
					string responseCorrelId = java.lang.String.instancehelper_trim(response.get("MQPSCorrelId"));
					// The subscription name is the original correlId argument, unescaped, and the
					// client id is read again from the connection without escaping.
					subscription = new MQBrokerSubscription(this, session, true, qSub.isSharedQueue(), responseQmgrName, getMQConnection().getClientID(), correlId, qSub.getMQTopic(), qSub.getSelector(), qSub.getNoLocal(), responseQueueName, null, Utils.hexToBytes(responseCorrelId));
					// If opening the subscriber queue fails, the method-level catch still cancels
					// the deferred message.
					MQQueue subscriberQueue = openSubscriberQueue(session, responseQueueName, qSub.isSharedQueue(), true, failIfQuiesce);
					subscription.setSubscriberQueue(subscriberQueue);
					// On success the deferred deregistration stays pending, and its id is kept on
					// the subscription.
					subscription.setDeferredMsgId(deferredMsgId);
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 11);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "error creating new MQBrokerSubscription object from migrated subscription", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex, 11);
					}
					throw;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", subscription);
				}
				return subscription;
			}
			catch (JMSException ex2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex2, 12);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "error encountered while trying to migrate subscription.", null);
				}
				// Cancellation is attempted only when the deferred put completed; earlier failures
				// have nothing to cancel.
				if (deferredSent)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "cancelling deferred message", null);
					}
					try
					{
						MQQueueManager qm = session.getQM();
						// qm is statically typed MQQueueManager, so this test is false only for
						// null. The MQJMS3047 exception thrown here is caught just below and only
						// traced.
						if (!(qm is MQQueueManager))
						{
							JMSException notQueueManager = new JMSException("MQJMS3047");
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", notQueueManager, 12);
							}
							throw notQueueManager;
						}
						// Cancel failures of any kind are traced and swallowed, so ex2 is rethrown
						// unchanged to the caller.
						qm.spiCancelDeferred(deferredMsgId);
					}
					catch (java.lang.Exception ex5)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex5, 13);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "error cancelling deferred deregister message.", null);
						}
					}
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getMigratedSubscription(MQQueueSubscription,MQSession,String)", ex2, 13);
				}
				throw;
			}
		}
	}
}
