/*
 * Queue session built on JmsSessionImpl. createReceiver and createSender call the inherited
 * createConsumer and createProducer and cast the results to QueueReceiver and QueueSender. The
 * casts succeed only when those base factories return objects that implement the queue interfaces,
 * such as JmsQueueReceiverImpl and JmsQueueSenderImpl. JmsQueueConnectionImpl.instantiateSession
 * builds sessions through the three-argument constructor. A second constructor builds a session
 * from an XA queue session.
 */
using System;

namespace com.ibm.msg.client.jms.@internal
{
	using com.ibm.msg.client.commonservices.trace;
	using IKVM.Attributes;
	using global::java.io;
	using global::javax.jms;
			
	[Implements(new string[] {"com.ibm.msg.client.jms.JmsQueueSession"})]
	[System.Serializable]
	public class JmsQueueSessionImpl : JmsSessionImpl, JmsQueueSession, Serializable.__Interface
	{
		public static void ua()  {  }
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsQueueSessionImpl.java";

		private const long serialVersionUID = 607299518337478121L;
		
		[LineNumberTable(new byte[] {
			42, 103, 222, 110, 103, 177
		})]
		public virtual QueueReceiver createReceiver(Queue queue, string selector)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueSessionImpl", "createReceiver(Queue,String)", new object[]
				{
					queue,
					selector
				});
			}
			// The selector is passed on unchanged; any handling of a null or empty selector
			// belongs to createConsumer.
			QueueReceiver queueReceiver = (QueueReceiver)this.createConsumer(queue, selector);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueSessionImpl", "createReceiver(Queue,String)", queueReceiver);
			}
			return queueReceiver;
		}
		
		[LineNumberTable(new byte[] {
			62, 103, 186, 109, 103, 177
		})]
		public virtual QueueReceiver createReceiver(Queue queue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueSessionImpl", "createReceiver(Queue)", new object[]
				{
					queue
				});
			}
			// Same as the two-argument form but without a selector, so the base single-argument
			// createConsumer applies its own default.
			QueueReceiver queueReceiver = (QueueReceiver)this.createConsumer(queue);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueSessionImpl", "createReceiver(Queue)", queueReceiver);
			}
			return queueReceiver;
		}
		
		[LineNumberTable(new byte[] {
			81, 103, 218, 109, 103, 177
		})]
		public virtual QueueSender createSender(Queue queue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueSessionImpl", "createSender(Queue)", new object[]
				{
					queue
				});
			}
			// A non-QueueSender result from createProducer would make this cast throw.
			QueueSender queueSender = (QueueSender)this.createProducer(queue);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueSessionImpl", "createSender(Queue)", queueSender);
			}
			return queueSender;
		}

		// Transacted flag, acknowledge mode and owning connection all go to the base constructor;
		// this class keeps no fields of its own.
		[LineNumberTable(new byte[] {
			159, 131, 69, 103, 187
		})]
		protected internal JmsQueueSessionImpl(bool transacted, int acknowledgeMode, JmsConnectionImpl connection) : base(transacted, acknowledgeMode, connection)
		{
		}

		/// <summary>
		/// The queue session an XA queue session hands out: a separate transacted session on the
		/// same connection, outside the global transaction (as JmsXASessionImpl.getSession).
		/// </summary>
		protected internal JmsQueueSessionImpl(JmsXAQueueSessionImpl xaSession) : base(true, javax.jms.Session.__Fields.AUTO_ACKNOWLEDGE, (JmsConnectionImpl)xaSession.getConnection())
		{
		}

		static JmsQueueSessionImpl()
		{
			// The base-class static member is called before the SCCS id is traced.
			JmsSessionImpl.ue();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsQueueSessionImpl", "static", "SCCS id", JmsQueueSessionImpl.sccsid);
			}
		}

		// Serialization constructor; all state is restored by base(info, context).
		[HideFromJava]
		protected JmsQueueSessionImpl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
