/*
 * Wraps a queue-manager connection as a ManagedConnection in the Java Connector Architecture
 * sense, so that an application server can register ConnectionEventListener objects and be told
 * when a handle is closed or the connection fails. Listeners are held in one Vector that the add
 * and remove methods change. Each fire method takes a snapshot of that Vector under this object's
 * monitor and then calls every listener in the snapshot outside the lock. Both
 * fireConnectionClosedEvent overloads end in the single-argument one, so the base class's close
 * handling runs once before listeners hear of it. Error notifications also run the base handling
 * first, and they reach listeners only when the inherited allowErrorEvents flag is set. Every
 * public method writes trace entry and exit records only while Trace.isOn is true.
 */
using System;
using System.Diagnostics;
namespace com.ibm.mq
{
    /// <summary>
    /// Adds the ManagedConnection listener and event methods to MQManagedConnectionJ11. The
    /// constructor is internal, so only code in the same assembly can create instances.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
        "javax.resource.spi.ManagedConnection"})]
    public class MQManagedConnection
    : global::com.ibm.mq.MQManagedConnectionJ11
    , global::javax.resource.spi.ManagedConnection
    {
        
        // Identifier text that the static constructor writes to trace when tracing is on at class
        // initialization.
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm" +
            ".mq/src/com/ibm/mq/MQManagedConnection.java";
        
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655" +
            "-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US" +
            " Government Users Restricted Rights - Use, duplication or disclosure restri" +
            "cted by GSA ADP Schedule Contract with IBM Corp.";
        
        // Registered ConnectionEventListener objects in the order they were added. Duplicates are
        // kept, so a listener added twice is called twice per event. It is created empty in the
        // constructor and never reassigned in this class.
        internal global::java.util.Vector listeners;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public static void cf() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.ibm.mq.MQException"})]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            45, 237, 51, 235, 78, 103, 223, 8, 103, 208})]
        internal MQManagedConnection(string qmgrName, global::java.util.Hashtable properties, global::javax.resource.spi.ConnectionRequestInfo requestInfo, global::com.ibm.mq.MQManagedConnectionFactory factory)
        : base(qmgrName, properties, requestInfo, factory) {
            // The list starts empty, so events fired before any addConnectionEventListener call
            // reach no listener.
            this.listeners = new global::java.util.Vector();
            // The entry record includes all four arguments, the properties table among them, and
            // is written only while tracing is on.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnection", "<init>(String,Hashtable,javax.resource.spi.ConnectionRequestInfo,MQManagedC" +
                            "onnectionFactory)", new object[] {
                            qmgrName,
                            properties,
                            requestInfo,
                            factory});
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnection", "<init>(String,Hashtable,javax.resource.spi.ConnectionRequestInfo,MQManagedC" +
                            "onnectionFactory)");
            }
            // Keeps this instance reachable until the constructor has finished.
            System.GC.KeepAlive(this);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 133, 103, 250, 70, 136, 104, 167, 104, 113, 143, 124, 104, 226, 69, 103,
            176})]
        public virtual void fireConnectionClosedEvent(global::com.ibm.mq.MQQueueManager qmgr) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnection", "fireConnectionClosedEvent(MQQueueManager)", new object[] {
                            qmgr});
            }
            // Calls the base class's two-argument method directly rather than the override below.
            // That override routes back into this method, so a virtual call here would recurse
            // without end.
            base.fireConnectionClosedEvent(qmgr, false);
            // Event id 1 is ConnectionEvent.CONNECTION_CLOSED in the connector API. The queue
            // manager is set as the handle so that listeners know which handle the application
            // closed.
            global::javax.resource.spi.ConnectionEvent connectionEvent = new global::javax.resource.spi.ConnectionEvent(this, 1);
            connectionEvent.setConnectionHandle(qmgr);
            global::com.ibm.mq.MQManagedConnection lockObject;
            // The listener list is cloned while this object's monitor is held, and the monitor is
            // released before any callback. A listener that adds or removes listeners during its
            // callback therefore changes only later events, and no callback runs under this lock.
            global::System.Threading.Monitor.Enter(lockObject = this);
            global::java.util.Vector listenersCopy;
            try {
                listenersCopy = ((global::java.util.Vector)(this.listeners.clone()));
            } finally {
                global::System.Threading.Monitor.Exit(lockObject);
            }
            global::java.util.Iterator iterator = listenersCopy.iterator();
            while (iterator.hasNext()) {
                global::javax.resource.spi.ConnectionEventListener listener = ((global::javax.resource.spi.ConnectionEventListener)(iterator.next()));
                // Listeners are called in registration order. An exception thrown by one
                // propagates out of this method, so the remaining listeners are not called and the
                // exit trace is not written.
                listener.connectionClosed(connectionEvent);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnection", "fireConnectionClosedEvent(MQQueueManager)");
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "javax.resource.ResourceException"})]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            71, 103, 254, 69, 200, 103, 209})]
        public virtual object getConnection(global::javax.security.auth.Subject subject, global::javax.resource.spi.ConnectionRequestInfo cxRequestInfo) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnection", "getConnection(javax.security.auth.Subject,javax.resource.spi.ConnectionReque" +
                            "stInfo)", new object[] {
                            subject,
                            cxRequestInfo});
            }
            // The subject is only traced. The request info alone goes to the single-argument
            // getConnection overload, and its result is returned as the connection handle.
            object connection = this.getConnection(cxRequestInfo);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnection", "getConnection(javax.security.auth.Subject,javax.resource.spi.ConnectionReque" +
                            "stInfo)", connection);
            }
            return connection;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            99, 103, 250, 69, 131, 198, 103, 177, 167, 172, 103, 178})]
        public virtual void addConnectionEventListener(global::javax.resource.spi.ConnectionEventListener listener) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnection", "addConnectionEventListener(ConnectionEventListener)", new object[] {
                            listener});
            }
            // A null listener is rejected with a NullPointerException, which is traced as thrown
            // before it leaves. This method therefore never stores null in the list.
            if (listener == null) {
                global::java.lang.NullPointerException exception = new global::java.lang.NullPointerException();
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedConnection", "addConnectionEventListener(ConnectionEventListener)", exception);
                }
                throw exception;
            }
            // Vector.addElement does not check for duplicates. Adding the same listener twice
            // gives two entries and two callbacks per event.
            this.listeners.addElement(listener);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnection", "addConnectionEventListener(ConnectionEventListener)");
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 71, 103, 250, 69, 131, 198, 103, 177, 167, 173, 103, 178})]
        public virtual void removeConnectionEventListener(global::javax.resource.spi.ConnectionEventListener listener) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnection", "removeConnectionEventListener(ConnectionEventListener)", new object[] {
                            listener});
            }
            // Null is rejected the same way as in addConnectionEventListener, before the list is
            // touched.
            if (listener == null) {
                global::java.lang.NullPointerException exception = new global::java.lang.NullPointerException();
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedConnection", "removeConnectionEventListener(ConnectionEventListener)", exception);
                }
                throw exception;
            }
            // removeElement drops only the first equal entry and does nothing if the listener is
            // absent. A listener added twice must be removed twice to stop all callbacks.
            this.listeners.removeElement(listener);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnection", "removeConnectionEventListener(ConnectionEventListener)");
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 87, 130, 103, 223, 4, 167, 103, 178})]
        public override void fireConnectionClosedEvent(global::com.ibm.mq.MQQueueManager qmgr, bool ignored) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnection", "fireConnectionClosedEvent(MQQueueManager,boolean)", new object[] {
                            qmgr,
                            global::java.lang.Boolean.valueOf(ignored)});
            }
            // The flag is ignored. Forwarding to the single-argument method means a close reported
            // through either overload runs the base close handling and notifies listeners exactly
            // once per call.
            this.fireConnectionClosedEvent(qmgr);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnection", "fireConnectionClosedEvent(MQQueueManager,boolean)");
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 175, 103, 254, 70, 136, 109, 105, 99, 199, 104, 113, 143, 103, 104, 109,
            104, 226, 70, 103, 176})]
        public override void fireConnectionErrorEvent(global::com.ibm.mq.MQQueueManager qmgr, global::java.lang.Exception exception) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnection", "fireConnectionErrorEvent(MQQueueManager,Exception)", new object[] {
                            qmgr,
                            exception});
            }
            // Base error handling runs before the allowErrorEvents check, so it happens even when
            // listeners are not told.
            base.fireConnectionErrorEvent(qmgr, exception);
            if (this.allowErrorEvents) {
                // Event id 5 is ConnectionEvent.CONNECTION_ERROR_OCCURRED, and it carries the
                // exception. When qmgr is null no handle is set, and listeners receive an event
                // without one.
                global::javax.resource.spi.ConnectionEvent connectionEvent = new global::javax.resource.spi.ConnectionEvent(this, 5, exception);
                if (qmgr != null) {
                    connectionEvent.setConnectionHandle(qmgr);
                }
                global::com.ibm.mq.MQManagedConnection lockObject;
                // The same snapshot-then-notify pattern as the close path applies here. The copy
                // is taken under this object's monitor and iterated after the monitor is released,
                // so listener changes made during callbacks apply only to later events.
                global::System.Threading.Monitor.Enter(lockObject = this);
                global::java.util.Vector listenersCopy;
                try {
                    listenersCopy = ((global::java.util.Vector)(this.listeners.clone()));
                } finally {
                    global::System.Threading.Monitor.Exit(lockObject);
                }
                global::java.util.Enumeration enumeration = listenersCopy.elements();
                while (enumeration.hasMoreElements()) {
                    global::javax.resource.spi.ConnectionEventListener listener = ((global::javax.resource.spi.ConnectionEventListener)(enumeration.nextElement()));
                    // As on the close path, an exception from one listener stops notification of
                    // the rest and skips the exit trace.
                    listener.connectionErrorOccurred(connectionEvent);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnection", "fireConnectionErrorEvent(MQQueueManager,Exception)");
            }
        }
        
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 127, 165, 103, 155})]
        static MQManagedConnection() {
            // The base class's cg runs first during class initialization. After that, the
            // identifier string is written to trace if tracing is on.
            global::com.ibm.mq.MQManagedConnectionJ11.cg();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQManagedConnection", "static", "SCCS id", MQManagedConnection.sccsid);
            }
        }
    }
}
