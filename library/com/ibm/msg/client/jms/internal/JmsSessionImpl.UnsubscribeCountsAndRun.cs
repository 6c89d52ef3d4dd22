/*
 * Deletes durable subscriptions, reports how many producers and consumers a session holds, and
 * delivers a batch of message references to the session's listener when the session is run as a
 * Runnable. Both unsubscribe and run take sessionSyncLock only for non-async sessions and release
 * it in a finally block only if the current thread holds it. During run, uncommittedReceiveCount
 * counts receipts not yet committed; run commits each message in auto-commit modes or rolls back
 * on failure, and getAndResetCommitCount reads and zeroes the same counter. Every run call ends by
 * setting messageReferences to null, so a batch is consumed by at most one call.
 */
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.jms.@internal
{


public partial class JmsSessionImpl : JmsPropertyContextImpl, com.ibm.msg.client.jms.JmsSession, java.io.Serializable.__Interface, java.util.Map, global::javax.jms.Session, java.lang.Runnable
{
	/// <exception cref="global::javax.jms.JMSException"/>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void unsubscribe(string subscriptionName)
	{
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "unsubscribe(String)"
				, new object[]{
				subscriptionName
			});
		checkSynchronousUsage("unsubscribe");
		// Async sessions skip the lock, which is why the finally block checks ownership before
		// unlocking instead of unlocking unconditionally.
		if (!isAsync())
			sessionSyncLock.@lock();
		try
		{
			checkNotClosed();
			// A queue-only session cannot hold durable subscriptions, so it always fails with
			// JMSCC1112, naming the method and concrete class as inserts.
			if (this is global::javax.jms.QueueSession)
			{
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("XMSC_INSERT_METHOD", "unsubscribe(String)");
				hashMap.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(this).
                    getName());
				global::javax.jms.JMSException jmsexc = ((global::javax.jms.JMSException)JmsErrorUtils.createException("JMSCC1112", hashMap));
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "unsubscribe(String)"
						, jmsexc, 1);
				throw jmsexc;
			}
			else
			{
				// The subscription name is validated before the client ID, so a call with both
				// missing reports JMSCC0100 rather than JMSCC0101.
				if (subscriptionName == null || java.lang.String.instancehelper_equals("",
                    subscriptionName))
				{
					global::javax.jms.JMSException jmsexc = ((global::javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0100",
						null));
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "unsubscribe(String)"
							, jmsexc, 2);
					throw jmsexc;
				}
				// --  Get ClientId.
				string clientID = connection.getClientID();
				// Durable subscriptions are scoped by client ID, so a connection with a null or
				// empty ID is rejected before the provider is asked to delete anything.
				if (clientID == null || java.lang.String.instancehelper_equals("",
                    clientID))
				{
					global::javax.jms.JMSException jmsexc = ((global::javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0101",
						null));
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "unsubscribe(String)"
							, jmsexc, 3);
					throw jmsexc;
				}
				// -- Delete durable subscription.
				providerSession.deleteDurableSubscriber(subscriptionName);
			}
		}
		finally
		{
			// Also runs after any of the three throws above, so the lock is never left held on a
			// validation failure.
			if (sessionSyncLock.isHeldByCurrentThread())
				sessionSyncLock.unlock();
		}
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "unsubscribe(String)")
				;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual int getProducerCount()
	{
		int producerCount = producers.size();
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getProducerCount()", "getter"
				, java.lang.Integer.valueOf(producerCount));
		return producerCount;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual int getConsumerCount()
	{
		// Synchronous and asynchronous consumers are kept in separate collections and summed here;
		// for example, 2 sync and 3 async consumers give 5.
		int consumerCount = syncConsumers.size();
		consumerCount += asyncConsumers.size();
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getConsumerCount()", "getter"
				, java.lang.Integer.valueOf(consumerCount));
		return consumerCount;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal virtual int getAndResetCommitCount()
	{
		// Hands the pending receipt count to the caller and restarts it from zero; after three
		// listener deliveries with no commit, this returns 3 and an immediate second call returns
		// 0.
		int commitCount = uncommittedReceiveCount;
		uncommittedReceiveCount = 0;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getAndResetCommitCount()", "getter"
				, java.lang.Integer.valueOf(commitCount));
		return commitCount;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void run()
	{
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()");
		if (!isAsync())
			sessionSyncLock.@lock();
		try
		{
			// Returns early when the state value is 3; the finally block still runs, so the
			// pending references are discarded and the lock released.
			if (state.getState() == 3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()"
						, 1);
				return;
			}
			// -- ConnectionConsumer calls
			// --  run() on an instance of this class. That's where this
			// --  validity check comes in. If the Connection or Session is closed ..
			// --   here then this call to run() should just return without doing
			// -- anything.
			if (messageReferences != null && messageListener != null)
			{
				// Messages are handled one at a time in list order, and the first failure ends the
				// whole batch because every catch path rethrows.
				for (int count = 0; count < messageReferences.size(); count++)
				{
					// Records whether the failure came from the listener rather than from consume,
					// which selects the error code and log suppression below.
					bool onMessageFailed = false;
					try
					{
						global::javax.jms.Message message = consume((JmsMessageReferenceImpl)messageReferences.@get(count));
						if (message != null)
						{
							// Counted before the listener runs, so a listener that throws still
							// leaves a receipt for the rollback path to undo.
							uncommittedReceiveCount++;
							try
							{
								try
								{
									messageListener.onMessage(message);
								}
								catch (global::System.Exception e)
								{
									// Only java Exceptions are handled here; anything else is
									// rethrown untouched and caught as an Error by the enclosing
									// handler.
									java.lang.Exception t = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception
										>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
									if (t == null)
										throw;
									if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
										com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()"
											, t, 1);
									onMessageFailed = true;
									if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
										com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()"
											, t, 1);
									throw;
								}
							}
							catch (global::System.Exception e)
							{
								// A listener Exception rethrown above maps to null here and is
								// rethrown again, so this handler itself acts only on Errors; both
								// kinds end with onMessageFailed set.
								java.lang.Error cause = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Error
									>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
								if (cause == null)
									throw;
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
									com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()"
										, cause, 2);
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
									com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()"
										, cause, 4);
								onMessageFailed = true;
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
									com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()"
										, cause, 2);
								throw;
							}
							// Per-message commit applies only to non-transacted, non-XA sessions
							// that are not in client-acknowledge mode and not enlisted in a global
							// transaction; otherwise receipts accumulate for
							// getAndResetCommitCount.
							if (!transacted && !(this is com.ibm.msg.client.jms.JmsXASession) && acknowledgeMode != global::javax.jms.Session.__Fields
								.CLIENT_ACKNOWLEDGE && !(providerSession.isInGlobalTransaction()))
							{
								// Zeroed after commit, so a failing commit is followed by a rollback
								// of the same receipt.
								providerSession.commit();
								uncommittedReceiveCount = 0;
							}
						}
						else
						{
							// The flag makes the missing-message warning appear at most once for
							// this session, whether it is logged or only traced.
							if (!nullMsgOnDelivery)
							{
								if (suppressBrowseWithMarkMsg)
								{
									if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
										com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()", "Marked message not found, but browse-with-mark warning message is suppressed by user"
											, null);
								}
								else
								{
									JmsErrorUtils.log(this, "run()", "JMSCC0108", null);
								}
								nullMsgOnDelivery = true;
							}
						}
					}
					catch (global::System.Exception e)
					{
						java.lang.Exception t = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception
							>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (t == null)
							throw;
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()"
								, t, 3);
						// JMSCC0110 covers failures in consume or commit, JMSCC0109 failures
						// raised by the listener.
						string errorMsg = "JMSCC0110";
						if (onMessageFailed)
							errorMsg = "JMSCC0109";
						java.util.HashMap hashMap4 = new java.util.HashMap();
						hashMap4.put("XMSC_INSERT_EXCEPTION", t);
						// Consume and commit failures are logged every time, but a listener
						// failure is logged only the first time for this session; later ones skip
						// the log but still roll back and rethrow.
						if (!onMessageFailed || !onMessageHasThrownException)
						{
							if (onMessageFailed)
								onMessageHasThrownException = true;
							JmsErrorUtils.log(this, "run()", errorMsg, hashMap4);
						}
						// Rolls back only when receipts are pending under the same auto-commit
						// conditions as above; a failed commit leaves the count above zero, so
						// that receipt is rolled back.
						if (!transacted && !(this is com.ibm.msg.client.jms.JmsXASession) && acknowledgeMode != global::javax.jms.Session.__Fields
							.CLIENT_ACKNOWLEDGE && uncommittedReceiveCount > 0 && !(providerSession.isInGlobalTransaction()))
						{
							try
							{
								providerSession.rollback();
							}
							catch (global::javax.jms.JMSException re)
							{
								global::javax.jms.JMSException e2 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::javax.jms.JMSException
									>(re, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
									com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()"
										, e2, 4);
								// A rollback failure is reported to the connection and logged but
								// does not replace the original exception, which is still rethrown
								// below.
								connection.reportException(e2, false);
								java.util.HashMap hashMap2 = new java.util.HashMap();
								hashMap2.put("XMSC_INSERT_EXCEPTION", e2);
								JmsErrorUtils.log(this, "run()", "JMSCC0110", hashMap2);
							}
							// Cleared even when the rollback failed, so the same receipts are not
							// rolled back again by a later call.
							uncommittedReceiveCount = 0;
						}
						// Runtime exceptions propagate as they are; checked ones are wrapped below
						// because run() declares no checked exceptions.
						if (t is java.lang.RuntimeException)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()"
									, t, 3);
							throw;
						}
						// The wrapper carries the chosen error code and inserts, and its cause is
						// set to the original exception so callers can still reach it.
						java.lang.RuntimeException jmsEx = ((java.lang.RuntimeException)JmsErrorUtils.createException(errorMsg
							, hashMap4));
						java.lang.Throwable.instancehelper_initCause(jmsEx,
                            t);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()"
								, jmsEx, 4);
						throw jmsEx;
					}
				}
			}
		}
		finally
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()"
					);
			// Cleared on every exit path, including the early return and thrown exceptions, so the
			// next run needs a freshly assigned batch.
			messageReferences = null;
			if (sessionSyncLock.isHeldByCurrentThread())
				sessionSyncLock.unlock();
		}
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "run()", 2
				);
	}
}
}
