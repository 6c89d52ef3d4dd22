/*
 * Turns the consumer's current baseMessage into a JMSMessage, filters it through messageSelector,
 * and takes it off the queue with a get. isMessageSelected wraps any IOException from message
 * creation in a JMSException and calls backoutFailedMsgs before it rethrows any JMSException.
 * removeBrowsedMessage swaps the shared gmo.options for the call, runs getMsg2NoExc on baseMessage
 * and turns the reason code into a boolean or an exception. Both methods read the same baseMessage
 * field, and removeBrowsedMessage also relies on gmo, queue and backoutThreshold. Tracing is done
 * only when Trace.isOn is set.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.jms;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQMessageConsumer : WMQPropertyContext, ProviderMessageConsumer, JmsPropertyContext, JmsReadablePropertyContext, Map, java.io.Serializable.__Interface
{
		/// <summary>
		/// Returns the JMS form of baseMessage when it passes the selector or when no selector
		/// check applies, and null when the selector rejects it.
		/// </summary>
		[LineNumberTable(new byte[] { 174, 82, 103, 208, 162, 255, 17, 101, 255, 3
, 38, 98, 103, 179, 103, 179, 157, 98, 103, 179, 103, 140, 108, 105, 103, 179
, 185, 98, 159, 14, 103, 140, 116, 130, 103, 140, 103, 178, 168, 100, 103, 140
, 103, 178, 165, 103, 140, 103, 178, 191, 0, 98, 103, 243, 73, 134, 103, 179
})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		private JMSMessage isMessageSelected()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isMessageSelected()");
			try
			{
				JMSMessage jmsMessage;
				try
				{
					// createJMSMessage may throw JMSException or IOException. The first is
					// rethrown as it is, and the second is wrapped.
					jmsMessage = baseMessage.createJMSMessage(session, destination);
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isMessageSelected()", ex, 1);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isMessageSelected()", ex, 1);
					throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
				}
				catch (java.io.IOException ex)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isMessageSelected()", ex, 2);
					if (Trace.isOn)
						Trace.traceData(this, "IOException thrown creating JMSMessage, Wrapping in new JMSException", null);
					// An IOException is not a JMSException, so it goes into a new MQJMS1000
					// exception with the original as the linked exception. Callers then only ever
					// see the declared JMSException.
					JMSException ex2 = ConfigEnvironment.newException("MQJMS1000");
					ex2.setLinkedException(ex);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isMessageSelected()", ex2, 2);
					throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex2);
				}
				// Because && binds tighter than ||, this reads (setForPTP && useBrowse) ||
				// (pub/sub with a selector and no subscription filter). In any other case the
				// message comes back unfiltered.
				if (setForPTP && useBrowse || (setForPubSub && selectorSet && subscription.getFilter() == null))
				{
					if (Trace.isOn)
						Trace.traceData(this, "About to check selector", null);
					if (messageSelector.isSelected(jmsMessage, baseMessage))
					{
						if (Trace.isOn)
							Trace.traceData(this, "isMessageSelected true, returning JMSMessage", null);
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isMessageSelected()", jmsMessage, 2);
						return jmsMessage;
					}
					if (Trace.isOn)
						Trace.traceData(this, "isMessageSelected false, returning null", null);
				}
				else
				{
					if (Trace.isOn)
						Trace.traceData(this, "isMessageSelected just returning JMSMessage", null);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isMessageSelected()", jmsMessage, 1);
						return jmsMessage;
					}
					else
					{
						return jmsMessage;
					}
				}
				// Reached only when the selector rejected the message, so null means the message
				// was not selected.
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isMessageSelected()", null, 3);
				return null;
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isMessageSelected()", ex, 3);
				// Any JMSException from the try block, including those rethrown by the inner
				// catches, runs backoutFailedMsgs before it propagates.
				backoutFailedMsgs();
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isMessageSelected()", ex, 3);
				throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
		}

		/// <summary>
		/// Gets baseMessage from queue, using acceptOptions when browse is true and deleteOptions
		/// when it is false. Returns true when the get removed it and false when no message was
		/// there to take.
		/// </summary>
		[LineNumberTable(new byte[] { 154, 236, 98, 103, 255, 0, 70, 130, 108, 99
, 113, 130, 209, 226, 71, 251, 69, 177, 120, 148, 120, 98, 130, 121, 194, 136
, 103, 140, 98, 101, 200, 130, 106, 108, 133, 168, 130, 106, 108, 130, 131, 103
, 236, 84, 202, 108, 137, 103, 179, 246, 70, 103, 208, 108, 255, 0, 58, 105
, 208, 108, 150, 103, 182, 188, 98, 103, 178, 103, 179
})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		private bool removeBrowsedMessage(bool browse)
		{
			if (Trace.isOn)
			{
				object[] obj = new object[] { java.lang.Boolean.valueOf(browse) };
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBrowsedMessage(boolean)", obj);
			}
			try
			{
				bool flag;
				int savedOptions;
				bool removed;
				// gmo is shared consumer state, so its options are saved here and restored in the
				// finally block, even when the get throws.
				savedOptions = gmo.options;
				if (browse)
				{
					gmo.options = acceptOptions;
				}
				else
				{
					gmo.options = deleteOptions;
				}
				int reason;
				try
				{
					// A backoutThreshold of 0 turns this check off. With a threshold of 3 and a
					// backout count of 3, acceptOptions plus the syncpoint options are used
					// whatever browse says. The -65 mask, which equals ~64, clears the 64 bit from
					// those options.
					if (backoutThreshold != 0 && baseMessage.getBackoutCount() >= backoutThreshold)
					{
						gmo.options = acceptOptions;
						gmo.options |= getSyncPointOptions();
						gmo.options &= -65;
						reason = queue.getMsg2NoExc(baseMessage, gmo);
						removed = true;
					}
					else
					{
						// Below the threshold, the overload with the extra argument 1 is used,
						// with the options chosen above.
						reason = queue.getMsg2NoExc(baseMessage, gmo, 1);
						removed = true;
					}
					// removed is already true here. MQRC_NONE and an accepted truncated message
					// both keep it true, 2034 and MQRC_NO_MSG_AVAILABLE set it to false, and any
					// other code throws.
					if (reason == com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED)
					{
						if (Trace.isOn)
							Trace.traceData(this, "Accepted truncated message. Expected result", null);
						removed = true;
					}
					else if (reason == 2034)
					{
						removed = false;
						if (Trace.isOn)
							Trace.traceData(this, "couldn't dequeue message - message expired or competing consumers?", null);
					}
					else if (reason == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE)
					{
						removed = false;
						if (Trace.isOn)
							Trace.traceData(this, "couldn't dequeue message - message expired or competing consumers?", null);
					}
					else if (reason != com.ibm.mq.constants.CMQC.MQRC_NONE)
					{
						if (Trace.isOn)
							Trace.traceData(this, "Unexpected reason code from getMsg2()", null);
						// The raw reason code goes into an MQException, which is linked under an
						// MQJMS2002 JMSException so callers still see a JMSException.
						com.ibm.mq.MQException ex = new com.ibm.mq.MQException(-1, reason, this);
						JMSException ex2 = ConfigEnvironment.newException("MQJMS2002");
						ex2.setLinkedException(ex);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBrowsedMessage(boolean)", ex2, 1);
						throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex2);
					}
				}
				finally
				{
					if (Trace.isOn)
						Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBrowsedMessage(boolean)");
					gmo.options = savedOptions;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBrowsedMessage(boolean)", java.lang.Boolean.valueOf(removed));
					flag = removed;
				}
				else
				{
					flag = removed;
				}
				return flag;
			}
			catch (JMSException ex)
			{
				// Unlike isMessageSelected, this catch only traces and rethrows, with no backout.
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBrowsedMessage(boolean)", ex);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBrowsedMessage(boolean)", ex, 2);
				throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
		}
	}
}
