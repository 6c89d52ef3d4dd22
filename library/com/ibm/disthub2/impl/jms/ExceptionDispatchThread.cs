/*
 * Delivers exceptions to JMS exception listeners through a dispatch queue. enqueue packs a
 * listener and an exception into a QueueElement and hands it to a SafeDispatchQueue. That queue
 * was built with this object as its dispatcher, so it calls dispatch, which turns the exception
 * into a JMSException and invokes the listener. One shared instance, xThread, is built when the
 * class initializes. Its constructor schedules the queue with the connection thread provider, and
 * close shuts the queue down.
 */
namespace com.ibm.disthub2.impl.jms {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using javax.jms;
    
    
    #line 7 "ExceptionDispatchThread.java"
    [Implements(new string[] {
        "com.ibm.disthub2.impl.util.RealDispatcher", 
        "com.ibm.disthub2.spi.ClientLogConstants"})]
    public class ExceptionDispatchThread : java.lang.Object, com.ibm.disthub2.impl.util.RealDispatcher, com.ibm.disthub2.spi.ClientLogConstants {
        
        #line 9 "ExceptionDispatchThread.java"
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000" +
            ", 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, dupl" +
            "ication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        
        #line 13 "ExceptionDispatchThread.java"
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static com.ibm.disthub2.impl.client.DebugObject debug;
        
        #line 15 "ExceptionDispatchThread.java"
        // Shared instance created at class initialization, so every caller that uses it feeds the
        // same queue.
        internal static ExceptionDispatchThread xThread;

        #line 18 "ExceptionDispatchThread.java"
        // Created in the constructor with this object as its dispatcher; enqueue adds to it and
        // close shuts it.
        private com.ibm.disthub2.impl.util.SafeDispatchQueue q;
        
        #line 24 "ExceptionDispatchThread.java"
        [LineNumberTable(new byte[] {
            38, 110, 186, 105, 172, 110, 154})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void enqueue(javax.jms.ExceptionListener el, java.lang.Exception e) {
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, @"enqueue", el, e);
            }
            // Listener and exception travel together as one queued object, so dispatch gets both
            // from a single argument.
            ExceptionDispatchThread.QueueElement queueelement = new ExceptionDispatchThread.QueueElement(this, el, e);
            this.q.enqueue(queueelement);
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, @"enqueue");
            }
        }
        
        #line 40
        [LineNumberTable(new byte[] {
            21, 136, 110, 184, 108, 176, 110, 154})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExceptionDispatchThread() {

            #line 16
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, @"ExceptionDispatchThread");
            }
            // Passing this makes dispatch the handler for queued items. The queue is then
            // scheduled so it can start delivering them.
            this.q = new com.ibm.disthub2.impl.util.SafeDispatchQueue(this);
            ConnectionImpl.threadProvider.schedule(this.q);
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, @"ExceptionDispatchThread");
            }
        }
        
        #line 60
        [LineNumberTable(new byte[] {
            53, 110, 184, 171, 110, 154})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void close() {
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, @"close");
            }
            // Only the queue is closed; the tracer and the static xThread field are left
            // untouched.
            this.q.close();
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, @"close");
            }
        }
        
        #line 77
        [LineNumberTable(new byte[] {
            67, 110, 185, 135, 136, 109, 142, 108, 191, 2, 
            163, 110, 152})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void dispatch(object obj) {
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, @"dispatch", obj);
            }
            // The cast relies on the queue holding only QueueElements, as enqueue ensures. Any
            // other type would throw InvalidCastException before the try block is reached.
            ExceptionDispatchThread.QueueElement queueelement = ((ExceptionDispatchThread.QueueElement)obj);
            try {
                // An element with a null listener is dropped, and only the trace records it.
                if (queueelement.el != null) {
                    object jmsexception = null;
                    // A JMSException is delivered unchanged. Any other exception, for example an
                    // IOException, reaches the listener wrapped in a JMSWrappedException.
                    if (queueelement.e is javax.jms.JMSException) jmsexception = ((javax.jms.JMSException)queueelement.e);
                    else jmsexception = new com.ibm.disthub2.impl.jms.JMSWrappedException(queueelement.e);
                    queueelement.el.onException(((javax.jms.JMSException)jmsexception));
                }
            } catch (System.Exception t) {
                // Exceptions the runtime maps to java.lang.Exception, including ones thrown by the
                // listener, are swallowed, so dispatch still returns and logs its exit trace.
                // Anything else, such as a java.lang.Error, is rethrown.
                if (IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null) {
                    throw;
                }
            }
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, @"dispatch");
            }
        }
        
        #line 7
        [LineNumberTable(new byte[] {
            1, 239, 69, 106})]
        static ExceptionDispatchThread() {
            // Order matters here: the constructor called on the next line reads debug, so swapping
            // the two lines would make it dereference null.
            ExceptionDispatchThread.debug = new com.ibm.disthub2.impl.client.DebugObject(@"ExceptionDispatchThread");
            ExceptionDispatchThread.xThread = new com.ibm.disthub2.impl.jms.ExceptionDispatchThread();
        }
        
        #line 85 "ExceptionDispatchThread.java"
        [InnerClass(null, 0)]
        [SourceFile("ExceptionDispatchThread.java")]
        [Modifiers(Modifiers.Super)]
        internal sealed class QueueElement : java.lang.Object {
            
            #line 87 "ExceptionDispatchThread.java"
            internal javax.jms.ExceptionListener el;
            
            #line 88 "ExceptionDispatchThread.java"
            internal java.lang.Exception e;
            
            #line 89 "ExceptionDispatchThread.java"
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private com.ibm.disthub2.impl.jms.ExceptionDispatchThread outer;

            #line 90 "ExceptionDispatchThread.java"
            [LineNumberTable(new byte[] {
                15, 111, 103, 103})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal QueueElement(com.ibm.disthub2.impl.jms.ExceptionDispatchThread xthread, javax.jms.ExceptionListener el, java.lang.Exception e) {
                this.outer = xthread;

                this.el = el;
                this.e = e;
            }
        }
    }
}
