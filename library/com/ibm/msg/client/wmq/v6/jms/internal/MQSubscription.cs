/*
 * Holds the settings of one publish/subscribe subscription: its topic, selector, durability,
 * client and subscription names, queue details and correlation id. setSelector turns the JMS
 * selector into a filter string, but only when the session reports message selection mode 1. A
 * null filter leaves message filtering on the client side. The full constructor assigns the
 * session before calling setSelector, because setSelector reads the session for any non-null
 * selector. close and remove pass the subscription to the engine given at construction, and every
 * method logs through Trace only when Trace.isOn is set.
 */
using System;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	
	
	public abstract class MQSubscription:java.lang.Object
	{
		protected internal com.ibm.msg.client.wmq.common.@internal.WMQDestination getMQTopic()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getMQTopic()", "getter", mqTopic);
			return mqTopic;
		}
		
		/// <summary>
		/// Unlike the full constructor, this setter does not derive the topic string from the
		/// destination's name, so topic keeps its old value until setTopic is called. The trace
		/// below notes the case where it is still null.
		/// </summary>
		virtual protected internal void setMQTopic(com.ibm.msg.client.wmq.common.@internal.WMQDestination value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setMQTopic(WMQDestination)", "setter", value);
			mqTopic = value;
			
			if (topic == null)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "New MQTopic set in subscription. TopicName still null", null);
				}
			}
		}
		
		/// <summary>
		/// Returns the stored array itself rather than a copy, so a caller that changes it also
		/// changes this subscription's id.
		/// </summary>
		virtual protected internal byte[] getCorrelationId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getCorrelationId()", "getter", correlationId);
			return correlationId;
		}
		
		/// <summary>
		/// Stores a private copy of the input, so later changes to the caller's array do not reach
		/// this subscription; null clears the id.
		/// </summary>
		virtual protected internal void setCorrelationId(byte[] value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setCorrelationId(byte [ ])", "setter", value);
			if (value == null)
				correlationId = null;
			else
			{
				correlationId = new byte[value.Length];
				Array.Copy(value, 0, correlationId, 0, value.Length);
			}
		}
		
		protected internal MQSession getMQSession()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getMQSession()", "getter", session);
			return session;
		}
		
		virtual protected internal void setQmgrName(string value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setQmgrName(String)", "setter", value);
			qmgrName = value;
		}
		
		virtual protected internal string getQmgrName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getQmgrName()", "getter", qmgrName);
			return qmgrName;
		}
		
		/// <summary>
		/// Returns the same value whichever branch runs; the two branches differ only in the exit
		/// trace id (1 for a null queue, 2 otherwise), which shows in trace whether a queue was
		/// set.
		/// </summary>
		virtual protected internal com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue getSubscriberQueue()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getSubscriberQueue()");
			}
			
			if (subscriberQueue == null)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "subscriber queue is null!", null);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getSubscriberQueue()", null, 1);
				return null;
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getSubscriberQueue()", subscriberQueue, 2);
			}
			return subscriberQueue;
		}
		
		virtual protected internal void setSubscriberQueue(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setSubscriberQueue(com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", "setter", value);
			subscriberQueue = value;
		}
		
		virtual protected internal bool isClosed()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "isClosed()", "getter", java.lang.Boolean.valueOf(closed));
			return closed;
		}
		
		virtual protected internal string getTopic()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getTopic()", "getter", topic);
			return topic;
		}
		
		virtual protected internal void setTopic(string value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setTopic(String)", "setter", value);
			topic = value;
		}
		
		virtual protected internal string getQueueName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getQueueName()", "getter", queueName);
			return queueName;
		}
		
		virtual protected internal void setQueueName(string value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setQueueName(String)", "setter", value);
			queueName = value;
		}
		
		virtual protected internal string getSelector()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getSelector()", "getter", selector);
			return selector;
		}
		
		/// <summary>
		/// Stores the selector and may recompute filter from it. A null selector clears filter.
		/// Otherwise the session must already be assigned, because its message selection mode is
		/// read first. Filter is rebuilt only when that mode is 1; for any other mode filter keeps
		/// whatever value it had before, which is null on a new object.
		/// </summary>
		virtual protected internal void setSelector(string value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setSelector(String)", new System.Object[]{value});
			}
			
			selector = value;
			
			if (value == null)
			{
				filter = null;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setSelector(String)");
				}
				return ;
			}
			
			
			int msgSel;
			try
			{
				// A JMSException here is not passed on as it is: the catch below wraps it as a
				// RuntimeException carrying the message looked up under MQJMS1016.
				msgSel = session.getConnectionMsgSelection();
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setSelector(String)", e, 1);
				}
				java.lang.RuntimeException rte = new java.lang.RuntimeException(ConfigEnvironment.getErrorMessage("MQJMS1016"));
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setSelector(String)", rte);
				}
				throw rte;
			}
			
			
			if (msgSel == 1)
			{
				System.String BYPASS_SELECTOR_VALIDATION_PROPERTY = "com.ibm.mq.jms.pubsub.rawBrokerSelectors";
				
				
				// Registers the property with a default before reading it, so the read below has a
				// registered value to return even when nothing else has set it.
				com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(BYPASS_SELECTOR_VALIDATION_PROPERTY, "");
				System.String bypassSelectorValidation = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(BYPASS_SELECTOR_VALIDATION_PROPERTY);
				
				// When the lookup gives back something other than the default registered above,
				// the raw selector becomes the filter with no parsing or checks.
				if (!System.Object.ReferenceEquals(bypassSelectorValidation, ""))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Passing unparsed raw selector to the broker - BYPASSING VALIDATION", null);
					}
					
					
					filter = value;
				}
				else
				{
					try
					{
						JMSResolver jmsResolver = new JMSResolver();
						
						
						// Within this block, selector names the parsed Selector object, which
						// hides the string field of the same name; the field was already assigned
						// at the top of the method.
						com.ibm.disthub2.impl.matching.selector.MatchParser matchParser = com.ibm.disthub2.impl.matching.selector.MatchParser.prime(null, value, true);
						com.ibm.disthub2.impl.matching.selector.Selector selector = matchParser.getSelector();
						
						
						//  Lets 'optimize' processing by checking for a syntax exception and if found thowing it away
						if (selector.type == 2)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Reverting to Client side filtering due to SyntaxException", null);
							}
							
							// Clearing filter leaves selection to the client instead of sending
							// the broker a selector that failed to parse.
							filter = null;
						}
						else
						{
							// Resolves the parsed selector against a JMSResolver, and its string
							// form becomes the filter passed on.
							com.ibm.disthub2.impl.matching.selector.Selector resolved = com.ibm.disthub2.impl.matching.selector.Transformer.resolve(selector, jmsResolver, null);
							filter = resolved.ToString();
							
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Filter is " + filter, null);
							}
							
							
							
							// When the filter tests the delivery field, the first quoted delivery
							// mode literal is replaced by a number: 'NON_PERSISTENT' (16
							// characters with quotes) becomes 1 and 'PERSISTENT' (12 characters)
							// becomes 2. For example, Root.MQRFH2.jms.Dlv = 'PERSISTENT' becomes
							// Root.MQRFH2.jms.Dlv = 2. Only one literal is replaced per call, and
							// a match at position 0 is skipped because the tests use > 0.
							if (filter != null && filter.IndexOf("Root.MQRFH2.jms.Dlv") >= 0)
							{
								int startPos = 0;
								
								// The search for 'PERSISTENT' includes its leading quote, so it
								// cannot match inside 'NON_PERSISTENT'; the else-if means a filter
								// holding both literals has only the non-persistent one rewritten.
								if ((startPos = filter.IndexOf("'NON_PERSISTENT'")) > 0)
								{
									filter = filter.Substring(0, (System.Math.Min(startPos, filter.Length)) - (0)) + "1" + filter.Substring(startPos + 16, (filter.Length) - (startPos + 16));
								}
								else if ((startPos = filter.IndexOf("'PERSISTENT'")) > 0)
								{
									filter = filter.Substring(0, (System.Math.Min(startPos, filter.Length)) - (0)) + "2" + filter.Substring(startPos + 12, (filter.Length) - (startPos + 12));
								}
								
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Adjusted filter is " + filter, null);
								}
							}
							
							// A resolved filter that contains JMS_ERROR is dropped, so filtering
							// falls back to the client.
							if (filter != null && filter.IndexOf("JMS_ERROR") >= 0)
							{
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Reverting to Client side filtering", null);
								}
								
								filter = null;
							}
						}
					}
					catch (System.Exception e)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setSelector(String)", e, 2);
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Reverting to Client side filtering due to SyntaxException", null);
						}
						
						filter = null;
					}
				}
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setSelector(String)");
			}
		}
		
		/// <summary>
		/// The round trip through an int has the same effect as storing the boolean directly.
		/// </summary>
		virtual protected internal void setNoLocal(bool value)
		{
			int myValue = (value)?1:0;
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setNoLocal(boolean)", "setter", java.lang.Boolean.valueOf(myValue != 0));
			noLocal = myValue != 0;
		}
		
		virtual protected internal bool getNoLocal()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getNoLocal()", "getter", java.lang.Boolean.valueOf(noLocal));
			return noLocal;
		}
		
		virtual protected internal void setClientId(string value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setClientId(String)", "setter", value);
			clientId = value;
		}
		
		virtual protected internal string getClientId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getClientId()", "getter", clientId);
			return clientId;
		}
		
		virtual protected internal void setSubName(string value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setSubName(String)", "setter", value);
			subName = value;
		}
		
		virtual protected internal string getSubName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getSubName()", "getter", subName);
			return subName;
		}
		
		/// <summary>
		/// The durable flag decides which engine call close makes.
		/// </summary>
		virtual protected internal void setDurable(bool value)
		{
			int myValue = (value)?1:0;
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setDurable(boolean)", "setter", java.lang.Boolean.valueOf(myValue != 0));
			durable = myValue != 0;
		}
		
		virtual protected internal bool isDurable()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "isDurable()", "getter", java.lang.Boolean.valueOf(durable));
			return durable;
		}
		
		/// <summary>
		/// The setter and getter only store and return the flag; no code in this class reads it
		/// apart from toString.
		/// </summary>
		virtual protected internal void setSharedQueue(bool value)
		{
			int myValue = (value)?1:0;
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "setSharedQueue(boolean)", "setter", java.lang.Boolean.valueOf(myValue != 0));
			sharedQueue = myValue != 0;
		}
		
		virtual protected internal bool isSharedQueue()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "isSharedQueue()", "getter", java.lang.Boolean.valueOf(sharedQueue));
			return sharedQueue;
		}
		
		/// <summary>
		/// Returns the broker-side form computed by setSelector; null means filtering is left to
		/// the client or that no selector is set.
		/// </summary>
		virtual protected internal string getFilter()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "getFilter()", "getter", filter);
			return filter;
		}
		
		
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQSubscription.java";
		
		/// <summary>
		/// Runs once per type. When tracing is on it logs the source identifier string defined
		/// above.
		/// </summary>
		static MQSubscription()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "static", "SCCS id", sccsid);
		}
		//-------------------------------------------------------------------------------
		//
		//name			- name of this subscription
		//durable 		- is this a durable subscription
		//topic			- topic name
		//selector		- message selector
		//noLocal		- if true inhibit the delivery of messages published by its own
		//	    			connection.
		//correlationId	- messages with the same correlation identifier are delivered
		//			to this subscriber.
		//clientId	- client identifier.
		//
		//-------------------------------------------------------------------------------
		
		
		private MQSubscriptionEngine subscriptionEngine;
		/// <summary>
		/// Chooses between the durable and non-durable close paths in close.
		/// </summary>
		private bool durable;
		private bool sharedQueue;
		private System.String qmgrName;
		private System.String clientId;
		private System.String subName;
		private System.String topic;
		/// <summary>
		/// The destination object; topic holds its name when set through the full constructor.
		/// </summary>
		private com.ibm.msg.client.wmq.common.@internal.WMQDestination mqTopic;
		/// <summary>
		/// The selector text exactly as supplied. The broker form derived from it is kept
		/// separately in filter.
		/// </summary>
		private System.String selector;
		/// <summary>
		/// Derived only by setSelector; nothing else assigns it except this initializer.
		/// </summary>
		private System.String filter = null;
		private bool noLocal;
		private System.String queueName;
		private byte[] correlationId;
		/// <summary>
		/// Assigned only by the full constructor. The one-argument constructor leaves it null, so
		/// on such an object setSelector can only be given null safely.
		/// </summary>
		private MQSession session;
		private com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue subscriberQueue;
		/// <summary>
		/// Reported by isClosed. No method shown in this class assigns it.
		/// </summary>
		private bool closed = false;
		
		/* Constructor */
		protected internal MQSubscription(MQSubscriptionEngine ctx)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "<init>(MQSubscriptionEngine)", new System.Object[]{ctx});
			}
			
			this.subscriptionEngine = ctx;
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "<init>(MQSubscriptionEngine)");
			}
		}
		
		/// <summary>
		/// Copies each argument into its field. Order matters at the end: setSelector runs last so
		/// that session, which it reads, is already assigned.
		/// </summary>
		protected internal MQSubscription(MQSubscriptionEngine ctx, MQSession session, bool durable, bool sharedQueue, System.String qmgrName, System.String clientId, System.String subName, com.ibm.msg.client.wmq.common.@internal.WMQDestination mqTopic, System.String selector, bool noLocal, System.String queueName, com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue subscriberQueue, byte[] correlationId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "<init>(MQSubscriptionEngine,MQSession,boolean,boolean,String,String,String,WMQDestination,String,boolean,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,byte [ ])", new System.Object[]{ctx, session, java.lang.Boolean.valueOf(durable), java.lang.Boolean.valueOf(sharedQueue), qmgrName, clientId, subName, mqTopic, selector, java.lang.Boolean.valueOf(noLocal), queueName, subscriberQueue, correlationId});
			}
			
			this.subscriptionEngine = ctx;
			
			this.session = session;
			this.durable = durable;
			this.sharedQueue = sharedQueue;
			this.qmgrName = qmgrName;
			this.clientId = clientId;
			this.subName = subName;
			// Derives the topic string from the destination's name, leaving it null when there is
			// no destination.
			if (mqTopic != null)
			   this.topic = mqTopic.getName();
			else
			    this.topic = null;
			this.mqTopic = mqTopic;
			this.noLocal = noLocal;
			this.queueName = queueName;
			this.subscriberQueue = subscriberQueue;
			// Takes a private copy of the correlation id, matching what setCorrelationId does.
			if (correlationId == null)
				this.correlationId = null;
			else
			{
				this.correlationId = new byte[correlationId.Length];
				Array.Copy(correlationId, 0, this.correlationId, 0, correlationId.Length);
			}
			// Sets the selector through its setter rather than assigning the field, so filter is
			// computed here at construction as well.
			this.setSelector(selector);
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "<init>(MQSubscriptionEngine,MQSession,boolean,boolean,String,String,String,WMQDestination,String,boolean,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,byte [ ])");
			}
		}
		
		/* Close this subscription */
		virtual protected internal void  close()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "close()");
			}
			
			
			try
			{
				if (isDurable())
					subscriptionEngine.closeDurableSubscription(this);
				else
					subscriptionEngine.closeSubscription(this);
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "close()", e);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "close()", e);
				}
				throw e;
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "close()");
			}
		}
		
		/* Remove this subscription */
		virtual public void  remove()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "remove()");
			}
			
			try
			{
				if (subscriptionEngine is MQBrokerSubscriptionEngine)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Broker Subscription Engine in use. Removing durable subscription", null);
					}
					((MQBrokerSubscriptionEngine) subscriptionEngine).removeDurableSubscription(this);
				}
				else
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Subscription Engine " + subscriptionEngine + " does not maintain a durable subscription list. Nothing to do....", null);
					}
				}
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "remove()", e);
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "remove()", e);
				}
				throw e;
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscription", "remove()");
			}
		}
		//-----------------------
		
		
		public override System.String toString()
		{
			
			System.String buffer =
				  "\nsubName       : " + subName +
				  "\nTopic         : " + topic +
				  "\nQueue Manager : " + qmgrName +
				  "\nQueue Name    : " + queueName +
				  "\nSelector      : " + selector +
				  "\nnoLocal?      : " + ((noLocal == false)?"N":"Y") +
				  "\nClient Id     : " + clientId +
				  "\ncorrelationId : " + Utils.bytesToHex(correlationId) +
				  "\nsharedQ?      : " + ((sharedQueue == false)?"N":"Y") +
				  "\ndurable?      : " + ((durable == false)?"N":"Y");
			return buffer;
		}
	}
}
