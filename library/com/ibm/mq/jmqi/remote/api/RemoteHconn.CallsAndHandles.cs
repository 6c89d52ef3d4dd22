/*
 * Tracks a remote connection handle's call entry and exit, wakes its asynchronous dispatch thread,
 * waits out reconnection and keeps the lists of open object and subscription handles. Ordinary
 * calls pass through enterCall and leaveCall on callLock. Notifications pass through
 * enterNotifyCall and leaveNotifyCall on notifyLock, and the connection's usability is checked on
 * entry or on exit. checkDispatchable reads event counts, acFlags bits and proxy queue state, and
 * when there is work it bumps the dispatch thread's sequence under the thread lock. reconnect uses
 * a reconnect thread held in a static field, blocks on reconnectLock until the reconnecting state
 * clears, and rethrows any recorded failure. acFlags is a bit set shared by several methods here,
 * and the transaction-bit setters follow each update with a memory barrier.
 */
namespace com.ibm.mq.jmqi.remote.api
{
    using global::System;
    using global::com.ibm.mq.jmqi;
    using global::com.ibm.mq.jmqi.handles;
    using global::com.ibm.mq.jmqi.remote.impl;
    using global::com.ibm.mq.jmqi.system;
    using global::com.ibm.mq.jmqi.remote.util;
    using global::com.ibm.msg.client.commonservices.trace;
    using global::System.Runtime.CompilerServices;
    using global::com.ibm.mq.constants;
    using global::IKVM.Attributes;

    public partial class RemoteHconn : JmqiObject, com.ibm.mq.jmqi.handles.Hconn
    {

        /// <summary>
        /// Decides whether the dispatch thread has work and wakes it if so. Work exists when events
        /// are pending, an event handler is set and bit 1024 of acFlags is clear. It also exists
        /// when bit 64 is set, bit 128 is clear and a proxy queue is dispatchable. With pq given,
        /// only that queue is tested. With null, every queue in dispatchQueueList is scanned. Trace
        /// exit codes 1 and 2 mark the two early returns where nothing is woken, and 3 marks the
        /// wake path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 224, 103, 186, 98, 130, 110, 120, 226, 71, 
            134, 157, 103, 177, 225, 72, 99, 103, 133, 109, 
            103, 159, 27, 127, 1, 104, 130, 98, 213, 99, 
            103, 177, 225, 69, 166, 168, 231, 70, 105, 103, 
            204, 103, 176, 102, 227, 59, 226, 69, 130, 103, 
            177
        })]
        [ThrowsAttribute(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        public virtual void checkDispatchable(global::com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue pq)
        {
            // Every trace call in this class is guarded by Trace.isOn, so argument arrays and
            // strings are only built when tracing is on.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkDispatchable(RemoteProxyQueue)", new object[1]
              {
                 pq
              });
            // An int used as a boolean: 1 means the dispatch thread should be nudged, 0 means
            // leave it alone.
            int dispatchable = 0;
            // Events are pending when the count from getEventsHad differs from eventsRaised. For
            // example, 5 had against 6 raised, with ehObject set and bit 1024 clear, makes the
            // call dispatchable at once and skips the queue checks.
            if (this.getEventsHad() != this.eventsRaised && this.ehObject != null && (this.acFlags & 1024) == 0)
                dispatchable = 1;
            // Reached only when the event test failed, so the queue-based tests below get their
            // turn.
            if (dispatchable == 0)
            {
                // If bit 64 is clear or bit 128 is set, no queue is looked at and the method
                // returns. In that state only the event test above can wake the thread.
                if ((this.acFlags & 64) == 0 || (this.acFlags & 128) != 0)
                {
                    if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        return;
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
                  , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkDispatchable(RemoteProxyQueue)", 1);
                    return;
                }
                if (pq != null)
                {
                    dispatchable = pq.isDispatchable() ? 1 : 0;
                }
                else
                {
                    // dispatchQMutex guards dispatchQueueList, so the mutex is held for the whole
                    // iteration and the list cannot change mid-scan.
                    lock (this.dispatchQMutex)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this
                          , "checkDispatchable(RemoteProxyQueue)", new global::java.lang.StringBuilder().append("checking ").append(this.dispatchQueueList.size()).append(" queues").toString(), null);
                        global::java.util.Iterator iterator = this.dispatchQueueList.iterator();
                        // The scan does not stop at the first hit. One dispatchable queue among
                        // any number is enough to set the flag, and an empty list leaves it at 0.
                        while (iterator.hasNext())
                        {
                            global::com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue remoteProxyQueue = (global::com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue)iterator.next();
                            if (remoteProxyQueue.isDispatchable())
                                dispatchable = 1;
                        }
                    }
                }
                // Neither test found work, so the method returns without taking the thread lock or
                // touching the dispatch thread.
                if (dispatchable == 0)
                {
                    if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        return;
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
                  , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkDispatchable(RemoteProxyQueue)", 2);
                    return;
                }
            }
            // The thread lock is taken before the dispatch thread is used and released in the
            // finally block, even if getDispatchThread or the wake calls throw.
            this.requestThreadLock();
            try
            {
                global::com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread dispatchThread = this.getDispatchThread();
                // The sequence is bumped on every pass through here, whether or not the thread is
                // asleep. Only a sleeping thread is also posted.
                dispatchThread.incrementDispatchSeq();
                if (dispatchThread.isThreadSleeping())
                {
                    // The post and the clearing of the sleeping flag happen together under the
                    // thread lock, so a second caller sees the flag false and does not post again.
                    dispatchThread.postSleepingEvent();
                    dispatchThread.setThreadSleeping(false);
                }
            }
            finally
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this
                  , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkDispatchable(RemoteProxyQueue)");
                this.releaseThreadLock();
            }
            if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkDispatchable(RemoteProxyQueue)", 3);
        }

        /// <summary>
        /// Records callback state from an operation code. 1 or 131072 mark the callback started and
        /// not suspended. 65536 marks it suspended and leaves started as it was. 4 clears both. Any
        /// other code changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            167, 133, 103, 223, 0, 104, 191, 9, 103, 103,
            130, 103, 103, 130, 103, 226, 70, 103, 146
        })]
        internal virtual void setupCallback( int operation )
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setupCallback(int)", new object[1]
              {
                 global::java.lang.Integer.valueOf(operation)
              });
            // While reconnectionInProgress is set, the whole switch is skipped, so operations
            // requested during reconnection leave the callback flags untouched.
            if (!this.reconnectionInProgress)
            {
                switch (operation)
                {
                    case 1:
                    case 131072:
                        this.callbackStarted = true;
                        this.callbackSuspended = false;
                        break;
                    case 65536:
                        this.callbackSuspended = true;
                        break;
                    case 4:
                        this.callbackStarted = false;
                        this.callbackSuspended = false;
                        break;
                }
            }
            if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setupCallback(int)");
        }

        /// <summary>
        /// Hands the decision to the shared reconnect thread, passing this connection, the failed
        /// session and the register flag unchanged, and returns its answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            157, 214, 66, 103, 223, 4, 109, 103, 144, 111,
            142, 103, 182
        })]
        [ThrowsAttribute(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        public virtual bool eligibleForReconnect( global::com.ibm.mq.jmqi.remote.impl.RemoteSession failedSession, bool register )
        {
            int registerFlag = register ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "eligibleForReconnect(RemoteSession,boolean)", new object[2]
              {
                 failedSession,
                 global::java.lang.Boolean.valueOf(registerFlag != 0)
              });
            // The static reconnectThread is filled in lazily from getRemoteFap on first use.
            // Holding reconnectLock stops concurrent callers from each assigning it.
            lock (reconnectLock)
            {
                if (global::com.ibm.mq.jmqi.remote.api.RemoteHconn.reconnectThread == null)
                    global::com.ibm.mq.jmqi.remote.api.RemoteHconn.reconnectThread = this.getRemoteFap().getReconnectThread();
            }
            // The reconnect thread's own eligibility check runs after reconnectLock has been
            // released here.
            int eligible = global::com.ibm.mq.jmqi.remote.api.RemoteHconn.reconnectThread.eligibleForReconnect(this, failedSession, registerFlag != 0) ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "eligibleForReconnect(RemoteSession,boolean)", global::java.lang.Boolean.valueOf(eligible != 0));
            return eligible != 0;
        }

        /// <summary>
        /// Enters a notification call on notifyLock rather than callLock, always passing true as
        /// the last flag. Unlike the public enterCall, no usability check runs on entry;
        /// leaveNotifyCall does that check on the way out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            157, 196, 98, 103, 191, 0, 142, 103, 146
        })]
        [ThrowsAttribute(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        public virtual void enterNotifyCall( bool isDispatchThread )
        {
            int flag = isDispatchThread ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "enterNotifyCall(boolean)", new object[1]
              {
                 global::java.lang.Boolean.valueOf(flag != 0)
              });
            this.enterCall(this.notifyLock, flag != 0, true);
            if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "enterNotifyCall(boolean)");
        }

        /// <summary>
        /// Tells the dispatch thread that this connection is inactive, then clears the reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            165, 113, 103, 144, 104, 107, 135, 103, 146
        })]
        internal virtual void setInactive()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setInactive()");
            // Once the reference has been cleared, later calls find it null and do nothing.
            if (this.dispatchThread != null)
            {
                this.dispatchThread.setHconnInactive();
                this.setDispatchThread(null);
            }
            if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setInactive()");
        }

        /// <summary>
        /// Counterpart to enterNotifyCall. The reason is passed to leaveCall on notifyLock, the
        /// same lock enterNotifyCall entered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            163, 29, 103, 191, 0, 102, 141, 103, 146
        })]
        [ThrowsAttribute(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        public virtual void leaveNotifyCall( int reason )
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "leaveNotifyCall(int)", new object[1]
              {
                 global::java.lang.Integer.valueOf(reason)
              });
            // Usability is checked before the notify lock is released. If checkUsable throws,
            // notifyLock is still released before the exception propagates.
            try
            {
                this.checkUsable();
            }
            finally
            {
                this.leaveCall(this.notifyLock, reason);
            }
            if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "leaveNotifyCall(int)");
        }

        /// <summary>
        /// Blocks the caller until any reconnection in progress for this connection ends. It
        /// returns normally on success and throws the recorded failure otherwise. The whole
        /// sequence holds reconnectLock, and wait releases that monitor while blocked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            166, 48, 103, 218, 109, 106, 153, 103, 178, 178,
            136, 250, 72, 242, 58, 98, 103, 242, 69, 144,
            107, 104, 103, 183, 140, 127, 0, 103, 178, 167,
            143, 103, 144
        })]
        [ThrowsAttribute(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        public virtual void reconnect( global::com.ibm.mq.jmqi.remote.impl.RemoteSession failedSession )
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reconnect(RemoteSession)", new object[1]
              {
                 failedSession
              });
            lock (reconnectLock)
            {
                // This registers the session (register true) while reconnectLock is held. C# locks
                // are reentrant, so the nested lock inside eligibleForReconnect does not block
                // this thread. A false answer throws a JmqiException with completion code 2 and
                // reason 2548.
                if (!this.eligibleForReconnect(failedSession, true))
                {
                    global::com.ibm.mq.jmqi.JmqiException jmqiException = new global::com.ibm.mq.jmqi.JmqiException(this.env, global::com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2548, null);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this
                      , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reconnect(RemoteSession)", jmqiException, 1);
                    throw jmqiException;
                }
                // isReconnecting is rechecked after every wake, so a notification or spurious
                // wakeup while reconnection is still under way just goes back to waiting.
                while (this.isReconnecting())
                {
                    try
                    {
                        global::java.lang.Object.instancehelper_wait(this.reconnectLock);
                    }
                    catch (global::java.lang.InterruptedException interruptedException)
                    {
                        // Interruption is traced and swallowed, and the loop resumes waiting
                        // instead of leaving the method.
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this
                          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reconnect(RemoteSession)", interruptedException);
                    }
                }
                // On failure, a stored exception is rethrown as is. Otherwise a new JmqiException
                // is built from the stored completion code and reason. When reconnectionFailed is
                // false, the method returns normally.
                if (this.reconnectionFailed)
                {
                    if (this.reconnectionFailureException != null)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this
                          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reconnect(RemoteSession)", this.reconnectionFailureException, 2);
                        throw this.reconnectionFailureException;
                    }
                    global::com.ibm.mq.jmqi.JmqiException jmqiException = new global::com.ibm.mq.jmqi.JmqiException(this.env, global::com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, this.reconnectionFailureCompCode, this.reconnectionFailureReason, null);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this
                      , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reconnect(RemoteSession)", jmqiException, 3);
                    throw jmqiException;
                }
            }
            if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reconnect(RemoteSession)");
        }

        /// <summary>
        /// Returns qmName; the value is traced as data rather than with entry and exit records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            165, 80, 103, 155
        })]
        public virtual global::System.String getQmName()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getQmName()", "getter", qmName);
            return this.qmName;
        }

        /// <summary>
        /// Entry point for ordinary calls. With doCheck true, checkUsable runs before callLock is
        /// entered, so an unusable connection throws without taking the lock. With doCheck false,
        /// the lock is entered with no check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            157, 202, 102, 103, 223, 18, 99, 134, 142, 103,
            178
        })]
        [ThrowsAttribute(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        public virtual void enterCall( bool isDispatchThread, bool callAllowedWhenAsyncStarted, bool doCheck )
        {
            int flag1 = isDispatchThread ? 1 : 0;
            int flag2 = callAllowedWhenAsyncStarted ? 1 : 0;
            int flag3 = doCheck ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "enterCall(boolean,boolean,boolean)", new object[3]
              {
                 global::java.lang.Boolean.valueOf(flag1 != 0),
                 global::java.lang.Boolean.valueOf(flag2 != 0),
                 global::java.lang.Boolean.valueOf(flag3 != 0)
              });
            if (flag3 != 0)
                this.checkUsable();
            this.enterCall(this.callLock, flag1 != 0, flag2 != 0);
            if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "enterCall(boolean,boolean,boolean)");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            162, 154, 103, 103, 182
        })]
        public virtual global::com.ibm.mq.jmqi.remote.impl.RemoteProxyQueueManager getProxyQueueManager()
        {
            // The field is read once into a local, so the traced value and the returned value are
            // the same reference.
            global::com.ibm.mq.jmqi.remote.impl.RemoteProxyQueueManager proxyQueueManager = this.proxyQueueManager;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getProxyQueueManager()", "getter", proxyQueueManager);
            return proxyQueueManager;
        }

        /// <summary>
        /// Returns the stored qmgrSplCapability field and traces it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            173, 102, 103, 187
        })]
        public virtual global::com.ibm.mq.constants.QmgrSplCapability getQmgrSplCapability()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getQmgrSplCapability()", "getter", qmgrSplCapability);
            return this.qmgrSplCapability;
        }

        /// <summary>
        /// Returns hobjs.add's result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            165, 147, 103, 186, 141, 103, 182
        })]
        internal virtual bool addHobj(global::com.ibm.mq.jmqi.remote.api.RemoteHobj remoteHobj)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "addHobj(RemoteHobj)", new object[1]
              {
                 remoteHobj
              });
            int added = this.hobjs.add(remoteHobj) ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "addHobj(RemoteHobj)", global::java.lang.Boolean.valueOf(added != 0));
            return added != 0;
        }

        /// <summary>
        /// The ignored flag only appears in the trace. callLock is released using reason alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            158, 179, 66, 103, 191, 9, 141, 103, 146
        })]
        [ThrowsAttribute(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        public virtual void leaveCall( int reason, bool ignored )
        {
            int flag = ignored ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "leaveCall(int,boolean)", new object[2]
              {
                 global::java.lang.Integer.valueOf(reason),
                 global::java.lang.Boolean.valueOf(flag != 0)
              });
            this.leaveCall(this.callLock, reason);
            if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "leaveCall(int,boolean)");
        }

        /// <summary>
        /// Reads the code page from this.session on every call rather than keeping a copy here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            173, 18, 108, 103, 182
        })]
        public virtual global::com.ibm.mq.jmqi.system.JmqiCodepage getCodePage()
        {
            global::com.ibm.mq.jmqi.system.JmqiCodepage cp = this.session.getCp();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getCodePage()", "getter", cp);
            return cp;
        }

        /// <summary>
        /// Returns hsubs.add's result unchanged, mirroring addHobj for subscription handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            165, 168, 103, 186, 141, 103, 182
        })]
        internal virtual bool addHsub( global::com.ibm.mq.jmqi.remote.api.RemoteHsub remoteHsub )
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "addHsub(RemoteHsub)", new object[1]
              {
                 remoteHsub
              });
            int added = this.hsubs.add(remoteHsub) ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "addHsub(RemoteHsub)", global::java.lang.Boolean.valueOf(added != 0));
            return added != 0;
        }

        /// <summary>
        /// The connection counts as in use while callLock is locked, between enterCall and
        /// leaveCall. The answer is a snapshot and can change as soon as it is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            173, 88, 108, 103, 187
        })]
        public virtual bool isInUse()
        {
            int flag = this.callLock.isLocked() ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isInUse()", "Returns:", global::java.lang.Boolean.valueOf(flag != 0));
            return flag != 0;
        }

        /// <summary>
        /// A linked object handle and subscription handle leave their lists only once both are
        /// logically closed. Closing one marks it closed, and if its partner is still open nothing
        /// is removed and true is returned. For example, closing the Hobj of an open Hsub keeps
        /// both listed and returns true. Closing the Hsub afterwards removes the Hobj from hobjs
        /// and the Hsub from hsubs. A handle of neither type returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            165, 251, 103, 186, 98, 104, 103, 103, 103, 99,
            109, 130, 104, 109, 109, 130, 162, 101, 104, 103,
            103, 104, 100, 109, 130, 105, 110, 109, 130, 226,
            69, 103, 182
        })]
        internal virtual bool removeHobj( global::com.ibm.mq.jmqi.handles.Hobj handle )
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "removeHobj(Hobj)", new object[1]
              {
                 handle
              });
            int removed = 0;
            if (handle is global::com.ibm.mq.jmqi.remote.api.RemoteHobj)
            {
                global::com.ibm.mq.jmqi.remote.api.RemoteHobj remoteHobj = (global::com.ibm.mq.jmqi.remote.api.RemoteHobj)handle;
                remoteHobj.setLogicallyClosed(true);
                global::com.ibm.mq.jmqi.remote.api.RemoteHsub parentHsub = remoteHobj.getParentHsub();
                // An object handle with no parent subscription is removed at once, and the result
                // is whether hobjs held it.
                if (parentHsub == null)
                    removed = this.hobjs.remove(handle) ? 1 : 0;
                else if (parentHsub.isLogicallyClosed())
                {
                    // The parent's removal result is not used; only the removal of the handle
                    // itself decides the return value.
                    this.hsubs.remove(parentHsub);
                    removed = this.hobjs.remove(handle) ? 1 : 0;
                }
                else
                    removed = 1;
            }
            else if (handle is global::com.ibm.mq.jmqi.remote.api.RemoteHsub)
            {
                // Mirrors the object-handle branch from the subscription side, checking the
                // subscription's own Hobj.
                global::com.ibm.mq.jmqi.remote.api.RemoteHsub remoteHsub = (global::com.ibm.mq.jmqi.remote.api.RemoteHsub)handle;
                remoteHsub.setLogicallyClosed(true);
                global::com.ibm.mq.jmqi.remote.api.RemoteHobj hobj = remoteHsub.getHobj();
                // A subscription with no object handle is removed at once, and the result is
                // whether hsubs held it.
                if (hobj == null)
                    removed = this.hsubs.remove(handle) ? 1 : 0;
                else if (hobj.isLogicallyClosed())
                {
                    // The partner object is dropped first; the return value comes from removing
                    // the subscription itself.
                    this.hobjs.remove(hobj);
                    removed = this.hsubs.remove(handle) ? 1 : 0;
                }
                else
                    removed = 1;
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "removeHobj(Hobj)", global::java.lang.Boolean.valueOf(removed != 0));
            return removed != 0;
        }

        /// <summary>
        /// Sets bit 67108864 of acFlags. The memory barrier after the update publishes the new
        /// value to other threads reading acFlags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            172, 186, 103, 144, 155, 103, 146
        })]
        public virtual void setInTransaction()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setInTransaction()");
            this.acFlags |= 67108864;
            global::System.Threading.Thread.MemoryBarrier();
            if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setInTransaction()");
        }

        /// <summary>
        /// Delegates to this.session.isSPISupported; an exception from the session propagates to
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            173, 46, 140, 103, 187
        })]
        [ThrowsAttribute(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        public virtual bool isSPISupported()
        {
            int flag = this.session.isSPISupported() ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isSPISupported()", "getter", global::java.lang.Boolean.valueOf(flag != 0));
            return flag != 0;
        }

        /// <summary>
        /// Delegates to this.session.getMaximumMessageLength and returns its long value unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            173, 31, 108, 103, 187
        })]
        [ThrowsAttribute(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        public virtual long getMaximumMessageLength()
        {
            long maximumMessageLength = this.session.getMaximumMessageLength();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getMaximumMessageLength()", "getter", global::java.lang.Long.valueOf(maximumMessageLength));
            return maximumMessageLength;
        }

        /// <summary>
        /// True when bit 134217728 of acFlags is set, a different bit from the one setInTransaction
        /// and unsetInTransaction change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            171, 190, 117, 103, 187
        })]
        internal virtual bool isTransactionDoomed()
        {
            int flag = (this.acFlags & 134217728) == 0 ? 0 : 1;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isTransactionDoomed()", "getter", global::java.lang.Boolean.valueOf(flag != 0));
            return flag != 0;
        }

        /// <summary>
        /// -67108865 is the bitwise complement of 67108864, so the AND clears exactly the bit
        /// setInTransaction sets and keeps every other bit. The barrier again publishes the change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            172, 199, 103, 144, 155, 103, 146
        })]
        internal virtual void unsetInTransaction()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
              , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "unsetInTransaction()");
            this.acFlags &= -67108865;
            global::System.Threading.Thread.MemoryBarrier();
            if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this
          , "com.ibm.mq.jmqi.remote.api.RemoteHconn", "unsetInTransaction()");
        }
    }
}
