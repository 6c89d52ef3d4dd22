/*
 * Queue-typed message producer built on JmsMessageProducerImpl. The constructor passes the queue
 * and session to the base and also keeps the queue in its own field. getQueue returns that field
 * after checking through the shared state that the producer is not closed. Both send overloads
 * trace the call and hand the queue passed to them to the matching base send, so sending never
 * reads the stored field.
 */
using System;

namespace com.ibm.msg.client.jms.@internal
{
	using com.ibm.msg.client.commonservices.trace;
	using IKVM.Attributes;
	using global::java.io;
	using global::java.lang;
	using global::javax.jms;
			
	[Implements(new string[] {"com.ibm.msg.client.jms.JmsQueueSender"})]
	[global::System.Serializable]
	public class JmsQueueSenderImpl : JmsMessageProducerImpl, JmsQueueSender, Serializable.__Interface
	{
		public static void tz()  {  }
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsQueueSenderImpl.java";

		// Set once, in the constructor, and read only by getQueue.
		internal Queue queue;

		private const long serialVersionUID = 593891085163371217L;
		
		[LineNumberTable(new byte[]
		{
			28,
			106,
			103,
			222,
			103,
			103,
			178
		})]
		internal JmsQueueSenderImpl(Queue queue, JmsSessionImpl session) : base(queue, session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueSenderImpl", "<init>(Queue,JmsSessionImpl)", new object[]
				{
					queue,
					session
				});
			}
			// Assigned after the base constructor has already received the same queue as an
			// argument, so the base does not depend on this field.
			this.queue = queue;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueSenderImpl", "<init>(Queue,JmsSessionImpl)");
			}
		}
		
		[LineNumberTable(new byte[] {
			49, 112, 103, 187
		})]
		public virtual Queue getQueue()
		{
			// Only the state check applies here, with its own message key. The getter is logged as
			// a single Trace.data record rather than an entry and exit pair.
			this.state.checkNotClosed("JMSCC0026");
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsQueueSenderImpl", "getQueue()", "getter", this.queue);
			}
			return this.queue;
		}
		
		// The queue parameter hides the field of the same name, so base.send gets the caller's
		// queue and not the one stored at construction.
		[LineNumberTable(new byte[] {
			64, 103, 255, 28, 69, 141,
			103, 178
		})]
		public virtual void send(Queue queue, Message message, int deliveryMode, int priority, long expiry)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueSenderImpl", "send(Queue,Message,int,int,long)", new object[]
				{
					queue,
					message,
					Integer.valueOf(deliveryMode),
					Integer.valueOf(priority),
					Long.valueOf(expiry)
				});
			}
			// Delivery mode, priority and expiry are passed on without being checked here.
			base.send(queue, message, deliveryMode, priority, expiry);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueSenderImpl", "send(Queue,Message,int,int,long)");
			}
		}
		
		[LineNumberTable(new byte[] {
			86,
			103,
			222,
			136,
			103,
			178
		})]
		public virtual void send(Queue queue, Message message)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueSenderImpl", "send(Queue,Message)", new object[]
				{
					queue,
					message
				});
			}
			// The short form sets no delivery mode, priority or expiry itself and leaves them to
			// the base overload.
			base.send(queue, message);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueSenderImpl", "send(Queue,Message)");
			}
		}
		
		[LineNumberTable(new byte[] {
			159, 132, 165, 103, 187
		})]
		// Class set-up hook that callers run first; the static constructor does the work.
		public static void com_ibm_msg_client_jms_internal_JmsQueueSenderImpl__logLoad() { }

		static JmsQueueSenderImpl()
		{
			// Runs the base-class static member before the SCCS id is traced.
			JmsMessageProducerImpl.tn();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsQueueSenderImpl", "static", "SCCS id", JmsQueueSenderImpl.sccsid);
			}
		}

		// Serialization constructor; the queue field is not assigned here.
		[HideFromJava]
		protected JmsQueueSenderImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
