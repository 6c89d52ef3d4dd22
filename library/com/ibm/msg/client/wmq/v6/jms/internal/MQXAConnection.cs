/*
 * Extends the plain connection so it can also hand out XA-capable sessions. createXASession builds
 * an ordinary transacted session, wraps that session's queue manager to get a JmqiXAResource, and
 * returns an MQXASession in distributed transaction mode 1. If the XA wrapping fails, the
 * XAException becomes a JMSException and any session already made is set back to mode 0.
 * createSession gives non-XA sessions through the same base helper with 0 as its third argument.
 */
using System;
using java.util;

using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using javax.jms;
using javax.transaction.xa;
using ikvm.@internal;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    [Implements(new string[] { "com.ibm.msg.client.provider.ProviderXAConnection" })]
    [Serializable]
    public class MQXAConnection : MQConnection, ProviderXAConnection, ProviderConnection, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, Map
    {
        // Fixed serialization version; changing it stops previously serialized instances from
        // deserializing.
        private const long serialVersionUID = 3871567461900448615L;

        [LineNumberTable(new byte[] { 41, 107, 103, 223, 13, 103, 178 }), MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public MQXAConnection(string username, string password, JmsPropertyContext connectionProps) : base(username, password, connectionProps)
        {
            if (Trace.isOn)
            {
                // A non-null password is traced as asterisks and a null one as null, so the trace
                // never holds the real password.
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXAConnection", "<init>(String,String,JmsPropertyContext)", new object[] { username, (password != null) ? "********" : password, connectionProps });
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXAConnection", "<init>(String,String,JmsPropertyContext)");
            }
        }

        [LineNumberTable(new byte[] { 66, 103, 218, 226, 69, 175, 167, 135, 167, 107, 168, 136, 103, 178, 189, 98, 103, 178, 108, 233, 69, 99, 103, 140, 103, 130, 103, 236, 69, 103, 178 }), MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual ProviderXASession createXASession(JmsPropertyContext properties)
        {
            // Holds the exception so that error handling can run after the try-catch.
            XAException caught;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXAConnection", "createXASession(JmsPropertyContext)", new object[] { properties });
            }
            // Declared outside the try so the failure path can reach it; it stays null if
            // createSessionInternal itself throws.
            MQSession session = null;
            // Only XAException is caught here; a JMSException from session creation passes to the
            // caller unchanged.
            try
            {
                // Transacted true with acknowledge mode 0; the third argument is 1 here, while
                // createSession passes 0.
                session = (MQSession)base.createSessionInternal(true, 0, 1);
                MQQueueManager qm = session.getQM();
                MQXAQueueManager xaQueueManager = new MQXAQueueManager(qm);
                JmqiXAResource xaResource = xaQueueManager.getXAResource();
                // The XA session wraps this connection, the queue manager, the base session and
                // the XA resource together.
                MQXASession xaSession = new MQXASession(this, qm, session, xaResource);
                xaSession.setPropertyContext(properties);
                // The mode is set only after the property context is attached; the failure path
                // below sets the base session to 0 instead.
                xaSession.setDistTransactionMode(1);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXAConnection", "createXASession(JmsPropertyContext)", xaSession);
                }
                return xaSession;
            }
            catch (XAException ex)
            {
                caught = ex;
            }
            XAException xaException = caught;
            if (Trace.isOn)
            {
                Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXAConnection", "createXASession(JmsPropertyContext)", xaException);
            }
            // Message key MQJMS1068 with the XAException linked as its cause, so callers can still
            // inspect the XA error code.
            JMSException jmsException = ConfigEnvironment.newException("MQJMS1068");
            jmsException.setLinkedException(xaException);
            // Non-null only when the failure came after the base session was created, so its mode
            // is set to 0 before the error is thrown.
            if (session != null)
            {
                if (Trace.isOn)
                {
                    Trace.traceData(this, "Disabling XA transaction mode on MQSession", null);
                }
                session.setDistTransactionMode(0);
            }
            else if (Trace.isOn)
            {
                Trace.traceData(this, "MQSession is null, unable to disable XA transaction mode.", null);
            }
            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXAConnection", "createXASession(JmsPropertyContext)", jmsException);
            }
            throw jmsException;
        }

        [LineNumberTable(new byte[] { 159, 96, 162, 103, 223, 9, 106, 103, 177 }), MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual ProviderSession createSession(bool transacted, int acknowledgeMode)
        {
            // num is 1 or 0 to match transacted and is turned back into a bool for both the trace
            // and the call.
            int num = transacted ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXAConnection", "createSession(boolean,int)", new object[] { java.lang.Boolean.valueOf(num != 0), java.lang.Integer.valueOf(acknowledgeMode) });
            }
            // Third argument 0, unlike 1 on the XA path, so this yields an ordinary provider
            // session.
            ProviderSession providerSession = base.createSessionInternal(num != 0, acknowledgeMode, 0);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQXAConnection", "createSession(boolean,int)", providerSession);
            }
            return providerSession;
        }

        [LineNumberTable(new byte[] { 159, 126, 69, 103, 187 })]
        static MQXAConnection()
        {
            // The base class's static amc() runs first; the source identifier is then traced once
            // per type load, only when tracing is on.
            MQConnection.amc();
            if (Trace.isOn)
            {
                Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQXAConnection", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQXAConnection.java");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void apd()
        {
        }

        // Deserialization constructor; all state is restored by the base class.
        [HideFromJava]
        protected MQXAConnection(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQXAConnection.java";
    }
}
