/*
 * Sends one command message to the publish/subscribe broker for a session and returns the
 * correlation ID that the message carries after the put. The broker command's registration options
 * are adjusted first. It is then written into the MQ message along with the reply-to queue, format
 * and persistence, and put on the broker's control queue, either directly or as a deferred put. MQ
 * exceptions from the write, put and close stages are each wrapped in a
 * BrokerCommandFailedException with its own message key. JMS exceptions are traced and rethrown
 * unchanged. The broker message, the MQ message and the put-options object passed in are all
 * modified in place.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6.common.@internal;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed partial class MQBrokerSubscriptionEngine : MQSubscriptionEngine
	{
		/// <summary>
		/// deferredPut chooses spiDeferredPut over putMsg2, setSubIdentity adds the session-based
		/// subscriber identity, and only a cleanUpOptions value of 1 changes the open and put
		/// options.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			156, 245, 137, 103, byte.MaxValue, 36, 70, 98, 98, 194,
			199, 167, 159, 1, 107, 208, 105, byte.MaxValue, 1, 86,
			byte.MaxValue, 3, 47, 98, 103, 243, 69, 103, 140, 103,
			243, 69, 249, 70, 99, 104, 114, 240, 71, 145,
			103, 107, 107, 140, byte.MaxValue, 2, 83, byte.MaxValue, 14,
			47, 98, 103, 243, 69, 108, 117, 105, 103, 243,
			69, byte.MaxValue, 11, 70, 100, 104, 100, 199, 101, 106,
			211, 102, 100, 169, 108, 103, 243, 69, 136, 121, 138, 130,
			125, 250, 90, byte.MaxValue, 24, 43, 98, 103, 243, 69,
			114, 110, 137, 103, 159, 3, 103, 243, 69, 191, 11, 200,
			247, 88, byte.MaxValue, 24, 43, 98, 103, 243, 69, 108,
			110, 137, 103, 140, 103, 243, 69, byte.MaxValue, 8, 85, 233,
			47, 98, 103, 243, 69, 103, 140, 103, 243, 69, 246, 81, 226, 51, 98,
			103, 243, 69, 103, 211, 168, 103, 210
		})]
		private byte[] sendBrokerMessageInternal(MQSession mQSession, MQBrokerMessage mQBrokerMessage, MQMsg2 mQMsg2, MQPutMessageOptions mQPutMessageOptions, bool deferredPut, bool setSubIdentity, int cleanUpOptions)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", new object[]
				{
					mQSession,
					mQBrokerMessage,
					mQMsg2,
					mQPutMessageOptions,
					java.lang.Boolean.valueOf(deferredPut),
					java.lang.Boolean.valueOf(setSubIdentity),
					java.lang.Integer.valueOf(cleanUpOptions)
				});
			}
			byte[] correlationId;
			try
			{
				// The broker info is fetched once. Its streamQ, controlQ and qmName are used
				// further down for the stream name and the target queue.
				BrokerConnectionInfo brk = mQSession.getBrk();
				try
				{
					MQConnection mQConnection = getMQConnection();
					// The extra registration options apply only to a "RegSub" command, and only
					// when the connection reports a broker option level above zero. Other commands
					// pass through untouched.
					if ("RegSub".Equals(mQBrokerMessage.get("MQPSCommand")) && mQConnection.getBrkOptLevel() > 0)
					{
						// NonPers is skipped when the subscription identity is being set, even if
						// the session does not take persistence from the descriptor.
						if ((!mQSession.persistenceFromMD) && (!setSubIdentity))
						{
							mQBrokerMessage.setOption("MQPSRegOpts", "NonPers");
						}
						// With an acknowledge mode of 3 the registration also carries DupsOK. Both
						// options can be added to the same registration.
						if (mQSession.acknowledgeMode == 3)
						{
							mQBrokerMessage.setOption("MQPSRegOpts", "DupsOK");
						}
					}
				}
				catch (JMSException optionsException)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", optionsException, 1);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "Exception thrown attempting to set nonPersistent and DupsOk options", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", optionsException, 1);
					}
					// The original exception is rethrown unchanged, so the outer catch traces it a
					// second time before it leaves the method.
					throw;
				}
				try
				{
					try
					{
						// These fields are set before writeToMessage is called, so they are part
						// of what gets written into mQMsg2.
						if (setSubIdentity)
						{
							byte[] sessionName = mQSession.getSessionName();
							// The subscriber identity is the session name rendered as hex text.
							// The VariableUserId option is added next to it.
							mQBrokerMessage.set("MQPSSubIdentity", Utils.bytesToHex(sessionName));
							mQBrokerMessage.setOption("MQPSRegOpts", "VariableUserId");
							mQBrokerMessage.set("MQPSStreamName", brk.streamQ);
						}
						mQBrokerMessage.writeToMessage(mQMsg2);
						mQMsg2.setReplyToQueueManagerName("");
						mQMsg2.setReplyToQueueName("SYSTEM.JMS.REPORT.QUEUE");
						mQMsg2.setFormat(mQBrokerMessage.getHeaderFormat());
						mQMsg2.setPersistence(1);
					}
					catch (com.ibm.mq.MQException writeException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", writeException, 2);
						}
						// A write failure becomes MQJMS1000 and keeps the MQ error code. Later
						// stages use their own message key as the error code instead.
						string errorMessage = ConfigEnvironment.getErrorMessage("MQJMS1000");
						com.ibm.mq.jms.BrokerCommandFailedException commandException = new com.ibm.mq.jms.BrokerCommandFailedException(errorMessage, writeException.getErrorCode());
						commandException.setLinkedException(writeException);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", commandException, 2);
						}
						throw commandException;
					}
					MQQueue mQQueue;
					try
					{
						// The open options start from the CLEANUP_PURGE_QUEUE value. Both put
						// branches open the queue with the same options.
						int openOptions = CLEANUP_PURGE_QUEUE;
						MQQueueManager qM = mQSession.getQM();
						// A null argument is replaced with default put options, so callers may
						// pass null.
						if (mQPutMessageOptions == null)
						{
							mQPutMessageOptions = new MQPutMessageOptions();
						}
						if (cleanUpOptions == 1)
						{
							openOptions |= 8192;
							// The same bit is ORed into the open options and into the put options.
							// Because the put options are the caller's object, the caller sees the
							// added bit afterwards.
							mQPutMessageOptions.options |= 8192;
						}
						if (deferredPut)
						{
							MQQueueManager mQQueueManager = qM;
							// The check runs before any queue is opened, so an unsupported
							// deferred put fails with MQJMS3047 without touching the control
							// queue.
							if (!mQQueueManager.spiSupportsDeferred())
							{
								JMSException deferredException = ConfigEnvironment.newException("MQJMS3047");
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", deferredException, 3);
								}
								throw deferredException;
							}
							mQQueue = mQQueueManager.accessQueue(brk.controlQ, openOptions, brk.qmName, null, null);
							mQQueue.spiDeferredPut(mQMsg2, mQPutMessageOptions);
						}
						else
						{
							mQQueue = mQSession.getQM().accessQueue(brk.controlQ, openOptions, brk.qmName, null, null);
							mQQueue.putMsg2(mQMsg2, mQPutMessageOptions);
						}
					}
					catch (com.ibm.mq.MQException putException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", putException, 3);
						}
						// Open and put failures share this handler, which names the control queue
						// in the MQJMS2008 text.
						string errorMessage = ConfigEnvironment.getErrorMessage("MQJMS2008", brk.controlQ);
						com.ibm.mq.jms.BrokerCommandFailedException commandException = new com.ibm.mq.jms.BrokerCommandFailedException(errorMessage, "MQJMS2008");
						commandException.setLinkedException(putException);
						if (Trace.isOn)
						{
							Trace.traceData(this, "Failed to MQPUT broker command due to: " + putException, null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", commandException, 4);
						}
						throw commandException;
					}
					// The correlation ID is read after the put and before the queue is closed. A
					// failed close still throws, so the ID is then never returned.
					correlationId = mQMsg2.getCorrelationId();
					try
					{
						mQQueue.close();
					}
					catch (com.ibm.mq.MQException closeException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", closeException, 4);
						}
						// A failed close is reported as MQJMS2000 even though the message has
						// already been put.
						string errorMessage = ConfigEnvironment.getErrorMessage("MQJMS2000");
						com.ibm.mq.jms.BrokerCommandFailedException commandException = new com.ibm.mq.jms.BrokerCommandFailedException(errorMessage, "MQJMS2000");
						commandException.setLinkedException(closeException);
						if (Trace.isOn)
						{
							Trace.traceData(this, "Failed to close broker queue", null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", commandException, 5);
						}
						throw commandException;
					}
				}
				catch (JMSException sendException)
				{
					// This catches JMS exceptions raised during the send stage, including the
					// MQJMS3047 one thrown above. Each is traced and rethrown as is.
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", sendException, 5);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "Failed to put message to broker queue", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", sendException, 6);
					}
					throw;
				}
			}
			catch (JMSException outerException)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", outerException, 6);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", outerException, 7);
				}
				throw;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessageInternal(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,boolean,int)", correlationId);
			}
			// This point is reached only when the write, put and close all succeeded.
			return correlationId;
		}
	}
}
