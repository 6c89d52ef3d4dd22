/*
 * Routes opening and closing of durable subscriptions to either a broker-based or a queue-based
 * subscription store. The shared field useBrokerSubStore holds the choice: 1 means the broker
 * store, -1 means not yet decided, and any other value means the queue store. While the choice is
 * undecided, openSubscription checks the queue manager and tries the broker store. Once the choice
 * settles, it closes and drops the store that was not chosen, so later calls go straight to the
 * chosen one. closeSubscription picks the store from the runtime type of the subscription it is
 * given.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common.@internal;

using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed partial class MQMigrateSubscriptionEngine : MQSubscriptionEngine
	{
		/// <summary>
		/// <para>This method passes the request for opening a durable subscription to the subscription engine that is appropriate for this connection.</para>
		/// 
		/// <para>This method determines the broker type as soon as it can, by calling the broker engine and trying it out.</para>
		/// 
		/// <p>It then passes the request on to the determined subscription engine and returns the results.</p>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscription openSubscription(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, global::com.ibm.msg.client.wmq.common.@internal.WMQDestination dest, string clientID, bool share, bool subExists, string subName) /* throws JMSException */
		{
			// The flags are held as 0/1 ints and turned back into booleans for the trace entry and
			// for each store call.
			int shareValue = share ? 1 : 0;
			int subExistsValue = subExists ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", new object[] {session, dest, clientID, java.lang.Boolean.valueOf(shareValue != 0), java.lang.Boolean.valueOf(subExistsValue != 0), subName});
			// The loop runs a second pass only when the undecided case falls back to the queue
			// store. For example, with useBrokerSubStore at -1 and a queue manager without
			// deferred support, pass one sets it to 0 and pass two opens through the queue store
			// and ends the loop.
			int keepTrying = 1;
			global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscription subscription = null;
			try
			{
				while (keepTrying != 0)
				{
					switch (useBrokerSubStore)
					{
					// The broker store is already chosen, so the request goes straight to it in a
					// single pass.
					case 1:
						keepTrying = 0;
						subscription = brokerSubStore.openSubscription(session, dest, clientID, shareValue != 0, subExistsValue != 0, subName);
						break;

					// Undecided state: this request also serves as the probe that fixes the store
					// for every later call on this engine.
					case -1:
						try
						{
							// A queue manager without deferred support makes the choice without
							// any broker call: the broker store is closed and nulled, and the next
							// pass takes the default branch.
							if (!session.getQM().spiSupportsDeferred())
							{
								if (useBrokerSubStore != 0)
								{
									useBrokerSubStore = 0;
									brokerSubStore.close();
									brokerSubStore = null;
								}
								keepTrying = 1;
							}
							else
							{
								try
								{
									// A successful broker open both returns the subscription and
									// settles the choice on the broker store.
									subscription = brokerSubStore.openSubscription(session, dest, clientID, shareValue != 0, subExistsValue != 0, subName);
									useBrokerSubStore = 1;
									keepTrying = 0;
								}
								catch (global::javax.jms.JMSException ex)
								{
									if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
										global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 1);
									// Only a BrokerCommandFailedException with reason 3083 or 2337
									// turns this into a fallback to the queue store. Any other
									// JMSException is rethrown and leaves useBrokerSubStore at -1,
									// so the next call probes again.
									global::com.ibm.mq.jms.BrokerCommandFailedException exception = ex as global::com.ibm.mq.jms.BrokerCommandFailedException;
									if (exception != null && (exception.getReason() == 3083 || exception.getReason() == 2337))
									{
										if (useBrokerSubStore != 0)
										{
											useBrokerSubStore = 0;
											brokerSubStore.close();
											brokerSubStore = null;
										}
										keepTrying = 1;
									}
									else
									{
										if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
											global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "test of brokerSubStore failed. Broker type still unknown", null);
										if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
											global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 1);
										throw ex;
									}
								}
							}
						}
						catch (global::System.Exception ex)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 2);
							// This handler also catches the JMSException rethrown by the inner
							// handler and passes it on unchanged. Any other exception is wrapped
							// in an MQJMS1016 JMSException that links the original.
							global::javax.jms.JMSException jMSException;
							if (ex is global::javax.jms.JMSException)
								jMSException = (global::javax.jms.JMSException)ex;
							else
							{
								jMSException = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1016");
								jMSException.setLinkedException(global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None));
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", jMSException, 2);
							throw jMSException;
						}
						break;

					// Default covers 0 and any value other than 1 or -1. Clone support (WSClone ==
					// 1) is refused here with MQJMS4125 before the queue store is touched.
					default:
						if (WSClone == 1)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Cannot have clone support enabled for a queueSubscriptionEngine.", null);
							global::javax.jms.JMSException cloneException = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS4125", "SUBSTORE(BROKER)", "CLONESUPP(ENABLED)");
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", cloneException, 3);
							throw cloneException;
						}
						// The queue store is opened in a single pass, with no fallback to the
						// broker store.
						keepTrying = 0;
						subscription = queueSubStore.openSubscription(session, dest, clientID, shareValue != 0, subExistsValue != 0, subName);
						break;
					}
				}
				// Once the broker store has been chosen, the queue store is no longer needed. It
				// is closed and nulled only once, because the null check skips this on later
				// calls.
				if (queueSubStore != null && useBrokerSubStore == 1)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "BrokerSubEngine is available. Closing QueueSubscriptionEngine", null);
					queueSubStore.close();
					queueSubStore = null;
					// Full memory fence after the close and null assignment, so these writes are
					// not reordered past this point.
					global::System.Threading.Thread.MemoryBarrier();
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", subscription);
				return subscription;
			}
			catch (global::javax.jms.JMSException ex)
			{
				// The outer handler only traces the exception and rethrows it; the store choice
				// made before the failure is kept.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 3);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openSubscription(MQSession,WMQDestination,String,boolean,boolean,String)", ex, 4);
				throw ex;
			}
		}
		
		/// <summary>
		/// <para>This method passes the close request to the subscription engine that matches the type of the subscription passed in as parameter.</para>
		/// 
		/// <para>A subscription of any other type cannot be closed and causes an exception.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void closeSubscription(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscription subscription) /* throws JMSException */
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "closeSubscription(MQSubscription)", new object[] {subscription});
			// The store is chosen from the subscription's runtime type, not from
			// useBrokerSubStore, so each subscription returns to the kind of store that created
			// it.
			if (subscription is global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerSubscription)
				brokerSubStore.closeSubscription(subscription);
			else if (subscription is global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscription)
				queueSubStore.closeSubscription(subscription);
			else
			{
				// Any other subscription type, null included, fails with MQJMS3049 and no store is
				// called.
				global::javax.jms.JMSException exception = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS3049");
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "closeSubscription(MQSubscription)", exception);
				throw exception;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "closeSubscription(MQSubscription)");
		}
	}
}
