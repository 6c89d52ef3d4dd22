/*
 * Queue-specific connection that adds entry and exit tracing around behaviour inherited from
 * JmsConnectionImpl. Construction, connection browsers and connection consumers are passed
 * straight to the base class. createQueueSession casts the result of the inherited createSession
 * to QueueSession. The instantiateSession override builds each session as a JmsQueueSessionImpl
 * bound to this connection, and that type carries the queue-session interface the cast needs. Each
 * trace call is guarded by Trace.isOn, so argument arrays and boxed values are built only when
 * tracing is enabled.
 */
using System;

namespace com.ibm.msg.client.jms.@internal
{
	using com.ibm.msg.client.commonservices.trace;
	using IKVM.Attributes;
	using global::java.io;
	using global::java.lang;
	using global::javax.jms;
			
	[Implements(new string[] {"com.ibm.msg.client.jms.JmsQueueConnection"})]
	[global::System.Serializable]
	public class JmsQueueConnectionImpl : JmsConnectionImpl, JmsQueueConnection, Serializable.__Interface
	{
		// Empty body; calling it does nothing except make sure the static constructor below has
		// run, since any static member access triggers it.
		public static void tx()  {  }
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsQueueConnectionImpl.java";

        private const long serialVersionUID = -8574437746218273184L;

		[LineNumberTable(new byte[] {
			25, 105, 103, 186, 103, 176
		})]
		public JmsQueueConnectionImpl(com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl connectionFactory) : base(connectionFactory)
		{
			// The body runs after base(connectionFactory) has finished, so the traced entry and
			// exit span only this body and not the base construction.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueConnectionImpl", "<init>(JmsConnectionFactoryImpl)", new object[]
				{
					connectionFactory
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueConnectionImpl", "<init>(JmsConnectionFactoryImpl)");
			}
			// Keeps the instance reachable until the constructor body ends.
			GC.KeepAlive(this);
		}
		
		// Private and used only inside this class. readAhead and referenceHandler pass through to
		// the base class unchanged; readAhead is boxed with Integer.valueOf only to build the
		// trace argument array.
		[LineNumberTable(new byte[] {
			46, 103, 255, 13, 69, 140, 103, 177
		})]
		private JmsConnectionBrowser createConnectionBrowser(JmsQueue queue, string selector, JmsMessageReferenceHandler referenceHandler, int readAhead)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueConnectionImpl", "createConnectionBrowser(JmsQueue,String,JmsMessageReferenceHandler,int)", new object[]
				{
					queue,
					selector,
					referenceHandler,
					Integer.valueOf(readAhead)
				});
			}
			JmsConnectionBrowser jmsConnectionBrowser = base.createConnectionBrowser(queue, selector, referenceHandler, readAhead);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueConnectionImpl", "createConnectionBrowser(JmsQueue,String,JmsMessageReferenceHandler,int)", jmsConnectionBrowser);
			}
			return jmsConnectionBrowser;
		}

		[LineNumberTable(new byte[] {
			70, 103, 255, 13, 69, 140,
			103, 177
		})]
		public virtual ConnectionConsumer createConnectionConsumer(Queue queue, string messageSelector, ServerSessionPool sessionPool, int maxBatchSize)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueConnectionImpl", "createConnectionConsumer(Queue,String,ServerSessionPool,int)", new object[]
				{
					queue,
					messageSelector,
					sessionPool,
					Integer.valueOf(maxBatchSize)
				});
			}
			// No argument is checked here, so a null queue or a batch size of zero or less reaches
			// the base implementation unchanged.
			ConnectionConsumer connectionConsumer = base.createConnectionConsumer(queue, messageSelector, sessionPool, maxBatchSize);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueConnectionImpl", "createConnectionConsumer(Queue,String,ServerSessionPool,int)", connectionConsumer);
			}
			return connectionConsumer;
		}
		
		[LineNumberTable(new byte[] {
			159, 107, 130, 103, 255, 9,
			69, 110, 103, 177
		})]
		public virtual QueueSession createQueueSession(bool transacted, int ackMode)
		{
			// The bool goes to an int flag and back without changing meaning: true becomes 1, and
			// 1 != 0 gives true again.
			int transactedFlag = (transacted ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueConnectionImpl", "createQueueSession(boolean,int)", new object[]
				{
					Boolean.valueOf(transactedFlag != 0),
					Integer.valueOf(ackMode)
				});
			}
			// The cast throws if createSession returns anything that is not a QueueSession. The
			// instantiateSession override below returns a JmsQueueSessionImpl, which satisfies it.
			QueueSession queueSession = (QueueSession)this.createSession(transactedFlag != 0, ackMode);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueConnectionImpl", "createQueueSession(boolean,int)", queueSession);
			}
			return queueSession;
		}
		
		[LineNumberTable(new byte[] {
			159, 102, 130, 103, 223, 9,
			130, 137, 103, 177
		})]
		protected internal override JmsSessionImpl instantiateSession(bool transacted, int acknowledgeMode)
		{
			int transactedFlag = (transacted ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueConnectionImpl", "instantiateSession(boolean,int)", new object[]
				{
					Boolean.valueOf(transactedFlag != 0),
					Integer.valueOf(acknowledgeMode)
				});
			}
			// Passing this ties the new session to this connection.
			JmsQueueSessionImpl jmsQueueSessionImpl = new JmsQueueSessionImpl(transactedFlag != 0, acknowledgeMode, this);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueConnectionImpl", "instantiateSession(boolean,int)", jmsQueueSessionImpl);
			}
			return jmsQueueSessionImpl;
		}
		
		[LineNumberTable(new byte[] {
			159, 130, 101, 103, 187
		})]
		static JmsQueueConnectionImpl()
		{
			// The base-class static member is called before the SCCS id is traced, so that step
			// comes first.
			JmsConnectionImpl.st();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsQueueConnectionImpl", "static", "SCCS id", JmsQueueConnectionImpl.sccsid);
			}
		}

		// Serialization constructor; this class adds no instance fields, so base(info, context)
		// restores all state.
		[HideFromJava]
		protected JmsQueueConnectionImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
