/*
 * Gives out JMS queue connections that take part in XA distributed transactions, built on the
 * ordinary queue connection factory it inherits. Each create call first calls the inherited
 * checkXASupported, then builds an MQXAQueueConnection wrapper and sets as its delegate whatever
 * the inherited createXAConnectionInternal returns, passing either no credentials or the given
 * user id and password. The generic createXAConnection overloads forward to the queue-specific
 * ones, so all four entry points share one path. getReference rebuilds the inherited JNDI
 * reference so that it names this class and its own object factory.
 */
#pragma warning disable 1591

namespace com.ibm.mq.jms
{
    /// <summary>
    /// The Implements attribute records for IKVM the Java interfaces this class adds: the JMS XA
    /// queue factory contracts. Property-map access and plain queue connection creation come from
    /// the base class.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[]
    {
        "com.ibm.msg.client.jms.JmsXAQueueConnectionFactory",
        "javax.jms.XAQueueConnectionFactory"
    })]
    [global::System.Serializable]
    public class MQXAQueueConnectionFactory : global::com.ibm.mq.jms.MQQueueConnectionFactory, global::com.ibm.msg.client.jms.JmsXAQueueConnectionFactory, global::com.ibm.msg.client.jms.JmsXAConnectionFactory, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, global::javax.jms.XAConnectionFactory, global::com.ibm.msg.client.jms.JmsConnectionFactory, global::javax.jms.ConnectionFactory, global::com.ibm.msg.client.jms.JmsQueueConnectionFactory, global::javax.jms.QueueConnectionFactory, global::javax.jms.XAQueueConnectionFactory
    {
        internal const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Java serialization version identifier; changing it makes streams written earlier fail to
        // deserialize into this class.
        internal const global::System.Int64 serialVersionUID = -9036046242347141166;

        // The body is empty, so a call has no effect beyond the rule that C# runs an explicit
        // static constructor, such as the one below, before the first access to a static member.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void ky()
        {
        }

        // The base constructor runs implicitly first and sets up all default properties; this
        // constructor adds only trace entry and exit.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            21, 104, 103, 144, 103, 146
        })]
        public MQXAQueueConnectionFactory()
        {
            // Trace calls are guarded by Trace.isOn so that no argument arrays or strings are
            // built when tracing is off.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "<init>()");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "<init>()");
            }
        }
        
        // Creates an XA queue connection with no explicit credentials by passing null for both
        // user id and password to createXAConnectionInternal.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            87, 103, 176, 162, 134, 102,
            146, 103, 177, 227, 60, 103,
            145, 130
        })]
        public virtual global::javax.jms.XAQueueConnection createXAQueueConnection()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "createXAQueueConnection()");
            }
            // Declared outside the try so that the finally block and the later trace exit can both
            // report it, even if it was never assigned.
            global::com.ibm.mq.jms.MQXAQueueConnection mQXAQueueConnection = null;
            // Set only after every step succeeds; the finally block uses it to tell an exception
            // path from the normal path, so trace exit is written exactly once either way.
            global::System.Boolean b = false;
            try
            {
                // Runs before any object is built, so if it throws, mQXAQueueConnection is still
                // null when the failure trace is written.
                checkXASupported();
                mQXAQueueConnection = new global::com.ibm.mq.jms.MQXAQueueConnection();
                // If createXAConnectionInternal throws, the wrapper already exists but has no
                // delegate; it is traced on the exception path and then dropped as the exception
                // propagates.
                mQXAQueueConnection.setDelegate(createXAConnectionInternal(null, null));
                b = true;
            }
            finally
            {
                // Writes trace exit only when an exception is leaving the method; on success the
                // exit is written after the finally block instead.
                if (!b)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "createXAQueueConnection()", mQXAQueueConnection);
                    }
                }
            }
            
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "createXAQueueConnection()", mQXAQueueConnection);
            }

            return mQXAQueueConnection;
        }
        
        // Same sequence as the no-argument overload, but the given user id and password go to
        // createXAConnectionInternal unchanged.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            122, 103, 255, 9, 69, 162,
            134, 102, 146, 103, 177, 227,
            60, 103, 145, 130
        })]
        public virtual global::javax.jms.XAQueueConnection createXAQueueConnection(global::System.String userid, global::System.String password)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // The user id is traced as given, but a non-null password is replaced by
                // asterisks; a null password is traced as null, so the trace shows only whether
                // one was supplied.
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "createXAQueueConnection(String,String)", new object[]
                {
                    userid,
                    password != null ? "********" : password
                });
            }
            global::com.ibm.mq.jms.MQXAQueueConnection mQXAQueueConnection = null;
            global::System.Boolean i = false;
            try
            {
                checkXASupported();
                mQXAQueueConnection = new global::com.ibm.mq.jms.MQXAQueueConnection();
                mQXAQueueConnection.setDelegate(createXAConnectionInternal(userid, password));
                i = true;
            }
            finally
            {
                // As in the no-argument overload, this branch writes trace exit only when an
                // exception escapes the try block.
                if (!i)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "createXAQueueConnection(String,String)", mQXAQueueConnection);
                    }
                }
            }
            
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "createXAQueueConnection(String,String)", mQXAQueueConnection);
            }

            return mQXAQueueConnection;
        }

        // Satisfies the generic XAConnectionFactory contract by returning a queue connection,
        // which is also an XAConnection, so entry is traced twice: once here and once in the queue
        // method.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            42, 103, 144, 103, 103, 145
        })]
        public virtual global::javax.jms.XAConnection createXAConnection()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "createXAConnection()");
            }
            global::javax.jms.XAQueueConnection xAQueueConnection = createXAQueueConnection();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "createXAConnection()", xAQueueConnection);
            }

            return xAQueueConnection;
        }
        
        // Forwards both credentials to the queue-specific overload; the password is masked in this
        // method's own trace entry too.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            64, 103, 223, 9, 105, 103,
            177
        })]
        public virtual global::javax.jms.XAConnection createXAConnection(global::System.String userid, global::System.String password)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "createXAConnection(String,String)", new object[]
                {
                    userid,
                    password != null ? "********" : password
                });
            }
            global::javax.jms.XAQueueConnection xAQueueConnection = createXAQueueConnection(userid, password);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "createXAConnection(String,String)", xAQueueConnection);
            }

            return xAQueueConnection;
        }
        
        // Builds a JNDI reference whose class name comes from the runtime class of this object, so
        // a subclass gets its own name. Its object factory is MQXAQueueConnectionFactoryFactory
        // rather than the one the base class chose; a lookup therefore recreates the XA variant
        // while keeping every stored property.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.naming.NamingException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            160, 89, 103, 208, 220, 103,
            103, 104, 108, 103, 130, 103,
            145
        })]
        public override global::javax.naming.Reference getReference()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "getReference()");
            }
            // The factory location is null, so the factory class has to be found by the naming
            // provider's usual class lookup.
            global::javax.naming.Reference reference = new global::javax.naming.Reference(global::java.lang.Object.instancehelper_getClass(this).getName(), global::ikvm.@internal.ClassLiteral<global::com.ibm.mq.jms.MQXAQueueConnectionFactoryFactory>.Value.getName(), null);
            // The base reference is used only as the source of property addresses; its class and
            // factory names are discarded.
            global::javax.naming.Reference reference2 = base.getReference();
            global::java.util.Enumeration enumeration = reference2.getAll();
            // Copies every address from the base reference in enumeration order; an empty base
            // reference yields a new reference with no addresses.
            while (true)
            {
                if (!enumeration.hasMoreElements())
                {
                    break;
                }
                object obj = enumeration.nextElement();
                global::javax.naming.RefAddr refAddr = (global::javax.naming.RefAddr)obj;
                reference.add(refAddr);
            }
            
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueConnectionFactory", "getReference()", reference);
            }

            return reference;
        }

        // Class initialization: calls the base class's static jr method, then writes this class's
        // source identifier to trace if tracing is on.
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            159, 130, 69, 103, 187
        })]
        static MQXAQueueConnectionFactory()
        {
            global::com.ibm.mq.jms.MQQueueConnectionFactory.jr();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQXAQueueConnectionFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXAQueueConnectionFactory.java");
            }
        }

        // Used by .NET serialization, which the Serializable attribute enables; all state is
        // restored by the base constructor from the SerializationInfo. HideFromJava keeps this
        // constructor out of the Java view of the class.
        [global::IKVM.Attributes.HideFromJava]
        protected MQXAQueueConnectionFactory(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) 
            : base(info, context)
        {
        }
    }
}

#pragma warning restore 1591
