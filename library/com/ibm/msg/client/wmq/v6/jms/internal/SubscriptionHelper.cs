/*
 * Registers and deregisters publish/subscribe subscribers by putting broker command messages on a
 * broker control queue. It optionally waits for the broker's report and checks it, whether it
 * carries an RFH1 name/value header or an RFH2 pscr folder. It also creates, opens and purges the
 * queues that subscribers read from. Every member is static and the only state is constants, so
 * calls share nothing except the queue managers and queues passed in. In the delete path,
 * sendBrokerCommand deregisters first, then checkResponse validates the reply, then
 * deleteSubscriberMessages closes or purges the subscriber queue.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using java.lang;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// All members are static and every field is a constant, so the public constructor is never
	/// needed to use the class.
	/// </summary>
	public class SubscriptionHelper : object
	{
		/// <summary>
		/// Succeeds silently when the broker's reply shows success and throws otherwise. A null
		/// reply throws MQJMS1074. A reply whose format or header can't be read throws MQJMS1087. A
		/// failure the broker reports throws BrokerCommandFailedException carrying the numeric
		/// reason. The format field picks how the reply is parsed.
		/// </summary>
		protected internal static void checkResponse(MQMsg2 response)
		{
			// Every trace call in this class sits behind Trace.isOn, so the argument arrays and
			// strings are only built when tracing is enabled.
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", new object[1]
				{
					response
				});
			}
			if (response == null)
			{
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, "response is NULL", null);
				}
				javax.jms.JMSException nullResponse = ConfigEnvironment.newException("MQJMS1074");
				if (Trace.isOn)
				{
					Trace.throwing(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", nullResponse, 1);
				}
				throw nullResponse;
			}
			string format;
			try
			{
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, "Getting format", null);
				}
				// Any exception from reading the format is turned into MQJMS1087 below, and the
				// original exception is not linked to it.
				format = response.getFormat();
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("Got format: ").append(format).toString(), null);
				}
			}
			catch (System.Exception formatFailure)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", formatFailure, 1);
				}
				javax.jms.JMSException badResponse = ConfigEnvironment.newException("MQJMS1087");
				if (Trace.isOn)
				{
					Trace.throwing(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", badResponse, 2);
				}
				throw badResponse;
			}
			// This is an exact, case-sensitive match on the eight-character format, trailing
			// spaces included. Any other format, even an empty or unknown one, goes to the RFH2
			// branch and fails there if no pscr folder can be parsed.
			if (String.instancehelper_compareTo(format, "MQHRF   ") == 0)
			{
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, "RFH1 header found", null);
				}
				RFH rfh;
				try
				{
					// A JMSException from parsing the RFH1 header is rethrown unchanged, unlike
					// the other parse failures here, which become MQJMS1087.
					rfh = new RFH(response);
				}
				catch (javax.jms.JMSException rfhFailure)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", rfhFailure, 2);
					}
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", rfhFailure, 3);
					}
					throw;
				}
				int compCode;
				int reason;
				string reasonText;
				try
				{
					// parseInt throws when MQPSCompCode or MQPSReason is missing or not numeric,
					// and the catch below turns that into MQJMS1087. MQPSReasonText may be absent;
					// it is only traced when present.
					compCode = Integer.parseInt(rfh.getValue("MQPSCompCode"));
					reason = Integer.parseInt(rfh.getValue("MQPSReason"));
					reasonText = rfh.getValue("MQPSReasonText");
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("MQPSCompCode returned ").append(compCode).toString(), null);
						Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("MQPSReason returned ").append(reason).toString(), null);
						if (reasonText != null)
						{
							Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("MQPSReasonText returned ").append(reasonText).toString(), null);
						}
					}
				}
				catch (System.Exception parseFailure)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", parseFailure, 3);
					}
					javax.jms.JMSException badResponse = ConfigEnvironment.newException("MQJMS1087");
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", badResponse, 4);
					}
					throw badResponse;
				}
				// A failed completion always throws, with the reason number kept both as the
				// reason and as the error-code string.
				if (compCode == MQC.MQCC_FAILED)
				{
					com.ibm.mq.jms.BrokerCommandFailedException commandFailed = new com.ibm.mq.jms.BrokerCommandFailedException(new StringBuilder().append("Broker command failed: ").append(reasonText).append(" Reason code ").append(reason).toString(), Integer.toString(reason));
					commandFailed.setReason(reason);
					// For this reason the reply's MQPSUserId is attached to the exception.
					// deleteSubscriber reads it back with getUserId and resends the command under
					// that identity.
					if (reason == 3078)
					{
						string userId = rfh.getValue("MQPSUserId");
						commandFailed.setUserId(userId);
					}
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", commandFailed, 5);
					}
					throw commandFailed;
				}
				// The only warning treated as a failure is reason 3081. Every other warning, and
				// every OK completion, falls through to a normal return.
				if (compCode == MQC.MQCC_WARNING && reason == 3081)
				{
					com.ibm.mq.jms.BrokerCommandFailedException commandFailed = new com.ibm.mq.jms.BrokerCommandFailedException(new StringBuilder().append("Broker command failed: ").append(reasonText).append(" Reason code ").append(reason).toString(), Integer.toString(reason));
					commandFailed.setReason(reason);
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", commandFailed, 6);
					}
					throw commandFailed;
				}
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, "RFH2 header found", null);
				}
				string nameValueString;
				try
				{
					// Construction, the name/value read and the trimming below share one try, so a
					// failure in any of them becomes MQJMS1087.
					RFH2 rfh2 = new RFH2(response);
					nameValueString = rfh2.getNameValueString();
					int start = String.instancehelper_indexOf(nameValueString, "<pscr>");
					int end = String.instancehelper_indexOf(nameValueString, "</pscr>");
					// The string is cut down to the pscr folder only when the folder does not
					// already start at index 0. The end index adds 7, the length of "</pscr>", so
					// the closing tag is kept. Example: "<mcd></mcd><pscr>…</pscr>" has start 11
					// and is cut to begin at "<pscr>". When both tags are absent the string is
					// left whole and fails the prefix check below.
					if (start > 0 && end > 0)
					{
						nameValueString = String.instancehelper_substring(nameValueString, start, end + 7);
					}
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("Response NameValue CCSID is ").append(rfh2.getCodedCharSetId()).toString(), null);
						Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("Response NameValue string is ").append(nameValueString).toString(), null);
					}
				}
				catch (System.Exception rfh2Failure)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", rfh2Failure, 4);
					}
					javax.jms.JMSException badResponse = ConfigEnvironment.newException("MQJMS1087");
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", badResponse, 7);
					}
					throw badResponse;
				}
				// The reply must begin with "<pscr><Completion>" exactly, with no whitespace or
				// other element between the two tags.
				if (!String.instancehelper_startsWith(nameValueString, "<pscr><Completion>"))
				{
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, "nameValueString does not start with <pscr><Completion>", null);
					}
					javax.jms.JMSException badResponse = ConfigEnvironment.newException("MQJMS1087");
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", badResponse, 8);
					}
					throw badResponse;
				}
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, "nameValueString DID start with <pscr><Completion>", null);
					Trace.traceData(SubscriptionHelper.CLASSNAME, "Extract the completion value", null);
				}
				// The offset of 12 is the length of "<Completion>". Example: for
				// "<pscr><Completion>ok</Completion>…" the opening tag is at 6 and the closing tag
				// at 20, so characters 18 to 20 give "ok".
				string completion = String.instancehelper_substring(nameValueString, String.instancehelper_indexOf(nameValueString, "<Completion>") + 12, String.instancehelper_indexOf(nameValueString, "</Completion>"));
				// The comparison is exact and case-sensitive, so any completion other than
				// lowercase "ok" is reported as a failure.
				if (String.instancehelper_compareTo(completion, "ok") != 0)
				{
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, "Extract the reason value", null);
					}
					// The offset of 8 is the length of "<Reason>". These substring and valueOf
					// calls sit outside any try, so a missing Reason element or a non-numeric
					// value raises their own exception rather than MQJMS1087.
					string reasonValue = String.instancehelper_substring(nameValueString, String.instancehelper_indexOf(nameValueString, "<Reason>") + 8, String.instancehelper_indexOf(nameValueString, "</Reason>"));
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, "Extract numeric reason code", null);
					}
					int reasonCode = Integer.valueOf(reasonValue).intValue();
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, "Numeric reason code expected", null);
					}
					// Unlike the RFH1 path, the message here carries only the numeric code,
					// because no reason text is extracted from the pscr folder.
					com.ibm.mq.jms.BrokerCommandFailedException commandFailed = new com.ibm.mq.jms.BrokerCommandFailedException(new StringBuilder().append("Broker command failed: Reason code ").append(reasonCode).toString(), Integer.toString(reasonCode));
					commandFailed.setReason(reasonCode);
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", commandFailed, 9);
					}
					throw commandFailed;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "checkResponse(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)");
			}
		}

		/// <summary>
		/// Opens the subscriber queue first so that the four-argument overload can purge or close
		/// it after deregistering. accessQueue returns null when the queue no longer exists, and
		/// the overload then skips the queue work.
		/// </summary>
		internal static void deleteSubscriber(MQQueueManager queueManager, BrokerConnectionInfo brokerInfo, MQSubEntry subEntry)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueManager,BrokerConnectionInfo,MQSubEntry)", new object[]
				{
					queueManager,
					brokerInfo,
					subEntry
				});
			}
			MQQueue subscriberQueue = SubscriptionHelper.accessQueue(queueManager, subEntry);
			SubscriptionHelper.deleteSubscriber(queueManager, brokerInfo, subEntry, subscriberQueue);
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueManager,BrokerConnectionInfo,MQSubEntry)");
			}
		}

		/// <summary>
		/// Puts one message without setting identity context. It is the only entry point into the
		/// private overload below.
		/// </summary>
		protected internal static void MQPUT1(MQQueueManager qm, string brokerQMName, string qName, MQJMSMessage msg)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "MQPUT1(MQQueueManager,String,String,MQJMSMessage)", new object[]
				{
					qm,
					brokerQMName,
					qName,
					msg
				});
			}
			SubscriptionHelper.MQPUT1(qm, brokerQMName, qName, msg, false);
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "MQPUT1(MQQueueManager,String,String,MQJMSMessage)");
			}
		}

		/// <summary>
		/// Opens the target queue for output, puts a single message and closes the queue again.
		/// brokerQMName is passed as the queue manager name to accessQueue, so the queue may be
		/// resolved on another queue manager. Open, put and close failures map to MQJMS2008 (with
		/// the queue name), MQJMS3011 and MQJMS2000, each linking the underlying MQException.
		/// </summary>
		private static void MQPUT1(MQQueueManager qm, string brokerQMName, string qName, MQJMSMessage msg, bool setIdentityContext)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "MQPUT1(MQQueueManager,String,String,MQJMSMessage,boolean)", new object[]
				{
					qm,
					brokerQMName,
					qName,
					msg,
					Boolean.valueOf(setIdentityContext)
				});
			}
			if (Trace.isOn)
			{
				Trace.traceData(SubscriptionHelper.CLASSNAME, "About to perform an MQPUT1. Params follow:", null);
				Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("   QueueManager:       '").append(qm.name).append("'").toString(), null);
				Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("   BrokerQueueManager: '").append(brokerQMName).append("'").toString(), null);
				Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("   Queue:              '").append(qName).append("'").toString(), null);
				Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("   ProviderMessage:            '").append(msg.toString()).append("'").toString(), null);
			}
			MQQueue brokerQueue;
			try
			{
				// Both opens and puts fail if the queue manager is quiescing, so the call doesn't
				// hold up a shutdown.
				int openOptions = MQC.MQOO_OUTPUT | MQC.MQOO_FAIL_IF_QUIESCING;
				// Setting identity context needs both the open option here and the matching put
				// option below; the flag adds the two together.
				if (setIdentityContext)
				{
					openOptions |= MQC.MQOO_SET_IDENTITY_CONTEXT;
				}
				brokerQueue = qm.accessQueue(qName, openOptions, brokerQMName, null, null);
			}
			catch (com.ibm.mq.MQException accessFailure)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(SubscriptionHelper.CLASSNAME, "MQPUT1(MQQueueManager,String,String,MQJMSMessage,boolean)", accessFailure, 1);
				}
				javax.jms.JMSException accessException = ConfigEnvironment.newException("MQJMS2008", qName);
				accessException.setLinkedException(accessFailure);
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, "Failed to access broker queue.", null);
				}
				if (Trace.isOn)
				{
					Trace.throwing(SubscriptionHelper.CLASSNAME, "MQPUT1(MQQueueManager,String,String,MQJMSMessage,boolean)", accessException, 1);
				}
				throw accessException;
			}
			try
			{
				MQPutMessageOptions putOptions = new MQPutMessageOptions();
				putOptions.options |= MQC.MQPMO_FAIL_IF_QUIESCING;
				if (setIdentityContext)
				{
					putOptions.options |= MQC.MQPMO_SET_IDENTITY_CONTEXT;
				}
				brokerQueue.putMsg2(msg, putOptions);
			}
			catch (com.ibm.mq.MQException putFailure)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(SubscriptionHelper.CLASSNAME, "MQPUT1(MQQueueManager,String,String,MQJMSMessage,boolean)", putFailure, 2);
				}
				javax.jms.JMSException putException = ConfigEnvironment.newException("MQJMS3011");
				putException.setLinkedException(putFailure);
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, "Failed to MQPUT broker command.", null);
				}
				if (Trace.isOn)
				{
					Trace.throwing(SubscriptionHelper.CLASSNAME, "MQPUT1(MQQueueManager,String,String,MQJMSMessage,boolean)", putException, 2);
				}
				throw putException;
			}
			try
			{
				brokerQueue.close();
			}
			catch (com.ibm.mq.MQException closeFailure)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(SubscriptionHelper.CLASSNAME, "MQPUT1(MQQueueManager,String,String,MQJMSMessage,boolean)", closeFailure, 3);
				}
				javax.jms.JMSException closeException = ConfigEnvironment.newException("MQJMS2000");
				closeException.setLinkedException(closeFailure);
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, "Failed to close broker command.", null);
				}
				if (Trace.isOn)
				{
					Trace.throwing(SubscriptionHelper.CLASSNAME, "MQPUT1(MQQueueManager,String,String,MQJMSMessage,boolean)", closeException, 3);
				}
				throw closeException;
			}
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "MQPUT1(MQQueueManager,String,String,MQJMSMessage,boolean)");
			}
		}

		/// <summary>
		/// Rebuilds an MQSubEntry from a live subscription and purges through the subscription's
		/// already-open queue, without deregistering anything at the broker.
		/// </summary>
		internal static void deleteSubscriberMessages(MQQueueSubscription subscription)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQQueueSubscription)", new object[]
				{
					subscription
				});
			}
			string subscriptionName;
			// The durable name joins the client id and subscription name with a colon, so client
			// "app" and subscription "orders" give "app:orders". Non-durable entries use an empty
			// name.
			if (subscription.isDurable())
			{
				subscriptionName = new StringBuilder().append(subscription.getClientId()).append(":").append(subscription.getSubName()).toString();
			}
			else
			{
				subscriptionName = "";
			}
			MQSubEntry subEntry = new MQSubEntry(subscriptionName, subscription.getTopic(), subscription.getQueueName(), subscription.getSelector(), subscription.getNoLocal(), subscription.getStatusMgrId(), subscription.isSharedQueue());
			MQQueue subscriberQueue = subscription.getSubscriberQueue();
			// The subscriber id is the subscription's correlation id. The shared-queue purge
			// matches on it to remove only this subscriber's messages.
			subEntry.setSubscriberId(subscription.getCorrelationId());
			SubscriptionHelper.deleteSubscriberMessages(subEntry, subscriberQueue);
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQQueueSubscription)");
			}
		}

		/// <summary>
		/// With a non-shared queue the queue is closed using close options 2, the path the trace
		/// reports as close and delete. With a shared queue, only messages whose correlation id
		/// equals the subscriber id are drained, and the queue is then closed normally. A null
		/// queue makes the method do nothing. Failures with linked reason 2052 or 2085 are only
		/// traced; every other failure is rethrown.
		/// </summary>
		internal static void deleteSubscriberMessages(MQSubEntry subEntry, MQQueue queue)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", new object[]
				{
					subEntry,
					queue
				});
			}
			try
			{
				if (!subEntry.getSharedQueue() && queue != null)
				{
					try
					{
						if (Trace.isOn)
						{
							Trace.traceData(SubscriptionHelper.CLASSNAME, "Closing & deleting non-shared queue", null);
						}
						queue.closeOptions = 2;
						queue.close();
						if (Trace.isOn)
						{
							Trace.traceData(SubscriptionHelper.CLASSNAME, "Close & delete completed OK", null);
						}
					}
					catch (com.ibm.mq.MQException closeFailure)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", closeFailure, 1);
						}
						// The close options are put back to 0 before MQJMS3017 is reported, so the
						// queue object no longer holds the options of the failed close.
						if (queue != null)
						{
							queue.closeOptions = 0;
						}
						javax.jms.JMSException deleteFailed = ConfigEnvironment.newException("MQJMS3017", subEntry.getQName());
						deleteFailed.setLinkedException(closeFailure);
						if (Trace.isOn)
						{
							Trace.throwing(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", deleteFailed, 1);
						}
						throw deleteFailed;
					}
				}
				else if (subEntry.getSharedQueue() && queue != null)
				{
					try
					{
						if (Trace.isOn)
						{
							Trace.traceData(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(e,q) attempting shared queue message cleanup.", null);
						}
						MQMessage message = new MQMessage();
						// Set once before the loop. Each get reads the message selected through
						// this correlation id and the match options below.
						message.correlationId = subEntry.getSubscriberId();
						MQGetMessageOptions getOptions = new MQGetMessageOptions();
						getOptions.options = MQC.MQGMO_FAIL_IF_QUIESCING | MQC.MQGMO_ACCEPT_TRUNCATED_MSG;
						getOptions.matchOptions = 2;
						// removed is only a count for the trace line written when the loop ends.
						int removed = 0;
						bool done = false;
						while (!done)
						{
							try
							{
								// The message id is reset before every get because a get writes
								// the read message's descriptor back into this object. Without the
								// reset, the next get would carry the previous message's id.
								message.messageId = MQC.MQMI_NONE;
								// Truncated messages are accepted, so a get that cuts a message
								// short still removes it. Its MQRC_TRUNCATED_MSG_ACCEPTED
								// exception is counted as a removal below instead of ending the
								// loop.
								queue.get(message, getOptions, 1);
								removed++;
							}
							catch (com.ibm.mq.MQException getFailure)
							{
								if (Trace.isOn)
								{
									Trace.catchBlock(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", getFailure, 2);
								}
								if (getFailure.reasonCode == MQC.MQRC_TRUNCATED_MSG_ACCEPTED)
								{
									removed++;
								}
								else
								{
									// Any other reason ends the purge. MQRC_NO_MSG_AVAILABLE is
									// the normal end; an unexpected reason is only traced, not
									// thrown, and the queue is still closed.
									done = true;
									if (Trace.isOn)
									{
										if (getFailure.reasonCode == MQC.MQRC_NO_MSG_AVAILABLE)
										{
											Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("deleteSubscriberMessages cleanup complete: 2033 reached. Removed ").append(removed).append(" messages.").toString(), null);
										}
										else
										{
											Trace.traceData(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages cleanup: Unexpected MQException thrown", null);
										}
									}
								}
							}
						}
						queue.close();
					}
					catch (com.ibm.mq.MQException cleanupFailure)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", cleanupFailure, 3);
						}
						javax.jms.JMSException deleteFailed = ConfigEnvironment.newException("MQJMS3017", subEntry.getQName());
						deleteFailed.setLinkedException(cleanupFailure);
						if (Trace.isOn)
						{
							Trace.throwing(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", deleteFailed, 2);
						}
						throw deleteFailed;
					}
				}
			}
			catch (javax.jms.JMSException deleteFailure)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", deleteFailure, 4);
				}
				// The cast holds for both exceptions thrown in the try above, since each has an
				// MQException linked before it is thrown.
				com.ibm.mq.MQException linked = (com.ibm.mq.MQException)deleteFailure.getLinkedException();
				int reasonCode = linked.reasonCode;
				// For these two reasons the failure is only traced, so deleting a subscriber whose
				// queue has disappeared does not fail.
				if (reasonCode == 2052 || reasonCode == 2085)
				{
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("deleteSubscriberMessages: Warning: subscription queue ").append(subEntry.getQName()).append(" couldn't be found").toString(), null);
					}
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", deleteFailure, 3);
					}
					throw;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)");
			}
		}

		/// <summary>
		/// Builds a broker command, puts it to brokerInfo.controlQ on brokerInfo.qmName, and, when
		/// sync is true, waits for the report and passes it to checkResponse. reqFormatChosen picks
		/// the header: -1 and 0 build RFH1 and 1 builds RFH2. coreCommand picks the command. Any
		/// other value of either throws MQJMS1016 before anything is sent.
		/// </summary>
		internal static void sendBrokerCommand(MQQueueManager queueManager, BrokerConnectionInfo brokerInfo, int reqFormatChosen, int coreCommand, string topic, string queueName, byte[] correlationId, bool sync, string alternativeUserId)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean,String)", new object[]
				{
					queueManager,
					brokerInfo,
					Integer.valueOf(reqFormatChosen),
					Integer.valueOf(coreCommand),
					topic,
					queueName,
					correlationId,
					Boolean.valueOf(sync),
					alternativeUserId
				});
			}
			MQBrokerMessage brokerMessage;
			switch (reqFormatChosen)
			{
			case -1:
				brokerMessage = new RFH1BrokerMessageImpl();
				break;
			case 0:
				brokerMessage = new RFH1BrokerMessageImpl();
				break;
			case 1:
				brokerMessage = new RFH2BrokerMessageImpl();
				break;
			default:
			{
				javax.jms.JMSException badFormat = ConfigEnvironment.newException("MQJMS1016");
				if (Trace.isOn)
				{
					Trace.throwing(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean,String)", badFormat, 1);
				}
				throw badFormat;
			}
			}
			// Values 0 to 3 equal REGISTER_SUBSCRIBER, DEREGISTER_SUBSCRIBER,
			// REGISTER_SHAREDQ_SUBSCRIBER and DEREGISTER_SHAREDQ_SUBSCRIBER. The shared-queue
			// forms send the same command name with MQPSRegOpts set to 1.
			switch (coreCommand)
			{
			case 0:
				brokerMessage.set("MQPSCommand", "RegSub");
				break;
			case 1:
				brokerMessage.set("MQPSCommand", "DeregSub");
				break;
			case 2:
				brokerMessage.set("MQPSCommand", "RegSub");
				brokerMessage.setOption("MQPSRegOpts", 1);
				break;
			case 3:
				brokerMessage.set("MQPSCommand", "DeregSub");
				brokerMessage.setOption("MQPSRegOpts", 1);
				break;
			default:
			{
				javax.jms.JMSException badCommand = ConfigEnvironment.newException("MQJMS1016");
				if (Trace.isOn)
				{
					Trace.throwing(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean,String)", badCommand, 2);
				}
				throw badCommand;
			}
			}
			brokerMessage.set("MQPSTopic", topic);
			// The stream name comes from brokerInfo.streamQ for every command.
			brokerMessage.set("MQPSStreamName", brokerInfo.streamQ);
			brokerMessage.set("MQPSQName", queueName);
			MQMsg2 request = new MQMsg2();
			try
			{
				MQPutMessageOptions putOptions = new MQPutMessageOptions();
				// The put runs outside any unit of work, so the broker can read the command before
				// this method starts waiting for the report.
				putOptions.options = MQC.MQPMO_NO_SYNCPOINT | MQC.MQPMO_FAIL_IF_QUIESCING;
				// Sending under another user id needs the message's user id to be set and the put
				// to set identity context; both are done together here.
				if (alternativeUserId != null)
				{
					request.setUserId(alternativeUserId);
					putOptions.options |= MQC.MQPMO_SET_IDENTITY_CONTEXT;
				}
				// The request's format is set from the header type chosen above, so the broker
				// reads the header that writeToMessage writes next.
				request.setFormat(brokerMessage.getHeaderFormat());
				brokerMessage.writeToMessage(request);
				request.setReplyToQueueName("SYSTEM.JMS.REPORT.QUEUE");
				// Positive and negative action notifications are only requested when the caller
				// will wait for them. Replies always name the report queue.
				if (sync)
				{
					request.setReport(MQC.MQRO_PAN | MQC.MQRO_NAN);
				}
				if (correlationId != null)
				{
					request.setCorrelationId(correlationId);
				}
				queueManager.putMsg2(brokerInfo.controlQ, brokerInfo.qmName, request, putOptions);
			}
			catch (com.ibm.mq.MQException putFailure)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean,String)", putFailure, 1);
				}
				// A put exception with warning completion and reason 2104 is treated as a
				// successful send. Every other put failure throws MQJMS2007 with the MQException
				// linked.
				if (putFailure.completionCode != MQC.MQCC_WARNING || putFailure.reasonCode != 2104)
				{
					javax.jms.JMSException putException = ConfigEnvironment.newException("MQJMS2007");
					putException.setLinkedException(putFailure);
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean,String)", putException, 3);
					}
					throw putException;
				}
			}
			if (sync)
			{
				MQMsg2 reply = new MQMsg2();
				MQQueue replyQueue = null;
				try
				{
					replyQueue = queueManager.accessQueue("SYSTEM.JMS.REPORT.QUEUE", MQC.MQOO_FAIL_IF_QUIESCING | MQC.MQOO_INPUT_AS_Q_DEF);
					// The put has filled in the request's message id, and the report is matched by
					// a correlation id equal to it, so only the reply to this command is read.
					reply.setCorrelationId(request.getMessageId());
					MQGetMessageOptions getOptions = new MQGetMessageOptions();
					getOptions.options = MQC.MQGMO_WAIT;
					// BROKER_TIMEOUT is 120000 milliseconds, so the get waits up to two minutes. A
					// timeout, like any other get failure, becomes NoBrokerResponseException
					// carrying the reason code as text.
					getOptions.waitInterval = SubscriptionHelper.BROKER_TIMEOUT;
					replyQueue.getMsg2(reply, getOptions);
				}
				catch (com.ibm.mq.MQException getFailure)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean,String)", getFailure, 2);
					}
					com.ibm.mq.jms.NoBrokerResponseException noResponse = new com.ibm.mq.jms.NoBrokerResponseException("Unable to retreive report message", Integer.toString(getFailure.reasonCode));
					noResponse.setLinkedException(getFailure);
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean,String)", noResponse, 4);
					}
					throw noResponse;
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean,String)");
					}
					// The report queue is closed whether or not the get worked. A close failure is
					// only traced, so it never hides the get's result.
					if (replyQueue != null)
					{
						try
						{
							replyQueue.close();
						}
						catch (com.ibm.mq.MQException closeFailure)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean,String)", closeFailure, 3);
							}
							if (Trace.isOn)
							{
								Trace.traceData(SubscriptionHelper.CLASSNAME, "sendBrokerCommand failed to close replyQ.", null);
							}
						}
					}
				}
				// Runs only after a report was read and the queue closed. Broker-reported failures
				// surface here as BrokerCommandFailedException.
				SubscriptionHelper.checkResponse(reply);
			}
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean,String)");
			}
		}

		/// <summary>
		/// Deregisters with the broker, retrying in a different form for some failure reasons, then
		/// purges or closes the subscriber queue even if deregistration failed. The deregistration
		/// failure is thrown last. The loop sends at most three times, because the header format
		/// only moves from RFH1 to RFH2 once and the alternative user id is set at most once.
		/// Example: RFH1 fails with 3073, RFH2 fails with 3078, and a third send goes with the user
		/// id.
		/// </summary>
		internal static void deleteSubscriber(MQQueueManager queueManager, BrokerConnectionInfo brokerInfo, MQSubEntry subEntry, MQQueue queue)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueManager,BrokerConnectionInfo,MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", new object[]
				{
					queueManager,
					brokerInfo,
					subEntry,
					queue
				});
			}
			javax.jms.JMSException deregException = null;
			try
			{
				// A shared-queue subscriber deregisters with command 3, which adds MQPSRegOpts;
				// others use plain command 1.
				int coreCommand = (!subEntry.getSharedQueue()) ? 1 : 3;
				int reqFormatChosen = 0;
				string alternativeUserId = null;
				bool retry = true;
				while (retry)
				{
					try
					{
						// Sent synchronously, so a broker-reported failure comes back here as
						// BrokerCommandFailedException and drives the retry choices below.
						SubscriptionHelper.sendBrokerCommand(queueManager, brokerInfo, reqFormatChosen, coreCommand, subEntry.getTopic(), subEntry.getQName(), subEntry.getSubscriberId(), true, alternativeUserId);
						retry = false;
					}
					catch (com.ibm.mq.jms.BrokerCommandFailedException commandFailed)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueManager,BrokerConnectionInfo,MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", commandFailed, 1);
						}
						int reason = commandFailed.getReason();
						if (reason == 3072)
						{
							string topic = subEntry.getTopic();
							// Retries in RFH2 only when the topic contains a wildcard character.
							// Example: "sports/#" while still on RFH1 is resent as RFH2, while
							// "sports/football" keeps the failure.
							if ((reqFormatChosen == 0 || reqFormatChosen == -1) && (String.instancehelper_indexOf(topic, '+') != -1 || String.instancehelper_indexOf(topic, '#') != -1 || String.instancehelper_indexOf(topic, '*') != -1 || String.instancehelper_indexOf(topic, '?') != -1))
							{
								if (Trace.isOn)
								{
									Trace.traceData(SubscriptionHelper.CLASSNAME, "Retrying with RFH2 deregsiter", null);
								}
								reqFormatChosen = 1;
								retry = true;
							}
							else
							{
								if (Trace.isOn)
								{
									Trace.traceData(SubscriptionHelper.CLASSNAME, "Failed to deregister.", null);
								}
								deregException = commandFailed;
								retry = false;
							}
						}
						else if (reason == 3073)
						{
							// This retry happens only once, since after it reqFormatChosen is 1
							// and a second 3073 keeps the failure.
							if (reqFormatChosen == 0 || reqFormatChosen == -1)
							{
								if (Trace.isOn)
								{
									Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("Failed using RFH1 retrying dereg with an RFH2 \n").append(commandFailed).toString(), null);
								}
								reqFormatChosen = 1;
								retry = true;
							}
							else
							{
								deregException = commandFailed;
								retry = false;
								if (Trace.isOn)
								{
									Trace.traceData(SubscriptionHelper.CLASSNAME, "Failed to deregister.", null);
								}
							}
						}
						else if (reason == 3078)
						{
							if (alternativeUserId == null && commandFailed.getUserId() != null)
							{
								if (Trace.isOn)
								{
									Trace.traceData(SubscriptionHelper.CLASSNAME, "retrying deregister with set_id_ctxt", null);
								}
								// This takes the user id from the 3078 reply. A reply without a
								// user id is not retried and the failure is kept.
								alternativeUserId = commandFailed.getUserId();
								retry = true;
							}
							else
							{
								if (Trace.isOn)
								{
									Trace.traceData(SubscriptionHelper.CLASSNAME, "Failed to deregister.", null);
								}
								deregException = commandFailed;
								retry = false;
							}
						}
						else
						{
							deregException = commandFailed;
							retry = false;
							if (Trace.isOn)
							{
								Trace.traceData(SubscriptionHelper.CLASSNAME, "Failed to deregister.", null);
							}
						}
					}
					catch (javax.jms.JMSException sendFailure)
					{
						// Non-broker failures, such as a failed put, a missing report or an
						// unreadable reply, end the loop without retrying.
						if (Trace.isOn)
						{
							Trace.catchBlock(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueManager,BrokerConnectionInfo,MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", sendFailure, 2);
						}
						deregException = sendFailure;
						retry = false;
						if (Trace.isOn)
						{
							Trace.traceData(SubscriptionHelper.CLASSNAME, "Failed to deregister.", null);
						}
					}
				}
				// Runs even when deregistration failed, so the queue is still cleaned up before
				// the pending failure is thrown.
				SubscriptionHelper.deleteSubscriberMessages(subEntry, queue);
				if (deregException != null)
				{
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueManager,BrokerConnectionInfo,MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", deregException, 1);
					}
					throw deregException;
				}
			}
			catch (javax.jms.JMSException failure)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueManager,BrokerConnectionInfo,MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", failure, 3);
				}
				// If queue cleanup throws something else while a deregistration failure is
				// pending, the deregistration failure is thrown instead, and the cleanup error is
				// only traced.
				if (deregException != null && failure != deregException)
				{
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, "NOTE! Throwing pending deregException instead!", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueManager,BrokerConnectionInfo,MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", deregException, 2);
					}
					throw deregException;
				}
				if (Trace.isOn)
				{
					Trace.throwing(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueManager,BrokerConnectionInfo,MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", failure, 3);
				}
				throw;
			}
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueManager,BrokerConnectionInfo,MQSubEntry,com.ibm.msg.client.wmq.v6.base.internal.MQQueue)");
			}
		}

		/// <summary>
		/// Opens the subscriber queue for input. A shared queue is opened as the queue definition
		/// says, while a non-shared queue is opened exclusively. Reasons 2052 and 2085 return null
		/// after a trace warning, and any other open failure throws MQJMS3014 with the MQException
		/// linked.
		/// </summary>
		private static MQQueue accessQueue(MQQueueManager queueManager, MQSubEntry subEntry)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "accessQueue(MQQueueManager,MQSubEntry)", new object[]
				{
					queueManager,
					subEntry
				});
			}
			MQQueue mqqueue = null;
			try
			{
				if (subEntry.getSharedQueue())
				{
					mqqueue = queueManager.accessQueue(subEntry.getQName(), MQC.MQOO_FAIL_IF_QUIESCING | MQC.MQOO_INPUT_AS_Q_DEF);
				}
				else
				{
					mqqueue = queueManager.accessQueue(subEntry.getQName(), MQC.MQOO_FAIL_IF_QUIESCING | MQC.MQOO_INPUT_EXCLUSIVE);
				}
			}
			catch (com.ibm.mq.MQException accessFailure)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(SubscriptionHelper.CLASSNAME, "accessQueue(MQQueueManager,MQSubEntry)", accessFailure);
				}
				int reasonCode = accessFailure.reasonCode;
				if (reasonCode == 2052 || reasonCode == 2085)
				{
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("Warning: Subscription queue '").append(subEntry.getQName()).append("' no longer exists.").toString(), null);
					}
				}
				else
				{
					javax.jms.JMSException accessException = ConfigEnvironment.newException("MQJMS3014");
					accessException.setLinkedException(accessFailure);
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "accessQueue(MQQueueManager,MQSubEntry)", accessException);
					}
					throw accessException;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "accessQueue(MQQueueManager,MQSubEntry)", mqqueue);
			}
			return mqqueue;
		}

		/// <summary>
		/// Returns the queue name or prefix a subscriber should use. Blank or whitespace-only names
		/// fall back to a wildcard prefix, where queueType 0 gives the non-durable prefix and any
		/// other value gives the durable one. A non-blank name must start with the matching prefix
		/// for types 0 and 1, otherwise MQJMS3021 is thrown. Example: "SYSTEM.JMS.D.APP" with type
		/// 0 is rejected. A non-blank name with any other type is returned unchecked.
		/// </summary>
		internal static string validateQueueName(string queueName, int queueType)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "validateQueueName(String,int)", new object[]
				{
					queueName,
					Integer.valueOf(queueType)
				});
			}
			string result;
			if (String.instancehelper_equals(String.instancehelper_trim(queueName), ""))
			{
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, "queueName is blank; reverting to MQJMSv1 approach", null);
				}
				if (queueType == 0)
				{
					result = "SYSTEM.JMS.ND.*";
				}
				else
				{
					result = "SYSTEM.JMS.D.*";
				}
			}
			else
			{
				if ((queueType == 0 && !String.instancehelper_startsWith(queueName, "SYSTEM.JMS.ND.")) || (queueType == 1 && !String.instancehelper_startsWith(queueName, "SYSTEM.JMS.D.")))
				{
					javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS3021", queueName);
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "validateQueueName(String,int)", ex);
					}
					throw ex;
				}
				result = queueName;
			}
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "validateQueueName(String,int)", result);
			}
			return result;
		}

		/// <summary>
		/// Creates a permanent dynamic queue from SYSTEM.JMS.MODEL.QUEUE using str as the name
		/// prefix and returns the queue manager's generated name. The prefix must end in "*",
		/// otherwise MQJMS3021 is thrown directly and is not caught below, since only MQException
		/// is caught. The queue is closed again, so callers reopen it by the returned name.
		/// </summary>
		internal static string createSubscriberQueue(MQQueueManager queueManager, string str)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "createSubscriberQueue(MQQueueManager,String)", new object[]
				{
					queueManager,
					str
				});
			}
			try
			{
				if (!String.instancehelper_endsWith(str, "*"))
				{
					javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS3021", str);
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "createSubscriberQueue(MQQueueManager,String)", ex, 1);
					}
					throw ex;
				}
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, "Creating a new PERMDYN queue", null);
					Trace.traceData(SubscriptionHelper.CLASSNAME, "Model:  SYSTEM.JMS.MODEL.QUEUE", null);
					Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("Prefix: ").append(str).toString(), null);
				}
				MQQueue mqqueue = queueManager.accessQueue("SYSTEM.JMS.MODEL.QUEUE", MQC.MQOO_FAIL_IF_QUIESCING | MQC.MQOO_INQUIRE | MQC.MQOO_INPUT_AS_Q_DEF, null, str, null);
				string name = mqqueue.name;
				mqqueue.close();
				if (Trace.isOn)
				{
					Trace.exit(SubscriptionHelper.CLASSNAME, "createSubscriberQueue(MQQueueManager,String)", name);
				}
				return name;
			}
			catch (com.ibm.mq.MQException createFailure)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(SubscriptionHelper.CLASSNAME, "createSubscriberQueue(MQQueueManager,String)", createFailure);
				}
				// Open or close failures both become MQJMS2008, which names the prefix rather than
				// the generated queue name.
				javax.jms.JMSException createException = ConfigEnvironment.newException("MQJMS2008", new StringBuilder().append("Queue prefix: ").append(str).toString());
				createException.setLinkedException(createFailure);
				if (Trace.isOn)
				{
					Trace.throwing(SubscriptionHelper.CLASSNAME, "createSubscriberQueue(MQQueueManager,String)", createException, 2);
				}
				throw createException;
			}
		}

		/// <summary>
		/// A name ending in "*" creates a new dynamic queue from the model queue with that prefix,
		/// and any other name opens an existing queue. The returned queue is left open. Any
		/// MQException becomes MQJMS2008 with the requested name.
		/// </summary>
		internal static MQQueue getSubscriberQueue(MQQueueManager queueManager, string queueName)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "getSubscriberQueue(MQQueueManager,String)", new object[]
				{
					queueManager,
					queueName
				});
			}
			try
			{
				MQQueue mqqueue;
				if (String.instancehelper_endsWith(queueName, "*"))
				{
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, "Using multi-queue approach", null);
						Trace.traceData(SubscriptionHelper.CLASSNAME, "Model:  SYSTEM.JMS.MODEL.QUEUE", null);
						Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("Prefix: ").append(queueName).toString(), null);
					}
					mqqueue = queueManager.accessQueue("SYSTEM.JMS.MODEL.QUEUE", MQC.MQOO_FAIL_IF_QUIESCING | MQC.MQOO_INQUIRE | MQC.MQOO_INPUT_AS_Q_DEF, null, queueName, null);
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, "Using shared-queue approach", null);
					}
					mqqueue = queueManager.accessQueue(queueName, MQC.MQOO_FAIL_IF_QUIESCING | MQC.MQOO_INQUIRE | MQC.MQOO_INPUT_AS_Q_DEF);
				}
				if (Trace.isOn)
				{
					Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("QName:  ").append(mqqueue.name).toString(), null);
				}
				if (Trace.isOn)
				{
					Trace.exit(SubscriptionHelper.CLASSNAME, "getSubscriberQueue(MQQueueManager,String)", mqqueue);
				}
				return mqqueue;
			}
			catch (com.ibm.mq.MQException accessFailure)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(SubscriptionHelper.CLASSNAME, "getSubscriberQueue(MQQueueManager,String)", accessFailure);
				}
				javax.jms.JMSException accessException = ConfigEnvironment.newException("MQJMS2008", queueName);
				accessException.setLinkedException(accessFailure);
				if (Trace.isOn)
				{
					Trace.throwing(SubscriptionHelper.CLASSNAME, "getSubscriberQueue(MQQueueManager,String)", accessException);
				}
				throw accessException;
			}
		}

		/// <summary>
		/// Sends the command under the connection's own identity by passing a null alternative user
		/// id.
		/// </summary>
		internal static void sendBrokerCommand(MQQueueManager queueManager, BrokerConnectionInfo brokerInfo, int reqFormatChosen, int coreCommand, string topic, string queueName, byte[] correlationId, bool sync)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean)", new object[]
				{
					queueManager,
					brokerInfo,
					Integer.valueOf(reqFormatChosen),
					Integer.valueOf(coreCommand),
					topic,
					queueName,
					correlationId,
					Boolean.valueOf(sync)
				});
			}
			SubscriptionHelper.sendBrokerCommand(queueManager, brokerInfo, reqFormatChosen, coreCommand, topic, queueName, correlationId, sync, null);
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "sendBrokerCommand(MQQueueManager,BrokerConnectionInfo,int,int,String,String,byte [ ],boolean)");
			}
		}

		/// <summary>
		/// Deregisters a live subscription using the session's queue manager and broker details. It
		/// uses the subscription's already-open queue instead of reopening it, then hands off to
		/// the four-argument overload.
		/// </summary>
		internal static void deleteSubscriber(MQQueueSubscription subscription)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueSubscription)", new object[]
				{
					subscription
				});
			}
			string subscriptionName;
			if (subscription.isDurable())
			{
				subscriptionName = new StringBuilder().append(subscription.getClientId()).append(":").append(subscription.getSubName()).toString();
			}
			else
			{
				subscriptionName = "";
			}
			MQSubEntry subEntry = new MQSubEntry(subscriptionName, subscription.getTopic(), subscription.getQueueName(), subscription.getSelector(), subscription.getNoLocal(), subscription.getStatusMgrId(), subscription.isSharedQueue());
			MQQueueManager queueManager = subscription.getMQSession().getQM();
			BrokerConnectionInfo brk = subscription.getMQSession().getBrk();
			MQQueue subscriberQueue = subscription.getSubscriberQueue();
			subEntry.setSubscriberId(subscription.getCorrelationId());
			SubscriptionHelper.deleteSubscriber(queueManager, brk, subEntry, subscriberQueue);
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "deleteSubscriber(MQQueueSubscription)");
			}
		}

		/// <summary>
		/// Opens the subscriber queue with the same options accessQueue uses, then purges or closes
		/// it. A missing queue (2052 or 2085) leaves it null, so the purge does nothing. Other open
		/// failures throw MQJMS3014 naming the queue.
		/// </summary>
		internal static void deleteSubscriberMessages(MQQueueManager queueManager, MQSubEntry subEntry)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQQueueManager,MQSubEntry)", new object[]
				{
					queueManager,
					subEntry
				});
			}
			MQQueue mqqueue = null;
			string qName = subEntry.getQName();
			try
			{
				if (subEntry.getSharedQueue())
				{
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, "Opening queue AS_Q_DEF", null);
					}
					mqqueue = queueManager.accessQueue(qName, MQC.MQOO_FAIL_IF_QUIESCING | MQC.MQOO_INPUT_AS_Q_DEF);
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, "Opened OK", null);
					}
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, "Opening queue EXCLUSIVE", null);
					}
					mqqueue = queueManager.accessQueue(qName, MQC.MQOO_FAIL_IF_QUIESCING | MQC.MQOO_INPUT_EXCLUSIVE);
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, "Opened OK", null);
					}
				}
			}
			catch (com.ibm.mq.MQException accessFailure)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQQueueManager,MQSubEntry)", accessFailure);
				}
				int reasonCode = accessFailure.reasonCode;
				if (reasonCode == 2052 || reasonCode == 2085)
				{
					if (Trace.isOn)
					{
						Trace.traceData(SubscriptionHelper.CLASSNAME, new StringBuilder().append("Warning: SubQ '").append(qName).append("' missing. Continuing though.").toString(), null);
					}
				}
				else
				{
					javax.jms.JMSException accessException = ConfigEnvironment.newException("MQJMS3014", qName);
					accessException.setLinkedException(accessFailure);
					if (Trace.isOn)
					{
						Trace.throwing(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQQueueManager,MQSubEntry)", accessException);
					}
					throw accessException;
				}
			}
			SubscriptionHelper.deleteSubscriberMessages(subEntry, mqqueue);
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "deleteSubscriberMessages(MQQueueManager,MQSubEntry)");
			}
		}

		/// <summary>
		/// Unlike the other openers, this one opens the queue for shared input. A name ending in
		/// "*" creates a dynamic queue from the model queue. Open failures propagate as raised,
		/// without JMSException wrapping.
		/// </summary>
		internal static MQQueue createOrOpenQueue(MQQueueManager queueManager, string queueName, bool sync)
		{
			if (Trace.isOn)
			{
				Trace.entry(SubscriptionHelper.CLASSNAME, "createOrOpenQueue(MQQueueManager,String,boolean)", new object[]
				{
					queueManager,
					queueName,
					Boolean.valueOf(sync)
				});
			}
			int openOptions = MQC.MQOO_FAIL_IF_QUIESCING | MQC.MQOO_INQUIRE | MQC.MQOO_INPUT_SHARED;
			MQQueue mqqueue;
			if (String.instancehelper_endsWith(queueName, "*"))
			{
				mqqueue = queueManager.accessQueue("SYSTEM.JMS.MODEL.QUEUE", openOptions, null, queueName, null);
			}
			else
			{
				mqqueue = queueManager.accessQueue(queueName, openOptions);
			}
			if (Trace.isOn)
			{
				Trace.exit(SubscriptionHelper.CLASSNAME, "createOrOpenQueue(MQQueueManager,String,boolean)", mqqueue);
			}
			return mqqueue;
		}

		public SubscriptionHelper()
		{
		}

		/// <summary>
		/// Writes the sccsid string to trace once, when the class is first initialised with tracing
		/// on.
		/// </summary>
		static SubscriptionHelper()
		{
			if (Trace.isOn)
			{
				Trace.data(SubscriptionHelper.CLASSNAME, "static", "SCCS id", SubscriptionHelper.sccsid);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/SubscriptionHelper.java";

		/// <summary>
		/// NON_DURABLE and DURABLE hold the values 0 and 1 that validateQueueName takes as
		/// queueType.
		/// </summary>
		private const int NON_DURABLE = 0;

		private const int DURABLE = 1;

		/// <summary>
		/// These four values equal the coreCommand cases handled in sendBrokerCommand.
		/// </summary>
		private const int REGISTER_SUBSCRIBER = 0;

		private const int DEREGISTER_SUBSCRIBER = 1;

		private const int REGISTER_SHAREDQ_SUBSCRIBER = 2;

		private const int DEREGISTER_SHAREDQ_SUBSCRIBER = 3;

		/// <summary>
		/// Class name passed to every trace call in this class.
		/// </summary>
		private const string CLASSNAME = "com.ibm.msg.client.wmq.v6.jms.internal.SubscriptionHelper";

		/// <summary>
		/// Milliseconds the synchronous sendBrokerCommand waits for the broker's report.
		/// </summary>
		private const int BROKER_TIMEOUT = 120000;
	}
}
