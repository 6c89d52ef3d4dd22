/*
 * Queue-typed message consumer built on JmsMessageConsumerImpl. The constructor passes session,
 * queue, selector and noLocal to the base without tracing. getQueue returns the stored queue only
 * after two separate closed checks have passed: one through the shared state object and one on the
 * closed flag, and each throws when it fails.
 */
using System;

namespace com.ibm.msg.client.jms.@internal
{
	using com.ibm.msg.client.commonservices.trace;
	using IKVM.Attributes;
	using global::java.io;
	using global::java.lang;
	using global::javax.jms;
			
	[Implements(new string[] {"com.ibm.msg.client.jms.JmsQueueReceiver"})]
	[global::System.Serializable]
	public class JmsQueueReceiverImpl : JmsMessageConsumerImpl, JmsQueueReceiver, Serializable.__Interface
	{
		public static void ty()  {  }
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsQueueReceiverImpl.java";

		// Returned as-is by getQueue; it is not copied.
		internal Queue queue;

		private const long serialVersionUID = -8625328526909107766L;
		
		[LineNumberTable(new byte[] {
			54, 103, 176, 112, 104, 145,
			103, 177, 167, 103, 182
		})]
		public virtual Queue getQueue()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueReceiverImpl", "getQueue()");
			}
			// If the state reports closed, the call stops here with the given message key.
			// Otherwise the closed flag is tested as well, and both must pass before the queue is
			// returned.
			this.state.checkNotClosed("JMSCC0032");
			if (this.closed)
			{
				// Before the exception is thrown it is traced with Trace.throwing, so the trace
				// shows the failure but no exit record.
				JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0026", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsQueueReceiverImpl", "getQueue()", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueReceiverImpl", "getQueue()", this.queue);
			}
			return this.queue;
		}

		[LineNumberTable(new byte[] {
			159, 132, 165, 103, 187
		})]
		internal JmsQueueReceiverImpl(JmsSessionImpl session, Queue queue, string selector, bool noLocal) : base(session, queue, selector, noLocal)
		{
		}

		static JmsQueueReceiverImpl()
		{
			JmsMessageConsumerImpl.tc();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsQueueReceiverImpl", "static", "SCCS id", JmsQueueReceiverImpl.sccsid);
			}
		}

		[HideFromJava]
		protected JmsQueueReceiverImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
