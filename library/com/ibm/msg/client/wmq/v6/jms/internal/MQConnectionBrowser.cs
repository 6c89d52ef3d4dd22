/*
 * Lets a JMS queue browser read messages through a shared queue agent. For a topic destination it
 * first opens a subscription and browses the subscription's queue. Construction checks the
 * arguments, parses the selector, picks the queue and binds the agent. startInternal then
 * registers the browser with the agent, and the agent pushes message references through deliver to
 * the reference handler. stop and close unregister the browser and end delivery. An agent failure
 * during close is stored in jmsException, stop rethrows it, and the next startInternal clears it.
 */
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.matching;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using javax.jms;
using Object = java.lang.Object;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// A browser that the queue agent matches against and feeds. Its match-target name comes from
	/// the constructor used. queueAgent activation is guarded by qaLock so that only one caller
	/// activates or deactivates it at a time.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.msg.client.provider.ProviderConnectionBrowser"
	})]
	public class MQConnectionBrowser : MatchTarget, ProviderConnectionBrowser
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ami()
		{
		}

		static MQConnectionBrowser()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQConnectionBrowser.java");
			}
			// The counter restarts at zero, so the first unnamed browser gets the name suffix 1.
			MQConnectionBrowser.matchTargetCount = 0;
		}

		// Builds an unnamed, non-durable browser. The base name uses the counter after it is
		// incremented: with the counter at 0 the name becomes "JMSND:browser1" and the counter is
		// left at 1. The counter is never decremented, so names are not reused.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MQConnectionBrowser(MQConnection conn, WMQDestination dest, string selectorString, ProviderMessageReferenceHandler mrh, int quantityHint) : base(4, new StringBuilder().append("JMSND:browser").append(Integer.toString(MQConnectionBrowser.matchTargetCount = MQConnectionBrowser.matchTargetCount + 1)).toString())
		{
			// Defaults are set before init runs because init reads and overwrites them.
			// correlIdAsIdentity starts true, and only queue destinations or unshared subscription
			// queues set it to false.
			this.correlIdAsIdentity = true;
			this.isDurable = false;
			this.messageSelector = new MQMessageSelector();
			this.mqsub = null;
			this.pubSub = false;
			this.qAgentActive = false;
			this.qaLock = new Object();
			this.receiveFlag = new MQConnectionBrowser.ReceiverFlag(this);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "<init>(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int)", new object[]
				{
					conn,
					dest,
					selectorString,
					mrh,
					Integer.valueOf(quantityHint)
				});
			}
			if (Trace.isOn)
			{
				Trace.traceData(this, "Already returned from parent constructor.", null);
			}
			// Passing a null name makes pubSubSetup open a non-durable subscription when the
			// destination is a topic.
			this.MQConnectionBrowserInit(conn, dest, selectorString, mrh, quantityHint, null);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "<init>(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int)");
			}
		}

		// Builds a named browser whose base name is "JMS:" plus the name, so "sub1" gives
		// "JMS:sub1". The name is passed on to init, and for a topic that makes the subscription
		// durable under this name.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MQConnectionBrowser(MQConnection conn, WMQDestination dest, string selectorString, ProviderMessageReferenceHandler mrh, int quantityHint, string name) : base(4, new StringBuilder().append("JMS:").append(name).toString())
		{
			this.correlIdAsIdentity = true;
			this.isDurable = false;
			this.messageSelector = new MQMessageSelector();
			this.mqsub = null;
			this.pubSub = false;
			this.qAgentActive = false;
			this.qaLock = new Object();
			this.receiveFlag = new MQConnectionBrowser.ReceiverFlag(this);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "<init>(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", new object[]
				{
					conn,
					dest,
					selectorString,
					mrh,
					Integer.valueOf(quantityHint),
					name
				});
			}
			if (Trace.isOn)
			{
				Trace.traceData(this, "Already passed to parent constructor.", null);
			}
			this.MQConnectionBrowserInit(conn, dest, selectorString, mrh, quantityHint, name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "<init>(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)");
			}
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void startInternal()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "startInternal()");
			}
			// Clears any exception stored by an earlier close, so the next stop does not rethrow
			// an old failure.
			this.jmsException = null;
			// A message retention value of 1 is passed to the agent as true. Every other value is
			// passed as false.
			if (this.connection.getMessageRetention() == 1)
			{
				this.agent.addBrowser(this, true);
			}
			else
			{
				this.agent.addBrowser(this, false);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "startInternal()");
			}
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void activateQueueAgent()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "activateQueueAgent()");
			}
			// The flag is tested and set under the lock, but activate runs outside it. Of several
			// concurrent callers only the first calls activate, and the others return at once,
			// even if activation is still in progress.
			try
			{
				bool activate = false;
				lock (this.qaLock)
				{
					if (!this.qAgentActive)
					{
						activate = true;
						this.qAgentActive = true;
					}
				}
				if (activate)
				{
					try
					{
						this.agent.activate(this.connection);
					}
					catch (JMSException)
					{
						// Resetting the flag on failure lets a later call try activation again.
						// Without this, the agent would stay marked active but never be running.
						lock (this.qaLock)
						{
							this.qAgentActive = false;
						}
						throw;
					}
				}
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "activateQueueAgent()", ex);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "Leaving via Exception", null);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "activateQueueAgent()", ex);
				}
				throw;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "activateQueueAgent()");
			}
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void deactivateQueueAgent()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "deactivateQueueAgent()");
			}
			// Mirrors activateQueueAgent: the flag is cleared under the lock and deactivate runs
			// outside it. The agent is deactivated only if this browser had marked it active, so
			// repeated calls are harmless. If deactivate throws, the flag stays cleared.
			bool deactivate = false;
			lock (this.qaLock)
			{
				if (this.qAgentActive)
				{
					deactivate = true;
					this.qAgentActive = false;
				}
			}
			if (deactivate)
			{
				this.agent.deactivate();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "deactivateQueueAgent()");
			}
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MQConnectionBrowserInit(MQConnection conn, WMQDestination dest, string selectorString, ProviderMessageReferenceHandler mrh, int quantityHint, string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", new object[]
				{
					conn,
					dest,
					selectorString,
					mrh,
					Integer.valueOf(quantityHint),
					name
				});
			}
			// The tuning property is registered with an empty default. Only "", "1" and "2" are
			// accepted, so a value such as "3" fails with MQJMS1006 before any other check runs.
			string qatProperty = "com.ibm.mq.jms.tuning.QATVersion";
			PropertyStore.register(qatProperty, "");
			string qatVersion = PropertyStore.getStringProperty(qatProperty);
			if (qatVersion != "" && qatVersion != "1" && qatVersion != "2")
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "Invalid value set for QATVersion", null);
				}
				JMSException invalidVersion = ConfigEnvironment.newException("MQJMS1006", "QATVersion", qatVersion);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", invalidVersion, 1);
				}
				throw invalidVersion;
			}
			try
			{
				// Connection, destination and handler are required, but a null selector is allowed
				// and leaves the selector empty.
				if (conn == null || dest == null || mrh == null)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "null parameter passed to ConnectionBrowser constructor", null);
					}
					JMSException nullParameter = ConfigEnvironment.newException("MQJMS1093", this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", nullParameter, 2);
					}
					throw nullParameter;
				}
				try
				{
					if (selectorString != null)
					{
						// A selector that fails to parse is reported as InvalidSelectorException
						// with key MQJMS0004. The parser's exception is attached both as the
						// linked exception and as the cause.
						this.messageSelector.setSelector(selectorString);
					}
				}
				catch (com.ibm.mq.jms.SyntaxException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", ex, 1);
					}
					string key = "MQJMS0004";
					string message = ConfigEnvironment.getErrorMessage(key);
					InvalidSelectorException invalidSelector = new InvalidSelectorException(message, key);
					invalidSelector.setLinkedException(ex);
					invalidSelector.initCause(ex);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", invalidSelector, 3);
					}
					throw invalidSelector;
				}
				try
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Sanity test 1. (quantityHint)", null);
					}
					// The quantity hint must lie in 0 to 2 inclusive; for example, 3 or -1 is
					// rejected with MQJMS1094.
					if (quantityHint < 0 || quantityHint > 2)
					{
						JMSException invalidHint = ConfigEnvironment.newException("MQJMS1094");
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", invalidHint, 4);
						}
						throw invalidHint;
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "sanity test 1. passed", null);
					}
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", ex, 2);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", ex, 5);
					}
					throw;
				}
				try
				{
					// The fields are assigned before pubSubSetup because pubSubSetup reads
					// this.connection.
					this.connection = conn;
					this.dest = dest;
					this.mrh = mrh;
					this.quantityHint = quantityHint;
					if (dest.isTopic())
					{
						// For topics the browsed queue is the one the subscription reports.
						// pubSubSetup also sets correlIdAsIdentity and pubSub.
						this.mqQueueName = this.pubSubSetup(dest, this.messageSelector.getSelector(), name);
						if (Trace.isOn)
						{
							Trace.traceData(this, new StringBuilder().append("Topic-based browser using queue '").append(this.mqQueueName).append("'").toString(), null);
						}
					}
					else
					{
						this.mqQueueName = dest.getName();
						// A plain queue browser has no subscription correlation id, so messages
						// are not identified by correlId.
						this.correlIdAsIdentity = false;
						if (Trace.isOn)
						{
							Trace.traceData(this, new StringBuilder().append("Queue-based consumer using queue '").append(this.mqQueueName).append("'").toString(), null);
						}
					}
					// The agent is fetched last because it needs the final queue name and
					// correlIdAsIdentity, which are only known after the topic or queue branch has
					// run.
					this.agent = MQQueueAgent.getQueueAgent(this.connection, dest, this.mqQueueName, this.correlIdAsIdentity);
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", ex, 3);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", ex, 6);
					}
					throw;
				}
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", ex, 4);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)", ex, 7);
				}
				throw;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "MQConnectionBrowserInit(MQConnection,WMQDestination,String,ProviderMessageReferenceHandler,int,String)");
			}
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string pubSubSetup(WMQDestination dest, string selector, string subscriptionName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "pubSubSetup(WMQDestination,String,String)", new object[]
				{
					dest,
					selector,
					subscriptionName
				});
			}
			MQSession session = null;
			try
			{
				// pubSub is set before anything can fail, so it stays true even if the
				// subscription never opens.
				this.pubSub = true;
				MQConnection conn = this.connection;
				MQSubscriptionEngine engine = conn.getSubscriptionEngine();
				string queueName;
				// Non-durable browsers take the connection's subscriber queue, checked with mode
				// 0. Durable ones take the destination's "brokerCCDurSubQueue" property, checked
				// with mode 1.
				if (subscriptionName == null)
				{
					queueName = MQSubscriptionEngine.validateQueueName(conn.getBrkCCSubQueue(), 0);
					if (Trace.isOn)
					{
						Trace.traceData(this, new StringBuilder().append("Non-durable Browser on '").append(queueName).append("'").toString(), null);
					}
				}
				else
				{
					queueName = MQSubscriptionEngine.validateQueueName(dest.getStringProperty("brokerCCDurSubQueue"), 1);
					if (Trace.isOn)
					{
						Trace.traceData(this, new StringBuilder().append("Durable Browser on '").append(queueName).append("'").toString(), null);
					}
				}
				bool sharedQueue;
				// A name ending in "*", such as "Q.*", is treated as a queue of its own: it is not
				// shared and messages are not matched by correlId. Any other name is a shared
				// queue, where the correlation id separates this subscriber's messages.
				if (queueName.EndsWith("*", System.StringComparison.Ordinal))
				{
					sharedQueue = false;
					this.correlIdAsIdentity = false;
				}
				else
				{
					sharedQueue = true;
					this.correlIdAsIdentity = true;
				}
				if (subscriptionName == null)
				{
					this.isDurable = false;
					session = this.connection.getCBBrokerSession();
					// The subscription is opened on the connection's broker session. The selector
					// string is passed through so the subscription can filter messages.
					this.mqsub = engine.openSubscription(session, dest, selector, false, sharedQueue, queueName);
				}
				else
				{
					this.isDurable = true;
					session = this.connection.getCBBrokerSession();
					this.mqsub = engine.openDurableSubscription(session, dest, selector, false, sharedQueue, queueName, subscriptionName);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, new StringBuilder().append("Topic-based browser using queue '").append(this.mqsub.getQueueName()).append("'").toString(), null);
					Trace.traceData(this, new StringBuilder().append("This queue is").append(sharedQueue ? "" : " NOT").append(" SHARED").toString(), null);
					Trace.traceData(this, new StringBuilder().append("CorrelId '").append(Utils.bytesToHex(this.mqsub.getCorrelationId())).append("'").toString(), null);
					Trace.traceData(this, new StringBuilder().append("The subscription is ").append(this.isDurable ? "" : "NON-").append("DURABLE").toString(), null);
				}
				// The returned name comes from the opened subscription rather than from queueName,
				// so it can differ from the name requested, for example when a name ending in "*"
				// was given.
				string result = this.mqsub.getQueueName();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "pubSubSetup(WMQDestination,String,String)", result);
				}
				return result;
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "pubSubSetup(WMQDestination,String,String)", ex, 1);
				}
				try
				{
					// Only the MQJMS3023 error closes the session, because that session will not
					// be reused. Other errors leave it open.
					if (ex.getErrorCode() == "MQJMS3023")
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "Already subscribed. Closing session as this will not be reused.", null);
						}
						session.close(false);
					}
				}
				catch (System.Exception closeEx)
				{
					// A close failure that maps to a Java exception is traced and swallowed, so
					// the original subscription error is the one rethrown below. Any other failure
					// is rethrown as it is.
					Exception closeError = ByteCodeHelper.MapException<Exception>(closeEx, ByteCodeHelper.MapFlags.None);
					if (closeError == null)
					{
						throw;
					}
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "pubSubSetup(WMQDestination,String,String)", closeError, 2);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, new StringBuilder().append("Exception closing session, rethrowing to ensure reconnection thread ends").append(closeError).toString(), null);
					}
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "pubSubSetup(WMQDestination,String,String)", ex);
				}
				throw;
			}
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkException()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "checkException()");
			}
			// The stored exception is not cleared here, so every call keeps throwing it until
			// startInternal resets it.
			if (this.jmsException != null)
			{
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "checkException()", this.jmsException);
				}
				throw this.jmsException;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "checkException()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void endDeliver()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "endDeliver()");
			}
			try
			{
				// Handler errors while ending delivery are traced and swallowed, so stop still
				// completes.
				this.mrh.endDeliver();
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "endDeliver()", ex);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "endDeliver()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool deliver(MQMessageReference message)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "deliver(MQMessageReference)", new object[]
				{
					message
				});
			}
			bool delivered = false;
			try
			{
				// Locking on the browser lets only one delivery reach the handler at a time.
				lock (this)
				{
					// With no handler, the method returns false to tell the caller the reference
					// was not handed over.
					if (null == this.mrh)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "MRH is null!", null);
						}
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "deliver(MQMessageReference)", Boolean.valueOf(false), 1);
						}
						return false;
					}
					try
					{
						// A JMSException from the handler is traced and swallowed, and the method
						// still returns true.
						this.mrh.handleMessageReference(message);
					}
					catch (JMSException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "deliver(MQMessageReference)", ex, 1);
						}
					}
					catch (System.Exception ex)
					{
						// A runtime exception is rethrown here and caught by the outer handler,
						// which returns false. Exceptions that do not map to a runtime exception
						// propagate to the caller.
						RuntimeException runtimeError = ByteCodeHelper.MapException<RuntimeException>(ex, ByteCodeHelper.MapFlags.None);
						if (runtimeError == null)
						{
							throw;
						}
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "deliver(MQMessageReference)", runtimeError, 2);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, new StringBuilder().append("Caught RuntimeException from MessageReferenceHandler: ").append(runtimeError).toString(), null);
							Trace.traceData(this, "Not throwing exception. ProviderMessage should be redelivered after timeout", null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "deliver(MQMessageReference)", runtimeError);
						}
						throw;
					}
				}
				delivered = true;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "deliver(MQMessageReference)", Boolean.valueOf(delivered), 2);
				}
				return delivered;
			}
			catch (System.Exception ex)
			{
				RuntimeException runtimeError = ByteCodeHelper.MapException<RuntimeException>(ex, ByteCodeHelper.MapFlags.None);
				if (runtimeError == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "deliver(MQMessageReference)", runtimeError, 3);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "deliver(MQMessageReference)", Boolean.valueOf(delivered), 3);
				}
				return delivered;
			}
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void stop()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "stop()");
			}
			try
			{
				// The browser leaves the agent before the stored exception is checked. If one is
				// present it is thrown and endDeliver is skipped.
				this.agent.removeBrowser(this);
				this.checkException();
				this.endDeliver();
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "stop()", ex);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "Leaving via Exception", null);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "stop()", ex);
				}
				throw;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "stop()");
			}
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void close(bool closingFromConnection)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "close(boolean)", new object[]
				{
					Boolean.valueOf(closingFromConnection)
				});
			}
			try
			{
				// Shutdown order: stop the agent, leave the connection, leave the agent, close any
				// subscription, and end delivery. A failure to leave the agent is stored in
				// jmsException rather than thrown, so the steps after it still run.
				this.deactivateQueueAgent();
				this.connection.removeBrowser(this);
				try
				{
					if (this.agent != null)
					{
						this.agent.removeBrowser(this);
					}
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "close(boolean)", ex, 1);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "MQQueueAgentThread produced exception", null);
					}
					this.jmsException = ex;
				}
				if (this.pubSub)
				{
					try
					{
						// A failure closing the subscription propagates and skips the final
						// endDeliver.
						this.mqsub.close();
					}
					catch (JMSException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "close(boolean)", ex, 2);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "close(boolean)", ex, 1);
						}
						throw;
					}
				}
				// Unlike endDeliver(), this call lets a handler JMSException propagate to the
				// caller of close.
				this.mrh.endDeliver();
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "close(boolean)", ex, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "close(boolean)", ex, 2);
				}
				throw;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "close(boolean)");
			}
		}

		protected internal virtual MQConnection getConnection()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "getConnection()", "getter", this.connection);
			}
			return this.connection;
		}

		protected internal virtual byte[] getCorrelId()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "getCorrelId()");
			}
			// Only topic browsers have a subscription, so queue browsers get null.
			if (this.mqsub != null)
			{
				byte[] correlationId = this.mqsub.getCorrelationId();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "getCorrelId()", correlationId, 1);
				}
				return correlationId;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "getCorrelId()", null, 2);
			}
			return null;
		}

		protected internal virtual JMSException getException()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "getException()", "getter", this.jmsException);
			}
			return this.jmsException;
		}

		protected internal virtual MQMessageSelector getMessageSelector()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "getMessageSelector()", "getter", this.messageSelector);
			}
			return this.messageSelector;
		}

		protected internal virtual int getQuantityHint()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "getQuantityHint()", "getter", Integer.valueOf(this.quantityHint));
			}
			return this.quantityHint;
		}

		// Returns the selector as the parser holds it, the same value passed to the subscription
		// for topics.
		protected internal virtual string getSelectorString()
		{
			string selector = this.messageSelector.getSelector();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "getSelectorString()", "getter", selector);
			}
			return selector;
		}

		protected internal virtual bool isPubSub()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "isPubSub()", "getter", Boolean.valueOf(this.pubSub));
			}
			return this.pubSub;
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void start()
		{
			// Does nothing beyond tracing. Registration with the agent happens in startInternal.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "start()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnectionBrowser", "start()");
			}
		}

		// Uses the connection's queue manager name, with "null" when it is unset, and the
		// destination's URI. It expects both the connection and the destination to be set.
		public override string toString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			try
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, new StringBuilder().append("ProviderConnection = ").append(this.connection).toString(), null);
					Trace.traceData(this, new StringBuilder().append("ProviderDestination = ").append(this.dest).toString(), null);
					Trace.traceData(this, new StringBuilder().append("Selector = ").append(this.messageSelector.getSelector()).toString(), null);
					Trace.traceData(this, new StringBuilder().append("Quantity = ").append(this.quantityHint).toString(), null);
				}
				stringBuffer.append("ProviderConnection to '");
				stringBuffer.append(new StringBuilder().append(null != this.connection.qmgrName ? this.connection.qmgrName : "null").append("'\n").toString());
				stringBuffer.append("ProviderDestination = '");
				stringBuffer.append(new StringBuilder().append(this.dest.toURI()).append("'\n").toString());
				stringBuffer.append("Selector    = '");
				stringBuffer.append(new StringBuilder().append(this.messageSelector.getSelector()).append("'\n").toString());
				stringBuffer.append(new StringBuilder().append("Quantity    =  ").append(this.quantityHint).toString());
				return stringBuffer.toString();
			}
			catch (System.Exception ex)
			{
				// Java exceptions raised while building the text are swallowed, and whatever is
				// already in the buffer is returned. If the destination call fails, for example,
				// only the connection line is returned.
				if (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
			}
			return stringBuffer.toString();
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Numbers unnamed browsers so that their match-target names differ within the process.
		private static int matchTargetCount;

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQConnectionBrowser.java";

		// The queue agent that reads the queue and calls deliver. It is set by init and shared
		// through MQQueueAgent.getQueueAgent.
		private MQQueueAgent agent;

		private MQConnection connection;

		// Passed to the agent when it is fetched, so changing it after init has no effect on
		// message matching.
		private bool correlIdAsIdentity;

		private WMQDestination dest;

		// Set by pubSubSetup, and only read for tracing here.
		private bool isDurable;

		// Written by close when leaving the agent fails, rethrown by checkException during stop,
		// and cleared by startInternal.
		private JMSException jmsException;

		// Holds the parsed selector. It stays empty when no selector string was given.
		private MQMessageSelector messageSelector;

		// The queue actually browsed: the destination name for queues, or the subscription's queue
		// for topics.
		private string mqQueueName;

		// Non-null only for topic browsers after pubSubSetup succeeds. close closes it when pubSub
		// is set.
		private MQSubscription mqsub;

		internal MQConnectionBrowser.ReceiverFlag receiveFlag;

		// Receives every delivered reference. It is required to be non-null at init.
		private volatile ProviderMessageReferenceHandler mrh;

		// True once pubSubSetup has started. It selects the subscription close in close.
		private bool pubSub;

		// Whether this browser has activated the agent. It is read and written only under qaLock.
		private bool qAgentActive;

		private object qaLock;

		// Validated to lie in 0 to 2 during init.
		private int quantityHint;

		// Pairs a receiving flag, which starts false, with the browser that owns it.
		[SourceFile("MQConnectionBrowser.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class ReceiverFlag : Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ReceiverFlag(MQConnectionBrowser browser)
			{
				this.outer = browser;
				this.receiving = false;
			}

			internal bool receiving;

			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal MQConnectionBrowser outer;
		}
	}
}
