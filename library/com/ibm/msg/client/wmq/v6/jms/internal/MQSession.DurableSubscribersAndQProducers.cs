/*
 * Builds message consumers, durable topic subscribers and queue producers for a session, checking
 * each request before it touches the queue manager. createConsumer sends queue destinations to
 * createQConsumer and topic destinations to createTConsumer, then records the consumer with
 * addConsumer. createDurableSubscriber checks the queue manager, topic, subscription name,
 * wildcards, temporary flag, subscriber queue name and selector before asking the connection's
 * subscription engine to open the subscription. createQProducer resolves an output queue through
 * the services manager, and addProducer appends a producer to the session's messageProducers list.
 * When tracing is on, each method logs entry, exit and exceptions, and JMSExceptions are traced
 * and then rethrown unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common.@internal;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    public partial class MQSession : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, global::com.ibm.msg.client.provider.ProviderSession, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSAcknowledgePoint
    {
		/// <summary>
		/// Creates a consumer for a queue or topic and registers it with the session; the trace
		/// exit index (1 for queue, 2 for topic) shows which branch returned.
		/// </summary>
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private MQMessageConsumer createConsumer(global::com.ibm.msg.client.provider.ProviderDestination destination, string selector, bool noLocal)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createConsumer(ProviderDestination,String,boolean)", new object[] { destination, selector, java.lang.Boolean.valueOf(noLocal) });
			}
			try
			{
				// Queue is tested before topic, so a destination that reports both is treated as a
				// queue.
				if (destination.isQueue())
				{
					MQMessageConsumer consumer = createQConsumer((WMQDestination) destination, selector);
					addConsumer(consumer);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createConsumer(ProviderDestination,String,boolean)", consumer, 1);
					}
					return consumer;
				}
				if (destination.isTopic())
				{
					MQMessageConsumer consumer = createTConsumer((WMQDestination) destination, selector, noLocal);
					addConsumer(consumer);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createConsumer(ProviderDestination,String,boolean)", consumer, 2);
					}
					return consumer;
				}
				// Reached only when the destination is neither queue nor topic; it is rejected
				// with error key MQJMS0003.
				string key = "MQJMS0003";
				string message = ConfigEnvironment.getErrorMessage(key);
				javax.jms.InvalidDestinationException invalidDestination = new javax.jms.InvalidDestinationException(message, key);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createConsumer(ProviderDestination,String,boolean)", invalidDestination, 1);
				}
				throw invalidDestination;
			}
			catch (global::javax.jms.JMSException jmsException)
			{
				// The catch also receives the InvalidDestinationException thrown above, so that
				// exception is traced as thrown twice, with indexes 1 and 2, before it propagates.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createConsumer(ProviderDestination,String,boolean)", jmsException);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createConsumer(ProviderDestination,String,boolean)", jmsException, 2);
				}
				throw jmsException;
			}
		}

		/// <summary>
		/// Checks are made in a fixed order, and the first failure wins: queue manager, topic,
		/// name, wildcard broker version, temporary flag, subscriber queue prefix, then selector
		/// syntax. Only after all of them pass is the durable subscription opened and the consumer
		/// registered.
		/// </summary>
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private MQMessageConsumer createDurableSubscriber(global::com.ibm.msg.client.wmq.common.@internal.WMQDestination destination, string name, string selector, bool noLocal)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", new object[] { destination, name, selector, java.lang.Boolean.valueOf(noLocal) });
			}
			// Stays true unless the subscriber queue name ends in "*", which asks for a queue
			// dedicated to this subscription rather than a shared one.
			bool sharedQueue = true;
			MQMessageConsumer consumer;
			try
			{
				// Pub/sub services are added first, and qm is checked afterwards; if qm is still
				// null, MQJMS2004 is thrown.
				addPubSubServices();
				if (qm == null)
				{
					javax.jms.JMSException noQueueManager = ConfigEnvironment.newException("MQJMS2004");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", noQueueManager, 1);
					}
					throw noQueueManager;
				}
				if (!destination.isTopic())
				{
					string key = "MQJMS0003";
					string message = ConfigEnvironment.getErrorMessage(key);
					javax.jms.InvalidDestinationException invalidDestination = new javax.jms.InvalidDestinationException(message, key);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", invalidDestination, 2);
					}
					throw invalidDestination;
				}
				// A name made only of whitespace counts as missing, for example "   " trims to ""
				// and is rejected with MQJMS3039.
				if (name == null || name.Trim().Equals(""))
				{
					string key = "MQJMS3039";
					string message = ConfigEnvironment.getErrorMessage(key);
					javax.jms.InvalidDestinationException invalidDestination = new javax.jms.InvalidDestinationException(message, key);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", invalidDestination, 3);
					}
					throw invalidDestination;
				}
				WMQDestination topic = destination;
				// A wildcard topic is accepted only when the destination's brokerVersion property
				// equals the connection's broker version; otherwise it is rejected as MQJMS0003.
				if (topic.containsAnyWildcard() && topic.getIntProperty("brokerVersion") != connection.getBrkVersion())
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Invalid wildcard.", null);
					}
					string key = "MQJMS0003";
					string message = ConfigEnvironment.getErrorMessage(key);
					javax.jms.InvalidDestinationException invalidDestination = new javax.jms.InvalidDestinationException(message, key);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", invalidDestination, 4);
					}
					throw invalidDestination;
				}
				// Temporary topics cannot back a durable subscription and are rejected with
				// MQJMS0003.
				if (destination.isTemporary())
				{
					string key = "MQJMS0003";
					string message = ConfigEnvironment.getErrorMessage(key);
					javax.jms.InvalidDestinationException invalidDestination = new javax.jms.InvalidDestinationException(message, key);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", invalidDestination, 5);
					}
					throw invalidDestination;
				}
				// The brokerDurSubQueue property chooses the queue that holds this subscription's
				// messages.
				string subscriberQueue = destination.getStringProperty("brokerDurSubQueue");
				// A blank value falls back to "SYSTEM.JMS.D.*"; any other value must begin with
				// "SYSTEM.JMS.D." or MQJMS3021 is thrown with the offending name.
				if (subscriberQueue.Trim().Equals(""))
				{
					subscriberQueue = "SYSTEM.JMS.D.*";
				}
				else
				{
					if (!subscriberQueue.StartsWith("SYSTEM.JMS.D.", StringComparison.Ordinal))
					{
						javax.jms.JMSException badQueue = ConfigEnvironment.newException("MQJMS3021", subscriberQueue);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", badQueue, 6);
						}
						throw badQueue;
					}
				}
				// For example, "SYSTEM.JMS.D.*" sets sharedQueue to false, while
				// "SYSTEM.JMS.D.ORDERS" leaves it true.
				if (subscriberQueue.EndsWith("*", StringComparison.Ordinal))
				{
					sharedQueue = false;
				}
				// The selector is parsed here only to check its syntax; the parsed object is
				// discarded and the raw string is passed on. A null or empty selector skips the
				// check.
				if (selector != null && !selector.Equals(""))
				{
					try
					{
						MQMessageSelector messageSelector = new MQMessageSelector();
						messageSelector.setSelector(selector);
					}
					catch (com.ibm.mq.jms.SyntaxException syntaxException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", syntaxException, 1);
						}
						string key = "MQJMS0004";
						string message = ConfigEnvironment.getErrorMessage(key);
						javax.jms.InvalidSelectorException invalidSelector = new javax.jms.InvalidSelectorException(message, key);
						// The syntax error is attached both as the JMS linked exception and as the
						// cause, so callers using either mechanism can reach it.
						invalidSelector.setLinkedException(syntaxException);
						invalidSelector.initCause(syntaxException);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", invalidSelector, 7);
						}
						throw invalidSelector;
					}
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "Topic name = " + destination.getName(), null);
					Trace.traceData(this, "Sub Q name = " + subscriberQueue, null);
					Trace.traceData(this, "Name       = " + name, null);
					Trace.traceData(this, "Selector   = " + selector, null);
					Trace.traceData(this, "noLocal    = " + (noLocal ? "true" : "false"), null);
				}
				try
				{
					// The subscription engine receives the shared-queue flag and the queue name
					// worked out above; the consumer is built from the resulting subscription with
					// the session's transacted and acknowledge settings.
					MQSubscription subscription = connection.getSubscriptionEngine().openDurableSubscription(this, topic, selector, noLocal, sharedQueue, subscriberQueue, name);
					consumer = new MQMessageConsumer(topic, this, subscription, transacted, acknowledgeMode);
					addConsumer(consumer);
				}
				catch (global::javax.jms.JMSException openException)
				{
					// Open failures are traced here and again by the outer catch before leaving
					// the method.
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", openException, 2);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", openException, 8);
					}
					throw openException;
				}
			}
			catch (global::javax.jms.JMSException jmsException)
			{
				// Every JMSException from the checks or the open step passes through here, is
				// traced, and is rethrown unchanged.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", jmsException, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", jmsException, 9);
				}
				throw jmsException;
			}
			// Exit is traced only on success, after the consumer has been registered.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(WMQDestination,String,String,boolean)", consumer);
			}
			return consumer;
		}

		/// <summary>
		/// Appends the producer to messageProducers with no duplicate or null check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void addProducer(global::com.ibm.msg.client.provider.ProviderMessageProducer producer)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "addProducer(ProviderMessageProducer)", new object[] { producer });
			}
			messageProducers.addElement(producer);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "addProducer(ProviderMessageProducer)");
			}
		}

		/// <summary>
		/// Builds a producer for a queue. A null destination is allowed and gives a producer with
		/// both a null destination and a null output queue. The producer is returned without being
		/// passed to addProducer here.
		/// </summary>
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private MQMessageProducer createQProducer(global::com.ibm.msg.client.wmq.common.@internal.WMQDestination destination)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQProducer(WMQDestination)", new object[] { destination });
			}
			try
			{
				WMQDestination queueDestination = null;
				global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue outputQueue = null;
				// Queue services are added before qm is checked, in the same order as the pub/sub
				// path in createDurableSubscriber.
				addQueueServices();
				if (qm == null)
				{
					javax.jms.JMSException noQueueManager = ConfigEnvironment.newException("MQJMS2004");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQProducer(WMQDestination)", noQueueManager, 1);
					}
					throw noQueueManager;
				}
				// Only a non-null destination is type-checked and resolved; a non-queue
				// destination is rejected with MQJMS0003 before any output queue is requested.
				if (destination != null)
				{
					if (!destination.isQueue())
					{
						string key = "MQJMS0003";
						string message = ConfigEnvironment.getErrorMessage(key);
						javax.jms.InvalidDestinationException invalidDestination = new javax.jms.InvalidDestinationException(message, key);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQProducer(WMQDestination)", invalidDestination, 2);
						}
						throw invalidDestination;
					}
					queueDestination = destination;
					// The output queue is obtained from the services manager for this destination
					// and session.
					outputQueue = getServicesMgr().getOutputQueue(queueDestination, this);
				}
				MQMessageProducer producer = new MQMessageProducer(queueDestination, outputQueue, this);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQProducer(WMQDestination)", producer);
				}
				return producer;
			}
			catch (global::javax.jms.JMSException jmsException)
			{
				// Failures from the checks, from getOutputQueue, or from the producer constructor
				// are traced and rethrown unchanged.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQProducer(WMQDestination)", jmsException);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQProducer(WMQDestination)", jmsException, 3);
				}
				throw jmsException;
			}
		}
	}
}
