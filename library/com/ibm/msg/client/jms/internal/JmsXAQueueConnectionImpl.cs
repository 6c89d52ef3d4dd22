/*
 * Provides an XA-capable JMS connection that also offers the queue-specific JMS API. Every public
 * method forwards to the matching method of the JmsXAConnectionImpl base and returns its result
 * unchanged; when Trace.isOn is set, it writes a trace entry record before the call and an exit
 * record after it. The two protected overrides at the end create JmsXAQueueSessionImpl and
 * JmsQueueSessionImpl objects bound to this connection. The casts in createQueueSession and
 * createXAQueueSession expect the base create methods to produce sessions of those queue types.
 * The class keeps no state of its own beyond what the base holds.
 */
namespace com.ibm.msg.client.jms.@internal
{
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using com.ibm.msg.client.commonservices.trace;
    using System;
    using java.io;
    using java.util;
    using com.ibm.msg.client.jms.admin;
    using javax.jms;
    using IKVM.Attributes;

    /// <summary>
    /// Marked Serializable, so the protected constructor taking SerializationInfo at the end of the
    /// class is what rebuilds an instance during deserialization.
    /// </summary>
    [Implements(new string[] {
        "com.ibm.msg.client.jms.JmsXAQueueConnection"
    })]
    [Serializable]
    public class JmsXAQueueConnectionImpl : JmsXAConnectionImpl, JmsXAQueueConnection
    {
        // Serialization version identifier; changing it makes previously serialized instances
        // incompatible with this class.
        private const long serialVersionUID = -5108413832439157180L;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        // Written to the trace only by the static constructor below, and only when tracing is on
        // at that moment.
        public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsXAQueueConnectionImpl.java";

        [LineNumberTable(new byte[] {
            159, 130, 133, 103, 187
        })]
        static JmsXAQueueConnectionImpl()
        {
            // The static constructor runs once per type, so if tracing is switched on after the
            // class has loaded, this identifier record is never written.
            if (Trace.isOn)
            {
                Trace.data("com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "static", "SCCS id", sccsid2);
            }
        }

        [LineNumberTable(new byte[] {
            30, 105, 103, 186, 103, 176
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "javax.jms.JMSException"
        })]
        public JmsXAQueueConnectionImpl(JmsConnectionFactoryImpl connectionFactory) : base(connectionFactory)
        {
            // Beyond calling the base constructor with the factory, the constructor only traces,
            // so all connection setup happens in JmsXAConnectionImpl.
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "<init>(JmsConnectionFactoryImpl)", new object[] { connectionFactory });
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "<init>(JmsConnectionFactoryImpl)");
            }
            // Keeps this object reachable until this point, so it cannot be treated as garbage
            // while the constructor is still running.
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "javax.jms.JMSException"
        })]
        [LineNumberTable(new byte[] {
            50, 103, 255, 13, 69, 140, 103, 177
        })]
        public virtual JmsConnectionBrowser createConnectionBrowser(JmsQueue queue, string selector, JmsMessageReferenceHandler handler, int quantityHint)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "createConnectionBrowser(JmsQueue,String,JmsMessageReferenceHandler,int)", new object[] { queue, selector, handler, java.lang.Integer.valueOf(quantityHint) });
            }
            // Arguments pass to the base unchanged; quantityHint and a null selector or handler
            // get no local checks, and any JMSException from the base propagates.
            JmsConnectionBrowser browser = base.createConnectionBrowser(queue, selector, handler, quantityHint);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "createConnectionBrowser(JmsQueue,String,JmsMessageReferenceHandler,int)", browser);
            }
            return browser;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "javax.jms.JMSException"
        })]
        [LineNumberTable(new byte[] {
            159, 112, 130, 103, 223, 9, 110, 103, 
            177
        })]
        public virtual QueueSession createQueueSession(bool transacted, int ackMode)
        {
            // The bool is encoded as 0 or 1 and then decoded with value != 0, so the value
            // reaching the trace and base.createSession equals the argument, e.g. true becomes 1
            // and then true again.
            int value = transacted ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "createQueueSession(boolean,int)", new object[] { java.lang.Boolean.valueOf(value != 0), java.lang.Integer.valueOf(ackMode) });
            }
            // If base.createSession returns an object that is not a QueueSession, this cast throws
            // InvalidCastException rather than a JMSException.
            QueueSession obj2 = (QueueSession) base.createSession(value != 0, ackMode);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "createQueueSession(boolean,int)", obj2);
            }
            return obj2;
        }

        [Throws(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            92, 103, 208, 108, 103, 177
        })]
        public virtual XAQueueSession createXAQueueSession()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "createXAQueueSession()");
            }
            // The cast holds only if base.createXASession yields an XAQueueSession; the
            // instantiateXASession override below returns JmsXAQueueSessionImpl for that purpose.
            XAQueueSession obj2 = (XAQueueSession) base.createXASession();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "createXAQueueSession()", obj2);
            }
            return obj2;
        }

        [Throws(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            114, 103, 255, 13, 69, 140, 103, 177
        })]
        public virtual ConnectionConsumer createConnectionConsumer(Queue queue, string selector, ServerSessionPool sessionPool, int maxMessages)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "createConnectionConsumer(Queue,String,ServerSessionPool,int)", new object[] { queue, selector, sessionPool, java.lang.Integer.valueOf(maxMessages) });
            }
            // Accepts any javax.jms Queue and forwards it with the pool and maxMessages unchanged;
            // this class adds no validation of its own.
            ConnectionConsumer consumer = base.createConnectionConsumer(queue, selector, sessionPool, maxMessages);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "createConnectionConsumer(Queue,String,ServerSessionPool,int)", consumer);
            }
            return consumer;
        }

        [LineNumberTable(new byte[] {
            160, 73, 103, 176, 135, 103, 177
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "javax.jms.JMSException"
        })]
        protected internal override JmsXASessionImpl instantiateXASession()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "instantiateXASession()");
            }
            // Factory hook used in place of the base XA session type, so XA sessions from this
            // connection carry the queue-specific implementation bound to this connection.
            JmsXAQueueSessionImpl impl = new JmsXAQueueSessionImpl(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "instantiateXASession()", impl);
            }
            return impl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 90, 162, 103, 223, 9, 105, 103, 
            177
        })]
        [Throws(new string[] {
            "javax.jms.JMSException"
        })]
        protected internal override JmsSessionImpl instantiateSession(bool transacted, int acknowledgeMode)
        {
            // Same 0/1 round trip as in createQueueSession; the constructor below receives the
            // original bool.
            int num = transacted ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "instantiateSession(boolean,int)", new object[] { java.lang.Boolean.valueOf(num != 0), java.lang.Integer.valueOf(acknowledgeMode) });
            }
            // The non-XA hook also returns a queue session type, so sessions created through
            // createSession on this XA connection are JmsQueueSessionImpl objects carrying the
            // given transacted and acknowledge settings.
            JmsQueueSessionImpl impl = new JmsQueueSessionImpl(num != 0, acknowledgeMode, this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAQueueConnectionImpl", "instantiateSession(boolean,int)", impl);
            }
            return impl;
        }

        // Hidden from Java callers; since this class declares no instance fields, restoring its
        // state is left entirely to the base deserialization constructor.
        [HideFromJava]
        protected JmsXAQueueConnectionImpl(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
