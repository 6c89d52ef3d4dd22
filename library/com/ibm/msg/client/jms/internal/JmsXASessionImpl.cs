using System;			// SerializableAttribute

using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.provider;


using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.jms.@internal
{

	using JmsTraceUtils = com.ibm.msg.client.commonservices.trace.Trace;




	[Serializable]
	public class JmsXASessionImpl : JmsSessionImpl, JmsXASession, javax.jms.XASession
	{

		private const long serialVersionUID = 1373634542979416953L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/*
		 * ================================================================================
		 *  SCCS Identifier
		 * ================================================================================
		 */
		public const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsXASessionImpl.java";

		/// <summary>
		/// Returns a non-XASession to be used with the MessageProducers and MessageConsumers
		/// created using this XASession.
		/// <p>A client using the API <code>JMS XA classes</code> does not use this method.
		/// </p>
		/// <p><b>If</b> the Transaction Manager used in the XA configuration does not support JTA,
		/// this method can be used to obtain a non-XASession object ({@link com.ibm.msg.client.jms.JmsSession JmsSession})
		/// to create MessageProducer objects and MessageConsumer objects.
		/// </p>
		/// <p>If a JmsSession object is used to create objects, the session object does not participate in the XA transaction.
		/// Message consumption and production by this session object are performed independently from (and will commit or roll back regardless of) this XASession.
		/// </p>
		/// <p>For example, let's say I create a XASession. It is used as the underlying session for the JmsConnection in a JMS Domain API program. The JMS Domain API program creates a Session on the JMSConnection. Then, I call getSession on the XASession, and create a MessageProducer. These MessageProducer objects (both non-XA) could:
		/// <ul>
		/// <li> produce persistent messages in a transacted context (with a separate transactional context from the XASession). The messages are part of a separate transaction and the transaction will commit or roll back independently from the XASession.
		/// </li>
		/// <li> produce non-persistent messages in a non-transacted context. The messages flow to the target as soon as 'send' is called and the destination specified on the send is correct. You do not need to call a 'commit' operation.
		/// </li>
		/// </ul>
		/// </p>
		/// </summary>
		public virtual javax.jms.Session getSession()
		{

			if (JmsTraceUtils.isOn)
			{
				JmsTraceUtils.entry(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "getSession()");
				JmsTraceUtils.data(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "getSession()", "creating new JmsSession() for use with this XA session");
			}

			// Each call builds a new, separate session on the same connection. Work done through
			// it commits or rolls back on its own and never joins the global transaction this XA
			// session is enlisted in.
			javax.jms.Session session = new PlainTransactedSession(this);

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.exit(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "getSession()", session);

			return session;
		}

		/// <summary>
		/// Constructs a JmsXASessionImpl from the XAConnection.
		/// </summary>
		protected internal JmsXASessionImpl(JmsXAConnectionImpl connection) : 
			base(true, javax.jms.Session.SESSION_TRANSACTED, connection)
		{

			// The base constructor makes every XA session transacted with SESSION_TRANSACTED. Its
			// outcome is settled by the transaction manager through the XA resource, so commit and
			// rollback below always throw.
			if (JmsTraceUtils.isOn)
				JmsTraceUtils.entry(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "<init>(JmsXAConnectionImpl)", new object[] {connection});

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.exit(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "<init>(JmsXAConnectionImpl)");
		}

		/// <summary>
		/// Commit is not permitted on an XA session; this always throws a JMSException.
		/// </summary>
		public override void commit()
		{

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.entry(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "commit()");

			// Commit cannot be called on XASessions
			javax.jms.JMSException jmsexc = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC1069", null);

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.throwing(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "commit()", jmsexc);

			throw jmsexc;
		}

		/// <summary>
		/// Rollback is not permitted on an XA session; this always throws a JMSException.
		/// </summary>
		public override void rollback()
		{

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.entry(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "rollback()");

			// Rollback cannot be called on XASessions
			javax.jms.JMSException jmsexc = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC1069", null);

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.throwing(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "rollback()", jmsexc);

			throw jmsexc;
		}

		/// <summary>
		/// Gets the ProviderXASession for this JmsXASession.
		/// </summary>
		/// <returns> The ProviderXASession
		/// </returns>
		protected internal virtual ProviderXASession getProviderXASession()
		{
			// This cast throws InvalidCastException if the provider session behind this object is
			// not an XA provider session.
			ProviderXASession providerXASession = (ProviderXASession)this.getProviderSession();
			if (JmsTraceUtils.isOn)
				JmsTraceUtils.data(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "getProviderXASession()", "getter", providerXASession);

			return providerXASession;
		}

		public virtual javax.transaction.xa.XAResource getXAResource()
		{
			if (JmsTraceUtils.isOn)
				JmsTraceUtils.entry(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "getXAResource()");

			try
			{
				// A closed session fails here before the provider is asked for its resource. That
				// JMSException reaches the catch below like any provider failure.
				checkNotClosed();

				javax.transaction.xa.XAResource x = getProviderXASession().getXAResource();

				if (JmsTraceUtils.isOn)
					JmsTraceUtils.exit(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "getXAResource()", x);

				return x;
			}
			catch (javax.jms.JMSException e)
			{
				if (JmsTraceUtils.isOn)
					JmsTraceUtils.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "getXAResource()", e);

				// Since we cannot re-throw e, map it to something else and throw that.
				java.util.HashMap insertMap = new java.util.HashMap();
				// The original exception is kept twice, as the message insert here and as the
				// cause below, so callers can still reach it through getCause().
				insertMap.put("XMSC_INSERT_EXCEPTION", e);
				java.lang.RuntimeException exc = (java.lang.RuntimeException)JmsErrorUtils.createException("JMSCC0106", insertMap);

				exc.initCause(e);
				if (JmsTraceUtils.isOn)
					JmsTraceUtils.throwing(this, "com.ibm.msg.client.jms.internal.JmsXASessionImpl", "getXAResource()", exc);

				throw exc;
			}
		}
		/// <summary>
		/// This runs once, when the type is first used, and writes the SCCS identifier only if
		/// tracing is already on at that moment.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected JmsXASessionImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		// Class set-up hook that callers run first; the static constructor does the work.
		public static void us() { }
		public static void ensureStaticInitialized() { }

		static JmsXASessionImpl()
		{
            if (JmsTraceUtils.isOn)
                JmsTraceUtils.data("com.ibm.msg.client.jms.internal.JmsXASessionImpl", "static", "SCCS id", sccsid);
		}
	}

    internal class PlainTransactedSession : JmsSessionImpl
    {
        private readonly JmsXASessionImpl outerInstance;

        /// <summary>
        /// The plain session is transacted. Under JMS the acknowledge mode is ignored for
        /// transacted sessions, so AUTO_ACKNOWLEDGE has no effect here. The cast throws if the
        /// connection is not a JmsConnectionImpl.
        /// </summary>
        internal PlainTransactedSession(JmsXASessionImpl outerInstance) : base(true, javax.jms.Session.AUTO_ACKNOWLEDGE, (JmsConnectionImpl)outerInstance.getConnection())
        {

            this.outerInstance = outerInstance;
        }
    }
}
