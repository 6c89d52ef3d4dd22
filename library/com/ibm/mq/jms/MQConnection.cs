/*
 * Exposes a JMS connection by forwarding each operation to a common-layer JmsConnection held in
 * commonConn, which setDelegate installs after the internal constructor runs. The JMS-facing
 * factory methods first convert the caller's MQ destination through validateDestination and wrap
 * any MessageReferenceHandler in an MQMessageReferenceHandler. They then call the same-named
 * method on commonConn and wrap the common result in a new MQ browser, consumer or session through
 * that object's setDelegate. The overloads that take common-layer types pass their arguments and
 * results straight through. Lifecycle and attribute calls forward directly, a few obsolete getters
 * read named properties, and when Trace.isOn is set each call records entry and exit or the value
 * it got or set.
 */
#pragma warning disable 109, 1591

namespace com.ibm.mq.jms
{
    /// <summary>
    /// Marks the type for .NET serialization; the protected constructor taking SerializationInfo
    /// and StreamingContext is the matching deserialization entry point.
    /// </summary>
    [global::System.Serializable]
    [global::IKVM.Attributes.Implements(new string[] { "javax.jms.Connection", "com.ibm.msg.client.jms.JmsConnection" })]
    public class MQConnection : com.ibm.mq.jms.MQRoot, global::javax.jms.Connection, global::com.ibm.msg.client.jms.JmsConnection, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map
    {
    	// Runs the class initialiser; callers call it before using the class.
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    	[System.Runtime.CompilerServices.SpecialName]
    	public static void es()
    	{
    	}

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
        // Java serialization version identifier. Keeping it unchanged lets earlier serialized
        // forms of this class still be read as the same class version.
        internal const long serialVersionUID = 1357803352856448348L;
        
        // The common-layer connection that every forwarding method here calls. It stays null after
        // construction until setDelegate assigns it, so a forwarding method called before then
        // dereferences null and fails. Subclasses and code in the same assembly can read it
        // directly.
        protected internal global::com.ibm.msg.client.jms.JmsConnection commonConn;
        
        // Only code in the same assembly can create this wrapper, and the constructor leaves
        // commonConn unset. The creator must therefore call setDelegate before handing the object
        // out. The body only traces entry and exit.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 28, 104, 103, 144, 103, 146 })]
        internal MQConnection() : base()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "<init>()");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "<init>()");
            }
        }
        
        // Installs the common-layer connection. The same object goes into commonConn, which this
        // class's methods use, and into the delegate field inherited from the base class, so both
        // refer to one connection. Calling it again replaces both together.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 35, 103, 182, 103, 135 })]
        internal virtual void setDelegate(global::com.ibm.msg.client.jms.JmsConnection connectionI)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnection", "setDelegate(JmsConnection)", "setter", connectionI);
            }
            this.commonConn = connectionI;
            // Assigned together with commonConn so that the field in this class and the base-class
            // field never point at different connections.
            this.@delegate = connectionI;
        }
        
        // Forwards close to commonConn. The exit trace is written only if that call returns; if it
        // throws JMSException, the exception propagates with no exit record.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 45, 103, 144, 107, 103, 146 })]
        public virtual void close()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "close()");
            }
            commonConn.close();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "close()");
            }
        }
        
        // Builds a browser over a queue in three steps: convert the JMS queue to its common-layer
        // form, adapt the optional reference handler, and call commonConn. The returned common
        // browser is wrapped in a new MQConnectionBrowser, so callers get the ConnectionBrowser
        // type rather than the common-layer type.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 69, 103, 255, 13, 69, 215, 98, 99, 167, 113, 102, 135, 103, 177 })]
        public virtual global::com.ibm.mq.jms.ConnectionBrowser createConnectionBrowser(global::javax.jms.Queue queue, global::System.String selector, global::com.ibm.mq.jms.MessageReferenceHandler mrh, int quantityHint)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // The int hint is boxed with Integer.valueOf because the trace call takes an
                // object array. The array is built only inside the isOn check, so disabled tracing
                // allocates nothing here.
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "createConnectionBrowser(Queue,String,MessageReferenceHandler,int)", new global::System.Object[] { queue, selector, mrh, global::java.lang.Integer.valueOf(quantityHint) });
            }
            // A null queue is passed on as null. Otherwise the queue must be an MQQueue, or the
            // cast throws InvalidCastException. The result of validateDestination is then cast to
            // JmsQueue.
            global::com.ibm.msg.client.jms.JmsQueue jmsQueue = queue != null ? (global::com.ibm.msg.client.jms.JmsQueue)((global::com.ibm.mq.jms.MQQueue)queue).validateDestination() : null;
            global::com.ibm.mq.jms.MQMessageReferenceHandler handler = null;
            // The handler is wrapped in the adapter only when one is supplied. A null handler
            // reaches commonConn as null, not as an adapter around null.
            if (mrh != null)
            {
                handler = new global::com.ibm.mq.jms.MQMessageReferenceHandler(mrh);
            }
            // This method checks neither selector nor quantityHint; both reach commonConn
            // unchanged, so any checks on them happen in the common layer.
            global::com.ibm.msg.client.jms.JmsConnectionBrowser commonBrowser = commonConn.createConnectionBrowser(jmsQueue, selector, handler, quantityHint);
            global::com.ibm.mq.jms.MQConnectionBrowser browser = new global::com.ibm.mq.jms.MQConnectionBrowser();
            // The wrapper gets its delegate before it is returned, so callers never see a browser
            // without one.
            browser.setDelegate(commonBrowser);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "createConnectionBrowser(Queue,String,MessageReferenceHandler,int)", browser);
            }
            return browser;
        }
        
        // Follows the same steps as the queue overload, except that the destination must be an
        // MQTopic and is converted to a JmsTopic. The compiler picks between the overloads by the
        // static type of the first argument.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 106, 103, 255, 13, 69, 215, 98, 99, 167, 113, 102, 135, 103, 177 })]
        public virtual global::com.ibm.mq.jms.ConnectionBrowser createConnectionBrowser(global::javax.jms.Topic topic, global::System.String selector, global::com.ibm.mq.jms.MessageReferenceHandler mrh, int quantityHint)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "createConnectionBrowser(Topic,String,MessageReferenceHandler,int)", new global::System.Object[] { topic, selector, mrh, global::java.lang.Integer.valueOf(quantityHint) });
            }
            // As in the queue form, a null topic passes through as null, and a topic that is not
            // an MQTopic fails the cast.
            global::com.ibm.msg.client.jms.JmsTopic jmsTopic = topic != null ? (global::com.ibm.msg.client.jms.JmsTopic)((global::com.ibm.mq.jms.MQTopic)topic).validateDestination() : null;
            global::com.ibm.mq.jms.MQMessageReferenceHandler handler = null;
            if (mrh != null)
            {
                handler = new global::com.ibm.mq.jms.MQMessageReferenceHandler(mrh);
            }
            global::com.ibm.msg.client.jms.JmsConnectionBrowser commonBrowser = commonConn.createConnectionBrowser(jmsTopic, selector, handler, quantityHint);
            global::com.ibm.mq.jms.MQConnectionBrowser browser = new global::com.ibm.mq.jms.MQConnectionBrowser();
            browser.setDelegate(commonBrowser);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "createConnectionBrowser(Topic,String,MessageReferenceHandler,int)", browser);
            }
            return browser;
        }
        
        // Accepts any Destination that is an MQDestination, so queues and topics share this one
        // path. The common consumer is wrapped in a new MQConnectionConsumer. ssp is passed
        // unchanged with no adapter, unlike the handler in the browser methods.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 88, 103, 255, 13, 69, 119, 134, 113, 140, 103, 177 })]
        public virtual global::javax.jms.ConnectionConsumer createConnectionConsumer(global::javax.jms.Destination destination, global::System.String selector, global::javax.jms.ServerSessionPool ssp, int maxMessages)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "createConnectionConsumer(Destination,String,ServerSessionPool,int)", new global::System.Object[] { destination, selector, ssp, global::java.lang.Integer.valueOf(maxMessages) });
            }
            global::com.ibm.msg.client.jms.JmsDestination jmsDestination = destination != null ? (global::com.ibm.msg.client.jms.JmsDestination)((global::com.ibm.mq.jms.MQDestination)destination).validateDestination() : null;
            // The wrapper is allocated before the common call; if that call throws, the wrapper is
            // dropped and nothing is returned.
            global::com.ibm.mq.jms.MQConnectionConsumer consumer = new global::com.ibm.mq.jms.MQConnectionConsumer();
            global::javax.jms.ConnectionConsumer commonConsumer = commonConn.createConnectionConsumer(jmsDestination, selector, ssp, maxMessages);
            // commonConn returns the result as a plain JMS ConnectionConsumer, so it is cast to
            // JmsConnectionConsumer for setDelegate. A result of any other type throws
            // InvalidCastException here.
            consumer.setDelegate((global::com.ibm.msg.client.jms.JmsConnectionConsumer)commonConsumer);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "createConnectionConsumer(Destination,String,ServerSessionPool,int)", consumer);
            }
            return consumer;
        }
        
        // Durable-subscription form of the topic browser. It follows the same convert, adapt,
        // delegate and wrap steps, and passes subName and noLocal through to
        // commonConn.createDurableConnectionBrowser.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 83, 131, 103, 255, 27, 70, 215, 98, 100, 168, 115, 103, 136, 103, 210 })]
        public virtual global::com.ibm.mq.jms.ConnectionBrowser createDurableConnectionBrowser(global::javax.jms.Topic topic, global::System.String subName, global::System.String selector, global::com.ibm.mq.jms.MessageReferenceHandler mrh, int quantityHint, bool noLocal)
        {
            // noLocal is held as 0 or 1 and turned back into a bool with (uint)flag > 0U wherever
            // it is used. For true the flag is 1, and 1 > 0 gives true; for false, 0 > 0 gives
            // false. So the value that reaches trace and commonConn equals the argument.
            int noLocalFlag = (noLocal ? 1 : 0);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "createDurableConnectionBrowser(Topic,String,String,MessageReferenceHandler,int,boolean)", new global::System.Object[] { topic, subName, selector, mrh, global::java.lang.Integer.valueOf(quantityHint), global::java.lang.Boolean.valueOf((uint)noLocalFlag > 0U) });
            }
            global::com.ibm.msg.client.jms.JmsTopic jmsTopic = topic != null ? (global::com.ibm.msg.client.jms.JmsTopic)((global::com.ibm.mq.jms.MQTopic)topic).validateDestination() : null;
            global::com.ibm.mq.jms.MQMessageReferenceHandler handler = null;
            if (mrh != null)
            {
                handler = new global::com.ibm.mq.jms.MQMessageReferenceHandler(mrh);
            }
            // subName and selector are not checked here; a null or empty subscription name reaches
            // the common layer as given.
            global::com.ibm.msg.client.jms.JmsConnectionBrowser commonBrowser = commonConn.createDurableConnectionBrowser(jmsTopic, subName, selector, handler, quantityHint, (uint)noLocalFlag > 0U);
            global::com.ibm.mq.jms.MQConnectionBrowser browser = new global::com.ibm.mq.jms.MQConnectionBrowser();
            browser.setDelegate(commonBrowser);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "createDurableConnectionBrowser(Topic,String,String,MessageReferenceHandler,int,boolean)", browser);
            }
            return browser;
        }
        
        // Durable form of createConnectionConsumer, for topics only. The topic must be an MQTopic
        // or null, and subName, selector, ssp and maxMessageCount go to commonConn unchanged.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 171, 103, 223, 18, 119, 134, 115, 140, 103, 177 })]
        public virtual global::javax.jms.ConnectionConsumer createDurableConnectionConsumer(global::javax.jms.Topic topic, global::System.String subName, global::System.String selector, global::javax.jms.ServerSessionPool ssp, int maxMessageCount)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", new global::System.Object[] { topic, subName, selector, ssp, global::java.lang.Integer.valueOf(maxMessageCount) });
            }
            global::com.ibm.msg.client.jms.JmsTopic jmsTopic = topic != null ? (global::com.ibm.msg.client.jms.JmsTopic)((global::com.ibm.mq.jms.MQTopic)topic).validateDestination() : null;
            global::com.ibm.mq.jms.MQConnectionConsumer consumer = new global::com.ibm.mq.jms.MQConnectionConsumer();
            global::javax.jms.ConnectionConsumer commonConsumer = commonConn.createDurableConnectionConsumer(jmsTopic, subName, selector, ssp, maxMessageCount);
            // Same cast requirement as createConnectionConsumer: the common layer must return a
            // JmsConnectionConsumer, or InvalidCastException is thrown before the wrapper is
            // returned.
            consumer.setDelegate((global::com.ibm.msg.client.jms.JmsConnectionConsumer)commonConsumer);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", consumer);
            }
            return consumer;
        }
        
        // Creates a session by asking commonConn for one and wrapping it in a new MQSession.
        // transacted and acknowledgeMode are not checked here; how they combine is left to the
        // common layer.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 62, 98, 103, 191, 9, 102, 120, 103, 145 })]
        public virtual global::javax.jms.Session createSession(bool transacted, int acknowledgeMode)
        {
            // Takes the same 0/1 round trip as noLocal: true becomes 1, and 1 > 0 restores true
            // before the value is traced and forwarded.
            int transactedFlag = (transacted ? 1 : 0);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "createSession(boolean,int)", new global::System.Object[] { global::java.lang.Boolean.valueOf((uint)transactedFlag > 0U), global::java.lang.Integer.valueOf(acknowledgeMode) });
            }
            global::com.ibm.mq.jms.MQSession session = new global::com.ibm.mq.jms.MQSession();
            // The result is cast through object to JmsSession, so the common session must
            // implement JmsSession or the cast throws InvalidCastException. The wrapper receives
            // its delegate before it is returned.
            session.setDelegate((global::com.ibm.msg.client.jms.JmsSession)(object)commonConn.createSession((uint)transactedFlag > 0U, acknowledgeMode));
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "createSession(boolean,int)", session);
            }
            return session;
        }
        
        // Reads the client ID from commonConn on every call instead of caching it, so the result
        // follows any later setClientID. The value is traced only after it has been read.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 228, 108, 103, 150 })]
        public virtual global::System.String getClientID()
        {
            global::System.String text = commonConn.getClientID();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnection", "getClientID()", "getter", text);
            }
            return text;
        }
        
        // Returns the listener straight from commonConn. Unlike getMetaData, it adds no MQ
        // wrapper.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 245, 108, 103, 182 })]
        public virtual global::javax.jms.ExceptionListener getExceptionListener()
        {
            global::javax.jms.ExceptionListener result = commonConn.getExceptionListener();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnection", "getExceptionListener()", "getter", result);
            }
            return result;
        }
        
        // Wraps the common metadata in a new MQConnectionMetaData on every call, so two calls
        // return distinct objects and callers should not compare them by reference.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 7, 155, 103, 150 })]
        public virtual global::javax.jms.ConnectionMetaData getMetaData()
        {
            // The cast requires the common metadata to be a JmsConnectionMetaData; otherwise it
            // throws InvalidCastException before any wrapper is made.
            global::com.ibm.msg.client.jms.JmsConnectionMetaData jmsConnectionMetaData = (global::com.ibm.msg.client.jms.JmsConnectionMetaData)commonConn.getMetaData();
            global::com.ibm.mq.jms.MQConnectionMetaData mQConnectionMetaData = new global::com.ibm.mq.jms.MQConnectionMetaData(jmsConnectionMetaData);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnection", "getMetaData()", "getter", mQConnectionMetaData);
            }
            return mQConnectionMetaData;
        }
        
        // Traces the requested ID before forwarding it, so the trace shows the value even when
        // commonConn rejects it with a JMSException.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 27, 103, 150, 142 })]
        public virtual void setClientID(global::System.String clientID)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnection", "setClientID(String)", "setter", clientID);
            }
            commonConn.setClientID(clientID);
        }
        
        // Forwards the listener unchanged, and null is forwarded as null. The trace record is
        // written first, so it appears even if commonConn throws.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 55, 103, 182, 142 })]
        public virtual void setExceptionListener(global::javax.jms.ExceptionListener listener)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnection", "setExceptionListener(ExceptionListener)", "setter", listener);
            }
            commonConn.setExceptionListener(listener);
        }
        
        // Forwards to commonConn.start. The exit record is written only on a normal return, so a
        // missing exit record follows a thrown JMSException.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 69, 103, 144, 107, 103, 146 })]
        public virtual void start()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "start()");
            }
            commonConn.start();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "start()");
            }
        }
        
        // Mirrors start: an entry trace, then commonConn.stop, then an exit trace on normal return
        // only.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 91, 103, 144, 107, 103, 146 })]
        public virtual void stop()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "stop()");
            }
            commonConn.stop();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "stop()");
            }
        }
        
        // Common-layer overload taking a JmsDestination. Unlike the JMS-facing overloads, it does
        // no validateDestination, handler adaptation or wrapping, and returns the
        // JmsConnectionBrowser that commonConn gives back.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 114, 103, 255, 13, 69, 145, 103, 209 })]
        public virtual global::com.ibm.msg.client.jms.JmsConnectionBrowser createConnectionBrowser(global::com.ibm.msg.client.jms.JmsDestination destination, global::System.String selector, global::com.ibm.msg.client.jms.JmsMessageReferenceHandler messageRefHandler, int quantityHint)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "createConnectionBrowser(JmsDestination,String,JmsMessageReferenceHandler,int)", new global::System.Object[] { destination, selector, messageRefHandler, global::java.lang.Integer.valueOf(quantityHint) });
            }
            global::com.ibm.msg.client.jms.JmsConnectionBrowser browser = commonConn.createConnectionBrowser(destination, selector, messageRefHandler, quantityHint);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "createConnectionBrowser(JmsDestination,String,JmsMessageReferenceHandler,int)", browser);
            }
            return browser;
        }
        
        // Common-layer durable browser. The arguments pass straight to commonConn, and its
        // JmsConnectionBrowser is returned unwrapped.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 13, 99, 103, 255, 27, 69, 148, 103, 209 })]
        public virtual global::com.ibm.msg.client.jms.JmsConnectionBrowser createDurableConnectionBrowser(global::com.ibm.msg.client.jms.JmsTopic topic, global::System.String subName, global::System.String selector, global::com.ibm.msg.client.jms.JmsMessageReferenceHandler messageRefHandler, int quantityHint, bool noLocal)
        {
            // The same 0/1 round trip as in the other durable browser, so the forwarded noLocal
            // equals the argument.
            int noLocalFlag = (noLocal ? 1 : 0);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnection", "createDurableConnectionBrowser(JmsTopic,String,String,JmsMessageReferenceHandler,int,boolean)", new global::System.Object[] { topic, subName, selector, messageRefHandler, global::java.lang.Integer.valueOf(quantityHint), global::java.lang.Boolean.valueOf((uint)noLocalFlag > 0U) });
            }
            global::com.ibm.msg.client.jms.JmsConnectionBrowser browser = commonConn.createDurableConnectionBrowser(topic, subName, selector, messageRefHandler, quantityHint, (uint)noLocalFlag > 0U);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnection", "createDurableConnectionBrowser(JmsTopic,String,String,JmsMessageReferenceHandler,int,boolean)", browser);
            }
            return browser;
        }
        
        // Obsolete getter that reads the integer property named XMSC_WMQ_RECEIVE_ISOLATION through
        // getIntProperty rather than asking commonConn directly. It traces the value and returns
        // it as read.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::System.ObsoleteAttribute]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 174, 108, 103, 187 })]
        public virtual int getReceiveIsolation()
        {
            int intProperty = getIntProperty("XMSC_WMQ_RECEIVE_ISOLATION");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnection", "getReceiveIsolation()", "getter", global::java.lang.Integer.valueOf(intProperty));
            }
            return intProperty;
        }
        
        // Obsolete boolean getter over the XMSC_WMQ_OUTCOME_NOTIFICATION property. The value takes
        // the 0/1 round trip, so the bool returned equals what getBooleanProperty gave.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::System.ObsoleteAttribute]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 191, 108, 103, 187 })]
        public virtual bool getOutcomeNotification()
        {
            bool booleanProperty = getBooleanProperty("XMSC_WMQ_OUTCOME_NOTIFICATION");
            int flag = (booleanProperty ? 1 : 0);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnection", "getOutcomeNotification()", "getter", global::java.lang.Boolean.valueOf((uint)flag > 0U));
            }
            return (uint)flag > 0U;
        }
        
        // Obsolete getter for the integer property XMSC_WMQ_PROCESS_DURATION, read through
        // getIntProperty and returned unchanged.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::System.ObsoleteAttribute]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 208, 108, 103, 187 })]
        public virtual int getProcessDuration()
        {
            int intProperty = getIntProperty("XMSC_WMQ_PROCESS_DURATION");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnection", "getProcessDuration()", "getter", global::java.lang.Integer.valueOf(intProperty));
            }
            return intProperty;
        }
        
        // Obsolete boolean getter for the XMSC_WMQ_OPT_PUB property. It works like
        // getOutcomeNotification, including passing on any JMSException from the property lookup.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::System.ObsoleteAttribute]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 225, 108, 103, 187 })]
        public virtual bool getOptimisticPublication()
        {
            bool booleanProperty = getBooleanProperty("XMSC_WMQ_OPT_PUB");
            int flag = (booleanProperty ? 1 : 0);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnection", "getOptimisticPublication()", "getter", global::java.lang.Boolean.valueOf((uint)flag > 0U));
            }
            return (uint)flag > 0U;
        }
        
        // Type initialiser: it runs once, before the class is first used, and records a fixed
        // identification string only if tracing is on at that moment. Turning tracing on later
        // does not repeat the record.
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 129, 101, 103, 155 })]
        static MQConnection()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQConnection", "static", "SCCS id", (object)"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/sr" +
                        "c/com/ibm/mq/jms/MQConnection.java");
            }
        }
        
        // Deserialization constructor that goes with the Serializable attribute. It hands info and
        // context to the base class and assigns nothing in this class, commonConn included. It is
        // hidden from the Java view, so only .NET serialization reaches it.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.HideFromJava]
        protected MQConnection(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
