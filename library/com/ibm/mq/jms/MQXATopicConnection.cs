/*
 * Wraps an underlying provider connection so that it can hand out XA topic sessions. The factory
 * in this document creates it through the internal constructor and calls setDelegate straight
 * away. createXASession forwards to createXATopicSession. That method builds an MQXATopicSession
 * wrapper and gives it a session created by the underlying connection, so every session this class
 * returns is an MQXATopicSession.
 */
namespace com.ibm.mq.jms
{
    using System;
    using IKVM.Attributes;
    using System.Runtime.CompilerServices;

    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.mq.jms;

    /// <summary>
    /// MQXATopicConnection serves as a mq specific implementation of the XATopicConnection interface.
    /// It provides access to a XATopicSession.
    /// </summary>
    ///
    /// <see cref="javax.jms.XATopicConnection" />
    ///
    [Serializable]
    [Implements(new string[] { "javax.jms.XATopicConnection", "com.ibm.msg.client.jms.JmsXATopicConnection" })]
    public class MQXATopicConnection : com.ibm.mq.jms.MQTopicConnection, javax.jms.XATopicConnection
    {
        private const long serialVersionUID = -5472632978553536660L;

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <exception cref="javax.jms.JMSException">
        /// Default JMSException for exceptions
        /// </exception>
        [LineNumberTable(new byte[] { 
            19, 104, 103, 144, 103, 146
         })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MQXATopicConnection()
        {
            // The constructor only traces entry and exit and does no setup, so a new instance
            // cannot create sessions until a delegate is attached.
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.MQXATopicConnection", "<init>()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.MQXATopicConnection", "<init>()");
            }
        }

        /// <summary>
        /// Creates an XATopicSession.
        /// </summary>
        /// <returns>The topic XA session</returns>
        /// <exception cref="javax.jms.JMSException">
        /// Default JMSException for exceptions
        /// </exception>
        /// <see cref="javax.jms.XATopicConnection.createXATopicSession()" />
        [LineNumberTable(new byte[] { 
            55, 103, 144, 102, 155, 103, 177
         })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual javax.jms.XATopicSession createXATopicSession()
        /* throws javax.jms.JMSException */
        {   
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.MQXATopicConnection", "createXATopicSession()");
            }

            // Create the wrapper first, then attach the provider session; callers get the wrapper,
            // never the provider object itself.
            var tsess = new MQXATopicSession();
            // commonConn must be a JmsXATopicConnection: if it is null, a NullReferenceException
            // is thrown, and if it is another type, the cast throws InvalidCastException before
            // any session is created.
            tsess.setDelegate((com.ibm.msg.client.jms.JmsXATopicSession) ((com.ibm.msg.client.jms.JmsXATopicConnection) (this.commonConn)).createXATopicSession());

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.MQXATopicConnection", "createXATopicSession()", tsess);
            }

            return tsess;
        }

        /// <summary>
        /// Creates an XASession.
        /// </summary>
        /// <returns>The XA session</returns>
        /// <exception cref="javax.jms.JMSException">
        /// Default JMSException for exceptions
        /// </exception>
        /// <see cref="javax.jms.XAConnection.createXASession()" />
        [LineNumberTable(new byte[] { 
            37, 103, 144, 103, 103, 145
         })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual javax.jms.XASession createXASession() /* throws javax.jms.JMSException */
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.MQXATopicConnection", "createXASession()");
            }

            // A plain XA session request is served by a topic session, so the object returned
            // still implements XATopicSession.
            javax.jms.XATopicSession sess = createXATopicSession();

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.MQXATopicConnection", "createXASession()", sess);
            }

            return sess;
        }

        // Runs once when the type is initialised and writes the build identifier to the trace, but
        // only if tracing is already on at that moment.
        [LineNumberTable(new byte[] { 159, 131, 133, 103, 187 })]
        static MQXATopicConnection()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jms.MQXATopicConnection", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXATopicConnection.java");
            }
        }

        // Deserialisation constructor; all state is restored by the base class, and nothing is
        // traced here.
        [HideFromJava]
        protected MQXATopicConnection(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
