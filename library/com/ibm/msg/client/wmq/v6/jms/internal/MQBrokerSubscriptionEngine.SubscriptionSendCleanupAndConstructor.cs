/*
 * Builds publish/subscribe broker command messages for a subscription and sends them, deregisters
 * subscriptions the engine does not want, and constructs the engine. sendBrokerMessageInternal
 * turns the subscription's selector, topic, queue, durability and filter into fields on an RFH1 or
 * RFH2 broker header, chosen by the connection's broker version. It then prepares the carrier
 * MQMsg2 and passes everything to the seven-argument sendBrokerMessageInternal overload.
 * cleanupUnwantedSubscription reads the stream, queue manager and queue names back out of a
 * received broker message, builds and sends a DeregSub command from them, then calls
 * cleanupUnconsumedMessages. The constructor reads clone support and cleanup level from the
 * connection's properties.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.common;
using IKVM.Attributes;
using StringBuilder = java.lang.StringBuilder;
using MQException = com.ibm.mq.MQException;
using MQPutMessageOptions = com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
using BrokerCommandFailedException = com.ibm.mq.jms.BrokerCommandFailedException;
using JMSException = javax.jms.JMSException;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed partial class MQBrokerSubscriptionEngine : MQSubscriptionEngine
	{
		/// <summary>
		/// Returns whatever byte array the seven-argument overload produces. Every JMSException
		/// from header building or sending is traced and rethrown. An MQException while preparing
		/// the carrier message becomes a BrokerCommandFailedException. A durable subscription is
		/// cast to MQBrokerSubscription to get its escaped name, so it must be that type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("javax.jms.JMSException")]
		private byte[] sendBrokerMessageInternal(MQSubscription subscription, String command, int regOptions, MQMsg2 message, MQPutMessageOptions putMessageOptions, bool sendOption)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSubscription,String,int,MQMsg2,MQPutMessageOptions,boolean)", new Object[]
				{
					subscription, 
					command, 
					java.lang.Integer.valueOf(regOptions), 
					message, 
					putMessageOptions, 
					java.lang.Boolean.valueOf(sendOption)
				});
			}
			try
			{
				MQSession mqsession = subscription.getMQSession();
				BrokerConnectionInfo brokerConnectionInfo = mqsession.getBrk();
				String selector = subscription.getSelector();
				String userData;
				// A selector that is only whitespace counts as absent. For example, "  " gives
				// empty user data, while a real selector becomes sel="…" with its content passed
				// through WMQCommonUtils.escapeString.
				if (selector != null && java.lang.String.instancehelper_trim(selector) != "")
				{
					userData = new StringBuilder().append("sel=\"").append(WMQCommonUtils.escapeString(selector)).append("\"").toString();
				}
				else
				{
					userData = "";
				}
				MQBrokerMessage mqbrokerMessage;
				try
				{
					// Broker version 0 or -1 selects an RFH1 header and any other value selects
					// RFH2. cleanupUnwantedSubscription makes the same test, so commands and
					// deregistrations use matching header types.
					if (getMQConnection().getBrkVersion() == 0 || getMQConnection().getBrkVersion() == -1)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "Creating RFH1 ProviderMessage", null);
						}
						mqbrokerMessage = new RFH1BrokerMessageImpl();
					}
					else
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "Creating RFH2 ProviderMessage", null);
						}
						mqbrokerMessage = new RFH2BrokerMessageImpl();
					}
					mqbrokerMessage.@set("MQPSCommand", command);
					mqbrokerMessage.setOption("MQPSRegOpts", regOptions);
					// A non-empty XMSC_WMQ_BROKER_PUBQ property on the topic overrides the
					// connection's stream queue. A null or empty value falls back to
					// brokerConnectionInfo.streamQ.
					String stringProperty = subscription.getMQTopic().getStringProperty("XMSC_WMQ_BROKER_PUBQ");
					if (stringProperty == null || stringProperty == "")
					{
						mqbrokerMessage.@set("MQPSStreamName", brokerConnectionInfo.streamQ);
					}
					else
					{
						mqbrokerMessage.@set("MQPSStreamName", stringProperty);
					}
					mqbrokerMessage.@set("MQPSTopic", subscription.getTopic());
					// The queue manager name is written only when the session has a queue manager
					// object and that object reports a non-null name.
					if (null !=  mqsession.getQM() && mqsession.getQMName() != null)
					{
						mqbrokerMessage.@set("MQPSQMgrName", mqsession.getQMName());
					}
					mqbrokerMessage.@set("MQPSQName", subscription.getQueueName());
					// Only durable subscriptions carry a subscription name. Non-durable ones leave
					// MQPSSubName unset.
					if (subscription.isDurable())
					{
						mqbrokerMessage.@set("MQPSSubName", ((MQBrokerSubscription)subscription).getEscapedFullName());
					}
					// Every command except DeregSub carries user data, even the empty string when
					// there is no selector. A deregistration explicitly unsets the field instead.
					if (command != "DeregSub")
					{
						mqbrokerMessage.@set("MQPSSubUserData", userData);
					}
					else
					{
						mqbrokerMessage.unset("MQPSSubUserData");
					}
					String filter = subscription.getFilter();
					// A null filter leaves MQPSFilter unset, so no filter field is sent.
					if (filter != null)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "setting filter to " + filter, null);
						}
						mqbrokerMessage.@set("MQPSFilter", filter);
					}
				}
				catch (JMSException mqjmsexception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSubscription,String,int,MQMsg2,MQPutMessageOptions,boolean)", mqjmsexception, 1);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "Error constructing MQBrokerMessage", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSubscription,String,int,MQMsg2,MQPutMessageOptions,boolean)", mqjmsexception, 1);
					}
					throw;
				}
				try
				{
					// When the caller passes no message, a fresh MQMsg2 is used. Otherwise the
					// caller's message has its reply-to fields and format overwritten in place.
					if (message == null)
					{
						message = new MQMsg2();
					}
					message.setReplyToQueueManagerName("");
					message.setReplyToQueueName("SYSTEM.JMS.REPORT.QUEUE");
					// The message format is taken from the header object, so it always matches the
					// RFH1 or RFH2 choice made above.
					message.setFormat(mqbrokerMessage.getHeaderFormat());
				}
				catch (MQException mqexception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSubscription,String,int,MQMsg2,MQPutMessageOptions,boolean)", mqexception, 2);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "Error detailing jmsMessage", null);
					}
					// The MQException is not rethrown directly. It is linked into a
					// BrokerCommandFailedException with code MQJMS1000, so callers see a
					// JMSException.
					String errorMessage = ConfigEnvironment.getErrorMessage("MQJMS1000");
					BrokerCommandFailedException brokerException = new BrokerCommandFailedException(errorMessage, "MQJMS1000");
					brokerException.setLinkedException(mqexception);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSubscription,String,int,MQMsg2,MQPutMessageOptions,boolean)", brokerException, 2);
					}
					throw brokerException;
				}
				int failIfQuiesce;
				// The topic's failIfQuiesce property takes precedence. The session's setting is
				// used only when the subscription has no topic object.
				if (subscription.getMQTopic() != null)
				{
					failIfQuiesce = subscription.getMQTopic().getIntProperty("failIfQuiesce");
				}
				else
				{
					failIfQuiesce = mqsession.getFailIfQuiesce();
				}
				byte[] result;
				try
				{
					// Durability is passed on separately, so the overload can act on it without
					// the subscription object.
					result = sendBrokerMessageInternal(mqsession, mqbrokerMessage, message, putMessageOptions, sendOption, subscription.isDurable(), failIfQuiesce);
				}
				catch (JMSException mqjmsexception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSubscription,String,int,MQMsg2,MQPutMessageOptions,boolean)", mqjmsexception, 3);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSubscription,String,int,MQMsg2,MQPutMessageOptions,boolean)", mqjmsexception, 3);
					}
					throw;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSubscription,String,int,MQMsg2,MQPutMessageOptions,boolean)", result);
				}
				return result;
			}
			catch (JMSException mqjmsexception)
			{
				// This outer catch only traces; inner catches have already traced the same
				// exception with their own probe numbers.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSubscription,String,int,MQMsg2,MQPutMessageOptions,boolean)", mqjmsexception, 4);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSubscription,String,int,MQMsg2,MQPutMessageOptions,boolean)", mqjmsexception, 4);
				}
				throw;
			}
		}
		
		/// <summary>
		/// Tries to remove a subscription that a received broker message shows to exist. With
		/// corrIdAsId true, the deregistration identifies the subscription by the received
		/// message's correlation ID. JMSExceptions are caught by the outer handler and only traced,
		/// so this method returns normally even if the subscription still exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cleanupUnwantedSubscription(MQSession session, MQMsg2 message, bool corrIdAsId)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnwantedSubscription(MQSession,MQMsg2,boolean)", new Object[]
				{
					session, 
					message, 
					java.lang.Boolean.valueOf(corrIdAsId)
				});
			}
			// Created before the try so the same message is both sent and then handed to
			// cleanupUnconsumedMessages.
			MQMsg2 deregisterMessage = new MQMsg2();
			try
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "resetting read position", null);
				}
				try
				{
					// The read position is rewound so fromMessage parses the header from the
					// start. If rewinding fails, it is traced and parsing still goes ahead.
					message.resetReadPosition();
				}
				catch (MQException mqexception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnwantedSubscription(MQSession,MQMsg2,boolean)", mqexception, 1);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "error resetting read position", null);
					}
				}
				MQBrokerMessage originalMessage = MQBrokerMessage.fromMessage(message);
				MQBrokerMessage mqbrokerMessage;
				if (getMQConnection().getBrkVersion() == 0 || getMQConnection().getBrkVersion() == -1)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Composing new RFH1 message to deregister", null);
					}
					mqbrokerMessage = new RFH1BrokerMessageImpl();
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Composing new RFH2 message to deregister", null);
					}
					mqbrokerMessage = new RFH2BrokerMessageImpl();
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "Setting command to deregister", null);
				}
				mqbrokerMessage.@set("MQPSCommand", "DeregSub");
				// Only fields present in the received header are copied. Any field that comes back
				// null is left unset on the deregistration.
				String streamName = originalMessage.@get("MQPSStreamName");
				String qMgrName = originalMessage.@get("MQPSQMgrName");
				String qName = originalMessage.@get("MQPSQName");
				if (streamName != null)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, new StringBuilder().append("Setting stream name to '").append(streamName).append("'").toString(), null);
					}
					mqbrokerMessage.@set("MQPSStreamName", streamName);
				}
				if (qMgrName != null)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, new StringBuilder().append("Setting qMgr name to '").append(qMgrName).append("'").toString(), null);
					}
					mqbrokerMessage.@set("MQPSQMgrName", qMgrName);
				}
				if (qName != null)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, new StringBuilder().append("Setting qName to '").append(qName).append("'").toString(), null);
					}
					mqbrokerMessage.@set("MQPSQName", qName);
				}
				if (Trace.isOn && corrIdAsId)
				{
					Trace.traceData(this, "Shared queue, setting corelId as Id", null);
				}
				// With corrIdAsId true, setOption is called with 1 before 64. With corrIdAsId
				// false, only 64 is passed.
				if (corrIdAsId)
				{
					mqbrokerMessage.setOption("MQPSRegOpts", 1);
				}
				mqbrokerMessage.setOption("MQPSRegOpts", 64);
				// The header is written into the new message first. Message type 1 and report 0
				// are set afterwards on the same message.
				mqbrokerMessage.writeToMessage(deregisterMessage);
				deregisterMessage.setMessageType(1);
				deregisterMessage.setReport(0);
				if (corrIdAsId)
				{
					// The correlation ID is copied only for the correlation-ID case, matching the
					// registration option set above.
					deregisterMessage.setCorrelationId(message.getCorrelationId());
				}
				try
				{
					// No put message options are given and the send option is false.
					sendBrokerMessage(session, mqbrokerMessage, deregisterMessage, null, false);
				}
				catch (JMSException mqjmsexception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnwantedSubscription(MQSession,MQMsg2,boolean)", mqjmsexception, 2);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnwantedSubscription(MQSession,MQMsg2,boolean)", mqjmsexception, 1);
					}
					throw;
				}
				try
				{
					// The queue name is read again from the received header, and the received
					// correlation ID is passed even when corrIdAsId is false. The sent
					// deregistration message is passed as well.
					cleanupUnconsumedMessages(session, corrIdAsId, originalMessage.@get("MQPSQName"), message.getCorrelationId(), deregisterMessage);
				}
				catch (JMSException mqjmsexception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnwantedSubscription(MQSession,MQMsg2,boolean)", mqjmsexception, 3);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "exception thrown dealing with broker response and subscriber queue cleanup", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnwantedSubscription(MQSession,MQMsg2,boolean)", mqjmsexception, 2);
					}
					throw;
				}
			}
			catch (JMSException mqjmsexception)
			{
				// Swallowing here lets the caller continue. The only trace of the failure is the
				// two messages below.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnwantedSubscription(MQSession,MQMsg2,boolean)", mqjmsexception, 4);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "Problems encountered attempting to deal with an erroneously created subscription.", null);
					Trace.traceData(this, "Subscription could still exist causing unwanted messages to be delivered", null);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnwantedSubscription(MQSession,MQMsg2,boolean)");
			}
		}

        /// <summary>
        /// The braced block sets defaults of 0, 0 and 3000 before anything else runs. WSClone and
        /// cleanupLevel are then replaced by values read from connection properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws("javax.jms.JMSException")]
        public MQBrokerSubscriptionEngine(MQConnection mQConnection, String clientId)
            : base(mQConnection)
        {
            {
                WSClone = 0;
                cleanupLevel = 0;
                SLEEPTIME = 3000;
            }

            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "<init>(MQConnection,String)", new Object[] { mQConnection, clientId });
            }
            WSClone = mQConnection.getIntProperty("XMSC_WMQ_CLONE_SUPPORT");
            // A local subscription list is created only when clone support equals 1 and no list
            // exists yet. With any other clone setting the field is left as it was.
            if (null == localSubscriptions && 1 == WSClone)
            {
                localSubscriptions = new MQBrokerSubscriptionList();
            }

            // read the cleanup level from the connection
            Cleanup cl = new Cleanup();
            // The level passes through a Cleanup instance's setter and getter rather than being
            // copied straight from the property.
            cl.setCleanupLevel(mQConnection.getIntProperty("XMSC_WMQ_CLEANUP_LEVEL"));
            cleanupLevel = cl.getCleanupLevel();

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "<init>(MQConnection,String)");
            }
        }
    }
}
