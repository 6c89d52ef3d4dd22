/*
 * Builds, once per process in the static constructor, a shared environment from a factory, then
 * registers an instance of this class with it as a component and keeps the returned id so
 * per-thread storage can be looked up later. The factory is given a pool factory whose pool runs
 * each task on a new daemon thread, plus a property handler. A factory or registration failure is
 * rethrown wrapped in an unchecked exception. The completion flag is set only when the static
 * constructor reaches its last line.
 */
namespace com.ibm.mq.@internal {
    [global::IKVM.Attributes.SourceFileAttribute("MQCommonServices.java")]
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
    [global::IKVM.Attributes.EnclosingMethodAttribute("com.ibm.mq.internal.MQCommonServices", null, null)]
    [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiThreadPool" })]
    internal sealed class DaemonThreadPool : java.lang.Object, com.ibm.mq.jmqi.JmqiThreadPool
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(90)]
        internal DaemonThreadPool()
        {
        }
        
        // No queue or thread reuse: each task gets its own new thread, so a burst of tasks means a
        // burst of threads.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 41, 103, 103, 104 })]
        public void enqueue(global::java.lang.Runnable task)
        {
            global::java.lang.Thread thread = new global::java.lang.Thread(task);
            // Marking the thread as a daemon means a task still running does not keep the process
            // alive; Java rejects this call once a thread has started, so it must come before
            // start.
            thread.setDaemon(true);
            thread.start();
        }
    }
    
    [global::IKVM.Attributes.SourceFileAttribute("MQCommonServices.java")]
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
    [global::IKVM.Attributes.EnclosingMethodAttribute("com.ibm.mq.internal.MQCommonServices", null, null)]
    [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiThreadPoolFactory" })]
    internal sealed class DaemonThreadPoolFactory : java.lang.Object, com.ibm.mq.jmqi.JmqiThreadPoolFactory
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(104)]
        internal DaemonThreadPoolFactory()
        {
        }
        
        // Returns whatever MQCommonServices.threads holds at call time, which the static
        // constructor sets to one DaemonThreadPool, so callers share that pool rather than getting
        // a new one.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(105)]
        public com.ibm.mq.jmqi.JmqiThreadPool getThreadPool()
        {
            return global::com.ibm.mq.@internal.MQCommonServices.threads;
        }
    }
    
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.jmqi.system.JmqiComponent" })]
    public class MQCommonServices : java.lang.Object, com.ibm.mq.jmqi.system.JmqiComponent
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
        "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restrict" +
        "ed Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract" +
        " with IBM Corp." ;
        
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/int" +
        "ernal/MQCommonServices.java" ;
        
        // Null until JmqiFactory.getInstance succeeds in the static constructor.
        public static global::com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv;
        
        // -1 stands for "not registered"; it is replaced by the id returned from
        // registerComponent.
        public static int jmqiCompId;
        
        public static global::com.ibm.mq.@internal.MQCommonServices jmqiComponent;
        
        // Turns true only as the static constructor's final step, so it stays false if any earlier
        // step threw.
        private static bool classInitialisationComplete;
        
        public static global::com.ibm.mq.jmqi.JmqiThreadPool threads;
        
        public static global::com.ibm.mq.jmqi.JmqiThreadPoolFactory threadPool;
        
        public static global::com.ibm.mq.jmqi.JmqiPropertyHandler propertyHandler;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void InitializeClass() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(169)]
        public static global::com.ibm.mq.@internal.MQThreadLocalStorage getTls()
        {
            return (global::com.ibm.mq.@internal.MQThreadLocalStorage)((global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)jmqiEnv).getComponentTls(jmqiCompId);
        }
        
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal static bool isClassInitialisationComplete() {
            return classInitialisationComplete;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 188, 232, 81 })]
        public MQCommonServices()
        {
        }
        
        public virtual string getJmqiComponentName()
        {
            // The component identifies itself to the environment with this fixed name.
            return "com.ibm.mq";
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(162)]
        public virtual com.ibm.mq.jmqi.system.JmqiComponentTls newTlsObject()
        {
            // Builds a fresh per-thread object on every call; nothing is cached here.
            return new global::com.ibm.mq.@internal.MQThreadLocalStorage();
        }
        
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 26, 134, 198, 230, 70, 234, 78, 234, 74, 234, 160, 68, 116, 106, 255, 12, 74, 226, 56, 225, 
        71, 172, 134, 113, 103, 248, 69, 2, 193, 108, 102 })]
        static MQCommonServices() {
            // The defaults are set first, so that if the factory throws, jmqiEnv stays null and
            // jmqiCompId stays -1.
            global::com.ibm.mq.@internal.MQCommonServices.jmqiEnv = null;
            global::com.ibm.mq.@internal.MQCommonServices.jmqiCompId = -1;
            global::com.ibm.mq.@internal.MQCommonServices.classInitialisationComplete = false;
            // The pool and its factory are created before the try block because the factory call
            // below needs them as arguments.
            global::com.ibm.mq.@internal.MQCommonServices.threads = new global::com.ibm.mq.@internal.DaemonThreadPool();
            global::com.ibm.mq.@internal.MQCommonServices.threadPool = new global::com.ibm.mq.@internal.DaemonThreadPoolFactory();
            global::com.ibm.mq.@internal.MQCommonServices.propertyHandler = new global::com.ibm.mq.@internal.SystemPropertyHandler();
            try {
                // The environment gets the daemon pool factory and the property handler here, so
                // any threads it starts through that factory are daemon threads.
                global::com.ibm.mq.@internal.MQCommonServices.jmqiEnv = global::com.ibm.mq.jmqi.JmqiFactory.getInstance(global::com.ibm.mq.@internal.MQCommonServices.threadPool, global::com.ibm.mq.@internal.MQCommonServices.propertyHandler);
                // This instance is kept in jmqiComponent, and its name and per-thread objects come
                // from the two virtual methods above.
                global::com.ibm.mq.@internal.MQCommonServices.jmqiComponent = new global::com.ibm.mq.@internal.MQCommonServices();
                // Registration must follow the environment's creation, since it is called on
                // jmqiEnv; the id it returns is what getTls relies on.
                global::com.ibm.mq.@internal.MQCommonServices.jmqiCompId = ((global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)global::com.ibm.mq.@internal.MQCommonServices.jmqiEnv).registerComponent(jmqiComponent);
            }
            catch(global::com.ibm.mq.jmqi.JmqiException e) {
                // The checked JmqiException is wrapped in an unchecked one so it can leave the
                // static constructor; the completion flag then stays false.
                throw new global::com.ibm.mq.@internal.MQCommonServices.MQCommonServicesInitializationException(e);
            }
            // A trace-control object is exposed as a management bean under fixed domain and type
            // strings.
            var tc = new com.ibm.mq.jmqi.monitoring.TraceControlImpl();
            try
            {
                var mbean = new javax.management.StandardMBean(tc, global::ikvm.@internal.ClassLiteral<com.ibm.mq.jmqi.monitoring.TraceControl>.Value);
                global::com.ibm.mq.jmqi.monitoring.MonitorAgent.registerMBean(mbean, "Jmqi CommonServices", "TraceControl");
            }
            catch (javax.management.NotCompliantMBeanException)
            {
            }
            // Sets the caller code on the environment before initialisation is marked complete.
            global::com.ibm.mq.@internal.MQCommonServices.jmqiEnv.setCaller('B');
            global::com.ibm.mq.@internal.MQCommonServices.classInitialisationComplete = true;
        }
        
        // An unchecked wrapper that lets the static constructor rethrow a JmqiException it caught.
        [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        [global::System.Serializable]
        [global::IKVM.Attributes.SourceFileAttribute("MQCommonServices.java")]
        sealed internal class MQCommonServicesInitializationException : global::java.lang.RuntimeException
        {
            /// <summary>
            /// A fixed value that keeps serialized instances compatible across builds of this
            /// class.
            /// </summary>
            internal const long serialVersionUID = -2451892550460914442L;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 18, 105 })]
            public MQCommonServicesInitializationException(System.Exception e)
            : base(e)
            {
            }
            
            /// <summary>
            /// The standard .NET deserialization constructor, which passes the stored state to the
            /// base exception.
            /// </summary>
            [global::IKVM.Attributes.HideFromJava]
            protected MQCommonServicesInitializationException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : base( info,  context)
            {
            }
        }
    }
}
