/*
 * Removes a durable subscription from a queued publish/subscribe broker by exchanging command
 * messages with it. A deregister command is first registered as a deferred message. Next, a RegSub
 * with a placeholder topic makes the broker report the subscription's real topic, filter, stream,
 * queue and correlation id. A DeregSub is then sent with those values. Unconsumed messages are
 * cleaned up and the deferred message is cancelled last. Every JMSException passes through nested
 * catch blocks that trace it and rethrow it unchanged, while MQException is wrapped in a JMS
 * exception type that depends on the stage.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using javax.jms;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.v6.@base.@internal;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed partial class MQBrokerSubscriptionEngine : MQSubscriptionEngine
	{
		/// <summary>
		/// Throws InvalidDestinationException when the broker had no record of the subscription.
		/// Throws BrokerCommandFailedException for broker warnings, failures or unknown completion
		/// codes. When ignoreWarnings is true, a warning completion is handled as success. Each try
		/// block that assigns the locals declared above it either assigns them all or throws, so
		/// the later stages can rely on them.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void durableUnsubscribe(MQSession mqsession, string subscriptionName, bool ignoreWarnings)
		{
			const string className = "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine";
			const string methodName = "durableUnsubscribe(MQSession,String,boolean)";
			if (Trace.isOn)
			{
				Trace.entry(this,
					className,
					methodName,
					new object[]
					{
						mqsession,
						subscriptionName,
						java.lang.Boolean.valueOf(ignoreWarnings)
					}
				);
			}
			MQMsg2 message = new MQMsg2();
			BrokerConnectionInfo brokerInfo = mqsession.getBrk();
			// Stays null unless the broker's RegSub reply carries an MQPSCorrelId; the null is
			// passed on as-is to the cleanup step.
			byte[] correlationId = null;
			// Set only when the broker echoes back the placeholder topic; checked after the
			// DeregSub has been sent, so a subscription created by the probe is still removed.
			bool noRecordFound = false;
			try
			{
				MQBrokerMessage brokerMessage;
				string subName;
				int regOptions;
				byte[] deferredMessageId;
				try
				{
					try
					{
						// A broker version of 0 or -1 selects the RFH1 header format; any other
						// value selects RFH2. The same choice later decides the header format of
						// each message built from brokerMessage.
						if (getMQConnection().getBrkVersion() == 0 || getMQConnection().getBrkVersion() == -1)
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "Creating new RFH1 ProviderMessage", null);
							}
							brokerMessage = new RFH1BrokerMessageImpl();
						}
						else
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "Creating new RFH2 ProviderMessage", null);
							}
							brokerMessage = new RFH2BrokerMessageImpl();
						}
						// The subscription name is made of four colon-joined parts with each
						// variable part escaped. For example, queue manager QM1, client id C1 and
						// subscription S1 give "JMS:QM1:C1:S1". The same subName is reused in all
						// three commands, so the broker matches them to one subscription.
						subName = "JMS:" + WMQCommonUtils.escapeString(mqsession.getQMName())
							+ ":" + WMQCommonUtils.escapeString(getMQConnection().getClientID())
							+ ":" + WMQCommonUtils.escapeString(subscriptionName);
						brokerMessage.@set("MQPSCommand", "DeregSub");
						brokerMessage.@set("MQPSSubName", subName);
						brokerMessage.@set("MQPSSubIdentity", Utils.bytesToHex(mqsession.getSessionName()));
						regOptions = 589824;
						brokerMessage.setOption("MQPSRegOpts", regOptions);
						brokerMessage.@set("MQPSStreamName", brokerInfo.streamQ);
						if (mqsession.getQMName() != null)
						{
							brokerMessage.@set("MQPSQMgrName", mqsession.getQMName());
						}
						message.setMessageType(8);
						message.setFormat(brokerMessage.getHeaderFormat());
					}
					catch (com.ibm.mq.MQException mqe)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, className, methodName, mqe, 1);
						}
						// An MQException while the header is being built is reported as MQJMS3008.
						// The outer catch blocks then trace it again and rethrow it.
						string errorText = ConfigEnvironment.getErrorMessage("MQJMS3008");
						JMSException je = new JMSException(errorText, "MQJMS3008");
						je.setLinkedException(mqe);
						je.initCause(mqe);
						if (Trace.isOn)
						{
							Trace.throwing(this, className, methodName, je, 1);
						}
						throw je;
					}
					try
					{
						// The deregister command is stored as a deferred message before the
						// subscription is touched. A null result only means the queue manager
						// lacks deferred-message support, and the method carries on. The message
						// id is kept so the deferred message can be cancelled at the end.
						byte[] deferredResult = setDeferredMessage(mqsession, brokerMessage, message, null, true, 0);
						deferredMessageId = message.getMessageId();
						if (deferredResult == null && Trace.isOn)
						{
							Trace.traceData(this, "Queue manager does not support deferred messages", null);
						}
					}
					catch (JMSException je)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, className, methodName, je, 2);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "Could not send brokerMessage with deferred MQPUT", null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, className, methodName, je, 2);
						}
						throw;
					}
				}
				catch (JMSException je)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, className, methodName, je, 3);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, className, methodName, je, 3);
					}
					throw;
				}

				MQBrokerMessage response;
				string topic;
				string filter;
				string streamName;
				try
				{
					brokerMessage.clear();
					// Reuses the same header object after clear() so no fields from the deferred
					// DeregSub remain. The placeholder topic lets the broker's reply show whether
					// a real subscription existed under subName.
					brokerMessage.@set("MQPSCommand", "RegSub");
					brokerMessage.@set("MQPSSubIdentity", Utils.bytesToHex(mqsession.getSessionName()));
					brokerMessage.@set("MQPSSubName", subName);
					brokerMessage.@set("MQPSTopic", "JMS:SYS:Unknown");
					regOptions = 360448;
					brokerMessage.setOption("MQPSRegOpts", regOptions);
					brokerMessage.@set("MQPSStreamName", brokerInfo.streamQ);
					if (mqsession.getQMName() != null)
					{
						brokerMessage.@set("MQPSQMgrName", mqsession.getQMName());
					}
					message = new MQMsg2();
					message.setMessageType(1);
					message.setReport(0);
					message.setFormat(brokerMessage.getHeaderFormat());
					// A fresh MQMsg2 is used here so the reply is correlated with this request
					// rather than with the deferred message.
					sendBrokerMessage(mqsession, brokerMessage, message, null, true);
					try
					{
						// Both branches call getBrokerResponse identically; they differ only in
						// the trace text.
						if (getMQConnection().getBrkVersion() == 0 || getMQConnection().getBrkVersion() == -1)
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "Receiving RFH1 ProviderMessage from broker", null);
							}
							response = getBrokerResponse(mqsession, message, false);
						}
						else
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "Receiving RFH2 ProviderMessage from broker", null);
							}
							response = getBrokerResponse(mqsession, message, false);
						}
					}
					catch (JMSException je)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, className, methodName, je, 4);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, className, methodName, je, 4);
						}
						throw;
					}
					// Integer.parseInt throws if the reply lacks a numeric MQPSCompCode. That
					// exception is not one of the types caught in this method.
					int compCode = Integer.parseInt(response.@get("MQPSCompCode"));
					if (ignoreWarnings && compCode == com.ibm.mq.constants.CMQC.MQCC_WARNING)
					{
						compCode = com.ibm.mq.constants.CMQC.MQCC_OK;
					}
					// Case 1 raises a warning exception and case 2 a failure exception, both with
					// code "MQCCF" plus the broker's reason. Case 0 keeps the reply's details, and
					// any other code becomes MQJMS3040.
					switch (compCode)
					{
					case 1:
					{
						string reasonText = response.@get("MQPSReasonText");
						com.ibm.mq.jms.BrokerCommandFailedException warning = new com.ibm.mq.jms.BrokerCommandFailedException(
							"Broker Command warning: " + reasonText,
							"MQCCF" + response.@get("MQPSReason"));
						if (Trace.isOn)
						{
							Trace.throwing(this, className, methodName, warning, 5);
						}
						throw warning;
					}
					case 2:
					{
						string reasonText = response.@get("MQPSReasonText");
						com.ibm.mq.jms.BrokerCommandFailedException failure = new com.ibm.mq.jms.BrokerCommandFailedException(
							"Broker Command failed: " + reasonText,
							"MQCCF" + response.@get("MQPSReason"));
						if (Trace.isOn)
						{
							Trace.throwing(this, className, methodName, failure, 6);
						}
						throw failure;
					}
					case 0:
						topic = response.@get("MQPSTopic");
						filter = response.@get("MQPSFilter");
						streamName = response.@get("MQPSStreamName");
						// These lines are traced only when the subscription's stream differs from
						// the session's stream. In that case the deferred deregister, which names
						// the session's stream, might not match the subscription.
						if (Trace.isOn && null != brokerInfo.streamQ && !brokerInfo.streamQ.Equals(streamName))
						{
							Trace.traceData(this, "This subscription is on stream '" + streamName + "'", null);
							Trace.traceData(this, "The deferred deregister message we sent uses stream '" + brokerInfo.streamQ + "'", null);
							Trace.traceData(this, "We may not be able to deregister if something goes wrong while we have this subscription", null);
						}
						// When the reply names no stream, the DeregSub falls back to the session's
						// stream queue.
						if (null == streamName)
						{
							streamName = brokerInfo.streamQ;
						}
						break;
					default:
					{
						string reasonText = response.@get("MQPSReasonText");
						string errorText = ConfigEnvironment.getErrorMessage("MQJMS3040", reasonText);
						com.ibm.mq.jms.BrokerCommandFailedException unknown = new com.ibm.mq.jms.BrokerCommandFailedException(errorText, "MQJMS3040");
						if (Trace.isOn)
						{
							Trace.throwing(this, className, methodName, unknown, 7);
						}
						throw unknown;
					}
					}
				}
				catch (com.ibm.mq.MQException mqe)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, className, methodName, mqe, 5);
					}
					// During the probe, an MQException becomes a BrokerCommandFailedException that
					// keeps the MQ message and error code and links the original.
					com.ibm.mq.jms.BrokerCommandFailedException failed = new com.ibm.mq.jms.BrokerCommandFailedException(mqe.getMessage(), mqe.getErrorCode());
					failed.setLinkedException(mqe);
					if (Trace.isOn)
					{
						Trace.throwing(this, className, methodName, failed, 8);
					}
					throw failed;
				}

				bool correlIdAsIdentity;
				string queueName;
				try
				{
					// If the broker returns the placeholder topic, it had no subscription under
					// this name, so the probe itself created one. The DeregSub below still runs to
					// remove it before the error is raised.
					if (topic.Equals("JMS:SYS:Unknown"))
					{
						noRecordFound = true;
					}
					// Bit 1 of the returned registration options is passed to the cleanup as
					// correlIdAsIdentity.
					correlIdAsIdentity = response.isOptionSet("MQPSRegOpts", 1);
					queueName = response.@get("MQPSQName");
					string correlIdText = response.@get("MQPSCorrelId");
					if (correlIdText != null)
					{
						correlationId = Utils.hexToBytes(correlIdText);
					}
					brokerMessage.clear();
					// The DeregSub repeats the subscription's real topic, stream and filter as
					// reported by the broker, so it matches the stored registration.
					brokerMessage.@set("MQPSCommand", "DeregSub");
					brokerMessage.@set("MQPSSubIdentity", Utils.bytesToHex(mqsession.getSessionName()));
					brokerMessage.@set("MQPSSubName", subName);
					brokerMessage.@set("MQPSTopic", topic);
					regOptions = 65536;
					brokerMessage.setOption("MQPSRegOpts", regOptions);
					brokerMessage.@set("MQPSStreamName", streamName);
					if (mqsession.getQMName() != null)
					{
						brokerMessage.@set("MQPSQMgrName", mqsession.getQMName());
					}
					if (filter != null)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "setting filter to " + filter, null);
						}
						brokerMessage.@set("MQPSFilter", filter);
					}
					message = new MQMsg2();
					message.setMessageType(1);
					message.setReport(0);
					message.setFormat(brokerMessage.getHeaderFormat());
					// The DeregSub is sent without reading a reply. An MQException at this stage
					// becomes a NoBrokerResponseException.
					sendBrokerMessage(mqsession, brokerMessage, message, null, true);
				}
				catch (com.ibm.mq.MQException mqe)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, className, methodName, mqe, 6);
					}
					com.ibm.mq.jms.NoBrokerResponseException noResponse = new com.ibm.mq.jms.NoBrokerResponseException(mqe.getMessage(), mqe.getErrorCode());
					noResponse.setLinkedException(mqe);
					if (Trace.isOn)
					{
						Trace.throwing(this, className, methodName, noResponse, 9);
					}
					throw noResponse;
				}

				// Throwing here skips both the cleanup of unconsumed messages and the cancellation
				// of the deferred message.
				if (noRecordFound)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "No record found for '" + subscriptionName + "'", null);
					}
					string messageKey = "MQJMS3018";
					string errorText = ConfigEnvironment.getErrorMessage(messageKey, subscriptionName);
					InvalidDestinationException invalid = new InvalidDestinationException(errorText, messageKey);
					if (Trace.isOn)
					{
						Trace.throwing(this, className, methodName, invalid, 10);
					}
					throw invalid;
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "About to call cleanup to remove unconsumed messages", null);
				}
				try
				{
					// Uses the queue name, the correlation id and the identity flag taken from the
					// broker's RegSub reply. A failure here is rethrown, and the deferred message
					// then stays in place.
					cleanupUnconsumedMessages(mqsession, correlIdAsIdentity, queueName, correlationId, message);
				}
				catch (JMSException je)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, className, methodName, je, 7);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "exception thrown while attempting to cleanup subscriber queue", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, className, methodName, je, 11);
					}
					throw;
				}

				try
				{
					// Runs only after the explicit deregister and the cleanup have succeeded. A
					// failure is traced and ignored, so it never fails the unsubscribe.
					cancelDeferredMessage(mqsession, deferredMessageId);
				}
				catch (JMSException je)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, className, methodName, je, 8);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "Exception thrown cancelling deferred deregister message. Ignoring", null);
					}
				}
			}
			catch (JMSException je)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, className, methodName, je, 9);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, className, methodName, je, 12);
				}
				throw;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, className, methodName);
			}
		}
	}
}
