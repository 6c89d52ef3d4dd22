/*
 * Stops every registered consumer, creates queue browsers and message consumers, and runs the
 * domain checks that guard those calls. The create methods and stop share one locking pattern.
 * When the session is not asynchronous they take sessionSyncLock and work inside a try block. The
 * finally block releases the lock only on failure, and otherwise it is released after the block,
 * so it is let go once whichever way the method leaves. The create methods run the usage and
 * domain checks before taking the lock and the closed, destination-type and connection checks
 * inside it. Consumers built by createConsumer go into syncConsumers, the list stop walks, and
 * each successful creation raises the destination's use count as its last step.
 */
namespace com.ibm.msg.client.jms.@internal
{
    public partial class JmsSessionImpl : JmsPropertyContextImpl, JmsSession, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, javax.jms.Session, java.lang.Runnable
    {
        #region Methods

        //
        // Stop the session going.
        //
        // *Parameters:
        //  - ifStopped
        //         - IF true THEN
        //           the session becomes stopped.
        //         - IF false THEN
        //           the state affected maintained.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            157, 144, 66, 103, 255, 0, 69, 171, 104, 171, 
            99, 236, 71, 162, 141, 109, 255, 6, 123, 109, 
            139, 241, 3, 137, 255, 2, 77, 248, 107, 109, 
            139, 255, 5, 7, 98, 103, 243, 70, 99, 163, 
            248, 106, 109, 139, 241, 20, 255, 5, 105, 109, 
            139, 255, 17, 61, 109, 139, 229, 23, 109, 250, 
            101, 109, 139, 251, 61, 109, 139, 225, 27, 231, 
            98, 109, 139, 234, 31, 255, 0, 80, 230, 78, 109, 
            139, 240, 34, 98, 103, 243, 70, 131, 231, 81, 109, 
            139, 227, 27, 234, 98, 109, 139, 230, 52, 131, 103, 
            145, 201, 109, 139, 227, 61, 109, 107, 130, 103, 144
        })]
        private void stop(bool ifStopped)
        {
            // Trace calls throughout are guarded by Trace.isOn, so argument arrays and boxed
            // values are built only when tracing is enabled.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "stop(boolean)", new object[] {
                        java.lang.Boolean.valueOf(ifStopped)});
            // The provider session is stopped first, before the sync lock is taken and before any
            // consumer is touched, so a failure here leaves the session state and every consumer
            // unchanged and no lock held.
            providerSession.stop();
            // Only sessions for which isAsync() is false serialize through sessionSyncLock;
            // otherwise no lock is taken here, and the later unlocks check isHeldByCurrentThread
            // before acting.
            if (!isAsync())
                sessionSyncLock.@lock();
            // completed stays false if anything below throws, which is how the finally block tells
            // an exceptional exit from a normal one.
            bool completed = false;
            try
            {
                // The state changes only when ifStopped is true, and it changes before any
                // consumer is stopped. With false the state is left as it was, yet every consumer
                // is still stopped below.
                if (ifStopped)
                    state.setState(2);
                // Only the first consumer failure is kept, so one failing consumer does not stop
                // the rest from being stopped. For example, with three consumers where the second
                // and third throw, all three are attempted and the second's exception is the one
                // thrown at the end.
                javax.jms.JMSException firstException = null;
                object[] asyncConsumerArray;
                // consumerListsLock covers both consumer lists, and syncConsumers is also locked
                // itself while it is iterated, so code synchronizing on that list cannot change it
                // mid-walk.
                lock (consumerListsLock)
                {
                    lock (syncConsumers)
                    {
                        java.util.Iterator consumers = syncConsumers.iterator();
                        while (consumers.hasNext())
                        {
                            // Each consumer is stopped in its own try, so an exception moves on to
                            // the next consumer instead of leaving the loop.
                            try
                            {
                                ((JmsMessageConsumerImpl)consumers.next()).stopUnconditional();
                            }
                            catch (javax.jms.JMSException syncException)
                            {
                                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "stop(boolean)", syncException, 1);
                                if (firstException == null)
                                    firstException = syncException;
                            }
                        }
                    }
                    // The async list is copied to an array while consumerListsLock is still held.
                    // The loop below then stops asynchronous consumers from a stable snapshot
                    // without holding that lock during their stopUnconditional calls.
                    asyncConsumerArray = asyncConsumers.toArray();
                }
                for (int index = 0; index < asyncConsumerArray.Length; index++)
                {
                    try
                    {
                        ((JmsMessageConsumerImpl)asyncConsumerArray[index]).stopUnconditional();
                    }
                    catch (javax.jms.JMSException asyncException)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "stop(boolean)", asyncException, 2);
                        if (firstException == null)
                            firstException = asyncException;
                    }
                }
                // Thrown only after every sync and async consumer has had its stop attempted, so a
                // partial failure still leaves the others stopped.
                if (firstException != null)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "stop(boolean)", firstException);
                    throw firstException;
                }
                completed = true;
            }
            finally
            {
                // On an exceptional exit the lock is released here, guarded so that a session that
                // never took it does not try to unlock.
                if (!completed)
                {
                    if (sessionSyncLock.isHeldByCurrentThread())
                        sessionSyncLock.unlock();
                }
            }
            // On a normal exit the finally block did nothing, so the lock is released here
            // instead; either way it is unlocked once.
            if (sessionSyncLock.isHeldByCurrentThread())
                sessionSyncLock.unlock();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "stop(boolean)");
        }

        //
        // Check that this session is not a TopicSession.
        //
        // *Parameters:
        //   methodName     name of the calling method,
        //                  for adding into error messages.
        //
        // *Throws:
        //   - JMSException
        //         - raised if the session is of the wrong domain.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            169, 167, 103, 154, 112, 102, 109, 113, 113, 103, 
            145, 135, 103, 146
        })]
        private void checkQueueDomain(string methodName)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkQueueDomain(String)", new object[] {
                        methodName});
            // Both interfaces are tested because in the JMS API XATopicSession does not extend
            // TopicSession; any other session type, including a plain Session or a QueueSession,
            // passes.
            if (this is javax.jms.TopicSession || this is javax.jms.XATopicSession)
            {
                // The inserts carry the caller's method name and the fixed label TopicSession, so
                // the message names the rejected call and session kind.
                java.util.HashMap inserts = new java.util.HashMap();
                inserts.put("XMSC_INSERT_METHOD", methodName);
                inserts.put("XMSC_INSERT_TYPE", "TopicSession");
                javax.jms.JMSException exception = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC1112", inserts);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkQueueDomain(String)", exception);
                throw exception;
            }
            else
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkQueueDomain(String)");
            }
        }

        //
        // Create a QueueBrowser for a given queue and selector.
        //
        // *Parameters:
        //   - queue
        //     The queue to retrieve messages from.
        //   - selector
        //     The message selector to apply to the browser.
        //
        // *Returns:
        //     A non-null QueueBrowser for the queue.
        //
        // *Throws:
        //   - JMSException
        //     The queue is not a supported destination, a temporary queue belongs
        //     to another connection, or an internal or system exception occurred.
        //
        // *Description:
        //   - For temporary dynamic queues, the queue must have been created from
        //     this connection.
        //   - synchronization: Synch method, no message listeners allowed on this session.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 243, 103, 222, 171, 235, 72, 98, 104, 171, 
            134, 104, 102, 109, 113, 103, 146, 167, 123, 102, 
            109, 113, 103, 146, 167, 147, 140, 112, 200, 175, 
            109, 139, 227, 61, 109, 107, 162, 103, 145
        })]
        public virtual javax.jms.QueueBrowser createBrowser(javax.jms.Queue queue, string selector)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createBrowser(Queue,String)", new object[] {
                        queue, 
                        selector});
            // Both checks run before the sync lock is taken, so a rejected call never acquires it;
            // checkQueueDomain refuses topic sessions because a browser applies only to queues.
            checkSynchronousUsage("createBrowser");
            checkQueueDomain("createBrowser");
            if (!isAsync())
                sessionSyncLock.@lock();
            bool completed = false;
            JmsQueueBrowserImpl browser;
            try
            {
                // The closed check runs inside the try so that, if it throws, the finally block
                // releases the lock just taken.
                checkNotClosed();
                // Only the library's own JmsDestinationImpl can be turned into a provider
                // destination below. A null queue also fails this test and is reported with
                // JMSCC0099 and a null name insert.
                if (!(queue is com.ibm.msg.client.jms.admin.JmsDestinationImpl))
                {
                    java.util.HashMap inserts = new java.util.HashMap();
                    inserts.put("XMSC_DESTINATION_NAME", queue);
                    javax.jms.JMSException exception = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0099", inserts);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createBrowser(Queue,String)", exception, 1);
                    throw exception;
                }
                // A temporary queue is usable only from the connection that created it, compared
                // by reference with this session's connection; non-temporary queues skip this
                // test.
                if (queue is JmsTemporaryQueueImpl && ((JmsTemporaryQueueImpl)queue).getConnection() != connection)
                {
                    java.util.HashMap inserts = new java.util.HashMap();
                    inserts.put("XMSC_DESTINATION_NAME", queue);
                    javax.jms.JMSException exception = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC3003", inserts);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createBrowser(Queue,String)", exception, 2);
                    throw exception;
                }
                // The wrapper browser is built first and passed into providerSession.createBrowser
                // with the selector unchanged, and the provider browser returned is then attached
                // to it with setProviderBrowser.
                browser = new JmsQueueBrowserImpl(this, (JmsQueue)queue, selector);
                com.ibm.msg.client.provider.ProviderDestination providerDestination = JmsDestinationImplProxy.getProviderDestination((com.ibm.msg.client.jms.admin.JmsDestinationImpl)queue);
                com.ibm.msg.client.provider.ProviderQueueBrowser providerBrowser = providerSession.createBrowser(providerDestination, selector, browser);
                browser.setProviderBrowser(providerBrowser);
                // The use count is raised last, only after the provider browser exists, so a
                // failure anywhere above leaves the destination's count unchanged.
                JmsDestinationImplProxy.incrementUseCount((com.ibm.msg.client.jms.admin.JmsDestinationImpl)queue);
                completed = true;
            }
            finally
            {
                if (!completed)
                {
                    if (sessionSyncLock.isHeldByCurrentThread())
                        sessionSyncLock.unlock();
                }
            }
            // Normal-exit release of the sync lock, matching the pattern in stop; the finally
            // block above handles the exceptional exit.
            if (sessionSyncLock.isHeldByCurrentThread())
                sessionSyncLock.unlock();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createBrowser(Queue,String)", browser);
            return browser;
        }

        //
        // Check that the destination belongs to the same domain
        // as this session.
        //
        // *Parameters:
        //   - dest
        //         - the destination to check.
        //   - methodName
        //         - name of the calling method,
        //           for adding into error messages.
        //
        // *Throws:
        //   - JMSException
        //         - raised if the destination is of the wrong domain.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            169, 124, 103, 190, 117, 149, 124, 102, 98, 117, 
            102, 98, 117, 134, 117, 134, 117, 134, 109, 119, 
            114, 103, 146, 136, 103, 146
        })]
        private void checkNotMixedDomain(javax.jms.Destination dest, string methodName)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkNotMixedDomain(Destination,String)", new object[] {
                        dest, 
                        methodName});
            // A session counts as topic or queue through either its plain or XA interface. A
            // session that is neither, such as a domain-independent Session, sets both flags false
            // and accepts any destination.
            bool isTopicSession = this is javax.jms.TopicSession || this is javax.jms.XATopicSession;
            bool isQueueSession = this is javax.jms.QueueSession || this is javax.jms.XAQueueSession;
            // Only cross-domain pairs fail: a topic session with a Queue or a queue session with a
            // Topic. A null dest matches neither type test and passes here, leaving it to the
            // caller's later checks.
            if ((isTopicSession && dest is javax.jms.Queue) || (isQueueSession && dest is javax.jms.Topic))
            {
                java.util.HashMap inserts = new java.util.HashMap();
                string insertMethod = methodName;
                // The generic method name is rewritten to the domain-specific name for that
                // session type. For example, a QueueSession given a Topic with methodName
                // createProducer reports createSender. These tests use only the plain TopicSession
                // and QueueSession interfaces, so an XA session keeps the name it was given.
                if (java.lang.String.instancehelper_equals("createConsumer", methodName) && this is javax.jms.TopicSession)
                    insertMethod = "createSubscriber";
                else if (java.lang.String.instancehelper_equals("createConsumer", methodName) && this is javax.jms.QueueSession)
                    insertMethod = "createReceiver";
                if (java.lang.String.instancehelper_equals("createProducer", methodName) && this is javax.jms.TopicSession)
                    insertMethod = "createPublisher";
                if (java.lang.String.instancehelper_equals("createProducer", methodName) && this is javax.jms.QueueSession)
                    insertMethod = "createSender";
                inserts.put("XMSC_INSERT_METHOD", insertMethod);
                // Unlike checkQueueDomain and checkTopicDomain, the type insert here is the
                // destination's runtime class name rather than a fixed session label.
                inserts.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(dest).getName());
                // JMSCC1112 is the message key for all three domain checks; only the inserts
                // differ.
                javax.jms.JMSException exception = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC1112", inserts);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkNotMixedDomain(Destination,String)", exception);
                throw exception;
            }
            else
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkNotMixedDomain(Destination,String)");
            }
        }

        //
        // Create a new MessageConsumer on this session.
        //
        // *Parameters:
        //   - dest
        //     Destination to consume messages from.
        //   - selector
        //     The selector to use.
        //   - noLocal
        //     Whether to exclude messages sent by this session's connection.
        //
        // *Returns:
        //     A non-null MessageConsumer to retrieve messages from the destination.
        //
        // *Throws:
        //   - JMSException
        //         - the destination is not supported, is of another connection type,
        //           or an internal or system error occurred.
        //
        // *Description:
        //   - If the destination is temporary then it must be in the same connection
        //     as that the session was created on.
        //   - synchronization: Synch method
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            158, 212, 66, 103, 223, 8, 171, 236, 73, 104, 
            171, 134, 104, 102, 109, 113, 103, 146, 167, 127, 
            1, 102, 114, 124, 113, 103, 146, 167, 159, 23, 
            102, 109, 113, 103, 146, 231, 72, 141, 104, 117, 
            98, 104, 117, 130, 171, 141, 115, 169, 105, 103, 
            130, 231, 71, 206, 107, 218, 109, 139, 251, 61, 
            109, 139, 225, 61, 109, 107, 162, 103, 146
        })]
        public virtual javax.jms.MessageConsumer createConsumer(javax.jms.Destination dest, string selector, bool noLocal)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createConsumer(Destination,String,boolean)", new object[] {
                        dest, 
                        selector, 
                        java.lang.Boolean.valueOf(noLocal)});
            // Usage and domain checks run before the lock. checkNotMixedDomain turns
            // createConsumer into createReceiver or createSubscriber in its error text.
            checkSynchronousUsage("createConsumer");
            checkNotMixedDomain(dest, "createConsumer");
            if (!isAsync())
                sessionSyncLock.@lock();
            bool completed = false;
            JmsMessageConsumerImpl consumer;
            try
            {
                checkNotClosed();
                // A null or foreign destination fails this test and is rejected with JMSCC0099
                // before any property is read from it.
                if (!(dest is com.ibm.msg.client.jms.admin.JmsDestinationImpl))
                {
                    java.util.HashMap inserts = new java.util.HashMap();
                    inserts.put("XMSC_DESTINATION_NAME", dest);
                    javax.jms.JMSException exception = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0099", inserts);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createConsumer(Destination,String,boolean)", exception, 1);
                    throw exception;
                }
                // The destination's XMSC_CONNECTION_TYPE_NAME property must equal this session's
                // connectionTypeName, so a destination made for one connection type cannot be
                // consumed through another. Both names go into the JMSCC0092 inserts.
                if (!java.lang.String.instancehelper_equals(((com.ibm.msg.client.jms.admin.JmsDestinationImpl)dest).getStringProperty("XMSC_CONNECTION_TYPE_NAME"), connectionTypeName))
                {
                    java.util.HashMap inserts = new java.util.HashMap();
                    inserts.put("XMSC_CONNECTION_TYPE_NAME", connectionTypeName);
                    inserts.put("XMSC_CONNECTION_TYPE", ((com.ibm.msg.client.jms.admin.JmsDestinationImpl)dest).getStringProperty("XMSC_CONNECTION_TYPE_NAME"));
                    javax.jms.JMSException exception = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0092", inserts);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createConsumer(Destination,String,boolean)", exception, 2);
                    throw exception;
                }
                // Temporary queues and temporary topics must both belong to this session's
                // connection, compared by reference; other destinations skip this test.
                if ((dest is JmsTemporaryQueueImpl && ((JmsTemporaryQueueImpl)dest).getConnection() != connection) || (dest is JmsTemporaryTopicImpl && ((JmsTemporaryTopicImpl)dest).getConnection() != connection))
                {
                    java.util.HashMap inserts = new java.util.HashMap();
                    inserts.put("XMSC_DESTINATION_NAME", dest);
                    javax.jms.JMSException exception = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC3003", inserts);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createConsumer(Destination,String,boolean)", exception, 3);
                    throw exception;
                }
                // Locking state makes the state read, the start-or-stop choice and the list
                // insertion one step for any code that also synchronizes on state.
                lock (state)
                {
                    // The concrete type follows the destination. Queue is tested first, so a
                    // destination implementing both Queue and Topic becomes a receiver, and
                    // anything else gets the base consumer type.
                    if (dest is javax.jms.Queue)
                        consumer = new JmsQueueReceiverImpl(this, (javax.jms.Queue)dest, selector, noLocal);
                    else if (dest is javax.jms.Topic)
                        consumer = new JmsTopicSubscriberImpl(this, (javax.jms.Topic)dest, selector, noLocal);
                    else
                        consumer = new JmsMessageConsumerImpl(this, dest, selector, noLocal);
                    com.ibm.msg.client.provider.ProviderDestination providerDestination = JmsDestinationImplProxy.getProviderDestination((com.ibm.msg.client.jms.admin.JmsDestinationImpl)dest);
                    // The consumer wrapper is passed into providerSession.createConsumer along
                    // with selector and noLocal unchanged, and the provider consumer returned is
                    // then attached to it.
                    com.ibm.msg.client.provider.ProviderMessageConsumer providerConsumer = providerSession.createConsumer(providerDestination, selector, noLocal, consumer);
                    consumer.setProviderConsumer(providerConsumer);
                    // A new consumer is started only when the session state is 1 at this moment;
                    // under any other value it is created stopped.
                    if (getState() == 1)
                        consumer.start();
                    else
                        consumer.stop();
                    // Every consumer created here goes into syncConsumers, which stop walks. The
                    // use count is raised only after this insertion, as the last step.
                    syncConsumers.add(consumer);
                    JmsDestinationImplProxy.incrementUseCount((com.ibm.msg.client.jms.admin.JmsDestinationImpl)dest);
                }
                completed = true;
            }
            finally
            {
                if (!completed)
                {
                    if (sessionSyncLock.isHeldByCurrentThread())
                        sessionSyncLock.unlock();
                }
            }
            if (sessionSyncLock.isHeldByCurrentThread())
                sessionSyncLock.unlock();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createConsumer(Destination,String,boolean)", consumer);
            return consumer;
        }

        //
        // Check that this session is not a QueueSession.
        //
        // *Parameters:
        //   methodName     name of the calling method,
        //                  for adding into error messages.
        //
        // *Throws:
        //   - JMSException
        //         - raised if the session is of the wrong domain.
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            169, 193, 103, 154, 112, 102, 109, 113, 113, 103, 
            145, 135, 103, 146
        })]
        private void checkTopicDomain(string methodName)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkTopicDomain(String)", new object[] {
                        methodName});
            // Mirror of checkQueueDomain: queue sessions, plain or XA, are refused with the insert
            // label QueueSession, and every other session type passes.
            if (this is javax.jms.QueueSession || this is javax.jms.XAQueueSession)
            {
                java.util.HashMap inserts = new java.util.HashMap();
                inserts.put("XMSC_INSERT_METHOD", methodName);
                inserts.put("XMSC_INSERT_TYPE", "QueueSession");
                javax.jms.JMSException exception = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC1112", inserts);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkTopicDomain(String)", exception);
                throw exception;
            }
            else
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "checkTopicDomain(String)");
            }
        }

        #endregion
    }
}
