/*
 * Ends a durable subscription on the broker side. It checks that the subscription is a broker
 * subscription, then sends a deregistration request through sendBrokerMessage, then cancels the
 * subscription's deferred message on its session, and finally closes the subscriber queue if that
 * queue is still open. The steps run in that order, and the first failure stops the rest; that
 * failure is traced and rethrown as a JMSException. Whatever the outcome, when WSClone equals 1
 * the subscription's entry in localSubscriptions is removed by its escaped full name. Tracing
 * wraps each stage but does not change the control flow.
 */
using ikvm.@internal;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.@base.h.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using javax.jms;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[Modifiers(Modifiers.Super)]
	internal sealed partial class MQBrokerSubscriptionEngine : MQSubscriptionEngine
	{
		// WSClone and localSubscriptions are declared in MQBrokerSubscriptionEngine.cs.

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			166, 252, 103, 250, 70, 162, 134, 226, 71, 104,
			107, 103, 210, 135, 167, 168, 167, 255, 1, 82,
			255, 45, 49, 98, 103, 211, 103, 140, 103, 211,
			255, 28, 69, 255, 3, 81, 255, 45, 49, 98,
			103, 211, 103, 140, 103, 211, 223, 28, 136, 141,
			103, 140, 247, 83, 255, 45, 47, 98, 103, 211,
			103, 140, 108, 105, 103, 211, 255, 28, 86, 103,
			208, 105, 103, 140, 118, 255, 3, 37, 97, 103,
			210, 103, 140, 103, 210, 191, 11, 105, 208, 105,
			103, 140, 150, 246, 78, 226, 53, 97, 103, 210,
			103, 178, 167, 103, 176
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public override void closeDurableSubscription(MQSubscription subscription)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", new object[]
				{
					subscription
				});
			}
			// options starts at zero and has one value added before the send, so the call passes 0
			// + 524288 = 524288.
			int options = 0;
			// A new message is built for each call, and its type is set to 8 before it is handed
			// to sendBrokerMessage.
			MQMsg2 message = new MQMsg2();
			try
			{
				try
				{
					// Only a broker subscription carries the queue, session and deferred message
					// id used below. Any other type is rejected with a JMSException keyed
					// MQJMS3049 before anything is sent.
					if (!(subscription is MQBrokerSubscription))
					{
						JMSException notBrokerException = new JMSException("MQJMS3049");
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", notBrokerException, 1);
						}
						throw notBrokerException;
					}
					MQBrokerSubscription brokerSubscription = (MQBrokerSubscription)subscription;
					options += 524288;
					message.setMessageType(8);
					try
					{
						// Deregistration is sent first, under the command name DeregSub. If it
						// fails, the exception is rethrown, so the deferred message is not
						// cancelled and the queue is left as it was.
						sendBrokerMessage(brokerSubscription, "DeregSub", options, message, null);
					}
					catch (JMSException sendException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", sendException, 1);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "Error sending BrokerMessage: ", null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", sendException, 2);
						}
						throw sendException;
					}
					try
					{
						// This runs only after a successful deregistration. It cancels the
						// deferred message whose id the subscription holds, using the
						// subscription's own session.
						cancelDeferredMessage(brokerSubscription.getMQSession(), brokerSubscription.getDeferredMsgId());
					}
					catch (JMSException cancelException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", cancelException, 2);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "Error cancelling deferred MQPUT: ", null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", cancelException, 3);
						}
						throw cancelException;
					}
					MQQueue subscriberQueue = brokerSubscription.getSubscriberQueue();
					// A null queue or one that is no longer open is skipped, so no close call is
					// made on it.
					if (subscriberQueue != null && subscriberQueue.isOpen())
					{
						try
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "closing subscription queue", null);
							}
							subscriberQueue.close();
						}
						catch (com.ibm.mq.MQException closeException)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", closeException, 3);
							}
							if (Trace.isOn)
							{
								Trace.traceData(this, "queue close failed", null);
							}
							// The queue-level MQException is wrapped in a JMSException keyed
							// MQJMS2000, with the original linked as the cause. Callers therefore
							// see only the JMSException the method declares.
							JMSException linkedException = ConfigEnvironment.newException("MQJMS2000");
							linkedException.setLinkedException(closeException);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", linkedException, 4);
							}
							throw linkedException;
						}
					}
				}
				catch (JMSException ex)
				{
					// Every JMSException from the steps above passes through here for tracing and
					// is rethrown unchanged.
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", ex, 4);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "exception thrown while attempting to close durable subscription", null);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", ex, 5);
					}
					throw ex;
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)");
					}
					// This runs on success and failure alike. With WSClone equal to 1, the local
					// entry is dropped even when deregistration or the queue close failed.
					if (WSClone == 1)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "attempting to remove localSubscription entry", null);
						}
						localSubscriptions.removeSubscription(((MQBrokerSubscription)subscription).getEscapedFullName());
					}
				}
			}
			catch (JMSException ex)
			{
				// The outer handler only adds a second trace record and rethrows the same
				// exception.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", ex, 5);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)", ex, 6);
				}
				throw ex;
			}
			// Exit is traced only when no exception escaped the method.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "closeDurableSubscription(MQSubscription)");
			}
		}
	}
}
