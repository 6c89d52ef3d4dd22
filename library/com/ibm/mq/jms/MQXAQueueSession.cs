/*
 * Presents an XA session as a JMS queue session. The first call to getQueueSession takes the queue
 * session from the delegate, wraps it in an MQQueueSession and caches it in backingSession. Later
 * calls return that same wrapper. getSession and every createConsumer and createProducer overload
 * go through getQueueSession. The consumer and producer methods run the matching queue check on
 * the destination, cast it to MQQueue and let the cached queue session build the receiver or
 * sender, so all of them share one underlying session.
 */
#pragma warning disable 1591

namespace com.ibm.mq.jms
{
    /// <summary>
    /// Lists the Java interface names this type is reported as implementing, alongside the .NET
    /// interfaces on the class declaration.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[]
    {
        "javax.jms.XAQueueSession",
        "com.ibm.msg.client.jms.JmsXAQueueSession"
    })]
    [global::System.Serializable]
    public class MQXAQueueSession : global::com.ibm.mq.jms.MQXASession, global::javax.jms.XAQueueSession, global::javax.jms.XASession, global::javax.jms.Session, global::java.lang.Runnable, global::com.ibm.msg.client.jms.JmsXAQueueSession, global::com.ibm.msg.client.jms.JmsXASession, global::com.ibm.msg.client.jms.JmsSession, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map
    {
        // Java serialization compares this value with the one in a stream, so changing it makes
        // earlier serialized instances unreadable.
        private const global::System.Int64 serialVersionUID = 7598406145196537989;

        internal const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Has an empty body. Because the class declares a static constructor, a call to it still
        // makes that constructor run first.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void la()
        {
        }

        // Only traces and does no setup, so getQueueSession relies on a delegate being assigned
        // after construction.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            17, 104, 103, 144, 103, 146
        })]
        internal MQXAQueueSession()
        {
            // Every trace call in this class sits behind Trace.isOn, so with tracing off no
            // argument arrays or boxed values are built.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueSession", "<init>()");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueSession", "<init>()");
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 37, 103, 144, 233, 70, 103, 103, 108, 107, 140, 108, 103, 145 })]
        public virtual global::javax.jms.QueueSession getQueueSession()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueSession", "getQueueSession()");
            }
            // The wrapper is built lazily and cached. For example, two createConsumer calls create
            // one MQQueueSession on the first call and reuse it on the second, so both receivers
            // hang off the same queue session.
            if (null == backingSession)
            {
                global::com.ibm.msg.client.jms.JmsSession jmsSession = getDelegate();
                // The delegate is cast to JmsXAQueueSessionImpl. If the delegate is any other
                // JmsSession type, this cast throws instead of returning a session.
                global::com.ibm.msg.client.jms.JmsQueueSession jmsQueueSession = (global::com.ibm.msg.client.jms.JmsQueueSession)(object)((global::com.ibm.msg.client.jms.@internal.JmsXAQueueSessionImpl)(object)jmsSession).getQueueSession();
                this.backingSession = new global::com.ibm.mq.jms.MQQueueSession();
                // The new wrapper gets its delegate right away, before it is stored for reuse by
                // later callers.
                this.backingSession.setDelegate(jmsQueueSession);
            }
            // The cached object is returned, not a copy, so its identity stays the same across
            // calls.
            global::com.ibm.mq.jms.MQQueueSession mQQueueSession = (global::com.ibm.mq.jms.MQQueueSession)(object)this.backingSession;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueSession", "getQueueSession()", mQQueueSession);
            }

            return mQQueueSession;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            66, 103, 103, 150
        })]
        public override global::javax.jms.Session getSession()
        {
            // getSession hands back the same cached queue session that getQueueSession returns. It
            // traces that result as a data record rather than as an entry and exit pair.
            global::javax.jms.QueueSession queueSession = getQueueSession();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQXAQueueSession", "getSession()", "getter", queueSession);
            }
            return queueSession;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            80, 103, 250, 69, 135, 114,
            103, 177
        })]
        public override global::javax.jms.MessageConsumer createConsumer(global::javax.jms.Destination destination)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueSession", "createConsumer(Destination)", new object[]
                {
                    destination
                });
            }
            // The queue check runs before the cast on the next line. A destination the check
            // rejects therefore never reaches the cast or the queue session.
            checkConsumerDestinationIsQueue(destination);
            // The cast accepts only MQQueue instances; any other Destination type makes it throw.
            // A null destination passes the cast unchanged.
            global::javax.jms.QueueReceiver queueReceiver = getQueueSession().createReceiver((global::com.ibm.mq.jms.MQQueue)(object)destination);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueSession", "createConsumer(Destination)", queueReceiver);
            }

            return queueReceiver;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 105, 103, 254, 69, 135, 115, 103, 177 })]
        public override global::javax.jms.MessageConsumer createConsumer(global::javax.jms.Destination destination, global::System.String selector)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueSession", "createConsumer(Destination,String)", new object[]
                {
                    destination,
                    selector
                });
            }
            // Same path as the one-argument overload, with the selector also passed to the
            // receiver.
            checkConsumerDestinationIsQueue(destination);
            global::javax.jms.QueueReceiver queueReceiver = getQueueSession().createReceiver((global::com.ibm.mq.jms.MQQueue)(object)destination, selector);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueSession", "createConsumer(Destination,String)", queueReceiver);
            }

            return queueReceiver;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            159, 97, 98, 103, 255, 8, 
            70, 135, 115, 103, 177
        })]
        public override global::javax.jms.MessageConsumer createConsumer(global::javax.jms.Destination destination, global::System.String selector, global::System.Boolean noLocal)
        {
            // noLocal is turned into an int and read back only for the trace record. It is not
            // passed to createReceiver, so it has no effect on the receiver that is returned.
            global::System.Int32 num = noLocal ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueSession", "createConsumer(Destination,String,boolean)", new object[]
                {
                    destination,
                    selector,
                    global::java.lang.Boolean.valueOf(num != 0)
                });
            }
            checkConsumerDestinationIsQueue(destination);
            // Builds exactly the same receiver as the two-argument overload.
            global::javax.jms.QueueReceiver queueReceiver = getQueueSession().createReceiver((global::com.ibm.mq.jms.MQQueue)(object)destination, selector);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueSession", "createConsumer(Destination,String,boolean)", queueReceiver);
            }

            return queueReceiver;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            160, 91, 103, 250, 69, 135, 
            114, 103, 177
        })]
        public override global::javax.jms.MessageProducer createProducer(global::javax.jms.Destination destination)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAQueueSession", "createProducer(Destination)", new object[]
                {
                    destination
                });
            }
            // Producers get their own queue check before the MQQueue cast and createSender call,
            // mirroring the consumer path.
            checkProducerDestinationIsQueue(destination);
            global::javax.jms.QueueSender queueSender = getQueueSession().createSender((global::com.ibm.mq.jms.MQQueue)(object)destination);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAQueueSession", "createProducer(Destination)", queueSender);
            }

            return queueSender;
        }
        
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            159, 131, 101, 103, 155
        })]
        static MQXAQueueSession()
        {
            // Runs before the trace record, so the base type's static call comes first when the
            // class initializes.
            global::com.ibm.mq.jms.MQXASession.lb();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // Writes an identifying string into the trace once per class initialization, and
                // only when tracing is on.
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQXAQueueSession", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXAQueueSession.java");
            }
        }

        // Used by .NET deserialization. It passes everything to the base constructor and restores
        // no state of its own, so the cached backing session comes back only as far as the base
        // restores it.
        [global::IKVM.Attributes.HideFromJava]
        protected MQXAQueueSession(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) 
            : base(info, context)
        {
        }
    }
}

#pragma warning restore 1591
