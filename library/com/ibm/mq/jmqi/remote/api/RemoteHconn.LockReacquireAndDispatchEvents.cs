/*
 * Methods of a remote connection handle that take its dispatch and call locks, wake the dispatch
 * thread and any waiting getters, feed pending events to the event handler, start reconnection
 * state, and pass through values held by session. reacquireDispatchLock and reacquireCallLock call
 * acquire with -1 and a depth. enterCall acquires a given mutex with a timeout chosen from
 * shareOption, and may release it again when acFlags refuses the call. eventsHad (read through
 * getEventsHad) and eventsRaised are bitmasks: driveEventsEH raises bits present in the first but
 * missing from the second, hasEventsOutstanding compares them, and resetReconnectionEvents clears
 * their low five bits. Each method's work is wrapped in Trace calls guarded by Trace.isOn.
 */
namespace com.ibm.mq.jmqi.remote.api
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using com.ibm.mq.jmqi;
    using com.ibm.mq.jmqi.handles;
    using com.ibm.mq.jmqi.remote.impl;
    using com.ibm.mq.jmqi.remote.util;
    using com.ibm.msg.client.commonservices.trace;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using java.io;
    using java.lang;
    using java.lang.reflect;
    using java.util;
    using Modifiers = IKVM.Attributes.Modifiers;

    public partial class RemoteHconn : JmqiObject, com.ibm.mq.jmqi.handles.Hconn
    {
        /// <summary>
        /// Reacquires dispatchLock by passing -1 and the caller's depth to acquire, and returns
        /// whether that succeeded. Unlike reacquireCallLock, a failed acquire is reported as false
        /// rather than thrown.
        /// </summary>
        [LineNumberTable(new byte[] { 163, 191, 103, 191, 0, 142, 103, 182 })]
        public virtual bool reacquireDispatchLock(int depth)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reacquireDispatchLock(int)", new object[1] { Integer.valueOf(depth) });
            // The acquire result is held as 0 or 1 so the same value can be traced on exit and
            // returned.
            int flag = dispatchLock.acquire(-1, depth) ? 1 : 0;
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reacquireDispatchLock(int)", java.lang.Boolean.valueOf(flag != 0));
            return flag != 0;
        }

        /// <summary>
        /// Reacquires callLock at the given depth and turns a false acquire into a JmqiException
        /// with completion code MQCC_FAILED, so a caller that returns normally holds the lock.
        /// </summary>
        [LineNumberTable(new byte[] { 166, 249, 103, 191, 0, 111, 98, 102, 109, 166, 149, 103, 177, 167, 103, 146 })]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        public virtual void reacquireCallLock(int depth)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reacquireCallLock(int)", new object[1] { Integer.valueOf(depth) });
            if (!callLock.acquire(-1, depth))
            {
                int reason = com.ibm.mq.constants.MQConstants.MQRC_HCONN_ERROR;
                // The reason depends on shareOption: with 128 the exception carries 2219, and with
                // any other value, 64 included, it carries MQRC_HCONN_ERROR. enterCall uses the
                // same rule.
                if (shareOption == 128)
                    reason = 2219;
                JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, reason, null);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reacquireCallLock(int)", jmqiException);
                throw jmqiException;
            }
            else if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reacquireCallLock(int)");
        }

        /// <summary>
        /// MethodImplOptions.Synchronized makes this setter hold the instance lock, so it does not
        /// interleave with other synchronized members of this object.
        /// </summary>
        [LineNumberTable(new byte[] { 164, 233, 103, 182, 103 })]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setDispatchThread(RemoteDispatchThread dispatchThread)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setDispatchThread(RemoteDispatchThread)", "setter", dispatchThread);
            this.dispatchThread = dispatchThread;
        }

        /// <summary>
        /// Passes straight through to session and only adds tracing. getName,
        /// getNumberOfSharingConversations, getPlatform and isDisconnected follow the same pattern.
        /// </summary>
        [LineNumberTable(new byte[] { 162, 166, 108, 103, 182 })]
        public virtual RemoteFAP getRemoteFap()
        {
            RemoteFAP remoteFap = session.getRemoteFap();
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getRemoteFap()", "getter", remoteFap);
            return remoteFap;
        }

        /// <summary>
        /// Acquires mutex before a call and can fail in two ways. When the acquire itself fails, it
        /// throws with the same shareOption-based reason as reacquireCallLock. When the acquire
        /// succeeds but acFlags refuses the call, it releases the mutex and throws reason 2500.
        /// </summary>
        [LineNumberTable(new byte[] { 157, 193, 132, 103, 223, 13, 98, 106, 130, 105, 98, 103, 109, 167, 151, 103, 179, 232, 69, 99, 125, 99, 102, 122, 103, 179, 232, 69, 103, 178 })]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        private void enterCall(ReentrantMutex mutex, bool force, bool terminate)
        {
            // force and terminate are stored as 0/1 ints: flag1 != 0 means force, and flag2 != 0
            // means terminate.
            int flag1 = force ? 1 : 0;
            int flag2 = terminate ? 1 : 0;
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "enterCall(ReentrantMutex,boolean,boolean)", new object[3] { mutex, java.lang.Boolean.valueOf(flag1 != 0), java.lang.Boolean.valueOf(flag2 != 0) });
            // The timeout passed to acquire is -1 when shareOption is 64, and 0 for every other
            // value, for example 128.
            int timeout = 0;
            if (shareOption == 64)
                timeout = -1;
            if (!mutex.acquire(timeout))
            {
                int reason = com.ibm.mq.constants.MQConstants.MQRC_HCONN_ERROR;
                if (shareOption == 128)
                    reason = 2219;
                JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, reason, null);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "enterCall(ReentrantMutex,boolean,boolean)", jmqiException, 1);
                throw jmqiException;
            }
            else
            {
                // The call is refused only when force is false, terminate is false, bit 64 of
                // acFlags is set and bit 128 is clear. For example, acFlags 64 with both flags
                // false throws 2500. acFlags 192 (64|128) passes, and any call with force or
                // terminate true passes whatever acFlags holds.
                if (flag1 == 0 && (acFlags & 64) != 0 && ((acFlags & 128) == 0 && flag2 == 0))
                {
                    // The mutex is released before throwing because the caller gets an exception
                    // instead of a held mutex and so has nothing to release it with.
                    mutex.release();
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2500, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "enterCall(ReentrantMutex,boolean,boolean)", jmqiException, 2);
                    throw jmqiException;
                }
                else if (Trace.isOn)
                    Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "enterCall(ReentrantMutex,boolean,boolean)");
            }
        }

        /// <summary>
        /// Forwards to proxyQueueManager when one is set; when it is null, only tracing happens.
        /// </summary>
        [LineNumberTable(new byte[] { 169, 97, 103, 144, 104, 171, 103, 146 })]
        private void wakeGetters()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "wakeGetters()");
            if (proxyQueueManager != null)
                proxyQueueManager.wakeGetters();
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "wakeGetters()");
        }

        /// <summary>
        /// Loads className through the system class loader and invokes its public no-argument
        /// constructor, returning the new object. Failure to find the class or the constructor, an
        /// inaccessible constructor, a class that cannot be instantiated, or any other exception
        /// that maps to java.lang.Exception becomes the cause of a JmqiException with MQCC_FAILED
        /// and reason 2486.
        /// </summary>
        [LineNumberTable(new byte[] { 163, 75, 103, 186, 98, 139, 250, 79, 226, 51, 97, 103, 210, 122, 103, 179, 232, 70, 147, 124, 103, 178, 159, 54, 98, 103, 179, 123, 103, 179, 168, 98, 103, 179, 123, 103, 179, 168, 98, 103, 179, 123, 103, 179, 168, 98, 103, 179, 123, 103, 179 })]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        public virtual object loadAndInstantiateClass(string className)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", new object[1]
                {
           className
                });
            Class @class;
            try
            {
                ClassLoader systemClassLoader = java.lang.ClassLoader.getSystemClassLoader();
                @class = systemClassLoader.loadClass(className);
            }
            catch (ClassNotFoundException ex)
            {
                // ByteCodeHelper.MapException gives the caught exception as the Java type named in
                // the catch. That value is traced and then attached as the cause of the thrown
                // JmqiException.
                ClassNotFoundException classNotFoundException = ByteCodeHelper.MapException<ClassNotFoundException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", classNotFoundException, 1);
                JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2486, classNotFoundException);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", jmqiException, 1);
                throw jmqiException;
            }
            try
            {
                // An empty Class array asks for a public constructor with no parameters. A class
                // that has only parameterised or non-public constructors ends up in the
                // NoSuchMethodException branch.
                Constructor constructor = @class.getConstructor(new Class[0]);
                object obj = constructor.newInstance(new object[0]);
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", obj);
                return obj;
            }
            catch (NoSuchMethodException ex)
            {
                NoSuchMethodException noSuchMethodException = ByteCodeHelper.MapException<NoSuchMethodException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", noSuchMethodException, 2);
                JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2486, noSuchMethodException);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", jmqiException, 2);
                throw jmqiException;
            }
            catch (IllegalAccessException ex)
            {
                IllegalAccessException illegalAccessException = ByteCodeHelper.MapException<IllegalAccessException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", illegalAccessException, 3);
                JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2486, illegalAccessException);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", jmqiException, 3);
                throw jmqiException;
            }
            catch (InstantiationException ex)
            {
                InstantiationException instantiationException = ByteCodeHelper.MapException<InstantiationException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", instantiationException, 4);
                JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2486, instantiationException);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", jmqiException, 4);
                throw jmqiException;
            }
            catch (global::System.Exception ex)
            {
                // This branch also covers exceptions raised by the constructor itself, which
                // reflection's newInstance reports as InvocationTargetException.
                java.lang.Exception exception1 = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                // When the caught exception does not map to a java.lang.Exception, MapException
                // returns null and the original is rethrown unchanged. As a result only
                // exceptions, and no other throwables, are wrapped with reason 2486.
                if (exception1 == null)
                    throw;
                else
                {
                    java.lang.Exception exception2 = exception1;
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", exception2, 5);
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2486, exception2);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "loadAndInstantiateClass(String)", jmqiException, 5);
                    throw jmqiException;
                }
            }
        }

        /// <summary>
        /// Records a dispatch event by setting dispatchEventPosted and notifying one waiter on
        /// dispatchEventSync. The flag keeps the event visible to a thread that starts waiting
        /// after the notify, since notify alone wakes only a thread that is already waiting.
        /// </summary>
        [LineNumberTable(new byte[] { 161, 90, 103, 144, 109, 103, 107, 143, 103, 144 })]
        private void postDispatchThreadEvent()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "postDispatchThreadEvent()");
            object obj;
            // The monitor entered is the same object passed to notify, because Java's notify
            // requires the caller to own that object's monitor.
            Monitor.Enter(obj = dispatchEventSync);
            try
            {
                dispatchEventPosted = true;
                java.lang.Object.instancehelper_notify(dispatchEventSync);
            }
            finally
            {
                // Exiting in finally releases the monitor even if notify throws.
                Monitor.Exit(obj);
            }
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "postDispatchThreadEvent()");
        }

        /// <summary>
        /// Calls postSleepingEvent on the thread stored by setDispatchThread. If none has been
        /// stored yet, it does nothing but trace.
        /// </summary>
        [LineNumberTable(new byte[] { 161, 195, 103, 144, 136, 103, 187, 107, 98, 103, 213, 103, 146 })]
        public virtual void wakeDispatchThread()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "wakeDispatchThread()");
            if (dispatchThread != null)
            {
                if (Trace.isOn)
                    Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "wakeDispatchThread()", "Waking the dispatch thread", dispatchThread);
                dispatchThread.postSleepingEvent();
            }
            else if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "wakeDispatchThread()", "No dispatch thread has been created for this RemoteHconn yet, so there is nothing to do");
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "wakeDispatchThread()");
        }

        /// <summary>
        /// Walks RemoteConstants.events in order and handles each bit that getEventsHad() contains
        /// but eventsRaised does not: it marks the bit as raised, then calls callEventHandler(5, 2,
        /// ...) with the eventReasons entry at the same index. If events were {1, 2, 4}, with had
        /// 0b101 and raised 0b001, index 0 is skipped as already raised and index 1 is skipped as
        /// not had. Index 2 is then raised, which makes raised 0b101.
        /// </summary>
        [LineNumberTable(new byte[] { 161, 223, 103, 208, 107, 127, 1, 116, 143, 110, 226, 58, 233, 75, 103, 146 })]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        public virtual void driveEventsEH()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "driveEventsEH()");
            for (int index = 0; index < RemoteConstants.events.Length; ++index)
            {
                // events and eventReasons are parallel arrays, so eventReasons needs at least as
                // many entries as events or the reason lookup goes out of range.
                if (((uint)this.getEventsHad() & (uint)RemoteConstants.events[index]) != 0U && ((uint)eventsRaised & (uint)RemoteConstants.events[index]) == 0U)
                {
                    // The bit is set before the handler runs, so a nested driveEventsEH during the
                    // handler would skip this event instead of raising it twice.
                    eventsRaised |= RemoteConstants.events[index];
                    this.callEventHandler(5, 2, RemoteConstants.eventReasons[index]);
                    // Once every had bit has been raised, the rest of the table cannot add
                    // anything, so the loop stops early.
                    if (eventsRaised == this.getEventsHad())
                        break;
                }
            }
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "driveEventsEH()");
        }

        /// <summary>
        /// Returns true whenever eventsRaised differs from getEventsHad(). For example, with had
        /// 0b110 and raised 0b010 it returns true; after driveEventsEH raises bit 0b100 the two
        /// match and it returns false.
        /// </summary>
        [LineNumberTable(new byte[] { 162, 48, 103, 144, 146, 103, 182 })]
        public virtual bool hasEventsOutstanding()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "hasEventsOutstanding()");
            int flag = eventsRaised != this.getEventsHad() ? 1 : 0;
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "hasEventsOutstanding()", java.lang.Boolean.valueOf(flag != 0));
            return flag != 0;
        }

        [LineNumberTable(new byte[] { 162, 78, 103, 191, 1 })]
        public virtual int getGlobalMessageIndex()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getGlobalMessageIndex()", (object)"getter", Integer.valueOf(globalMessageIndex));
            return globalMessageIndex;
        }

        [LineNumberTable(new byte[] { 162, 91, 103, 187, 103 })]
        public virtual void setGlobalMessageIndex(int globalMessageIndex)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setGlobalMessageIndex(int)", (object)"setter", Integer.valueOf(globalMessageIndex));
            this.globalMessageIndex = globalMessageIndex;
        }

        /// <summary>
        /// The declared JmqiException lets failures from session.getName propagate to the caller;
        /// getPlatform declares the same.
        /// </summary>
        [LineNumberTable(new byte[] { 162, 102, 108, 103, 182 })]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        public virtual string getName()
        {
            string name = session.getName();
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getName()", "getter", name);
            return name;
        }

        [LineNumberTable(new byte[] { 162, 114, 108, 103, 187 })]
        public virtual int getNumberOfSharingConversations()
        {
            int sharingConversations = session.getNumberOfSharingConversations();
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getNumberOfSharingConversations()", "getter", Integer.valueOf(sharingConversations));
            return sharingConversations;
        }

        [LineNumberTable(new byte[] { 162, 138, 103, 144, 140, 103, 182 })]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        public virtual int getPlatform()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getPlatform()");
            int platform = session.getPlatform();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getPlatform()", Integer.valueOf(platform));
            return platform;
        }

        /// <summary>
        /// Under reconnectLock, starts a reconnection only when isReconnecting() is false and the
        /// session does not report reconnection as begun, and then returns true. In every other
        /// case it changes nothing and returns false.
        /// </summary>
        [LineNumberTable(new byte[] { 162, 189, 103, 144, 98, 109, 117, 121, 103, 107, 103, 107, 130, 111, 103, 182 })]
        public virtual bool initializeForReconnect()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "initializeForReconnect()");
            int flag1 = 0;
            object obj;
            Monitor.Enter(obj = reconnectLock);
            try
            {
                if (!this.isReconnecting() && !session.isReconnectionBegun())
                {
                    // The timeout is multiplied by 1000 to give milliseconds. For example, a
                    // timeout of 1800 with a current time of T gives an expiry of T + 1,800,000.
                    reconnectExpiry = java.lang.System.currentTimeMillis() + this.getReconnectionTimeout() * 1000;
                    reconnectAttempts = 0;
                    // Setting nextReconnect to the current time means the next reconnect time has
                    // already been reached when this method returns.
                    nextReconnect = java.lang.System.currentTimeMillis();
                    reconnectionInProgress = true;
                    // The session is marked inside the lock, so a second caller waiting on
                    // reconnectLock sees isReconnectionBegun as true, where the session reports
                    // it, and gets false.
                    session.setReconnectionBegun();
                    flag1 = 1;
                }
            }
            finally
            {
                Monitor.Exit(obj);
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "initializeForReconnect()", java.lang.Boolean.valueOf(flag1 != 0));
            return flag1 != 0;
        }

        [LineNumberTable(new byte[] { 162, 215, 108, 103, 187 })]
        public virtual bool isDisconnected()
        {
            int flag = session.isDisconnected() ? 1 : 0;
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isDisconnected()", (object)"getter", java.lang.Boolean.valueOf(flag != 0));
            return flag != 0;
        }

        [LineNumberTable(new byte[] { 164, 16, 103, 144, 143, 175, 103, 178 })]
        public virtual void resetReconnectionEvents()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "resetReconnectionEvents()");
            // -32 equals ~31, so the AND clears bits 0 to 4 and keeps every higher bit; for
            // example, 0x25 & -32 = 0x20. Clearing the same bits in eventsHad and eventsRaised
            // keeps hasEventsOutstanding's comparison consistent for them.
            eventsHad &= -32;
            eventsRaised &= -32;
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "resetReconnectionEvents()");
        }
    }
}
