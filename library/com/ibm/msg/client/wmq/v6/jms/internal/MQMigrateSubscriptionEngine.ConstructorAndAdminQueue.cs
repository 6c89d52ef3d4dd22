/*
 * Builds a subscription engine over up to two underlying stores, a queue-based store and a
 * broker-based store, and provides the admin-queue lookup helpers that work against them. The
 * constructor decides which stores exist. It records that choice in useBrokerSubStore and keeps
 * the stores in queueSubStore and brokerSubStore. getAdminQueueAccess opens the admin queue by
 * name, retrying while the queue manager reports one particular reason code.
 * checkQueueSubscription takes an already opened queue handle, such as the one getAdminQueueAccess
 * returns. It reads that queue's messages one by one until it finds a valid subscription whose
 * full name matches. Queue-manager errors are wrapped as JMSException with a linked cause, so
 * callers only see JMSException.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)32)]
	internal sealed partial class MQMigrateSubscriptionEngine : com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscriptionEngine
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void amu() {
		}
		
		/// <summary>
		/// Creates the underlying stores for this connection. The queue manager's deferred-message
		/// support decides how many. If the setup fails with a JMSException, any store already
		/// created is closed before the exception is rethrown.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public MQMigrateSubscriptionEngine(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQConnection connection, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager queueManager, string brokerName)
			: base(connection) {
			// WSClone starts at 0 and is then overwritten with the connection's clone-support
			// property inside the try block.
			WSClone = 0;
			bool debugTrace_isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "<init>(MQConnection,MQQueueManager,String)", new object[] {
																																																		connection, queueManager, brokerName});
			try{
				WSClone = connection.getIntProperty("XMSC_WMQ_CLONE_SUPPORT");
				// Starts as the unknown state (-1). Only the deferred-support check below can
				// lower it to 0. This constructor never sets it to 1.
				useBrokerSubStore = -1;
				// Example: when deferred messages are supported the value stays -1, so both stores
				// are built. When they are not, it becomes 0 and only the queue store is built,
				// leaving brokerSubStore null.
				if (!queueManager.spiSupportsDeferred())
				{
					if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Queue Manager doesn't support deferred messages - using Queue substore", null);
					useBrokerSubStore = 0;
				}
					
				// Taken for both -1 and 0, so the queue store is built in every case this
				// constructor can reach.
				if ((useBrokerSubStore == -1) || (useBrokerSubStore == 0))
				{
					queueSubStore = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscriptionEngine(connection, queueManager);
					// The full fence orders the write to the volatile queueSubStore before the
					// broker-store creation and the later steps.
					global::System.Threading.Thread.MemoryBarrier();
				}
					
				// Taken only for -1 here, meaning the queue manager supports deferred messages.
				if ((useBrokerSubStore == -1) || (useBrokerSubStore == 1))
				{
					brokerSubStore = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerSubscriptionEngine(connection, brokerName);
				}
					
			}
			catch(global::com.ibm.mq.MQException mqException)
			{
				if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "<init>(MQConnection,MQQueueManager,String)", mqException, 1);
				// A queue-manager failure is reported as a JMSException, with the original
				// exception attached as the linked cause.
				global::javax.jms.JMSException jmsException = ConfigEnvironment.newException("MQJMS1016");
				jmsException.setLinkedException(mqException);
				if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "<init>(MQConnection,MQQueueManager,String)", jmsException, 1);
				throw jmsException;
			}
			catch(global::javax.jms.JMSException jmsException)
			{
				if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "<init>(MQConnection,MQQueueManager,String)", jmsException, 2);
				// Either store may still be null, depending on the branch taken and on where the
				// failure happened. That is why each one is checked before it is closed.
				if (queueSubStore != null)
					queueSubStore.close();
				if (brokerSubStore != null)
					brokerSubStore.close();
				if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "<init>(MQConnection,MQQueueManager,String)", jmsException, 2);
				throw jmsException;
			}
			
			if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "<init>(MQConnection,MQQueueManager,String)");
		}
		
		/// <summary>
		/// Opens the admin queue with fixed base open options. Mode 1 adds one extra option bit.
		/// Only reason code 2042 is retried. Every other open failure is thrown at once as
		/// MQJMS2008 for the admin queue.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		private global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue getAdminQueueAccess(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, int mode)
		{
			bool debugTrace_isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", new object[] {
																																											   session, java.lang.Integer.valueOf(mode)});
			global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager queueManager = session.getQM();
			// Counts failed attempts with reason 2042. After a success it is traced as the number
			// of retries that were needed.
			int retries = 0;
			global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue;
			while(true)
			{
				try{
					if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Try to open the adminQueue", null);
					// The open options are rebuilt on every attempt, so the mode bit is never
					// added twice.
					int openOptions = 60;
					if (mode == 1)
					{
						openOptions |= 8192;
					}
						
					adminQueue = queueManager.accessQueue("SYSTEM.JMS.ADMIN.QUEUE", openOptions);
					break;
				}
				catch(global::com.ibm.mq.MQException mqException)
				{
					if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", mqException, 1);
					if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Cannot open adminQueue", null);
					// Only this reason code leads to a wait and another open attempt.
					if (mqException.reasonCode == 2042)
					{
						retries++;
						// Attempts 1 through 19 each fail, wait and retry. When the 20th attempt
						// fails, retries reaches 20 and the exception is thrown. That makes at
						// most 20 opens with 19 waits.
						if (retries < 20)
						{
							if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("admin queue locked, tried ").append(retries).append("times").toString(), null);
							if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "suppressing exception and retrying after wait", null);
							try
							{
								// Math.random returns a value in [0, 1), so the wait falls between
								// 100 and just under 5100 ms. For example, 0.5 gives 100 + 2500 =
								// 2600 ms. The random spread staggers competing callers.
								long waitTime = (long)(100.0d + 5000.0d * java.lang.Math.random());
								if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("waiting for ").append(waitTime).append(" milis...").toString(), null);
								java.lang.Thread.sleep(waitTime);
							}
							catch(global::java.lang.InterruptedException interruptedException)
							{
								// An interrupt only cuts the wait short. The loop still goes on to
								// the next open attempt.
								if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", interruptedException, 2);
							}
							
						}
						else
						{
							if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Tried 20 attempts.", null);
							global::javax.jms.JMSException lockedException = ConfigEnvironment.newException("MQJMS2008", "SYSTEM.JMS.ADMIN.QUEUE");
							lockedException.setLinkedException(mqException);
							if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", lockedException, 1);
							throw lockedException;
						}
							
					}
					else 
					{
						// Any reason code other than the retried one ends the method with the same
						// MQJMS2008 error, without a wait.
						global::javax.jms.JMSException openException = ConfigEnvironment.newException("MQJMS2008", "SYSTEM.JMS.ADMIN.QUEUE");
						openException.setLinkedException(mqException);
						if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", openException, 2);
						throw openException;
					}
						
				}
			}
			// Reached only through the break after a successful open, so adminQueue is always
			// assigned here.
			if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Obtaining the admin queue lock required ").append(retries).append(" retries").toString(), null);
			if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "getAdminQueueAccess(MQSession,int)", adminQueue);
			return adminQueue;
		}
		
		/// <summary>
		/// Searches the given queue for the stored subscription named clientId:subscriptionName and
		/// returns it, or null if none is found. The connection must have a client ID; without one
		/// it throws MQJMS3024.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription checkQueueSubscription(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, string subscriptionName, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue, int mode)
		{
			bool debugTrace_isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "checkQueueSubscription(MQSession,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,int)", new object[] {
																																																					   session, subscriptionName, adminQueue, java.lang.Integer.valueOf(mode)});
			global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription subscription = null;
			try{
				string clientId = this.getMQConnection().getClientID();
				// The client ID is part of the name being searched for, so a lookup without one
				// cannot match anything.
				if (clientId == null)
				{
					global::javax.jms.JMSException noClientIdException = ConfigEnvironment.newException("MQJMS3024");
					if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "checkQueueSubscription(MQSession,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,int)", noClientIdException, 1);
					throw noClientIdException;
				}
					
				// For example, client ID "app1" and subscription "sub" give the full name
				// "app1:sub".
				string fullName = new java.lang.StringBuilder().append(clientId).append(":").append(subscriptionName).toString();
				global::com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions getOptions = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
				// The first read uses option 16. Mode 1 ORs in the same extra bit that
				// getAdminQueueAccess uses for that mode.
				getOptions.options = 16;
				if (mode == 1)
				{
					getOptions.options |= 8192;
				}
					
				int searching = 1;
				// Each pass reads one message, wraps it in an MQQueueSubscription and compares it.
				// The loop ends on a match or on the first MQException.
				while (searching != 0)
				{
					try{
						global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage message = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
						adminQueue.get(message, getOptions);
						subscription = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription(this, session, message);
						// A message that is invalid, or that belongs to another name, does not end
						// the search.
						if (subscription.isValid() && subscription.getFullName().Equals(fullName))
						{
							searching = 0;
						}
						else 
						{
							// Every read after the first uses option 32 instead of 16. Assigning
							// 32 clears the mode bit, so that bit is ORed back in.
							getOptions.options = 32;
							if (mode == 1)
							{
								getOptions.options |= 8192;
							}
								
						}
							
					}
					catch(global::com.ibm.mq.MQException mqException)
					{
						if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "checkQueueSubscription(MQSession,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,int)", mqException, 1);
						// Any MQException from the read ends the search with a null result. A
						// caller therefore cannot tell "not found" apart from a failed read.
						subscription = null;
						searching = 0;
					}
					
				}
				if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "checkQueueSubscription(MQSession,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,int)", subscription);
				return subscription;
			}
			catch(global::javax.jms.JMSException jmsException)
			{
				// A JMSException, such as the missing-client-ID error or one raised while building
				// a subscription from a message, is traced and rethrown unchanged.
				if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "checkQueueSubscription(MQSession,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,int)", jmsException, 2);
				if (debugTrace_isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "checkQueueSubscription(MQSession,String,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,int)", jmsException, 2);
				throw jmsException;
			}
			
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQMigrateSubscriptionEngine.java";
		/// <summary>
		/// Holds one of the BSS_* values: -1 for unknown, 0 for unavailable, 1 for available. The
		/// constructor compares it against those literal values rather than the named constants.
		/// </summary>
		int useBrokerSubStore;
		private const int BSS_AVAILABLE = 1;
		private const int BSS_UNAVAILABLE = 0;
		private const int BSS_UNKNOWN = -1;
		/// <summary>
		/// Declared volatile, so other threads read its latest published value. It is set in every
		/// constructor path that gets past the deferred-support check.
		/// </summary>
		private volatile global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscriptionEngine queueSubStore;
		/// <summary>
		/// Null when the queue manager lacks deferred-message support, and also if construction
		/// fails before this store is built.
		/// </summary>
		global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerSubscriptionEngine brokerSubStore;
		/// <summary>
		/// Holds the connection's XMSC_WMQ_CLONE_SUPPORT value, read once during construction.
		/// </summary>
		int WSClone;
	}
}
