/*
 * Provides the topic-specific XA connection on top of JmsXAConnectionImpl. Its topic-typed methods
 * trace entry and exit, then delegate to the general createSession, createXASession and
 * createConnectionConsumer, casting results to the topic interfaces. The two protected overrides
 * decide which concrete session classes this connection builds: JmsXATopicSessionImpl for XA
 * sessions and JmsTopicSessionImpl for ordinary ones. A static constructor writes the source
 * identifier to the trace when the class is first initialized.
 */
using System;			// SerializableAttribute

using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.jms.@internal;



using Destination = javax.jms.Destination;
using Topic = javax.jms.Topic;

using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.jms.@internal
{

	using JmsTraceUtils = com.ibm.msg.client.commonservices.trace.Trace;





	/// <summary>
	/// Implementation of JmsXATopicConnection.
	/// </summary>
	[Serializable]
	public class JmsXATopicConnectionImpl : JmsXAConnectionImpl, JmsXATopicConnection, javax.jms.XATopicConnection
	{

		private const long serialVersionUID = -4979193976190976082L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/*
		 * ================================================================================
		 *  SCCS Identifier
		 * ================================================================================
		 */
		public const String sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsXATopicConnectionImpl.java";

		/// <summary>
		/// Constructs a JmsXATopicConnectionImpl from the admin (previously client) JmsConnectionFactory.
		/// </summary>
		public JmsXATopicConnectionImpl(JmsConnectionFactoryImpl connectionFactory) : base(connectionFactory)
		{
			// Every trace call in this class is guarded by isOn, so argument arrays and boxed
			// values are only built when tracing is enabled.
			if (JmsTraceUtils.isOn)
				JmsTraceUtils.entry(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "<init>(JmsConnectionFactoryImpl)", new object[] {connectionFactory});

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.exit(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "<init>(JmsConnectionFactoryImpl)");
			// Call to GC.KeepAlive needed to ensure object is never prematurely finalized.
			System.GC.KeepAlive(this);
		}

		public virtual javax.jms.TopicSession createTopicSession(bool transacted, int ackMode)
		{
			bool transacted1 = transacted;
			// Boolean and int arguments are boxed to Java wrapper types only so the trace can
			// record them.
			if (JmsTraceUtils.isOn)
				JmsTraceUtils.entry(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "createTopicSession(boolean,int)", new object[] {java.lang.Boolean.valueOf(transacted1), java.lang.Integer.valueOf(ackMode)});

			// The cast succeeds only if the created session is a javax.jms.TopicSession; otherwise
			// InvalidCastException is thrown and the exit trace is skipped.
			javax.jms.TopicSession returnValue = (javax.jms.TopicSession)createSession(transacted1, ackMode);

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.exit(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "createTopicSession(boolean,int)", returnValue);

			return returnValue;
		}

		public virtual javax.jms.XATopicSession createXATopicSession()
		{
			if (JmsTraceUtils.isOn)
				JmsTraceUtils.entry(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "createXATopicSession()");

			// Same casting rule as createTopicSession: the XA session produced must be a
			// javax.jms.XATopicSession or the cast throws.
			javax.jms.XATopicSession returnValue = (javax.jms.XATopicSession)createXASession();

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.exit(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "createXATopicSession()", returnValue);

			return returnValue;
		}

		public virtual javax.jms.ConnectionConsumer createConnectionConsumer(javax.jms.Topic topic, string selector, javax.jms.ServerSessionPool sessionPool, int maxMessages)
		{
			if (JmsTraceUtils.isOn)
				JmsTraceUtils.entry(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "createConnectionConsumer(Topic,String,ServerSessionPool,int)", new object[] {topic, selector, sessionPool, java.lang.Integer.valueOf(maxMessages)});

			// Casting the topic to Destination selects the general overload; without it, this call
			// would resolve to this same method and recurse without end.
			javax.jms.ConnectionConsumer returnValue = createConnectionConsumer((Destination)topic, selector, sessionPool, maxMessages);

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.exit(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "createConnectionConsumer(Topic,String,ServerSessionPool,int)", returnValue);

			return returnValue;
		}

		protected internal override JmsXASessionImpl instantiateXASession()
		{
			if (JmsTraceUtils.isOn)
				JmsTraceUtils.entry(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "instantiateXASession()");

			// The new XA session is bound to this connection by passing this, and is returned
			// through its JmsXASessionImpl base type.
			JmsXATopicSessionImpl session = new JmsXATopicSessionImpl(this);

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.exit(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "instantiateXASession()", session);

			return session;
		}

		protected internal override JmsSessionImpl instantiateSession(bool transacted, int acknowledgeMode)
		{
			bool transacted1 = transacted;
			if (JmsTraceUtils.isOn)
				JmsTraceUtils.entry(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "instantiateSession(boolean,int)", new object[] {java.lang.Boolean.valueOf(transacted1), java.lang.Integer.valueOf(acknowledgeMode)});

			// Ordinary sessions from this XA connection are plain topic sessions that keep the
			// caller's transacted flag and acknowledge mode unchanged.
			JmsTopicSessionImpl session = new JmsTopicSessionImpl(transacted1, acknowledgeMode, this);

			if (JmsTraceUtils.isOn)
				JmsTraceUtils.exit(this, "com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "instantiateSession(boolean,int)", session);

			return session;
		}

		static JmsXATopicConnectionImpl()
		{
			// Runs once per class initialization, so the identifier is logged only if tracing is
			// already on when the class is first used.
			if (JmsTraceUtils.isOn)
				JmsTraceUtils.data("com.ibm.msg.client.jms.internal.JmsXATopicConnectionImpl", "static", "SCCS id", sccsid2);
		}
	}
}
