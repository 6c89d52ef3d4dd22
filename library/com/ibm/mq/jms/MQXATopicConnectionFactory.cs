namespace com.ibm.mq.jms
{
    using System;
    using IKVM.Attributes;
    using System.Runtime.CompilerServices;

    using com.ibm.msg.client.commonservices.trace;
    using java.util;
    using javax.naming;
    using com.ibm.msg.client.jms;
    using com.ibm.mq.jms;
    using javax.jms;

    /// <summary>
    /// The MQXATopicConnectionFactory is an implementation of the XATopicConnectionFactory
    /// interface that is specific for Mq based Xa. It provides the ability to create XA
    /// based Topic connections.
    /// </summary>
    ///
    /// <see cref="javax.jms.XAConnectionFactory" />
    /// <see cref="javax.jms.XATopicConnectionFactory" />
    ///
    [Serializable]
    [Implements(new string[] { "com.ibm.msg.client.jms.JmsXATopicConnectionFactory", "javax.jms.XATopicConnectionFactory" })]
    public class MQXATopicConnectionFactory : com.ibm.mq.jms.MQTopicConnectionFactory, javax.jms.XATopicConnectionFactory, com.ibm.msg.client.jms.JmsXATopicConnectionFactory
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Hides the base class constant so this type has its own serialized identity; keep the
        // value unchanged so stored factories still deserialize.
        internal new const long serialVersionUID = 2487052079664660562L;

        /// <summary>
        /// Create the factory object. Empty since there is no real state
        /// needed.
        /// </summary>
        /// <exception cref="javax.jms.JMSException">
        /// Default JMSException for exceptions
        /// </exception>
        [LineNumberTable(new byte[] {
            21, 104, 103, 144, 103, 146
         })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MQXATopicConnectionFactory()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "<init>()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "<init>()");
            }
        }

        /// <summary>
        /// Creates a Xa enabled topic connection.
        /// </summary>
        /// <param name="userid">The user credential</param>
        /// <param name="password">The password credential</param>
        /// <returns>The Xa based MQ topic connection</returns>
        /// <exception cref="javax.jms.JMSException">
        /// Default JMSException for exceptions
        /// </exception>
        /// <see cref="javax.jms.XATopicConnectionFactory.createXATopicConnection(string, string)" />
        [LineNumberTable(new byte[] { 
            125, 103, 255, 9, 69, 194, 134, 102, 146, 103, 177, 227, 60, 103, 
            145, 130
         })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual javax.jms.XATopicConnection createXATopicConnection(string userid, string password)
        /* throws javax.jms.JMSException */
        {
            if (Trace.isOn)
            {
                // A non-null password is traced only as asterisks and a null one as null. The
                // trace shows whether a password was given, never its value.
                Trace.entry(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "createXATopicConnection(String,String)", new object[] {
                    userid,
                    password != null ? "********" : password
                 });
            }
            MQXATopicConnection conn = null;
            try
            {
                // Runs before any wrapper is made. If it throws, no connection is attempted, and
                // the finally block still traces the exit with a null connection.
                this.checkXASupported();
                conn = new MQXATopicConnection();
                // conn is assigned before the delegate is created. If createXAConnectionInternal
                // throws, the exit trace records a wrapper with no delegate, the exception
                // propagates, and nothing is returned.
                conn.setDelegate(createXAConnectionInternal(userid, password));
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "createXATopicConnection(String,String)", conn);
                }
            }

            return conn;
        }

        /// <summary>
        /// Creates a Xa enabled connection w/ default credentials
        /// </summary>
        /// <returns>The Xa enabled connection</returns>
        /// <exception cref="javax.jms.JMSException">
        /// Default JMSException for exceptions
        /// </exception>
        /// <see cref="javax.jms.XAConnectionFactory.createXAConnection()" />
        [LineNumberTable(new byte[] { 
            45, 103, 144, 105, 103, 145
         })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual javax.jms.XAConnection createXAConnection() /* throws javax.jms.JMSException */
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "createXAConnection()");
            }

            // Null userid and password select the default credentials. This reaches the same
            // createXAConnectionInternal(null, null) call as the parameterless
            // createXATopicConnection.
            javax.jms.XATopicConnection conn = createXATopicConnection(null, null);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "createXAConnection()", conn);
            }

            return conn;
        }

        /// <summary>
        /// Creates a Xa enabled Connection
        /// </summary>
        /// <param name="userid">The userid credential</param>
        /// <param name="password">The password credential</param>
        /// <returns>The Xa enabled mq connection</returns>
        /// <exception cref="javax.jms.JMSException">
        /// Default JMSException for exceptions
        /// </exception>
        /// <see cref="javax.jms.XAConnectionFactory.createXAConnection(string, string)" />
        [LineNumberTable(new byte[] { 
            64, 103, 223, 9, 105, 103, 177
         })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual javax.jms.XAConnection createXAConnection(string userid, string password)
        /* throws javax.jms.JMSException */
        {
            if (Trace.isOn)
            {
                // Same masking as in createXATopicConnection, so credentials never reach the trace
                // in clear text.
                Trace.entry(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "createXAConnection(String,String)", new object[] {
                    userid,
                    password != null ? "********" : password
                 });
            }

            javax.jms.XATopicConnection conn = createXATopicConnection(userid, password);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "createXAConnection(String,String)", conn);
            }

            return conn;
        }

        /// <summary>
        /// Creates a Xa enabled topic connection.
        /// </summary>
        /// <returns>The topic connection</returns>
        /// <exception cref="javax.jms.JMSException">
        /// Default JMSException for exceptions
        /// </exception>
        /// <see cref="javax.jms.XATopicConnectionFactory.createXATopicConnection()" />
        [LineNumberTable(new byte[] { 
            90, 103, 176, 162, 134, 102, 146, 103, 177, 227, 60, 103, 145, 130
         })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual javax.jms.XATopicConnection createXATopicConnection()
        /* throws javax.jms.JMSException */
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "createXATopicConnection()");
            }
            MQXATopicConnection conn = null;
            try
            {
                this.checkXASupported();
                conn = new MQXATopicConnection();
                // Same order as the credentialed overload: XA support is checked first, then the
                // wrapper is made, then its delegate is set.
                conn.setDelegate(createXAConnectionInternal(null, null));
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "createXATopicConnection()", conn);
                }
            }

            return conn;
        }

        /// <summary>
        /// Returns the naming reference for this factory, built with the object factory
        /// class name and holding all address entries of the base reference.
        /// </summary>
        /// <exception cref="javax.naming.NamingException">
        /// Naming Exceptions
        /// </exception>
        [LineNumberTable(new byte[] { 
            160, 91, 103, 208, 220, 103, 103, 104, 108, 103, 130, 103, 145
         })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Reference getReference()
        /* throws javax.naming.NamingException */
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "getReference()");
            }

            // Create the default instance...
            Reference reference1 = new Reference(java.lang.Object.instancehelper_getClass(this).getName(), ikvm.@internal.ClassLiteral<MQXATopicConnectionFactoryFactory>.Value.getName(), null);
            // Call parent for the rest ...
            Reference reference2 = base.getReference();
            // Only the address entries of the base reference are copied, in enumeration order; its
            // class name and object factory are discarded. A property the base stores as an
            // address entry therefore survives the round trip through the directory.
            for (Enumeration en = reference2.getAll(); en.hasMoreElements(); )
            {
                RefAddr ra = (RefAddr) en.nextElement();
                reference1.add(ra);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.MQXATopicConnectionFactory", "getReference()", reference1);
            }

            return reference1;
        }

        [LineNumberTable(new byte[] { 159, 130, 69, 103, 187 })]
        static MQXATopicConnectionFactory()
        {
            // Runs once per type load, so the identifier is traced only if tracing is already on
            // at that moment.
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jms.MQXATopicConnectionFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXATopicConnectionFactory.java");
            }
        }

        // Deserialization constructor; this class adds no fields, so all settings are restored by
        // the base.
        [HideFromJava]
        protected MQXATopicConnectionFactory(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
