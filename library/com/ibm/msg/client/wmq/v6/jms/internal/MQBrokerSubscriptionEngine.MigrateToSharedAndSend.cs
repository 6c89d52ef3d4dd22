/*
 * Sends subscription commands to a publish/subscribe broker and handles what comes back.
 * migrateToShared builds a "RegSub" message from the subscription's correlation ID, sends it, then
 * reads the broker's reply itself and turns a failing completion code into a JMSException.
 * registerExclusive first stores a caller-supplied correlation ID on the subscription, sends a
 * "RegSub" message and returns that message to the caller without reading a reply. On a failed
 * send it also sets flag bits in a caller-supplied Pint. safeTrim maps null to an empty string,
 * and the five-argument sendBrokerMessage forwards to sendBrokerMessageInternal with the session's
 * fail-if-quiesce setting.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.v6.@base.@internal;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed partial class MQBrokerSubscriptionEngine : MQSubscriptionEngine
	{
		/// <summary>
		/// Throws JMSException if the send fails or the broker reply reports failure. The one
		/// non-zero reply it accepts is completion code 1 with reason 3157, which returns normally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[] {
			158, 1, 98, 103, byte.MaxValue, 8, 69, 134, 99, 164, 102, 108, 103, 167, byte.MaxValue, 
			3, 81, 226, 50, 98, 103, 210, 103, 140, 103, 179, 168, 139, 115, 115, 117, 
			147, 103, 159, 13, 103, 179, 136, 103, 176
		})]
		private void migrateToShared(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, bool msgSubscriberManaged, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerSubscription subscription)
		{
			int num = msgSubscriberManaged ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "migrateToShared(MQSession,boolean,MQBrokerSubscription)", new object[3] { session, global::java.lang.Boolean.valueOf(num != 0), subscription });
			}
			// The base put-message option value is raised by one for subscriber-managed
			// subscriptions, so 196608 becomes 196609.
			int putMessageOptionsOption = 196608;
			if (num != 0)
			{
				putMessageOptionsOption++;
			}
			MQMsg2 mQMsg = new MQMsg2();
			// The message carries the subscription's current correlation ID, and the same mQMsg
			// object is passed to getBrokerResponse after the send.
			mQMsg.setCorrelationId(subscription.getCorrelationId());
			mQMsg.setMessageType(1);
			mQMsg.setReport(0);
			// A failed send is traced and then rethrown with its original stack, and no reply is
			// awaited.
			try
			{
				sendBrokerMessage(subscription, "RegSub", putMessageOptionsOption, mQMsg, null);
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "migrateToShared(MQSession,boolean,MQBrokerSubscription)", ex);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "error sending migrate to shared subscription message to broker", null);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "migrateToShared(MQSession,boolean,MQBrokerSubscription)", ex, 1);
				}
				throw;
			}
			// The reply is read only after a successful send. parseInt throws if either code field
			// is not numeric.
			MQBrokerMessage brokerResponse = getBrokerResponse(session, mQMsg, true);
			int num2 = global::java.lang.Integer.parseInt(brokerResponse.get("MQPSCompCode"));
			int num3 = global::java.lang.Integer.parseInt(brokerResponse.get("MQPSReason"));
			// Outcomes by case: code 0 passes, and code 1 with reason 3157 passes. Code 1 with any
			// other reason, or code 2, throws a JMSException built from MQPSReasonText.
			if (num2 != 0)
			{
				if (num2 != 1 || num3 != 3157)
				{
					global::javax.jms.JMSException ex2 = ConfigEnvironment.newException(brokerResponse.get("MQPSReasonText"));
					if (Trace.isOn)
					{
						Trace.traceData(this, ("migrate to shared broker command failed" + brokerResponse.get("MQPSReasonText")), null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "migrateToShared(MQSession,boolean,MQBrokerSubscription)", ex2, 2);
					}
					throw ex2;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "migrateToShared(MQSession,boolean,MQBrokerSubscription)");
			}
		}

		/// <summary>
		/// Unlike migrateToShared, this returns the sent message and leaves reading any reply to
		/// the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[] {
			165, 140, 103, byte.MaxValue, 3, 69, 194, 103, 172, 166, 135, 102, 103, 103, 231, 71, 
			byte.MaxValue, 3, 81, 226, 50, 97, 103, 209, 110, 111, 110, 103, 177, 135, 103, 177
		})]
		private global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 registerExclusive(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerSubscription subscription, byte[] correlId, global::com.ibm.mq.jmqi.handles.Pint pRegMqrc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "registerExclusive(MQBrokerSubscription,byte [ ],Pint)", new object[3] { subscription, correlId, pRegMqrc });
			}
			MQMsg2 mQMsg;
			try
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "attempting exclusive register", null);
				}
				// This option value is fixed and has no subscriber-managed adjustment.
				int num = 360449;
				// The subscription's correlation ID is replaced before the send, so it stays
				// changed even if the send throws.
				subscription.setCorrelationId(correlId);
				mQMsg = new MQMsg2();
				mQMsg.setCorrelationId(correlId);
				mQMsg.setMessageType(1);
				mQMsg.setReport(0);
				sendBrokerMessage(subscription, "RegSub", num, mQMsg, null);
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "registerExclusive(MQBrokerSubscription,byte [ ],Pint)", ex);
				}
				// On a failed send, bit 1 is set, bit 2 is cleared and bit 8 is set, and all other
				// bits are kept. For example, 2 becomes 3, then 1, then 9, and the exception is
				// then rethrown.
				pRegMqrc.x |= 1;
				pRegMqrc.x &= -3;
				pRegMqrc.x |= 8;
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "registerExclusive(MQBrokerSubscription,byte [ ],Pint)", ex);
				}
				throw;
			}
			MQMsg2 result = mQMsg;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "registerExclusive(MQBrokerSubscription,byte [ ],Pint)", result);
			}
			return result;
		}

		/// <summary>
		/// Null yields an empty string rather than an exception. Otherwise Java trim removes
		/// leading and trailing characters at or below space, so "  abc\n" becomes "abc".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 166, 177, 103, 186, 99, 103, 182, 134, 103, 103, 178 })]
		private string safeTrim(string input)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "safeTrim(String)", new object[1] { input });
			}
			global::System.String safeTrim;
			if (input == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "safeTrim(String)", "", 1);
				}
				safeTrim = "";
			}
			else
			{
				safeTrim = global::java.lang.String.instancehelper_trim(input);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "safeTrim(String)", safeTrim, 2);
				}
			}
			return safeTrim;
		}

		/// <summary>
		/// Passes isExclusive through unchanged, always passes false as the fifth argument and
		/// passes the session's fail-if-quiesce setting last. It returns the bytes from
		/// sendBrokerMessageInternal as they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[] { 156, 124, 163, 103, byte.MaxValue, 17, 69, 116, 103, 209 })]
		private byte[] sendBrokerMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerMessage brokerMsg, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 mqMsg, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions mqpmo, bool isExclusive)
		{
			int num = isExclusive ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessage(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean)", new object[5] { session, brokerMsg, mqMsg, mqpmo, global::java.lang.Boolean.valueOf(num != 0) });
			}
			byte[] result = sendBrokerMessageInternal(session, brokerMsg, mqMsg, mqpmo, false, num != 0, session.getFailIfQuiesce());
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessage(MQSession,MQBrokerMessage,MQMsg2,MQPutMessageOptions,boolean)", result);
			}
			return result;
		}
	}
}
