using System;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// Subclasses implement the engine-specific open, close and unsubscribe operations. This base
	/// supplies the shared queue-name checks and the subscriber queue open, and it holds the
	/// connection they run against.
	/// </summary>
	public abstract class MQSubscriptionEngine : object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQSubscriptionEngine.java";

		private const string CLASSNAME = "MQSubscriptionEngine";

		//Values for the createDurable flag on openSubscription()
		//These need to be used in Pub/Sub Engine code as well
		internal const int NON_DURABLE = 0;

		/// <summary>
		/// These flag values are shared with the pub/sub engine code, so they must not be
		/// renumbered.
		/// </summary>
		internal const int DURABLE = 1;

		/// <summary>
		/// This field is set only by the constructor and may be null if a null connection was
		/// passed. openSubscriberQueue dereferences it with no check.
		/// </summary>
		protected internal MQConnection connection = null;

		// The default broker timeout is default as 120000 milliseconds to be used by
		// MQJMS2005
		protected internal const int DEFAULT_BROKER_TIMEOUT = 120000;

		static MQSubscriptionEngine()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine", "static", "SCCS id", sccsid);
			}
		}

		// ----------------------------------------------------------------------
		// Extra Methods needed by MQJMS
		// ----------------------------------------------------------------------
		// Constructor for MQSubscriptionEngine
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MQSubscriptionEngine(MQConnection mqConnection)
			: base()
		{
			this.connection = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine","<init>(MQConnection)", new Object[] { mqConnection });
			}
			connection = mqConnection;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine", "<init>(MQConnection)");
			}
		}

		// ----------------------------------------------------------------------
		// MQJMS methods
		// ----------------------------------------------------------------------
		
		
		// Return handle to connection for closeDurable()/closeSubscriber() methods of MQSubscriber
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MQConnection getMQConnection()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine","getMQConnection()", "getter", connection);
			}
			return connection;
		}

		//Used by MQTopicSession.createDurableSubscriber() and MQTopicSession.createSubscriber
		//to determine the name of a non-model, non-temporary queue to be used.
		//Throws an exception if the given queue name is not allowed.
		//If the queue name specified is blank, it is replaced with a value from the 
		//V1.0 MQ v6 codebase.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		internal static String validateQueueName(String queueName, int createDurable)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine", "validateQueueName(String,int)", new Object[]
				{
					queueName,
					java.lang.Integer.valueOf(createDurable)
				});
			}
			String returnQueueName;
			// The name is trimmed only for this blank test. A non-blank name is checked and
			// returned untrimmed, so leading spaces make it fail the prefix test.
			if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(queueName), ""))
			{
				if (Trace.isOn)
				{
					Trace.traceData(CLASSNAME, "queueName is blank; reverting to MQJMSv1 approach", null);
				}
				// The user has omitted the queue name.  Revert to the MQJMS v1.0 queue
				// name.
				// NOTE:  The pub/sub engine for this queue manager must be at V1 level,
				// not V2.
				if (createDurable == NON_DURABLE)
					returnQueueName = "SYSTEM.JMS.ND.*";
				else
					returnQueueName = "SYSTEM.JMS.D.*";
			}
			else
			{
				// && binds tighter than ||, so each prefix is checked only against its own
				// durability. A createDurable value other than NON_DURABLE or DURABLE matches
				// neither test, and the name is returned unchanged.
				if (createDurable == NON_DURABLE && !java.lang.String.instancehelper_startsWith(queueName, "SYSTEM.JMS.ND.") || createDurable == DURABLE && !java.lang.String.instancehelper_startsWith(queueName, "SYSTEM.JMS.D."))
				{
					JMSException ex = ConfigEnvironment.newException("MQJMS3021", queueName);
					//MQJMS3021 Queue name must begin with SYSTEM.JMS.D. or SYSTEM.JMS.ND. for Version 1.0 subscriptions
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine", "validateQueueName(String,int)", ex);
					}
					throw ex;
				}
				returnQueueName = queueName;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine", "validateQueueName(String,int)", returnQueueName);
			}
			return returnQueueName;
		}

		// ----------------------------------------------------------------------
		// Abstract Methods that are Engine-specific or Session-specific
		// ----------------------------------------------------------------------
		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		public abstract void closeDurableSubscription(MQSubscription subscription);

		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		public abstract void closeSubscription(MQSubscription subscription);

		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		public abstract MQSubscription openSubscription(MQSession session, WMQDestination destination, String selector, bool noLocal, bool sharedQueue, String subscriberQueueName);


		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		public abstract MQSubscription openDurableSubscription(MQSession session, WMQDestination destination, String selector, bool noLocal, bool sharedQueue, String subscriberQueueName, String subscriptionName);

		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		public abstract void durableUnsubscribe(MQSession session, String subscriptionName);


		public abstract void close();

		// ----------------------------------------------------------------------
		// Private MQJMS methods
		// ----------------------------------------------------------------------
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		protected internal virtual MQQueue openSubscriberQueue(MQSession session, String queueName, bool shared, bool durable, int deliveryMode)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine", "openSubscriberQueue(MQSession,String,boolean,boolean,int)", new Object[]
				{
					session,
					queueName,
					java.lang.Boolean.valueOf(shared),
					java.lang.Boolean.valueOf(durable),
					java.lang.Integer.valueOf(deliveryMode)
				});
			}
			// The open options start from a fixed base, and the connection setting and delivery
			// mode can each only add bits to it, never clear them. The same options serve all
			// three open paths below.
			int openOptions = 161;
			if (connection.getSparseSubscriptions())
				openOptions |= 8;
			// Only a delivery mode of exactly 1 adds this bit. Any other value leaves the options
			// unchanged.
			if (deliveryMode == 1)
				openOptions |= 8192;
			String prefix;
			if (durable)
				prefix = "SYSTEM.JMS.D.";
			else
				prefix = "SYSTEM.JMS.ND.";
			// A blank name is only defaulted when the queue is not shared. A blank shared name
			// falls through to the prefix check, fails it, and raises MQJMS3021.
			if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(queueName), "") && !shared)
			{
				if (durable)
					queueName = "SYSTEM.JMS.D.*";
				else
					queueName = "SYSTEM.JMS.ND.*";
			}
			else if (!java.lang.String.instancehelper_startsWith(queueName, prefix))
			{
				JMSException ex = ConfigEnvironment.newException("MQJMS3021", queueName);
       			//MQJMS3021 Queue name must begin with SYSTEM.JMS.D. or SYSTEM.JMS.ND. for Version 1.0 subscriptions
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine", "openSubscriberQueue(MQSession,String,boolean,boolean,int)", ex, 1);
				}
				throw ex;
			}
			MQQueue subscriberQueue;
			try
			{
				// The order of these tests matters. Any name that ends in '*', shared or not,
				// takes this branch and is opened through the model queue.
				if (java.lang.String.instancehelper_endsWith(queueName, "*"))
				{
					// NonDurable queues can't be shared no matter what you say, so if we're non-durable, we're
					// opening a whole bunch of queues.  If we're opening a shared subscriber queue and the
					// as-specified name ends in '*', then we have to open at least one non-shared queue
					// because opening a shared queue with '*' is not supported in MQ.
					if (Trace.isOn)
					{
						Trace.traceData(this, "opening new non-shared subscriber queue", null);
					}
					// The model queue creates a new queue whose name is built from the '*'
					// pattern. For example, "SYSTEM.JMS.ND.*" comes back as a generated name that
					// starts with "SYSTEM.JMS.ND.".
					MQQueue queue = session.getQM().accessQueue("SYSTEM.JMS.MODEL.QUEUE", openOptions, null, queueName, null);

					// Set variables for the trace
					queueName = queue.name;
					if (Trace.isOn)
					{
						Trace.traceData(this, "Using non-shared queue approach.", null);
						Trace.traceData(this, "Model:  SYSTEM.JMS.MODEL.QUEUE", null);
						Trace.traceData(this, new java.lang.StringBuilder().append("Prefix: ").append(prefix).toString(), null);
						Trace.traceData(this, new java.lang.StringBuilder().append("QName:  ").append(queueName).toString(), null);
					}
					subscriberQueue = queue;
				}
				else if (shared)
				{
					// If the user specified that they want a shared queue and they provided
					// a queue name that doesn't end in '*', we just open the shared queue
					// period.  MQ will create it if it does not exist, which is the normal
					// behavior of any non-JMS registered subscriber.
					MQQueue queue = session.getQM().accessQueue(queueName, openOptions);

					// Set variables for the trace
					queueName = queue.name;
					if (Trace.isOn)
					{
						Trace.traceData(this, "Using shared queue approach.", null);
						Trace.traceData(this, new java.lang.StringBuilder().append("Prefix: ").append(prefix).toString(), null);
						Trace.traceData(this, new java.lang.StringBuilder().append("QName:  ").append(queueName).toString(), null);
					}
					subscriberQueue = queue;
				}
				else
				{
					// The queue name is a unique, non-shared queue that does not end in '*',
					// so the subscription already exists and we re-open its queue.
					if (Trace.isOn)
					{
						Trace.traceData(this, "Must be re-opening a non-shared queue for an existing subscription", null);
					}
					// This branch expects the queue to exist already. If it is missing, the open
					// fails and surfaces as MQJMS2008.
					MQQueue queue = session.getQM().accessQueue(queueName, openOptions);

					// Set variables for the trace
					queueName = queue.name;
					if (Trace.isOn)
					{
						Trace.traceData(this, "Using non-shared queue approach.", null);
						Trace.traceData(this, new java.lang.StringBuilder().append("Prefix: ").append(prefix).toString(), null);
						Trace.traceData(this, new java.lang.StringBuilder().append("QName:  ").append(queueName).toString(), null);
					}
					subscriberQueue = queue;
				}
			}
			catch (com.ibm.mq.MQException mqe)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine", "openSubscriberQueue(MQSession,String,boolean,boolean,int)", mqe);
				}

				// Now create the exception and link the original underlying MQ exception
				// as the linked exception.
				JMSException je = ConfigEnvironment.newException("MQJMS2008", queueName);
				// If accessQueue throws, queueName still holds the caller's name or the defaulted
				// '*' pattern, so MQJMS2008 reports that name. The MQ reason code can only be read
				// from the linked exception.
				je.setLinkedException(mqe);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine", "openSubscriberQueue(MQSession,String,boolean,boolean,int)", je, 2);
				}
				throw je;
			}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSubscriptionEngine", "openSubscriberQueue(MQSession,String,boolean,boolean,int)", subscriberQueue);
				}
			return subscriberQueue;
		}
	}
}
