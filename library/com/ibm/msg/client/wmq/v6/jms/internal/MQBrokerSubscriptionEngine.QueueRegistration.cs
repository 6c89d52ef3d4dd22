/*
 * Builds and exchanges publish/subscribe broker command messages for subscriptions. It can build a
 * deregistration request in RFH1 or RFH2 format, chosen by the connection's broker version. It
 * sends deferred broker messages and registers a subscription either on a shared queue or on a
 * freshly opened dynamic queue. It can also join a subscription that another clone already holds,
 * and it compares topic names with one wildcard substitution. Both register methods store the
 * outgoing request in the shared durableSubscriptionMessage field before awaiting the reply. They
 * also report their outcome to the caller by OR-ing or clearing bits in the Pint they are given.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.mq;
using com.ibm.mq.jms;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using java.lang;
using javax.jms;
using Pint = com.ibm.mq.jmqi.handles.Pint;
using MQMsg2 = com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2;
using MQPutMessageOptions = com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions;
using MQQueue = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed partial class MQBrokerSubscriptionEngine : MQSubscriptionEngine
	{
		/// <summary>
		/// Builds a deregistration command for the destination's topic. It carries the session name
		/// as the subscriber identity, the subscription name in text, and an optional filter in
		/// text2. No message is sent here; the caller gets the populated message.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			166, 197, 103, 255, 8, 69, 130, 123, 103, 140,
			102, 130, 103, 140, 166, 112, 113, 112, 112, 176,
			144, 118, 172, 100, 103, 141, 141, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(typeof(JMSException))]
		private MQBrokerMessage createProviderMessage(MQSession mQSession, WMQDestination wMQDestination, string text, string text2)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "createProviderMessage(MQSession,WMQDestination,String,String)", new object[]
				{
					mQSession,
					wMQDestination,
					text,
					text2
				});
			}
			MQBrokerMessage mQBrokerMessage;
			// A broker version of 0 or -1 selects the RFH1 header format; any other value selects
			// RFH2. Both versions go through the same set/setOption calls below.
			if (getMQConnection().getBrkVersion() == 0 || getMQConnection().getBrkVersion() == -1)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "Creating RFH1 ProviderMessage", null);
				}
				mQBrokerMessage = new RFH1BrokerMessageImpl();
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "Creating RFH2 ProviderMessage", null);
				}
				mQBrokerMessage = new RFH2BrokerMessageImpl();
			}
			// The command is DeregSub whatever the arguments are, and the four MQPSRegOpts values
			// are applied one after another under the same option key.
			mQBrokerMessage.@set("MQPSCommand", "DeregSub");
			mQBrokerMessage.@set("MQPSTopic", wMQDestination.getName());
			mQBrokerMessage.setOption("MQPSRegOpts", "LeaveOnly");
			mQBrokerMessage.setOption("MQPSRegOpts", "VariableUserId");
			mQBrokerMessage.setOption("MQPSRegOpts", "FullResp");
			mQBrokerMessage.setOption("MQPSRegOpts", "CorrelAsId");
			// The identity is the hex text of the session name bytes, so the same session always
			// yields the same identity string.
			mQBrokerMessage.@set("MQPSSubIdentity", Utils.bytesToHex(mQSession.getSessionName()));
			mQBrokerMessage.@set("MQPSSubName", text);
			// The filter is added only when text2 is non-null; an empty string is still written as
			// a filter.
			if (text2 != null)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "setting filter to ", text2);
				}
				mQBrokerMessage.@set("MQPSFilter", text2);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "createProviderMessage(MQSession,WMQDestination,String,String)", mQBrokerMessage);
			}
			return mQBrokerMessage;
		}

		/// <summary>
		/// Thin wrapper that forwards to sendBrokerMessageInternal with its fifth argument fixed to
		/// true, passing the flag and num through unchanged. It returns whatever byte array that
		/// call returns.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			156, 106, 131, 103, 255, 27, 70, 98, 144, 103,
			209
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(typeof(JMSException))]
		private byte[] setDeferredMessage(MQSession mQSession, MQBrokerMessage mQBrokerMessage, MQMsg2 mQMsg, MQPutMessageOptions mQPutMessageOptions, bool flag, int num)
		{
			// The bool is turned into an int and tested back with != 0, so the value forwarded
			// equals flag.
			int nonPersistent = (flag ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "setDeferredMessage(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,int)", new object[]
				{
					mQSession,
					mQBrokerMessage,
					mQMsg,
					mQPutMessageOptions,
					java.lang.Boolean.valueOf(nonPersistent != 0),
					Integer.valueOf(num)
				});
			}
			byte[] result = sendBrokerMessageInternal(mQSession, mQBrokerMessage, mQMsg, mQPutMessageOptions, true, nonPersistent != 0, num);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "setDeferredMessage(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean,int)", result);
			}
			return result;
		}

		/// <summary>
		/// Registers exclusively on a queue the subscription already names and waits for the
		/// broker's reply. The reply is returned without its reason code being checked here, unlike
		/// the non-shared path.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 221, 103, 255, 8, 69, 240, 69, 194, 103,
			172, 255, 2, 85, 226, 47, 97, 103, 209, 111,
			136, 144, 103, 177, 167, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(typeof(JMSException))]
		private MQBrokerMessage sharedQueueRegister(MQSession mQSession, MQBrokerSubscription mQBrokerSubscription, byte[] array, Pint pint)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sharedQueueRegister(MQSession,MQBrokerSubscription,byte [ ],Pint)", new object[]
				{
					mQSession,
					mQBrokerSubscription,
					array,
					pint
				});
			}
			// The request is kept in the durableSubscriptionMessage field, and getBrokerResponse
			// is handed that same object to match the reply.
			durableSubscriptionMessage = registerExclusive(mQBrokerSubscription, array, pint);
			MQBrokerMessage brokerResponse;
			try
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "getting broker response", null);
				}
				brokerResponse = getBrokerResponse(mQSession, durableSubscriptionMessage, true);
			}
			catch (JMSException ex)
			{
				JMSException ex2 = ex;
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sharedQueueRegister(MQSession,MQBrokerSubscription,byte [ ],Pint)", ex2);
				}
				// Any failure sets bit 1. A missing broker reply also ORs in 10, which is binary
				// 1010, so bits 2 and 8 become set as well.
				pint.x |= 1;
				if (ex2 is NoBrokerResponseException)
				{
					pint.x |= 10;
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sharedQueueRegister(MQSession,MQBrokerSubscription,byte [ ],Pint)", ex2);
				}
				throw ex2;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sharedQueueRegister(MQSession,MQBrokerSubscription,byte [ ],Pint)", brokerResponse);
			}
			return brokerResponse;
		}

		/// <summary>
		/// Opens a new subscriber queue and registers the subscription exclusively against it. It
		/// then checks the broker's reason code and, if the broker names a different queue, reopens
		/// onto that one. The returned message is the broker's registration reply.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			165, 15, 103, 255, 23, 70, 110, 140, 103, 103,
			103, 191, 2, 144, 144, 103, 172, 194, 255, 2,
			92, 229, 39, 98, 103, 243, 69, 137, 111, 111,
			111, 130, 111, 112, 144, 103, 211, 200, 114, 140,
			127, 9, 103, 172, 111, 112, 144, 114, 141, 127,
			57, 137, 103, 211, 200, 114, 103, 191, 3, 173,
			103, 172, 103, 166, 104, 110, 251, 74, 226, 56,
			98, 103, 243, 73, 103, 209
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new System.Type[]
		{
			typeof(JMSException),
			typeof(BrokerCommandFailedException)
		})]
		private MQBrokerMessage nonSharedQueueRegister(MQSession mQSession, MQBrokerSubscription mQBrokerSubscription, byte[] array, Pint pint, string s, int num)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "nonSharedQueueRegister(MQSession,MQBrokerSubscription,byte [ ],Pint,String,int)", new object[]
				{
					mQSession,
					mQBrokerSubscription,
					array,
					pint,
					s,
					Integer.valueOf(num)
				});
			}
			// Opens the queue named by s before registering, so the broker request can carry the
			// resulting queue name.
			MQQueue mQQueue = openSubscriberQueue(mQSession, s, false, true, num);
			// Queue names are trimmed before they are stored or compared with the broker's
			// MQPSQName, so padding does not cause a false mismatch.
			string text = mQQueue.name.Trim();
			mQBrokerSubscription.setSubscriberQueue(mQQueue);
			mQBrokerSubscription.setQueueName(text);
			if (Trace.isOn)
			{
				Trace.traceData(this, "opened new dynamic queue: " + text, null);
			}
			// Bit 16 is set before registerExclusive and is never cleared in this method, so it
			// stays set even when registration fails.
			pint.x |= 16;
			durableSubscriptionMessage = registerExclusive(mQBrokerSubscription, array, pint);
			if (Trace.isOn)
			{
				Trace.traceData(this, "using dynamic queues. Checking initial broker response", null);
			}
			MQBrokerMessage mQBrokerMessage;
			try
			{
				// The reply is matched using the request just stored in
				// durableSubscriptionMessage.
				mQBrokerMessage = getBrokerResponse(mQSession, durableSubscriptionMessage, true);
			}
			catch (JMSException ex)
			{
				JMSException ex2 = ex;
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "nonSharedQueueRegister(MQSession,MQBrokerSubscription,byte [ ],Pint,String,int)", ex2, 1);
				}
				// With no reply, bits 1, 2 and 8 are set. With any other JMSException, bit 1 is
				// set and bits 2 and 8 are cleared by masking with -3 (~2) and -9 (~8).
				if (ex2 is NoBrokerResponseException)
				{
					pint.x |= 1;
					pint.x |= 2;
					pint.x |= 8;
				}
				else
				{
					pint.x |= 1;
					pint.x &= -3;
					pint.x &= -9;
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "nonSharedQueueRegister(MQSession,MQBrokerSubscription,byte [ ],Pint,String,int)", ex2, 1);
				}
				throw ex2;
			}
			// MQPSReason is parsed as an integer; a reply without a numeric reason raises
			// NumberFormatException from parseInt.
			int num2 = Integer.parseInt(mQBrokerMessage.@get("MQPSReason"));
			string text2 = mQBrokerMessage.@get("MQPSReasonText");
			if (num2 != 0)
			{
				// A nonzero reason fails here unless WSClone is 1 and the reason is 3155 or 3156.
				// In that case the method goes on and returns the reply with its nonzero reason
				// intact.
				if (WSClone != 1 || (num2 != 3155 && num2 != 3156))
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "exclusive register failed", null);
					}
					pint.x |= 1;
					pint.x &= -3;
					pint.x &= -9;
					num2 = Integer.parseInt(mQBrokerMessage.@get("MQPSReason"));
					text2 = mQBrokerMessage.@get("MQPSReasonText");
					// For a reason N, the message reads "Broker command failed: <reason text>
					// Reason code N" and the second argument is "MQCCF" followed by N.
					BrokerCommandFailedException ex3 = new BrokerCommandFailedException("Broker command failed: " + text2 + " Reason code " + Integer.toString(num2), "MQCCF" + Integer.toString(num2));
					ex3.setReason(num2);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "nonSharedQueueRegister(MQSession,MQBrokerSubscription,byte [ ],Pint,String,int)", ex3, 2);
					}
					throw ex3;
				}
			}
			// The broker reports which queue it actually registered; this can differ from the
			// dynamic queue opened above.
			string text3 = mQBrokerMessage.@get("MQPSQName").Trim();
			if (Trace.isOn)
			{
				Trace.traceData(this, "register succeeded to queue: " + text3, null);
			}
			// When the names differ, the first queue is closed with closeOptions 2 and the
			// broker's queue is opened instead. The subscription's name and queue are updated to
			// match.
			if (!text3.Equals(text))
			{
				try
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "closing subscription queue", null);
					}
					mQQueue.closeOptions = 2;
					mQQueue.close();
					mQBrokerSubscription.setQueueName(text3);
					mQQueue = openSubscriberQueue(mQSession, text3, false, true, num);
					mQBrokerSubscription.setSubscriberQueue(mQQueue);
				}
				catch (MQException ex4)
				{
					// An MQException from the close or reopen is only traced; the method still
					// returns the broker reply.
					MQException ex5 = ex4;
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "nonSharedQueueRegister(MQSession,MQBrokerSubscription,byte [ ],Pint,String,int)", ex5, 2);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "nonSharedQueueRegister(MQSession,MQBrokerSubscription,byte [ ],Pint,String,int)", mQBrokerMessage);
			}
			return mQBrokerMessage;
		}

		/// <summary>
		/// Joins a subscription that another clone already holds, using num2 as the earlier reason
		/// code. It sends a RegSub, checks the reply, and verifies that the existing subscription's
		/// queue manager, queue, user data and topic match this request. It returns the same
		/// subscription object it was given, updated with the broker's correlation id, a subscriber
		/// queue and the deferred message id.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			157, 241, 69, 103, 255, 73, 78, 137, 106, 108,
			229, 69, 103, 236, 69, 103, 191, 17, 254, 75,
			226, 56, 97, 103, 242, 75, 103, 172, 137, 134,
			99, 164, 103, 105, 104, 200, 146, 103, 172, 140,
			147, 115, 146, 140, 103, 243, 69, 250, 81, 226,
			51, 98, 103, 243, 69, 103, 211, 232, 69, 110,
			116, 116, 110, 100, 135, 116, 115, 137, 106, 109,
			127, 3, 127, 3, 127, 3, 127, 3, 255, 8,
			69, 191, 21, 140, 103, 172, 111, 111, 143, 103,
			211, 200, 100, 105, 180, 137, 103, 178, 103, 210
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(typeof(JMSException))]
		private MQBrokerSubscription webSphereCloneHandling(MQSession mQSession, WMQDestination wMQDestination, bool flag, string text, string text2, MQBrokerSubscription mQBrokerSubscription, MQBrokerMessage mQBrokerMessage, byte[] array, byte[] array2, byte[] array3, Pint pint, int num, int num2)
		{
			int nonPersistent = (flag ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "webSphereCloneHandling(MQSession,WMQDestination,boolean,String,String,MQBrokerSubscription,MQBrokerMessage,byte [ ],byte [ ],byte [ ],Pint,int,int)", new object[]
				{
					mQSession,
					wMQDestination,
					java.lang.Boolean.valueOf(nonPersistent != 0),
					text,
					text2,
					mQBrokerSubscription,
					mQBrokerMessage,
					array,
					array2,
					array3,
					pint,
					Integer.valueOf(num),
					Integer.valueOf(num2)
				});
			}
			// When num2 is 3155 the retry happens at once; for any other code the thread first
			// sleeps SLEEPTIME milliseconds.
			if (num2 == 3155)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "subscription already shared by another WebSphere clone", null);
				}
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "subscription exclusively locked. Hopefully, this will change soon", null);
				}
				try
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Sleeping for " + SLEEPTIME + " milis", null);
					}
					Thread.sleep(SLEEPTIME);
				}
				catch (InterruptedException ex)
				{
					InterruptedException ex2 = ex;
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "webSphereCloneHandling(MQSession,WMQDestination,boolean,String,String,MQBrokerSubscription,MQBrokerMessage,byte [ ],byte [ ],byte [ ],Pint,int,int)", ex2, 1);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.traceData(this, "Subscription in use by another clone.Re-trying with join shared", null);
			}
			// array2 is only the starting correlation id; it is replaced below by the one the
			// broker reports.
			mQBrokerSubscription.setCorrelationId(array2);
			// The flag adds one to the options value, so 229376 becomes 229377 when it is true.
			int num3 = 229376;
			if (nonPersistent != 0)
			{
				num3++;
			}
			// The request message carries array as its correlation id with message type 1 and
			// report 0, and the reply is awaited against this same message.
			MQMsg2 mQMsg = new MQMsg2();
			mQMsg.setCorrelationId(array);
			mQMsg.setMessageType(1);
			mQMsg.setReport(0);
			try
			{
				sendBrokerMessage(mQBrokerSubscription, "RegSub", num3, mQMsg, null);
				if (Trace.isOn)
				{
					Trace.traceData(this, "Receiving RFH2 ProviderMessage from broker", null);
				}
				mQBrokerMessage = getBrokerResponse(mQSession, mQMsg, true);
				int num4 = Integer.parseInt(mQBrokerMessage.@get("MQPSCompCode"));
				int num5 = Integer.parseInt(mQBrokerMessage.@get("MQPSReason"));
				// A completion code of 0 passes. Code 1 passes only with reason 3157; for example,
				// 1 with reason 3157 continues, while 1 with any other reason, or code 2, throws
				// MQJMS3050.
				if (num4 != 0 && (num4 != 1 || num5 != 3157))
				{
					JMSException ex3 = ConfigEnvironment.newException("MQJMS3050");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "webSphereCloneHandling(MQSession,WMQDestination,boolean,String,String,MQBrokerSubscription,MQBrokerMessage,byte [ ],byte [ ],byte [ ],Pint,int,int)", ex3, 1);
					}
					throw ex3;
				}
			}
			catch (JMSException ex4)
			{
				JMSException ex5 = ex4;
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "webSphereCloneHandling(MQSession,WMQDestination,boolean,String,String,MQBrokerSubscription,MQBrokerMessage,byte [ ],byte [ ],byte [ ],Pint,int,int)", ex5, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "webSphereCloneHandling(MQSession,WMQDestination,boolean,String,String,MQBrokerSubscription,MQBrokerMessage,byte [ ],byte [ ],byte [ ],Pint,int,int)", ex5, 2);
				}
				throw ex5;
			}
			string text3 = mQBrokerMessage.@get("MQPSSubName");
			string text4 = safeTrim(mQBrokerMessage.@get("MQPSQMgrName"));
			string text5 = safeTrim(mQBrokerMessage.@get("MQPSQName"));
			// A missing MQPSSubUserData is treated as empty, so it can equal an empty text2 in the
			// comparison below.
			string text6 = mQBrokerMessage.@get("MQPSSubUserData");
			if (text6 == null)
			{
				text6 = "";
			}
			string text7 = safeTrim(mQBrokerMessage.@get("MQPSTopic"));
			string text8 = mQBrokerMessage.@get("MQPSCorrelId");
			// The broker's hex correlation id becomes the subscription's correlation id.
			byte[] array4 = Utils.hexToBytes(text8);
			mQBrokerSubscription.setCorrelationId(array4);
			if (Trace.isOn)
			{
				Trace.traceData(this, "subscription we are trying to join is:", text3);
				Trace.traceData(this, "Topic:    " + text7, null);
				Trace.traceData(this, "SubData:  " + text6, null);
				Trace.traceData(this, "QMgr:     " + text4, null);
				Trace.traceData(this, "Queue:    " + text5, null);
				Trace.traceData(this, "CorrelId: " + Utils.bytesToHex(array4), null);
			}
			// All four values must match exactly and case-sensitively; any mismatch sets bits 1, 2
			// and 8 and throws MQJMS3050.
			if (!mQSession.getQMName().Equals(text4) || !text.Equals(text5) || !text2.Equals(text6) || !wMQDestination.getName().Equals(text7))
			{
				JMSException ex6 = ConfigEnvironment.newException("MQJMS3050");
				if (Trace.isOn)
				{
					Trace.traceData(this, "subscription already in use by another clone and cannot beupdated", null);
				}
				pint.x |= 1;
				pint.x |= 2;
				pint.x |= 8;
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "webSphereCloneHandling(MQSession,WMQDestination,boolean,String,String,MQBrokerSubscription,MQBrokerMessage,byte [ ],byte [ ],byte [ ],Pint,int,int)", ex6, 3);
				}
				throw ex6;
			}
			MQBrokerSubscription mQBrokerSubscription2 = mQBrokerSubscription;
			// A subscriber queue is opened only when the subscription has none. Here the
			// persistence flag is passed through, where the non-shared path passes false.
			if (mQBrokerSubscription2.getSubscriberQueue() == null)
			{
				mQBrokerSubscription2.setSubscriberQueue(openSubscriberQueue(mQSession, text, nonPersistent != 0, true, num));
			}
			mQBrokerSubscription2.setDeferredMsgId(array3);
			if (Trace.isOn)
			{
				Trace.traceData(this, "got subscription with correlID", mQBrokerSubscription2.getCorrelationId());
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "webSphereCloneHandling(MQSession,WMQDestination,boolean,String,String,MQBrokerSubscription,MQBrokerMessage,byte [ ],byte [ ],byte [ ],Pint,int,int)", mQBrokerSubscription2);
			}
			return mQBrokerSubscription2;
		}

		[LineNumberTable(new byte[]
		{
			164, 180, 103, 222, 103, 110, 103, 183, 162, 103,
			135, 103, 136, 98, 142, 130, 103, 183, 226, 52,
			230, 80, 103, 183
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool topicMatches(WMQDestination wMQDestination, string text)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "topicMatches(WMQDestination,String)", new object[]
				{
					wMQDestination,
					text
				});
			}
			string name = wMQDestination.getName();
			// Unequal lengths fail at once, which also keeps the indexing into array2 within
			// bounds; two empty names match.
			if (name.Length != text.Length)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "topicMatches(WMQDestination,String)", java.lang.Boolean.valueOf(false), 1);
				}
				return false;
			}
			char[] array = name.ToCharArray();
			char[] array2 = text.ToCharArray();
			int num = 0;
			while (num < array.Length)
			{
				if (array[num] != array2[num])
				{
					// A differing position is accepted only when the destination has '*' and the
					// other name has '#'; the reverse pair fails.
					if (array[num] != '*' || array2[num] != '#')
					{
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "topicMatches(WMQDestination,String)", java.lang.Boolean.valueOf(false), 2);
						}
						return false;
					}
				}
				num++;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "topicMatches(WMQDestination,String)", java.lang.Boolean.valueOf(true), 3);
			}
			return true;
		}
	}
}
