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
                Trace.data("com.ibm.mq.jms.MQQueueConnectionFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueConnectionFactory.java");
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
                Trace.entry(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "<init>()");
            }
            try {
                // Every instance made through this constructor carries this admin object type;
                // readObject sets the same value again for deserialized instances.
                setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 17);
            }
            catch (JMSException e) {
                if (Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "<init>()", e);
                }
                // The checked JMSException is wrapped in an unchecked java.lang.RuntimeException,
                // so a construction failure surfaces as that type with the JMSException as its
                // cause.
                java.lang.RuntimeException rtne = new java.lang.RuntimeException(e);
                if (Trace.isOn) {
                    Trace.throwing(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "<init>()", rtne);
                }
                throw rtne;
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "<init>()");
            }
        }

        ///
        ///<summary> * Create a queue connection for this factory. </summary>
        ///@return queueConnection a new queue connection with a WMQ provider. * @throws javax.jms.JMSException to indicate internal error.
        ///
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual QueueConnection createQueueConnection() {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createQueueConnection()");
            }
            // The wrapper is created without a delegate; setDelegate on the next line gives it one
            // before it is returned.
            MQQueueConnection newConn = new MQQueueConnection();
            // Null user id and password mean no credentials are passed to createCommonConnection.
            newConn.setDelegate(createCommonConnection(null, null));
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createQueueConnection()", newConn);
            }
            return newConn;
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
                Trace.entry(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createQueueConnection(String,String)", new object[] {userid, password != null?"********":password});
            }
            MQQueueConnection newConn = new MQQueueConnection();
            // The credentials go to createCommonConnection unchanged. Apart from that, the
            // connection is built exactly as in the no-argument overload.
            newConn.setDelegate(createCommonConnection(userid, password));
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createQueueConnection(String,String)", newConn);
            }
            return newConn;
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
                Trace.entry(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "readObject(java.io.ObjectInputStream)", (object)new object[] {@in});
            }
            // The default field read must come first in readObject. The property calls below run
            // after it, so their values replace whatever the stream restored.
            @in.defaultReadObject();
            try {
                // These connection-type and admin-object-type values are set on every deserialized
                // factory, whatever the serialized fields held.
                setStringProperty("XMSC_CONNECTION_TYPE_NAME", "com.ibm.msg.client.wmq");
                setIntProperty("XMSC_CONNECTION_TYPE", 1);
                setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 17);
            }
            catch (JMSException e) {
                if (Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "readObject(java.io.ObjectInputStream)", e);
                }
                // A JMSException from the setters is recorded through Trace.ffst and not rethrown,
                // so deserialization returns normally even if these properties were not applied.
                Trace.ffst(this, "readObject", "XF00B001", null, ikvm.@internal.ClassLiteral<JMSException>.Value);
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "readObject(java.io.ObjectInputStream)");
            }
        }

        [Throws(new string[]{"javax.jms.JMSException"})]
        public override Connection createConnection()
        {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createConnection()");
            }
            // Delegating to createQueueConnection means the generic Connection returned is always
            // an MQQueueConnection.
            QueueConnection connection = createQueueConnection();
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createConnection()", connection);
            }
            return connection;
        }

        [Throws(new string[]{"javax.jms.JMSException"})]
        public override Connection createConnection(string userID, string password)
        {
            if (Trace.isOn) {
                // Same masking as createQueueConnection: a non-null password never reaches the
                // trace.
                Trace.entry(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createConnection(String,String)", new object[] {userID, password != null?"********":password});
            }
            // As in createConnection(), the result is always an MQQueueConnection, here created
            // with the supplied credentials.
            QueueConnection connection = createQueueConnection(userID, password);
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "createConnection(String,String)", connection);
            }
            return connection;
        }

        ///
        ///<summary> * returns a Reference </summary>
        ///@return Reference which is fed with enough information to rebuild this factory * from a directory lookup. * @throws NamingException
        ///
        [Throws(new string[]{"javax.naming.NamingException"})]
        public override Reference getReference()
        {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "getReference()");
            }
            // The class name comes from the runtime type, so a subclass instance yields a
            // Reference naming the subclass. The object factory named is always
            // MQQueueConnectionFactoryFactory, with a null factory location.
            Reference refToReturn = new Reference(java.lang.Object.instancehelper_getClass(this).getName(), ikvm.@internal.ClassLiteral<MQQueueConnectionFactoryFactory>.Value.getName(), null);
            // The base Reference is used only for its addresses. Every RefAddr it holds is copied,
            // in enumeration order, into the Reference returned here.
            Reference thisReference = base.getReference();
            java.util.Enumeration list = thisReference.getAll();
            while (list.hasMoreElements()) {
                RefAddr addr = (RefAddr)list.nextElement();
                refToReturn.@add(addr);
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jms.MQQueueConnectionFactory", "getReference()", refToReturn);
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
            serializable.__n419d09ce27d40ccf8a2fb2a7 = a;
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
