/*
 * Closes a JMS session. It first detaches the session from its connection and stops delivery.
 * Then, under the session locks, it closes each child consumer, producer and browser, settles any
 * non-XA transaction according to the acknowledge mode, and either closes the provider session or
 * keeps it open. Each step catches its own JMSException, keeps only the first one, and rethrows it
 * at the end, so one failing child does not stop the rest from closing. Locks are taken in a fixed
 * order: sessionSyncLock (only for non-async sessions), then onMessageLock.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using javax.jms;

namespace com.ibm.msg.client.jms.@internal
{
    public partial class JmsSessionImpl : JmsPropertyContextImpl, JmsSession
    {
        /// <summary>
        /// closingFromConnection is not read here except to pass it unchanged to
        /// providerSession.close, on both the normal path and the deferred XA clean-up path.
        /// </summary>
        protected internal virtual void close(bool closingFromConnection)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", new object[] { java.lang.Boolean.valueOf(closingFromConnection) });
            }
            // The session is removed from the connection before any lock is taken and before the
            // state check, so a repeated close call also runs this removal.
            connection.removeSession(this);
            // Holds the first failure from any step. Later failures are only traced, and this one
            // is thrown once every step has run.
            JMSException firstException = null;
            try
            {
                // A failure to stop is recorded but does not end the close; teardown goes on
                // regardless.
                stop(false);
            }
            catch (JMSException ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", ex, 1);
                }
                firstException = ex;
            }
            // For an async session sessionSyncLock is not taken here. The outer finally therefore
            // checks isHeldByCurrentThread before unlocking rather than unlocking unconditionally.
            if (!isAsync())
            {
                sessionSyncLock.@lock();
            }
            try
            {
                // onMessageLock stays held for the whole teardown and is released in the inner
                // finally even when firstException is thrown.
                onMessageLock.@lock();
                try
                {
                    // When state.close() returns true the teardown below is skipped. The only
                    // remaining work is to close a provider XA session that an earlier close kept
                    // open (see clearUpProviderXASession), and only once its XA session is no
                    // longer active.
                    if (state.close())
                    {
                        if (clearUpProviderXASession && !((ProviderXASession)providerSession).isXASessionActive())
                        {
                            Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", "Clearing up ProviderXASession", providerSession);
                            providerSession.close(closingFromConnection);
                            clearUpProviderXASession = false;
                        }
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", 1);
                        }
                        return;
                    }
                    lock (syncConsumers)
                    {
                        // The set is copied to an array before the loop and cleared after it. The
                        // set therefore ends empty even when some consumer's close throws.
                        object[] consumers = syncConsumers.toArray();
                        for (int i = 0; i < consumers.Length; i++)
                        {
                            try
                            {
                                ((JmsMessageConsumerImpl)consumers[i]).close(true);
                            }
                            catch (JMSException ex)
                            {
                                if (Trace.isOn)
                                {
                                    Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", ex, 2);
                                }
                                if (firstException == null)
                                {
                                    firstException = ex;
                                }
                            }
                        }
                        syncConsumers.clear();
                    }
                    // Transaction settling applies only when neither this session nor its provider
                    // session is XA. Under the JMS acknowledge-mode constants, mode 0 (transacted)
                    // and mode 2 (client acknowledge) roll back, mode 3 (dups-ok) commits, and
                    // mode 1 (auto) does nothing.
                    if (!(this is JmsXASession) && !(providerSession is ProviderXASession))
                    {
                        try
                        {
                            switch (acknowledgeMode)
                            {
                                case 0:
                                    rollbackTransaction();
                                    break;
                                case 2:
                                    rollbackTransaction();
                                    break;
                                case 3:
                                    commitTransaction();
                                    break;
                                case 1:
                                    break;
                                default:
                                    {
                                        java.util.HashMap hashMap = new java.util.HashMap();
                                        hashMap.put("ackmode", java.lang.Integer.valueOf(acknowledgeMode));
                                        // An unrecognised mode is recorded as an FFST carrying the
                                        // mode value. No exception is raised for it, so the close
                                        // continues.
                                        Trace.ffst(this, "close()", "XJ003002", hashMap, ikvm.@internal.ClassLiteral<JMSException>.Value);
                                        break;
                                    }
                            }
                        }
                        catch (JMSException ex)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", ex, 3);
                            }
                            if (firstException == null)
                            {
                                firstException = ex;
                            }
                        }
                    }
                    // Producers are closed after the synchronous consumers and the transaction
                    // step, using the same copy, close(true), clear pattern.
                    lock (producers)
                    {
                        object[] openProducers = producers.toArray();
                        for (int i = 0; i < openProducers.Length; i++)
                        {
                            try
                            {
                                ((JmsMessageProducerImpl)openProducers[i]).close(true);
                            }
                            catch (JMSException ex)
                            {
                                if (Trace.isOn)
                                {
                                    Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", ex, 4);
                                }
                                if (firstException == null)
                                {
                                    firstException = ex;
                                }
                            }
                        }
                        producers.clear();
                    }
                    // Asynchronous consumers are closed only after the transaction has been
                    // settled and the producers have been closed.
                    lock (asyncConsumers)
                    {
                        object[] consumers = asyncConsumers.toArray();
                        for (int i = 0; i < consumers.Length; i++)
                        {
                            try
                            {
                                ((JmsMessageConsumerImpl)consumers[i]).close(true);
                            }
                            catch (JMSException ex)
                            {
                                if (Trace.isOn)
                                {
                                    Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", ex, 5);
                                }
                                if (firstException == null)
                                {
                                    firstException = ex;
                                }
                            }
                        }
                        asyncConsumers.clear();
                    }
                    lock (browsers)
                    {
                        // Browsers are the last children closed before the provider session
                        // itself.
                        object[] openBrowsers = browsers.toArray();
                        for (int i = 0; i < openBrowsers.Length; i++)
                        {
                            try
                            {
                                ((JmsQueueBrowserImpl)openBrowsers[i]).close(true);
                            }
                            catch (JMSException ex)
                            {
                                if (Trace.isOn)
                                {
                                    Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", ex, 6);
                                }
                                if (firstException == null)
                                {
                                    firstException = ex;
                                }
                            }
                        }
                        browsers.clear();
                    }
                    // An active provider XA session is left open here, because closing it is
                    // deferred rather than done now.
                    if (!(providerSession is ProviderXASession) || !((ProviderXASession)providerSession).isXASessionActive())
                    {
                        try
                        {
                            // Any failure here is kept only if no earlier step failed. For
                            // example, if a consumer close failed first, that consumer's exception
                            // is the one thrown.
                            providerSession.close(closingFromConnection);
                        }
                        catch (JMSException ex)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", ex, 7);
                            }
                            if (firstException == null)
                            {
                                firstException = ex;
                            }
                        }
                    }
                    else
                    {
                        Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", "Keeping ProviderXASession open", providerSession);
                        // Setting the flag makes a later close call, which takes the early-return
                        // path at the state check, close this provider session once its XA session
                        // is inactive.
                        clearUpProviderXASession = true;
                    }
                    // Every step has run by this point; throwing here still runs both finally
                    // blocks, so both locks are released.
                    if (firstException != null)
                    {
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", firstException);
                        }
                        throw firstException;
                    }
                }
                finally
                {
                    if (Trace.isOn)
                    {
                        Trace.finallyBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)");
                    }
                    onMessageLock.unlock();
                }
            }
            finally
            {
                // This covers async sessions, where the lock was never taken, and it also prevents
                // unlocking a lock this thread does not own.
                if (sessionSyncLock.isHeldByCurrentThread())
                {
                    sessionSyncLock.unlock();
                }
            }
            // Exit id 2 marks a full teardown, while exit id 1 marks the early return for an
            // already-closed session.
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close(boolean)", 2);
            }
        }
    }
}
