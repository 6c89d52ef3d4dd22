/*
 * Runs the broker side of durable-subscription cleanup. It waits on SYSTEM.JMS.REPORT.QUEUE for
 * the reply whose correlation id is msg's message id, and checks the reply's completion code. Only
 * if the broker reports success does it clear the subscriber's messages, either by correlation id
 * on a shared queue or by removing a dynamic queue, and then take the reply off the report queue.
 * The cleanupLevel field decides whether any of this runs. The connection's fail-if-quiesce value
 * adds the same bit to the open and to both gets. The report queue is opened and closed inside
 * each call, in the finally block.
 */
using com.ibm.msg.client.commonservices.trace;

using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// Title: This class handles the broker version of the durable subscriber engine <p>
	/// Description: Provides the container and services required for durable subscribers <p>
	/// </summary>
	internal sealed partial class MQBrokerSubscriptionEngine : MQSubscriptionEngine
	{
		/// <param name="session"></param>
		/// <param name="isShared"></param>
		/// <param name="queueName"></param>
		/// <param name="correlationId"></param>
		/// <param name="msg"></param>
		/// <returns></returns>
		/// <exception cref="javax.jms.JMSException"></exception>
		private MQBrokerMessage cleanupUnconsumedMessages(MQSession session, bool isShared, string queueName, byte[] correlationId, wmq.v6.@base.@internal.MQMsg2 msg)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", new object[] { session,
					java.lang.Boolean.valueOf(isShared), queueName, correlationId, msg });
			// cleanupLevel is read once into a local so the whole call acts on one value. A level
			// of 0 returns null before any queue is opened, so callers must allow a null result.
			int level = cleanupLevel;
			wmq.v6.@base.@internal.MQQueue reportQueue = null;
			try
			{
				if (level == 0)
				{
					if (Trace.isOn)
						Trace.traceData(this, "Cleanup level is NONE; skipping cleanup", null);
					if (Trace.isOn)
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", null, 1);
					return null;
				}
				// Open options start at 10. When fail-if-quiesce is 1, bit 8192 is ORed in, giving
				// 8202.
				int openOptions = 10;
				if (connection.getFailIfQuiesce() == 1)
					openOptions |= 8192;
				try
				{
					if (Trace.isOn)
						Trace.traceData(this, "opening report queue", null);
					reportQueue = session.getQM().accessQueue("SYSTEM.JMS.REPORT.QUEUE", openOptions);
				}
				catch (com.ibm.mq.MQException ex)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", ex, 1);
					if (Trace.isOn)
						Trace.traceData(this, "exception thrown opening report queue", null);
					// Reason 2042 maps to MQJMS3045 or MQJMS3046, chosen by whether bit 2 is set
					// in openOptions. Any other reason becomes MQJMS2008. In every case the
					// MQException is linked, so the queue manager's reason code stays visible to
					// the caller.
					if (ex.reasonCode == 2042)
					{
						if ((openOptions & 2) == 2)
						{
							JMSException inUseException = ConfigEnvironment.newException("MQJMS3045", "SYSTEM.JMS.REPORT.QUEUE");
							inUseException.setLinkedException(ex);
							if (Trace.isOn)
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", inUseException, 1);
							throw inUseException;
						}
						JMSException exclusiveException = ConfigEnvironment.newException("MQJMS3046", "SYSTEM.JMS.REPORT.QUEUE");
						exclusiveException.setLinkedException(ex);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", exclusiveException, 2);
						throw exclusiveException;
					}
					JMSException openException = ConfigEnvironment.newException("MQJMS2008", "SYSTEM.JMS.REPORT.QUEUE");
					openException.setLinkedException(ex);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", openException, 3);
					throw openException;
				}
				wmq.v6.@base.@internal.MQGetMessageOptions getOptions;
				wmq.v6.@base.@internal.MQMsg2 response;
				try
				{
					getOptions = new wmq.v6.@base.@internal.MQGetMessageOptions();
					// 545 is the option set for the first get, and it becomes 545 | 8192 = 8737
					// with fail-if-quiesce. The same getOptions object is changed and reused for
					// the removing get further down.
					getOptions.options = 545;
					getOptions.waitInterval = MQSubscriptionEngine.DEFAULT_BROKER_TIMEOUT;
					if (connection.getFailIfQuiesce() == 1)
						getOptions.options |= 8192;
					if (Trace.isOn)
						Trace.traceData(this, "setting broker timeout to 120000", null);
					response = new wmq.v6.@base.@internal.MQMsg2();
					// The response object is primed with msg's message id as its correlation id
					// before getMsg2 fills it. This ties the reply read here to that request.
					response.setCorrelationId(msg.getMessageId());
					if (Trace.isOn)
						Trace.traceData(this, "Setting reponse correlationId = " + Utils.bytesToHex(msg.getMessageId()), null);
					// Any MQException from this get is rethrown as NoBrokerResponseException with
					// text MQJMS5053, with the original exception linked.
					reportQueue.getMsg2(response, getOptions);
				}
				catch (com.ibm.mq.MQException ex)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", ex, 2);
					if (Trace.isOn)
						Trace.traceData(this, "exception thrown getting response message from report queue", null);
					string messageId = "MQJMS5053";
					string messageText = ConfigEnvironment.getErrorMessage(messageId);
					com.ibm.mq.jms.NoBrokerResponseException noResponseException = new com.ibm.mq.jms.NoBrokerResponseException(messageText, messageId);
					noResponseException.setLinkedException(ex);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", noResponseException, 4);
					throw noResponseException;
				}
				MQBrokerMessage brokerResponse;
				try
				{
					if (Trace.isOn)
						Trace.traceData(this, "got MQ response message, converting to MQBrokerMessage", null);
					// A conversion failure is already a JMSException and is rethrown unchanged.
					brokerResponse = MQBrokerMessage.fromMessage(response);
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", ex, 3);
					if (Trace.isOn)
						Trace.traceData(this, "exception thrown while creating MQBrokerMessage", null);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", ex, 5);
					throw;
				}
				// A missing or non-numeric MQPSCompCode makes parseInt throw an exception that is
				// not a JMSException. That exception skips the outer catch and only runs the
				// finally block.
				int compCode = java.lang.Integer.parseInt(brokerResponse.@get("MQPSCompCode"));
				// A non-OK completion code aborts before any subscriber messages are touched. The
				// thrown exception carries the broker's MQPSReasonText as its message.
				if (compCode != com.ibm.mq.constants.CMQC.MQCC_OK)
				{
					if (Trace.isOn)
						Trace.traceData(this, "The broker deregister command failed. Abort cleanup and throw exception", null);
					string reasonText = brokerResponse.@get("MQPSReasonText");
					JMSException failedException = new JMSException(reasonText);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", failedException, 6);
					throw failedException;
				}
				try
				{
					// On a shared queue, only the messages carrying correlationId are targeted.
					// Otherwise the whole dynamic queue named queueName is removed.
					if (isShared)
					{
						if (Trace.isOn)
							Trace.traceData(this, "shared queue, calling removeMessages", null);
						Cleanup.removeMessages(session.getQM(), queueName, correlationId);
					}
					else
					{
						if (Trace.isOn)
							Trace.traceData(this, "dynamic queue, calling removeDynamicQueue", null);
						Cleanup.removeDynamicQueue(session.getQM(), queueName);
					}
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", ex, 4);
					if (Trace.isOn)
						Trace.traceData(this, "exception thrown while attempting to clean  subscriber queue", null);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", ex, 7);
					throw;
				}
				try
				{
					if (Trace.isOn)
						Trace.traceData(this, "Removing message", null);
					// This removing get is reached only after the broker check and the subscriber
					// cleanup have both succeeded, so any earlier throw skips it. The options drop
					// to 320, or 8512 with fail-if-quiesce. The response object is reused as the
					// buffer, and 1 is passed as the extra getMsg2 argument.
					getOptions.options = 320;
					if (connection.getFailIfQuiesce() == 1)
						getOptions.options |= 8192;
					reportQueue.getMsg2(response, getOptions, 1);
				}
				catch (com.ibm.mq.MQException ex)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", ex, 5);
					// MQRC_TRUNCATED_MSG_ACCEPTED is treated as success, because the reply was
					// already read by the first get and this get only takes it off the queue.
					// Every other reason becomes MQJMS1016.
					if (ex.reasonCode != com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED)
					{
						JMSException removeException = ConfigEnvironment.newException("MQJMS1016", "Couldn't get locked message from queue (" + ex + ")");
						removeException.setLinkedException(ex);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", removeException, 8);
						throw removeException;
					}
				}
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", brokerResponse, 2);
				// The parsed broker reply is returned, so the caller receives the fields the
				// broker sent.
				return brokerResponse;
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", ex, 6);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", ex, 9);
				// A JMSException from any step is traced and rethrown unchanged, and the finally
				// block still closes the report queue.
				throw;
			}
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)");
				try
				{
					// reportQueue is still null when level was 0 or the open failed, so this check
					// covers both early exits. A close failure is only traced, so it cannot
					// replace an exception already in flight or the value being returned.
					if (reportQueue != null && reportQueue.isOpen())
						reportQueue.close();
				}
				catch (com.ibm.mq.MQException ex)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cleanupUnconsumedMessages(MQSession,boolean,String,byte [ ],MQMsg2)", ex, 7);
					if (Trace.isOn)
						Trace.traceData(this, "exception thrown closing reportQueue. Not much we can do about this though.", null);
				}
			}
		}
	}
}
