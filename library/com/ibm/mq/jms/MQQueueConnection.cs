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
                Trace.data("com.ibm.mq.jms.MQQueueConnection", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueConnection.java");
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
                Trace.entry(this, "com.ibm.mq.jms.MQQueueConnection", "<init>()");
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueConnection", "<init>()");
            }
        }

        ///
        ///<summary> * Creates a connection consumer for this connection. </summary>
        ///@return a connection consumer for the given queue. * @throws JMSException if the consumer cannot be created.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual ConnectionConsumer createConnectionConsumer(Queue queue, string selector, ServerSessionPool sessionPool, int maxMessages) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jms.MQQueueConnection", "createConnectionConsumer(Queue,String,ServerSessionPool,int)", (object)new object[] {queue, selector, sessionPool, java.lang.Integer.valueOf(maxMessages)});
            }
            MQConnectionConsumer consumer = new MQConnectionConsumer();
            // A null queue reaches the delegate as null. A non-null queue must be an MQQueue, or
            // the cast throws InvalidCastException before the delegate is called. The delegate
            // receives the result of validateDestination, not the caller's object.
            JmsQueue destination = queue != null ? (JmsQueue)((MQQueue)(queue)).validateDestination() : null;
            // The inherited delegate must be a JmsQueueConnection, or this cast fails. The
            // consumer it returns is wrapped, so callers always get an MQConnectionConsumer.
            consumer.setDelegate((JmsConnectionConsumer)((JmsQueueConnection)@delegate).createConnectionConsumer(destination, selector, sessionPool, maxMessages));
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueConnection", "createConnectionConsumer(Queue,String,ServerSessionPool,int)", consumer);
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
                Trace.entry(this, "com.ibm.mq.jms.MQQueueConnection", "createQueueSession(boolean,int)", (object)new object[] {java.lang.Boolean.valueOf(txAttr != 0), java.lang.Integer.valueOf(acknowledgeMode)});
            }
            MQQueueSession session = new MQQueueSession();
            // The delegate's session is wrapped, so callers always receive an MQQueueSession. A
            // JMSException from the delegate propagates before the exit trace.
            session.setDelegate((JmsQueueSession)((JmsQueueConnection)@delegate).createQueueSession(txAttr != 0, acknowledgeMode));
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueConnection", "createQueueSession(boolean,int)", session);
            }
            return session;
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
                Trace.entry(this, "com.ibm.mq.jms.MQQueueConnection", "createSession(boolean,int)", (object)new object[] {java.lang.Boolean.valueOf(txAttr != 0), java.lang.Integer.valueOf(acknowledgeMode)});
            }
            // Routing through createQueueSession means a generic session request also returns an
            // MQQueueSession and is traced under both method names.
            QueueSession queueSession = createQueueSession(txAttr != 0, acknowledgeMode);
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueConnection", "createSession(boolean,int)", queueSession);
            }
            return queueSession;
        }
        #endregion
        #region implicit operators
        // Lets a connection be passed where the IKVM Serializable type is expected; only a
        // reference to this instance is stored.
        [HideFromJava]
        public static implicit operator Serializable(MQQueueConnection a) {
            Serializable serializable;
            serializable.__n419d09ce27d40ccf8a2fb2a7 = a;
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
#endregion
