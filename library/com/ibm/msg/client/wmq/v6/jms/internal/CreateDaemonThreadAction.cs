/*
 * Builds a daemon thread around a caller-supplied runnable and thread name, as a
 * java.security.PrivilegedAction. The constructor captures the inputs, and run() creates the
 * thread, marks it daemon and returns it without starting it. When tracing is enabled, run()
 * records entry and exit.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal {
    #pragma warning disable 109
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using j = IKVM.Attributes.JavaCallerIDAttribute;
    
    
    #line 198
    [SourceFile("SessionAsyncHelper.java")]
    [InnerClass(null, 0)]
    [Modifiers(Modifiers.Super)]
    [EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.SessionAsyncHelper", "createThread", "(Ljava.lang.Runnable;Ljava.lang.String;)Ljava.lang.Thread;")]
    [Implements(new string[] {
            "java.security.PrivilegedAction"})]
    internal sealed class CreateDaemonThreadAction : global::java.lang.Object, global::java.security.PrivilegedAction {
        
        [LineNumberTable(198)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CreateDaemonThreadAction(SessionAsyncHelper helper, global::java.lang.Runnable runnable, string threadName) {
            this.helper = helper;
            this.runnable = runnable;
            this.threadName = threadName;
        }
        
        // Becomes the body of the created thread.
        [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
        internal global::java.lang.Runnable runnable;
        
        // Passed unchanged to the Thread constructor as the new thread's name.
        [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
        internal string threadName;
        
        [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
        internal SessionAsyncHelper helper;

        [LineNumberTable(new byte[] {
                    160, 85, 103, 144, 119, 103, 103, 145})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object run() {
            // The isOn check skips the trace calls entirely when tracing is off.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SessionAsyncHelper", "run()");
            }
            global::java.lang.Thread thread = new global::java.lang.Thread(this.runnable, this.threadName);
            // Daemon status must be set before the thread starts, because Java rejects setDaemon
            // on a live thread; a daemon thread does not keep the JVM running.
            thread.setDaemon(true);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.null", "run()", thread);
            }
            // The thread is returned unstarted, so the caller must call start().
            return thread;
        }
    }
}
