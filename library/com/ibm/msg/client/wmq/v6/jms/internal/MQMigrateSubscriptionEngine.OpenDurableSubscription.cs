/*
 * Opens a durable subscription by choosing between a queue-based subscription store and a
 * broker-based one, and moves existing queue subscriptions to the broker store where it can. The
 * shared field useBrokerSubStore holds that choice: 0 means the queue store only, 1 means the
 * broker store, and -1 means not yet decided. A path that settles the choice closes and nulls the
 * store it drops. While the choice is -1 or 1, the admin queue is opened and searched for an entry
 * with this subscription name. With no entry the broker store is tried, with a fallback to the
 * queue store on two broker reason codes. An existing entry is reopened, then either replaced by a
 * new broker subscription when its topic or selector changed, or migrated to the broker store with
 * its admin entry removed.
 */
#pragma warning disable 1591

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed partial class MQMigrateSubscriptionEngine : MQSubscriptionEngine
	{
		/// <summary>
		/// The result is either a queue subscription or a broker subscription behind the
		/// MQSubscription type, so callers can't rely on the concrete class. As a side effect the
		/// method changes useBrokerSubStore, queueSubStore and brokerSubStore. A later call on the
		/// same engine can therefore take a shorter path than this one.
		/// </summary>
		public override MQSubscription openDurableSubscription(MQSession session, global::com.ibm.msg.client.wmq.common.@internal.WMQDestination destination, string selector, bool noLocal, bool sharedQueue, string queueName, string subscriptionName)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", new object[] { session, destination, selector, java.lang.Boolean.valueOf(noLocal), java.lang.Boolean.valueOf(sharedQueue), queueName, subscriptionName });
			// Declared outside the try so the finally block can close the admin queue on every
			// exit once it has been opened.
			global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue adminQueue = null;
			MQQueueSubscription queueSubscription = null;
			MQBrokerSubscription brokerSubscription = null;
			// Becomes true only after the existing queue subscription has been reopened. The outer
			// JMSException handler reads it to decide whether that reopened subscription must be
			// closed before rethrowing.
			bool queueSubscriptionOpened = false;
			// Set when the stored entry's topic or selector differs from this request. It decides
			// between replacing the entry with a fresh broker subscription and migrating it as it
			// is.
			bool subscriptionChanged = false;
			try
			{
				// State 0: the queue store was already chosen, so the request goes straight to it
				// without touching the admin queue or the broker.
				if (useBrokerSubStore == 0)
				{
					// Clone support is refused with MQJMS4125 whenever the code is about to return
					// a subscription from the queue store at this point, before anything is
					// opened.
					if (WSClone == 1)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Cannot have clone support enabled for a queueSubscriptionEngine.", null);
						javax.jms.JMSException cloneException = ConfigEnvironment.newException("MQJMS4125", "SUBSTORE(BROKER)", "CLONESUPP(ENABLED)");
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", cloneException, 1);
						throw cloneException;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "BrokerSubStore unavailable. returning queueSubscription", null);
					MQSubscription subscription = queueSubStore.openDurableSubscription(session, destination, selector, noLocal, sharedQueue, queueName, subscriptionName);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", subscription, 1);
					return subscription;
				}
				// State -1: decide from the queue manager. If it supports deferred messages,
				// nothing is returned here and control falls through to the admin-queue check with
				// the state still -1.
				if (useBrokerSubStore == -1)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "brokerSubStore state unknown. Checking QM level", null);
					try
					{
						if (!session.getQM().spiSupportsDeferred())
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "deferred messages not supported. Returning queueSubscription", null);
							// Settles the state to 0 and closes the broker store, so later calls
							// take the first branch directly.
							if (useBrokerSubStore != 0)
							{
								useBrokerSubStore = 0;
								brokerSubStore.close();
								brokerSubStore = null;
							}
							if (WSClone == 1)
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Cannot have clone support enabled for a queueSubscriptionEngine.", null);
								javax.jms.JMSException cloneException = ConfigEnvironment.newException("MQJMS4125", "SUBSTORE(BROKER)", "CLONESUPP(ENABLED)");
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", cloneException, 2);
								throw cloneException;
							}
							MQSubscription subscription = queueSubStore.openDurableSubscription(session, destination, selector, noLocal, sharedQueue, queueName, subscriptionName);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", subscription, 2);
							return subscription;
						}
					}
					catch (global::System.Exception ex)
					{
						// Maps the caught exception to a Java exception. A null mapping means it
						// is not one, so it is rethrown unchanged.
						java.lang.Exception exception = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (exception == null)
						{
							throw;
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", exception, 1);
						javax.jms.JMSException jmsException;
						// A JMSException, including the MQJMS4125 refusal thrown inside this try,
						// is rethrown as it is. Any other exception is wrapped in a JMSException
						// that carries its message and links the original.
						if (exception is javax.jms.JMSException)
						{
							jmsException = (javax.jms.JMSException) exception;
						}
						else
						{
							jmsException = ConfigEnvironment.newException(java.lang.Throwable.instancehelper_getMessage(exception));
							jmsException.setLinkedException(exception);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 3);
						throw jmsException;
					}
				}
				// Defaults to 1. The destination's property wins, and the session's setting is
				// used only when destination is null. Example: destination null and session
				// returning 0 gives 0 for the admin-queue open.
				int failIfQuiesce = 1;
				if (destination != null)
				{
					failIfQuiesce = destination.getIntProperty("failIfQuiesce");
				}
				else if (session != null)
				{
					failIfQuiesce = session.getFailIfQuiesce();
				}
				try
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Checking for existing queueSubscription", null);
					try
					{
						// Reached with state -1 (deferred messages supported) or state 1. The
						// admin queue is where the queue store keeps its subscription entries.
						adminQueue = getAdminQueueAccess(session, failIfQuiesce);
					}
					catch (javax.jms.JMSException jmsException)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 2);
						java.lang.Exception linkedException = jmsException.getLinkedException();
						// Only a linked MQException with reason 2085 takes this branch; the trace
						// text treats it as the admin queue not existing. With no admin queue
						// there is no entry to migrate, so the broker store is used directly.
						if (linkedException is global::com.ibm.mq.MQException && ((global::com.ibm.mq.MQException) linkedException).reasonCode == 2085)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "adminQueue does not exist. Using brokerSubStore", null);
							// The state is set to 1 before the broker open. If that open throws,
							// the engine still stays on the broker store. The later no-entry path
							// differs: it sets 1 only after the open succeeds.
							useBrokerSubStore = 1;
							brokerSubscription = (MQBrokerSubscription) brokerSubStore.openDurableSubscription(session, destination, selector, noLocal, sharedQueue, queueName, subscriptionName);
							// Once the broker store is chosen the queue engine is closed and
							// nulled. The reopen step further down recreates it if a later call
							// finds a stored entry.
							if (queueSubStore != null)
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "BrokerSubEngine available. Closing QueueSubscriptionEngine", null);
								queueSubStore.close();
								queueSubStore = null;
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", brokerSubscription, 3);
							return brokerSubscription;
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "problem opening admin queue to check for existing subscription", null);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 4);
						// Any other failure opening the admin queue propagates and leaves the
						// state unchanged.
						throw jmsException;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "opened adminQueue. Checking for existing subscription", null);
					// A null result is treated as no stored entry for this subscription name. Both
					// branches below then return or throw.
					queueSubscription = checkQueueSubscription(session, subscriptionName, adminQueue, failIfQuiesce);
					if (queueSubscription == null)
					{
						try
						{
							// The no-entry path doesn't use the admin queue any more, so it is
							// closed here and a close error is only traced. adminQueue is not set
							// to null, so the finally block closes it once more.
							adminQueue.close();
						}
						catch (global::com.ibm.mq.MQException mqException)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", mqException, 3);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "error closing adminQueue", null);
						}
						try
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "no existing queueSubscription. attempting to return brokerSubscription", null);
							// Opening the broker subscription also serves as the test of whether
							// the broker accepts the newer subscription commands. The state
							// becomes 1 only if this open succeeds.
							brokerSubscription = (MQBrokerSubscription) brokerSubStore.openDurableSubscription(session, destination, selector, noLocal, sharedQueue, queueName, subscriptionName);
							useBrokerSubStore = 1;
							if (queueSubStore != null)
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "BrokerSubEngine available. Closing QueueSubscriptionEngine", null);
								queueSubStore.close();
								queueSubStore = null;
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", brokerSubscription, 4);
							return brokerSubscription;
						}
						catch (javax.jms.JMSException jmsException)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 4);
							if (jmsException is global::com.ibm.mq.jms.BrokerCommandFailedException)
							{
								global::com.ibm.mq.jms.BrokerCommandFailedException failed = (global::com.ibm.mq.jms.BrokerCommandFailedException) jmsException;
								// The trace text links these two reason codes to the broker not
								// recognising the new commands. The state is then fixed at 0 and
								// the broker store closed, so later calls go straight to the queue
								// store.
								if (failed.getReason() == 3083 || failed.getReason() == 2337)
								{
									if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "new broker commands not recognized. Returning new queueSubscription", null);
									if (useBrokerSubStore != 0)
									{
										useBrokerSubStore = 0;
										brokerSubStore.close();
										brokerSubStore = null;
									}
									if (WSClone == 1)
									{
										if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Cannot have clone support enabled for a queueSubscriptionEngine.", null);
										javax.jms.JMSException cloneException = ConfigEnvironment.newException("MQJMS4125", "SUBSTORE(BROKER)", "CLONESUPP(ENABLED)");
										if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", cloneException, 5);
										throw cloneException;
									}
									if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "about to call openDurableSubscription on queueSubStore object: " + java.lang.String.valueOf(queueSubStore), null);
									// queueSubStore can already be null if an earlier call on this
									// engine chose the broker store and closed it. In that case no
									// queue subscription is opened and the original broker
									// exception is rethrown.
									if (queueSubStore != null)
									{
										queueSubscription = (MQQueueSubscription) queueSubStore.openDurableSubscription(session, destination, selector, noLocal, sharedQueue, queueName, subscriptionName);
									}
									else
									{
										queueSubscription = null;
										if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "queueSubStore object was null - returning null.", null);
									}
									if (queueSubscription != null)
									{
										if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", queueSubscription, 5);
										return queueSubscription;
									}
									if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 6);
									throw jmsException;
								}
							}
							// Any other broker failure leaves the state where it was, -1 or 1. The
							// next call therefore probes the admin queue and broker again.
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "test of brokerSubStore failed. Broker type still unknown", null);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 7);
							throw jmsException;
						}
					}
				}
				catch (javax.jms.JMSException jmsException)
				{
					// JMSExceptions from the admin-queue phase are traced and rethrown. The outer
					// handler receives them with queueSubscriptionOpened still false, so it closes
					// nothing.
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 5);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 8);
					throw jmsException;
				}
				// Reached only with a non-null queueSubscription, because every branch above that
				// found no entry has returned or thrown.
				queueSubscription.setMQTopic(destination);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "queueSubscription exists: " + queueSubscription.toString(), null);
				// A null selector on either side is turned into "" so that "no selector" compares
				// equal. Example: request null and stored null become "" and "", so the selector
				// check alone doesn't mark a change.
				if (selector == null)
				{
					selector = "";
				}
				if (queueSubscription.getSelector() == null)
				{
					queueSubscription.setSelector("");
				}
				// Example: stored topic "A" with selector "x > 1", and a request for a destination
				// named "B" with the same selector. The names differ, so subscriptionChanged
				// becomes true and the entry is replaced rather than migrated.
				if (!java.lang.String.instancehelper_equals(destination.getStringProperty("XMSC_DESTINATION_NAME"), queueSubscription.getTopic()) || !java.lang.String.instancehelper_equals(selector, queueSubscription.getSelector()))
				{
					subscriptionChanged = true;
				}
				try
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "opening existing queueSubscription", null);
					try
					{
						// The admin queue is closed before the entry is reopened through the queue
						// store.
						adminQueue.close();
					}
					catch (global::com.ibm.mq.MQException mqException)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", mqException, 6);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "error closing adminQueue", null);
							javax.jms.JMSException closeException = new javax.jms.JMSException("error closing admin queue");
							closeException.setLinkedException(mqException);
							java.lang.Throwable.instancehelper_initCause(closeException, mqException);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", closeException, 9);
							throw closeException;
						}
					}
					// The queue engine is null if an earlier broker decision closed it. It is
					// rebuilt with a new non-XA queue manager from the connection, because the
					// stored entry can only be reopened through it.
					if (queueSubStore == null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Reopening queueSubscriptionEngine for migration", null);
						global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager queueManager = getMQConnection().createQMNonXA();
						queueSubStore = new MQQueueSubscriptionEngine(getMQConnection(), queueManager);
					}
					// Reopens the stored subscription with the requested settings. Once this
					// succeeds, a later exception makes the outer handler close it through
					// queueSubStore.
					queueSubscription = (MQQueueSubscription) queueSubStore.openDurableSubscription(session, destination, selector, noLocal, sharedQueue, queueName, subscriptionName);
					queueSubscription.setMQTopic(destination);
					queueSubscriptionOpened = true;
				}
				catch (javax.jms.JMSException jmsException)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 7);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "error opening existing queueSubscription", null);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 10);
					throw jmsException;
				}
				// Changed subscription: a new broker subscription is built from the new topic and
				// selector instead of carrying over the old entry.
				if (subscriptionChanged)
				{
					try
					{
						// If this throws with one of the two reason codes below, the already
						// reopened queue subscription is returned in place of a broker
						// subscription.
						brokerSubscription = (MQBrokerSubscription) brokerSubStore.openDurableSubscription(session, destination, selector, noLocal, sharedQueue, queueName, subscriptionName);
					}
					catch (javax.jms.JMSException jmsException)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 8);
						if (jmsException is global::com.ibm.mq.jms.BrokerCommandFailedException)
						{
							global::com.ibm.mq.jms.BrokerCommandFailedException failed = (global::com.ibm.mq.jms.BrokerCommandFailedException) jmsException;
							// Same fallback rule as above: these two reason codes switch
							// permanently to the queue store. Any other broker failure is
							// rethrown and the old queue entry is kept.
							if (failed.getReason() == 3083 || failed.getReason() == 2337)
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "new broker commands not recognized. Returning new queueSubscription", null);
								if (useBrokerSubStore != 0)
								{
									useBrokerSubStore = 0;
									brokerSubStore.close();
									brokerSubStore = null;
								}
								// The queue subscription is already open on this path, so it is
								// closed before the clone-support refusal is thrown.
								if (WSClone == 1)
								{
									if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Cannot have clone support enabled for a queueSubscriptionEngine.", null);
									queueSubscription.close();
									javax.jms.JMSException cloneException = ConfigEnvironment.newException("MQJMS4125", "SUBSTORE(BROKER)", "CLONESUPP(ENABLED)");
									if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", cloneException, 11);
									throw cloneException;
								}
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", queueSubscription, 6);
								return queueSubscription;
							}
						}
						// Other broker failures reach the outer handler. Because
						// queueSubscriptionOpened is true, that handler closes the reopened queue
						// subscription.
						throw jmsException;
					}
					// The broker subscription now stands in for the old one. The reopened queue
					// subscription is closed, its durable entry is unsubscribed from the queue
					// store, and the queue engine is closed and nulled.
					queueSubscription.close();
					if (queueSubStore != null)
					{
						queueSubStore.durableUnsubscribe(session, subscriptionName);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "BrokerSubEngine available. Closing QueueSubscriptionEngine", null);
						queueSubStore.close();
						queueSubStore = null;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", brokerSubscription, 7);
					return brokerSubscription;
				}
				try
				{
					// Unchanged subscription: it is carried over to the broker store from the
					// reopened queue subscription.
					brokerSubscription = getMigratedSubscription(queueSubscription, session, subscriptionName);
				}
				catch (javax.jms.JMSException jmsException)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 9);
					// If the state reads 0 when migration fails, the broker is treated as unable
					// to hold subscriptions and the reopened queue subscription is returned. With
					// any other state the failure propagates, and the outer handler closes the
					// queue subscription.
					if (useBrokerSubStore == 0)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "broker appears not to support brokerSubscriptions. Returning queueSubscription", null);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", queueSubscription, 8);
						return queueSubscription;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 12);
					throw jmsException;
				}
				try
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "removing old adminQueue entry", null);
					// The old admin queue entry is removed only after migration succeeded, so a
					// failed migration leaves the entry in place for a later attempt.
					removeQueueSubscription(session, queueSubscription);
					if (queueSubStore != null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "BrokerSubEngine available. Closing QueueSubscriptionEngine", null);
						queueSubStore.close();
						queueSubStore = null;
					}
				}
				catch (javax.jms.JMSException jmsException)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 10);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "error removing queueSubscription", null);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 13);
					throw jmsException;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", brokerSubscription, 9);
				return brokerSubscription;
			}
			catch (javax.jms.JMSException jmsException)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 11);
				// Closes the reopened queue subscription so that a failure after reopening doesn't
				// leave it open. A close error is only traced, so the exception rethrown is always
				// the original one.
				if (queueSubscriptionOpened)
				{
					try
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "closing opened queueSubscription", null);
						queueSubStore.closeDurableSubscription(queueSubscription);
					}
					catch (javax.jms.JMSException closeException)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", closeException, 12);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "error closing queueSubscription after exception", null);
					}
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", jmsException, 14);
				throw jmsException;
			}
			catch (global::System.Exception ex)
			{
				// Catch clauses of the same try don't catch each other's throws, so the
				// JMSException rethrown just above never reaches this handler. Other Java
				// exceptions are wrapped as MQJMS1031 with the cause linked, and an exception that
				// maps to null is rethrown unchanged.
				java.lang.Exception exception = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (exception == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", exception, 13);
				javax.jms.JMSException wrappedException = ConfigEnvironment.newException("MQJMS1031");
				wrappedException.setLinkedException(exception);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", wrappedException, 15);
				throw wrappedException;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)");
				try
				{
					// Runs on every exit, early returns included. adminQueue is still null on the
					// state-0 and deferred-unsupported paths. Any MQException from this close is
					// only traced, so it never replaces the method's result or the exception
					// already being thrown.
					if (adminQueue != null) adminQueue.close();
				}
				catch (global::com.ibm.mq.MQException mqException)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMigrateSubscriptionEngine", "openDurableSubscription(MQSession,WMQDestination,String,boolean,boolean,String,String)", mqException, 14);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Ignoring MQException closing admin Queue : " + mqException.getMessage(), null);
				}
			}
		}
	}
}
