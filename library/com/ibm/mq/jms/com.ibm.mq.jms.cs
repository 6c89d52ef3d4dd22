#region namespace
namespace com.ibm.mq.jms {
    #region using
    using ikvm.@internal;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using System.IO;
    using java.io;
    using java.lang;
    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.msg.client.jms;
    using javax.jms;
    using com.ibm.mq.jms;
    #endregion 
    ///
    ///<summary> * Message queue browser. Extends the MQRoot class.
    ///</summary>
    [Serializable]
    [Implements(new string[]{"javax.jms.QueueBrowser", "com.ibm.msg.client.jms.JmsQueueBrowser"})]
    public class MQQueueBrowser : MQRoot, QueueBrowser, JmsQueueBrowser, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, java.util.Map {
        #region static constructor
        static MQQueueBrowser() {
            MQRoot.kg();
            // The source identification string is written only if tracing is on when the class is
            // first initialized. Turning trace on later does not emit it.
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jms.MQQueueBrowser", "static", "SCCS id", (object)"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueBrowser.java");
            }
        }
        #endregion
        #region static fields
        // Java serialization compares this value when reading a stream, so changing it stops
        // previously serialized browsers from being read.
        private const long serialVersionUID = -4384927316550942103L;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        #endregion
        #region fields
        private JmsQueueBrowser commonQBrowser;
        #endregion
        #region methods
        public static void jp() {
        }

        ///
        ///<summary> * Constructs a browser object without a delegate. The delegate is added via the setDelegate method.</summary>
        ///
        internal MQQueueBrowser()
        {
            // The constructor leaves commonQBrowser null; setDelegate must be called before any
            // other instance method.
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueBrowser", "<init>()");
            }
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueBrowser", "<init>()");
            }
        }

        ///
        ///<summary> * Closes the browser.
        ///</summary>
        ///@throws javax.jms.JMSException if any error occurs during close.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual void close() {
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueBrowser", "close()");
            }
            ((QueueBrowser)commonQBrowser).close();
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueBrowser", "close()");
            }
        }

        ///
        ///<summary> * Get an enumeration for all messages on the queue that match the selection criteria.
        ///</summary>
        ///@throws javax.jms.JMSException if any error occurs.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual java.util.Enumeration getEnumeration() {
            MQQueueEnumeration enums = new MQQueueEnumeration();
            // The delegate's enumeration is wrapped in MQQueueEnumeration. This getter records
            // only the result in the trace, with no entry or exit record.
            enums.setDelegate(((QueueBrowser)commonQBrowser).getEnumeration());
            if (Trace.isOn) {
                Trace.data((object)this, "com.ibm.mq.jms.MQQueueBrowser", "getEnumeration()", "getter", (object)enums);
            }
            return (java.util.Enumeration)enums;
        }

        ///
        ///<summary> * Gets the message selector of this browser.
        ///</summary>
        ///@return the message selector as a <code>string</code> * @throws javax.jms.JMSException if any error occurs.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual string getMessageSelector() {
            // The selector is returned exactly as the delegate reports it; this getter records
            // only the result in the trace.
            string selector = ((QueueBrowser)commonQBrowser).getMessageSelector();
            if (Trace.isOn) {
                Trace.data((object)this, "com.ibm.mq.jms.MQQueueBrowser", "getMessageSelector()", "getter", (object)selector);
            }
            return selector;
        }

        ///
        ///<summary> * Gets the queue associated with this browser.
        ///</summary>
        ///@return the queue associated with this queue browser * @throws javax.jms.JMSException if any error occurs.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual Queue getQueue() {
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueBrowser", "getQueue()");
            }
            Queue queue = ((QueueBrowser)commonQBrowser).getQueue();
            object temp;
            // Temporary queues are wrapped in MQTemporaryQueue before being returned. Any other
            // queue is returned exactly as the delegate gave it.
            if (queue is TemporaryQueue) {
                MQTemporaryQueue.kk();
                temp = (object)new MQTemporaryQueue((TemporaryQueue)queue);
            }
            else {
                temp = (object)queue;
            }
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueBrowser", "getQueue()", (object)temp);
            }
            return (Queue)temp;
        }

        ///
        ///<summary> * Sets the delegate object 
        ///</summary>
        ///@param browser The delegate to set.
        ///
        internal virtual void setDelegate(JmsQueueBrowser browser) {
            if (Trace.isOn) {
                Trace.data((object)this, "com.ibm.mq.jms.MQQueueBrowser", "setDelegate(JmsQueueBrowser)", "setter", (object)browser);
            }
            // Both fields must refer to the same object. The methods of this class use
            // commonQBrowser, while @delegate is the inherited field. Until this runs,
            // commonQBrowser is null, and close, getEnumeration, getMessageSelector and getQueue
            // throw NullReferenceException.
            commonQBrowser = browser;
            @delegate = browser;
        }
        #endregion
        #region implicit operators
        // Lets a browser be passed where the IKVM Serializable type is expected; the resulting
        // value only holds a reference to this instance.
        [HideFromJava]
        public static implicit operator Serializable(MQQueueBrowser a) {
            Serializable serializable;
            serializable.__n419d09ce27d40ccf8a2fb2a7 = (object)a;
            return serializable;
        }
        #endregion
        #region serialization
        #pragma warning disable 169, 414
        // this constructor is used to deserialize instances of this class
        [HideFromJava]
        protected MQQueueBrowser(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
        #pragma warning restore 169, 414
        #endregion
    } // class MQQueueBrowser
} // namespace com.ibm.mq.jms
namespace com.ibm.mq.jms {
    #region using
    using ikvm.@internal;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using System.IO;
    using java.io;
    using java.lang;
    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.msg.client.jms;
    using com.ibm.msg.client.jms.admin;
    using javax.jms;
    using com.ibm.mq.jms;
    #endregion 
    ///
    ///<summary> * Object encapsulating a WMQ queue connection. An application creates this by means of * <code>MQQueueConnectionFactory</code> created administratively or on the fly. * The user can also specify the QueueManager and/or host/port for the Qmgr while * creating these factories. </summary>
    ///@see com.ibm.mq.jms.MQQueueConnectionFactory
    ///
    [Serializable]
    [Implements(new string[]{"javax.jms.QueueConnection", "com.ibm.msg.client.jms.JmsQueueConnection"})]
    public class MQQueueConnection : MQConnection, QueueConnection, Connection, JmsQueueConnection, JmsConnection, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, java.util.Map {
        #region static constructor
        static MQQueueConnection() {
            MQConnection.es();
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jms.MQQueueConnection", "static", "SCCS id", (object)"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueConnection.java");
            }
        }
        #endregion
        #region static fields
        // Java serialization compares this value when reading a stream; it must stay fixed for
        // serialized connections to stay readable.
        private const long serialVersionUID = 6217246988072140000L;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        #endregion
        #region methods
        public static void jq() {
        }

        ///
        ///<summary> * Constructs a queue connection without a delegate. The delegate is added via the setDelegate method.</summary>
        ///
        internal MQQueueConnection()
        {
            // The connection starts with no delegate. createConnectionConsumer and
            // createQueueSession cast the delegate, so one must be set first;
            // createQueueConnection in the factory does this right after construction.
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueConnection", "<init>()");
            }
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueConnection", "<init>()");
            }
        }

        ///
        ///<summary> * Creates a connection consumer for this connection. </summary>
        ///@return a connection consumer for the given queue. * @throws JMSException if the consumer cannot be created.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual ConnectionConsumer createConnectionConsumer(Queue queue, string selector, ServerSessionPool sessionPool, int maxMessages) {
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueConnection", "createConnectionConsumer(Queue,String,ServerSessionPool,int)", (object)new object[] {queue, selector, sessionPool, java.lang.Integer.valueOf(maxMessages)});
            }
            MQConnectionConsumer consumer = new MQConnectionConsumer();
            // A null queue reaches the delegate as null. A non-null queue must be an MQQueue, or
            // the cast throws InvalidCastException before the delegate is called. The delegate
            // receives the result of validateDestination, not the caller's object.
            JmsQueue destination = queue != null ? (JmsQueue)((MQQueue)(queue)).validateDestination() : null;
            // The inherited delegate must be a JmsQueueConnection, or this cast fails. The
            // consumer it returns is wrapped, so callers always get an MQConnectionConsumer.
            consumer.setDelegate((JmsConnectionConsumer)((QueueConnection)(JmsQueueConnection)@delegate).createConnectionConsumer((Queue)destination, selector, sessionPool, maxMessages));
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueConnection", "createConnectionConsumer(Queue,String,ServerSessionPool,int)", (object)consumer);
            }
            return consumer;
        }

        ///
        ///<summary> * Create a new session. * </summary>
        ///@param transacted true if the session is transacted * @param acknowledgeMode session acknowledge mode * @return a session connected to this connection
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual QueueSession createQueueSession(bool transacted, int acknowledgeMode) {
            // transacted is held as 0 or 1 and turned back into a bool for both the trace and the
            // delegate, so the value passed on always equals the argument.
            int txAttr = transacted ? 1 : 0;
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueConnection", "createQueueSession(boolean,int)", (object)new object[] {java.lang.Boolean.valueOf(txAttr != 0), java.lang.Integer.valueOf(acknowledgeMode)});
            }
            MQQueueSession session = new MQQueueSession();
            // The delegate's session is wrapped, so callers always receive an MQQueueSession. A
            // JMSException from the delegate propagates before the exit trace.
            session.setDelegate((JmsQueueSession)((QueueConnection)(JmsQueueConnection)@delegate).createQueueSession(txAttr != 0, acknowledgeMode));
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueConnection", "createQueueSession(boolean,int)", (object)session);
            }
            return (QueueSession)session;
        }

        ///
        ///<summary> * Create a new session for this connection. The session is a queue session.
        ///</summary>
        ///@return a queue session connected to this connection * @throws javax.jms.JMSException if the session cannot be created.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public override Session createSession(bool transacted, int acknowledgeMode) {
            int txAttr = transacted ? 1 : 0;
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueConnection", "createSession(boolean,int)", (object)new object[] {java.lang.Boolean.valueOf(txAttr != 0), java.lang.Integer.valueOf(acknowledgeMode)});
            }
            // Routing through createQueueSession means a generic session request also returns an
            // MQQueueSession and is traced under both method names.
            QueueSession queueSession = createQueueSession(txAttr != 0, acknowledgeMode);
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueConnection", "createSession(boolean,int)", (object)queueSession);
            }
            return (Session)queueSession;
        }
        #endregion
        #region implicit operators
        // Lets a connection be passed where the IKVM Serializable type is expected; only a
        // reference to this instance is stored.
        [HideFromJava]
        public static implicit operator Serializable(MQQueueConnection a) {
            Serializable serializable;
            serializable.__n419d09ce27d40ccf8a2fb2a7 = (object)a;
            return serializable;
        }
        #endregion
        #region serialization
        #pragma warning disable 169, 414
        // this constructor is used to deserialize instances of this class
        [HideFromJava]
        protected MQQueueConnection(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
        #pragma warning restore 169, 414
        #endregion
    } // class MQQueueConnection
} // namespace com.ibm.mq.jms
namespace com.ibm.mq.jms {
    #region using
    using ikvm.@internal;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using System.IO;
    using javax.naming;
    using java.io;
    using java.lang;
    using com.ibm.msg.client.commonservices.trace;
    using javax.jms;
    using com.ibm.msg.client.jms;
    using com.ibm.msg.client.jms.admin;
    using javax.naming.spi;
    using com.ibm.mq.jms;
    #endregion 
    ///
    ///<summary> * Object encapsulating a WMQ queue connection factory. An application uses this to create a * queue connection. <br/> For WebSphere MQ this extends class <code>MQConnectionFactory</code>. * The user can also specify the QueueManager and/or host/port for the Qmgr while * creating these factories. </summary>
    ///@see com.ibm.mq.jms.MQConnectionFactory
    ///@see javax.jms.QueueConnection
    ///@see com.ibm.mq.jms.XAQueueConnectionFactory
    ///
    [Serializable]
    [Implements(new string[]{"javax.jms.QueueConnectionFactory", "javax.naming.Referenceable", "java.io.Serializable", "com.ibm.msg.client.jms.JmsQueueConnectionFactory"})]
    public class MQQueueConnectionFactory : MQConnectionFactory, QueueConnectionFactory, ConnectionFactory, Referenceable, Serializable.__Interface, JmsQueueConnectionFactory, JmsConnectionFactory, JmsPropertyContext, JmsReadablePropertyContext, java.util.Map {
        #region static constructor
        static MQQueueConnectionFactory() {
            MQConnectionFactory.ev();
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jms.MQQueueConnectionFactory", "static", "SCCS id", (object)"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueConnectionFactory.java");
            }
        }
        #endregion
        #region static fields
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        ///
        ///<summary> * Object version </summary>
        ///
        internal new const long serialVersionUID = 3763813191978525893L;
        #endregion
        #region methods
        public static void jr() {
        }

        ///
        ///<summary> * Construct a connection factory for 1-phase transactions (normal factory). * Deferred to delegate to provide constructor behavior. </summary>
        ///
        public MQQueueConnectionFactory()
        {
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "<init>()");
            }
            try {
                // Every instance made through this constructor carries this admin object type;
                // readObject sets the same value again for deserialized instances.
                setShortProperty("XMSC_ADMIN_OBJECT_TYPE", (short)17);
            }
            catch (JMSException e) {
                if (Trace.isOn) {
                    Trace.catchBlock((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "<init>()", (global::System.Exception)e);
                }
                // The checked JMSException is wrapped in an unchecked java.lang.RuntimeException,
                // so a construction failure surfaces as that type with the JMSException as its
                // cause.
                java.lang.RuntimeException rtne = new java.lang.RuntimeException((global::System.Exception)e);
                if (Trace.isOn) {
                    Trace.throwing((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "<init>()", (global::System.Exception)rtne);
                }
                throw rtne;
            }
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "<init>()");
            }
        }

        ///
        ///<summary> * Create a queue connection for this factory. </summary>
        ///@return queueConnection a new queue connection with a WMQ provider. * @throws javax.jms.JMSException to indicate internal error.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual QueueConnection createQueueConnection() {
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createQueueConnection()");
            }
            // The wrapper is created without a delegate; setDelegate on the next line gives it one
            // before it is returned.
            MQQueueConnection newConn = new MQQueueConnection();
            // Null user id and password mean no credentials are passed to createCommonConnection.
            newConn.setDelegate(createCommonConnection((string)null, (string)null));
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createQueueConnection()", (object)newConn);
            }
            return (QueueConnection)newConn;
        }

        ///
        ///<summary> * Create a queue connection for this factory, supplying user identity and password * for the connection. </summary>
        ///@param userid the user's identity * @param password the user's password * @return queueConnection a new queue connection with a WMQ provider. * @throws javax.jms.JMSException to indicate internal error.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual QueueConnection createQueueConnection(string userid, string password) {
            if (Trace.isOn) {
                // A non-null password is traced as asterisks. A null password is traced as null,
                // so the trace shows only whether one was supplied.
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createQueueConnection(String,String)", new object[] {userid, password != null?"********":password});
            }
            MQQueueConnection newConn = new MQQueueConnection();
            // The credentials go to createCommonConnection unchanged. Apart from that, the
            // connection is built exactly as in the no-argument overload.
            newConn.setDelegate(createCommonConnection(userid, password));
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createQueueConnection(String,String)", (object)newConn);
            }
            return (QueueConnection)newConn;
        }

        ///
        ///<summary> * Restores attributes that weren't serialized and calls the deserialization * method to deserialize rest of the attributes.</summary>
        ///@param in is Object Inputstream. * @throws ClassNotFoundException if a serialized class cannot be loaded
                    ///while restoring saved state. * @throws IOException if an error occurs while restoring saved state.
        ///
        [Throws(new string[]{"java.io.IOException", "java.lang.ClassNotFoundException"})]
        private void readObject(ObjectInputStream @in)
        {
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "readObject(java.io.ObjectInputStream)", (object)new object[] {@in});
            }
            // The default field read must come first in readObject. The property calls below run
            // after it, so their values replace whatever the stream restored.
            @in.defaultReadObject();
            try {
                // These connection-type and admin-object-type values are set on every deserialized
                // factory, whatever the serialized fields held.
                setStringProperty("XMSC_CONNECTION_TYPE_NAME", "com.ibm.msg.client.wmq");
                setIntProperty("XMSC_CONNECTION_TYPE", 1);
                setShortProperty("XMSC_ADMIN_OBJECT_TYPE", (short)17);
            }
            catch (JMSException e) {
                if (Trace.isOn) {
                    Trace.catchBlock((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "readObject(java.io.ObjectInputStream)", (global::System.Exception)e);
                }
                // A JMSException from the setters is recorded through Trace.ffst and not rethrown,
                // so deserialization returns normally even if these properties were not applied.
                Trace.ffst((object)this, "readObject", "XF00B001", (java.util.HashMap)null, ikvm.@internal.ClassLiteral<JMSException>.Value);
            }
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "readObject(java.io.ObjectInputStream)");
            }
        }

        [Throws(new string[]{"javax.jms.JMSException"})]
        public override Connection createConnection()
        {
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createConnection()");
            }
            // Delegating to createQueueConnection means the generic Connection returned is always
            // an MQQueueConnection.
            QueueConnection connection = createQueueConnection();
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createConnection()", (object)connection);
            }
            return (Connection)connection;
        }

        [Throws(new string[]{"javax.jms.JMSException"})]
        public override Connection createConnection(string userID, string password)
        {
            if (Trace.isOn) {
                // Same masking as createQueueConnection: a non-null password never reaches the
                // trace.
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createConnection(String,String)", new object[] {userID, password != null?"********":password});
            }
            // As in createConnection(), the result is always an MQQueueConnection, here created
            // with the supplied credentials.
            QueueConnection connection = createQueueConnection(userID, password);
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createConnection(String,String)", (object)connection);
            }
            return (Connection)connection;
        }

        ///
        ///<summary> * returns a Reference </summary>
        ///@return Reference which is fed with enough information to rebuild this factory * from a directory lookup. * @throws NamingException
        ///
        [Throws(new string[]{"javax.naming.NamingException"})]
        public override Reference getReference()
        {
            if (Trace.isOn) {
                Trace.entry((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "getReference()");
            }
            // The class name comes from the runtime type, so a subclass instance yields a
            // Reference naming the subclass. The object factory named is always
            // MQQueueConnectionFactoryFactory, with a null factory location.
            Reference refToReturn = new Reference(java.lang.Object.instancehelper_getClass((object)((MQQueueConnectionFactory)this)).getName(), ikvm.@internal.ClassLiteral<MQQueueConnectionFactoryFactory>.Value.getName(), (string)null);
            // The base Reference is used only for its addresses. Every RefAddr it holds is copied,
            // in enumeration order, into the Reference returned here.
            Reference thisReference = base.getReference();
            java.util.Enumeration list = thisReference.getAll();
            while (list.hasMoreElements()) {
                RefAddr addr = (RefAddr)list.nextElement();
                refToReturn.@add(addr);
            }
            if (Trace.isOn) {
                Trace.exit((object)this, "com.ibm.mq.jms.MQQueueConnectionFactory", "getReference()", (object)refToReturn);
            }
            return refToReturn;
        }
        #endregion
        #region implicit operators
        // Lets a factory be passed where the IKVM Serializable type is expected; only a reference
        // to this instance is stored.
        [HideFromJava]
        public static implicit operator Serializable(MQQueueConnectionFactory a) {
            Serializable serializable;
            serializable.__n419d09ce27d40ccf8a2fb2a7 = (object)a;
            return serializable;
        }
        #endregion
        #region serialization
        #pragma warning disable 169, 414
        // this constructor is used to deserialize instances of this class
        [HideFromJava]
        protected MQQueueConnectionFactory(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
        #pragma warning restore 169, 414
        #endregion
    } // class MQQueueConnectionFactory
} // namespace com.ibm.mq.jms
#endregion
