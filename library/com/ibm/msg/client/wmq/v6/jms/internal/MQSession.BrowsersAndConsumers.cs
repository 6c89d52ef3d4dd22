/*
 * Creates queue browsers and queue or topic message consumers for this session. Each creation path
 * checks the destination first: its kind, its queue manager name against the session's resolved
 * names, and for topics its wildcard and temporary-topic rules. Only then does it open the
 * underlying resource and wrap it in an MQQueueBrowser or MQMessageConsumer. The methods share
 * session state: qm, resolvedQmName, resolvedQSGName, nondur_subscribeQ, connection, transacted
 * and acknowledgeMode. Every JMSException is traced and rethrown. A queue or subscription opened
 * before a later step fails is closed first, and any error from that close is swallowed so the
 * caller sees the original exception.
 */
using System;
using javax.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQSession : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, com.ibm.msg.client.provider.ProviderSession, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, JMSAcknowledgePoint
	{
		/// <summary>
		/// Checks a destination and returns a browser for it. No queue is opened here; the browser
		/// receives the destination, selector and this session.
		/// </summary>
		private com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueBrowser createBrowser(com.ibm.msg.client.wmq.common.@internal.WMQDestination destination, string messageSelector)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createBrowser(WMQDestination,String)", new object[]
					{
						destination,
						messageSelector
					});
			try
			{
				// A null destination and a topic are both rejected with the same MQJMS0003
				// InvalidDestinationException.
				if (destination == null || !destination.isQueue())
				{
					string errorCode = "MQJMS0003";
					string message = ConfigEnvironment.getErrorMessage(errorCode);
					InvalidDestinationException destinationException = new InvalidDestinationException(message, errorCode);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createBrowser(WMQDestination,String)", destinationException, 1);
					throw destinationException;
				}
				// Called before getServicesMgr() is used for the access check on the next lines.
				this.addQueueServices();
				WMQDestination queueSpec = destination;
				string qMgrName = queueSpec.getStringProperty("XMSC_WMQ_QUEUE_MANAGER");
				this.getServicesMgr().checkQueueAccess(queueSpec, this);
				// A null or empty queue manager name on the destination is accepted. Any other
				// name must equal either the resolved queue manager name or the resolved QSG name.
				// For example, "QM2" against a resolved "QM1" with a different QSG name raises
				// MQJMS1017.
				if (qMgrName != null && !qMgrName.Equals("") && !qMgrName.Equals(this.resolvedQmName) && !qMgrName.Equals(this.resolvedQSGName))
				{
					JMSException jmsException = ConfigEnvironment.newException("MQJMS1017");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createBrowser(WMQDestination,String)", jmsException, 2);
					throw jmsException;
				}
				string qName = queueSpec.getName();
				// A queue destination without a name is rejected with the same code as a wrong
				// destination kind.
				if (qName == null)
				{
					string errorCode = "MQJMS0003";
					string message = ConfigEnvironment.getErrorMessage(errorCode);
					InvalidDestinationException destinationException = new InvalidDestinationException(message, errorCode);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createBrowser(WMQDestination,String)", destinationException, 3);
					throw destinationException;
				}
				MQQueueBrowser queueBrowser = new MQQueueBrowser(destination, messageSelector, this);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createBrowser(WMQDestination,String)", queueBrowser);
				return queueBrowser;
			}
			catch (JMSException jmsException)
			{
				// Catches the exceptions built above as well as any JMSException from the access
				// check or the browser constructor. Each is traced again and rethrown unchanged;
				// nothing needs closing because this method opens nothing.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createBrowser(WMQDestination,String)", jmsException);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createBrowser(WMQDestination,String)", jmsException, 4);
				throw jmsException;
			}
		}

		/// <summary>
		/// Opens the named queue through qm and wraps it in a consumer bound to this session's
		/// transaction and acknowledge settings.
		/// </summary>
		private com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageConsumer createQConsumer(com.ibm.msg.client.wmq.common.@internal.WMQDestination destination, string messageSelector)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQConsumer(WMQDestination,String)", new object[]
					{
						destination,
						messageSelector
					});
			// Declared outside the try so the catch block can close a queue that was opened before
			// a later step failed.
			com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue queue = null;
			try
			{
				this.addQueueServices();
				// With no queue manager connection, the method fails with MQJMS2004 before the
				// destination is looked at.
				if (this.qm == null)
				{
					JMSException ex = ConfigEnvironment.newException("MQJMS2004");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQConsumer(WMQDestination,String)", ex, 1);
					throw ex;
				}
				if (!destination.isQueue())
				{
					string errorCode = "MQJMS0003";
					string msg = ConfigEnvironment.getErrorMessage(errorCode);
					InvalidDestinationException destinationException = new InvalidDestinationException(msg, errorCode);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQConsumer(WMQDestination,String)", destinationException, 2);
					throw destinationException;
				}
				WMQDestination queueSpec = destination;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("queueSpec: ").append(queueSpec).toString(), null);
				this.getServicesMgr().checkQueueAccess(queueSpec, this);
				string qName = queueSpec.getName();
				string qMgrName = queueSpec.getStringProperty("XMSC_WMQ_QUEUE_MANAGER");
				// Same queue manager rule as in createBrowser: empty or null passes, otherwise the
				// name must match resolvedQmName or resolvedQSGName. The trace line shows only the
				// queue manager comparison.
				if (qMgrName != null && !qMgrName.Equals("") && !qMgrName.Equals(this.resolvedQmName) && !qMgrName.Equals(this.resolvedQSGName))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("qmgr ").append(qMgrName).append(" != ").append(this.resolvedQmName).toString(), null);
					JMSException ex = ConfigEnvironment.newException("MQJMS1017");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQConsumer(WMQDestination,String)", ex, 3);
					throw ex;
				}
				// The open options are built by bitwise OR: 137 | 32 gives 169. When
				// getFailIfQuiesce() returns exactly 1, 169 | 8192 gives 8361; any other value
				// leaves 169.
				int options = 137;
				options |= 32;
				int queueFailIfQuiesce = queueSpec.getFailIfQuiesce();
				if (queueFailIfQuiesce == 1)
					options |= 8192;
				try
				{
					// Inside the outer try, so the JMSException built from a failed open also
					// reaches the outer catch. There queue is still null, so no close is
					// attempted.
					queue = this.qm.accessQueue(qName, options);
				}
				catch (com.ibm.mq.MQException mqe)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQConsumer(WMQDestination,String)", mqe, 1);
					// The MQException from the open is turned into a JMSException by the services
					// manager rather than being rethrown directly.
					JMSException ex = this.getServicesMgr().getQueueOpenException(mqe);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQConsumer(WMQDestination,String)", ex, 4);
					throw ex;
				}
				// amp() is called just before each consumer is constructed, here and in
				// createTConsumer.
				MQMessageConsumer.amp();
				MQMessageConsumer queueConsumer = new MQMessageConsumer(queueSpec, messageSelector, queue, this.transacted, this.acknowledgeMode, this);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQConsumer(WMQDestination,String)", queueConsumer);
				return queueConsumer;
			}
			catch (JMSException jmsException)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQConsumer(WMQDestination,String)", jmsException, 2);
				// queue is non-null only if accessQueue succeeded, so closing happens only when
				// amp() or the consumer constructor failed. A failure to close is traced and
				// ignored so that the original exception is the one thrown.
				if (queue != null)
				{
					try
					{
						queue.close();
					}
					catch (com.ibm.mq.MQException mqe)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQConsumer(WMQDestination,String)", mqe, 3);
					}
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createQConsumer(WMQDestination,String)", jmsException, 5);
				throw jmsException;
			}
		}

		/// <summary>
		/// Appends the consumer to messageConsumers. The exit trace is written only when tracing is
		/// on; otherwise the method returns right after the append.
		/// </summary>
		private void addConsumer(com.ibm.msg.client.provider.ProviderMessageConsumer consumer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "addConsumer(ProviderMessageConsumer)", new object[]
					{
						consumer
					});
			this.messageConsumers.addElement(consumer);
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
				return;
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "addConsumer(ProviderMessageConsumer)");
		}

		/// <summary>
		/// Runs in two guarded stages. The first checks the topic and opens a subscription through
		/// the connection's subscription engine. The second wraps that subscription in a consumer
		/// and closes the subscription if construction fails.
		/// </summary>
		private com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageConsumer createTConsumer(com.ibm.msg.client.wmq.common.@internal.WMQDestination destination, string messageSelector, bool noLocalFlag)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTConsumer(WMQDestination,String,boolean)", new object[]
					{
						destination,
						messageSelector,
						java.lang.Boolean.valueOf(noLocalFlag)
					});
			// Declared before the first try so the second stage and its cleanup can use the opened
			// subscription.
			MQSubscription subscription;
			try
			{
				if (this.qm == null)
				{
					JMSException ex = ConfigEnvironment.newException("MQJMS2004");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTConsumer(WMQDestination,String,boolean)", ex, 1);
					throw ex;
				}
				// Topic consumers are rejected for queue destinations with the same MQJMS0003 code
				// used for the queue paths.
				if (!destination.isTopic())
				{
					string errorCode = "MQJMS0003";
					string message = ConfigEnvironment.getErrorMessage(errorCode);
					InvalidDestinationException ex = new InvalidDestinationException(message, errorCode);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTConsumer(WMQDestination,String,boolean)", ex, 2);
					throw ex;
				}
				this.addPubSubServices();
				WMQDestination topicSpec = destination;
				// A destination with any wildcard is accepted only when its "brokerVersion" int
				// property equals the connection's broker version. A destination without wildcards
				// skips this comparison.
				if (topicSpec.containsAnyWildcard() && topicSpec.getIntProperty("brokerVersion") != this.connection.getBrkVersion())
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Invalid wildcard.", null);
					string errorCode = "MQJMS0003";
					string message = ConfigEnvironment.getErrorMessage(errorCode);
					InvalidDestinationException ex = new InvalidDestinationException(message, errorCode);
					if (
						com.ibm.msg.client.commonservices.trace.Trace.isOn
					)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(
							this, 
							"com.ibm.msg.client.wmq.v6.jms.internal.MQSession", 
							"createTConsumer(WMQDestination,String,boolean)", 
							ex, 
							3
						);
					throw ex;
				}
				if (destination.isTemporary())
				{
					// A temporary destination is assumed here to be a WMQTemporaryTopic. It must
					// not be deleted (MQJMS3019) and must be scoped by this session's connection
					// (MQJMS3020).
					WMQTemporaryTopic tempTopicSpec = (WMQTemporaryTopic)(object)destination;
					if (tempTopicSpec.isDeleted())
					{
						string errorCode = "MQJMS3019";
						string message = ConfigEnvironment.getErrorMessage(errorCode);
						InvalidDestinationException ex = new InvalidDestinationException(message, errorCode);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTConsumer(WMQDestination,String,boolean)", ex, 4);
						throw ex;
					}
					if (!tempTopicSpec.isScopedBy(this.connection))
					{
						string errorCode = "MQJMS3020";
						string message = ConfigEnvironment.getErrorMessage(errorCode);
						InvalidDestinationException ex = new InvalidDestinationException(message, errorCode);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTConsumer(WMQDestination,String,boolean)", ex, 5);
						throw ex;
					}
				}
				// A blank value (after Trim) is replaced by "SYSTEM.JMS.ND.*" and stored back in
				// the field, so later calls see the default. The prefix test uses the untrimmed
				// value and is case-sensitive, so anything not starting exactly with
				// "SYSTEM.JMS.ND." fails with MQJMS3021 carrying the name.
				if (this.nondur_subscribeQ.Trim().Equals(""))
					this.nondur_subscribeQ = "SYSTEM.JMS.ND.*";
				else if (
					!this.nondur_subscribeQ.StartsWith(
					"SYSTEM.JMS.ND.", StringComparison.Ordinal
					)
				)
				{
					JMSException ex = ConfigEnvironment.newException(
						"MQJMS3021", this.nondur_subscribeQ
					);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(
							this, 
							"com.ibm.msg.client.wmq.v6.jms.internal.MQSession", 
							"createTConsumer(WMQDestination,String,boolean)", 
							ex, 
							6
						);
					throw ex;
				}
				// The trailing '*' picks the case traced as the multi-queue approach.
				// "SYSTEM.JMS.ND.*" gives numQs 0, so false is passed to openSubscription;
				// "SYSTEM.JMS.ND.Q1" gives 1, so true is passed.
				int numQs;
				if (
					this.nondur_subscribeQ.EndsWith(
					"*", StringComparison.Ordinal
					)
				)
				{
					numQs = 0;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(
							this, "Using multi-queue approach.", null
						);
				}
				else
					numQs = 1;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					// The traced prefix is a fixed string, not read from nondur_subscribeQ.
					com.ibm.msg.client.commonservices.trace.Trace.traceData(
						this, 
						"Prefix: SYSTEM.JMS.ND.", 
						null
					);
					com.ibm.msg.client.commonservices.trace.Trace.traceData(
						this, 
						new java.lang.StringBuilder().append("QName:  ").append(
						this.nondur_subscribeQ
						).toString(), 
						null
					);
				}
				// The subscription receives this session, the topic, the selector, the noLocal
				// flag, the boolean derived from numQs and the queue name checked above.
				subscription = 
				this.connection.getSubscriptionEngine().openSubscription(
				this, 
				topicSpec, 
				messageSelector, 
				noLocalFlag, 
				numQs != 0, 
				this.nondur_subscribeQ
				);
			}
			catch (JMSException jmsException)
			{
				// Only failures before or during openSubscription land here. No subscription
				// exists yet, so the exception is traced and rethrown without cleanup.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTConsumer(WMQDestination,String,boolean)", jmsException, 1);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTConsumer(WMQDestination,String,boolean)", jmsException, 7);
				throw jmsException;
			}
			MQMessageConsumer topicConsumer;
			try
			{
				MQMessageConsumer.amp();
				// This constructor takes the subscription, not a queue, and the same transacted
				// and acknowledge settings as the queue consumer.
				topicConsumer = new MQMessageConsumer(destination, this, subscription, this.transacted, this.acknowledgeMode);
			}
			catch (JMSException jmsException)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTConsumer(WMQDestination,String,boolean)", jmsException, 2);
				// Closes the subscription opened in the first stage so it is not left active when
				// the consumer cannot be built. If that close fails, a warning is traced and the
				// original exception is still thrown.
				if (subscription != null)
				{
					try
					{
						subscription.close();
					}
					catch (JMSException closeException)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTConsumer(WMQDestination,String,boolean)", closeException, 3);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Warning: could not close subcription - The subscription may remain active", null);
					}
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTConsumer(WMQDestination,String,boolean)", jmsException, 8);
				throw jmsException;
			}
			// Reached only when both stages succeeded; the consumer returned already owns the open
			// subscription.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTConsumer(WMQDestination,String,boolean)", topicConsumer);
			return topicConsumer;
		}
	}
}
