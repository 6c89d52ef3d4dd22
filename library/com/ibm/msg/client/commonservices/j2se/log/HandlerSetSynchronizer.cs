/*
 * Brings a DefaultLogger's java.util.logging handlers into line with a wanted set of handlers. The
 * constructor stores the logger and the set, and run compares the handlers now attached against
 * that set, adds the missing ones and detaches the rest. Because the class implements
 * PrivilegedAction, run can be passed to AccessController.doPrivileged.
 */
namespace com.ibm.msg.client.commonservices.j2se.log
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::com.ibm.msg.client.commonservices.trace;
    using global::java.security;
    using global::java.util;
    using global::java.util.logging;
    
    
    /// <summary>
    /// The wanted set is changed while run works, so one instance should be run only once.
    /// </summary>
    [global::IKVM.Attributes.InnerClassAttribute(null, 0)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
            "java.security.PrivilegedAction"})]
    [global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
    [global::IKVM.Attributes.EnclosingMethodAttribute("com.ibm.msg.client.commonservices.j2se.log.DefaultLogger", "setLogHandlers", "(Ljava.util.Set;)V")]
    [global::IKVM.Attributes.SourceFileAttribute("DefaultLogger.java")]
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
    internal sealed class HandlerSetSynchronizer : global::java.lang.Object, global::java.security.PrivilegedAction
    {
        
        // The handlers the logger should end up with; run takes out those already attached, so
        // afterwards it holds only the handlers that run added.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal global::java.util.Set TargetHandlers;
        
        // The underlying logger is fetched again through DefaultLogger.getLogger at each step
        // rather than cached.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal global::com.ibm.msg.client.commonservices.j2se.log.DefaultLogger Logger;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(650)]
        internal HandlerSetSynchronizer(global::com.ibm.msg.client.commonservices.j2se.log.DefaultLogger logger, global::java.util.Set targetHandlers) : 
                base()
        {
            // The set is kept by reference, so run changes the caller's set; a null set fails on
            // its first use in run.
            this.Logger = logger;
            this.TargetHandlers = targetHandlers;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                162, 25, 103, 176, 134, 241, 69, 115, 143, 110, 
                162, 233, 57, 232, 77, 127, 5, 114, 130, 127, 
                0, 114, 130, 103, 145})]
        public object run()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.log.DefaultLogger", "run()");
            }
            // Holds the attached handlers that are not in the wanted set, to be detached after the
            // additions.
            global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
            global::java.util.logging.Handler[] handlers = global::com.ibm.msg.client.commonservices.j2se.log.DefaultLogger.getLogger(this.Logger).getHandlers();
            global::java.util.logging.Handler[] handlerArray = handlers;
            int length = handlerArray.Length;
            int num = 0;
            for (
            ; (num < length); 
            ) {
                global::java.util.logging.Handler handler = handlerArray[num];
                // Example: attached {A, B}, wanted {B, C}: B is dropped from the set, A is queued
                // here, leaving the set as {C}.
                if (this.TargetHandlers.contains(handler)) {
                  this.TargetHandlers.remove(handler);
                }
                else {
                  arrayList.add(handler);
                }
                num = (num + 1);
            }
            // Whatever is left in the set is not yet attached; in the example only C is added.
            global::java.util.Iterator iterator = this.TargetHandlers.iterator();
            for (
            ; iterator.hasNext(); 
            ) {
                global::java.util.logging.Handler handler = ((global::java.util.logging.Handler)(iterator.next()));
                global::com.ibm.msg.client.commonservices.j2se.log.DefaultLogger.getLogger(this.Logger).addHandler(handler);
            }
            // Queued handlers are detached; in the example A goes, leaving {B, C}. An empty wanted
            // set detaches every handler.
            iterator = arrayList.iterator();
            for (
            ; iterator.hasNext(); 
            ) {
                global::java.util.logging.Handler handler = ((global::java.util.logging.Handler)(iterator.next()));
                global::com.ibm.msg.client.commonservices.j2se.log.DefaultLogger.getLogger(this.Logger).removeHandler(handler);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.null", "run()", null);
            }
            // The change to the logger is the only result, so null is returned.
            return null;
        }
    }
}
