namespace com.ibm.mq.jms
{
    using System;
    using IKVM.Attributes;
    using System.Runtime.CompilerServices;

    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.msg.client.jms;
    using com.ibm.msg.client.jms.@internal;
    using com.ibm.mq.jms;
    using javax.jms;
    using javax.transaction.xa;

    /// <summary>
    /// MQXASession serves as a mq specific implementation of the XASession interface.
    /// It provides access to a regular session and the XAResource.
    /// </summary>
    ///
    /// <see cref="javax.jms.XASession" />
    ///
    [Serializable]
    [Implements(new string[] { "javax.jms.XASession" })]
    public class MQXASession : com.ibm.mq.jms.MQSession, javax.jms.XASession
    {
    	// Runs the class initialiser; callers call it before using the class.
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    	[System.Runtime.CompilerServices.SpecialName]
    	public static void lb()
    	{
    	}

        // Keep unchanged so that serialized sessions stay readable across builds.
        private const long serialVersionUID = -1126380325678221809L;

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // So that it gets hidden from the client ...
        protected internal MQSession backingSession = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <exception cref="javax.jms.JMSException">
        /// Default JMSException for exceptions
        /// </exception>
        [LineNumberTable(new byte[] { 
            35, 8, 167, 103, 144, 103, 146
         })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MQXASession()
        {
            // No delegate is set here; getSession reads it through getDelegate, so the creator has
            // to supply it first.
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.MQXASession", "<init>()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.MQXASession", "<init>()");
            }
        }

        /// <summary>
        /// Return the non-XA session wrapper for local work.
        /// </summary>
        /// <returns>The session</returns>
        /// <exception cref="javax.jms.JMSException">
        /// Default JMSException for exceptions
        /// </exception>
        /// <see cref="javax.jms.XASession.getSession()" />
        public virtual javax.jms.Session getSession() /* throws javax.jms.JMSException */
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.MQXASession", "getSession()");
            }

            // Built on first call only; every later call returns this same wrapper, so callers
            // share one local-work session per XA session.
            if (null == this.backingSession)
            {
                JmsSession internalSess = this.getDelegate();
                // The delegate must be a JmsXASessionImpl; any other delegate type makes this cast
                // throw.
                JmsXASessionImpl xaSess = (JmsXASessionImpl) internalSess;
                JmsSession backSess = (JmsSession) xaSess.getSession();

                // The wrapper fronts the plain session held inside the XA delegate, so local work
                // and XA work go through the same underlying session.
                this.backingSession = new com.ibm.mq.jms.MQSession();
                this.backingSession.setDelegate(backSess);
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.MQXASession", "getSession()", this.backingSession);
            }

            return backingSession;
        }

        /// <summary>
        /// Return the XAResource object for Connection direct work
        /// </summary>
        /// <returns>The XAResource</returns>
        [LineNumberTable(new byte[] { 85, 113, 103, 150 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual XAResource getXAResource()
        {
            // Get the XAResource wrapper for the main connection from
            // the base impl ..
            XAResource xares = ((javax.jms.XASession)commonSess).getXAResource();

            // The resource is fetched from the delegate on every call and is never cached in this
            // object.
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jms.MQXASession", "getXAResource()", "getter", xares);
            }
            return xares;
        }

        /// <summary>
        /// Returns true if the session has been closed.
        /// </summary>
        /// <returns>True if closed</returns>
        [LineNumberTable(new byte[] { 97, 113, 103, 187 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isClosed()
        {
            // Closed state is read from the delegate on each call; the delegate must be a
            // JmsSessionImpl or the cast throws.
            bool closed = ((JmsSessionImpl)commonSess).isClosed();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jms.MQXASession", "isClosed()", "getter", java.lang.Boolean.valueOf(closed));
            }

            return closed;
        }

        // Runs once per type load, so the identifier is traced only if tracing is already on at
        // that moment.
        [LineNumberTable(new byte[] { 159, 127, 101, 103, 155 })]
        static MQXASession()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jms.MQXASession", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXASession.java");
            }
        }

        // Adds no state of its own, so backingSession is null afterwards and the next getSession
        // builds a fresh wrapper.
        [HideFromJava]
        protected MQXASession(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
