/*
 * Adapts a common-layer producer to the JMS queue sender interface, with every call delegated to
 * the inherited commonProducer. getQueue wraps a temporary queue in a new MQTemporaryQueue and
 * returns any other queue unchanged. Both send overloads prepare their arguments the same way
 * before passing them on. A non-null queue is cast to MQQueue and replaced by its
 * validateDestination result, and a JMSMessage is replaced by its delegate. Each public method
 * writes trace entry and exit records only while tracing is on.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jms
{
	[Serializable]
	public class MQQueueSender : MQMessageProducer, javax.jms.QueueSender, com.ibm.msg.client.jms.JmsQueueSender
	{
		private const long serialVersionUID = -303776029855233556L;
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Has an empty body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void jy()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MQQueueSender()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSender", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSender", "<init>()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void close()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSender", "close()");
			}
            // With no finally block, an exception from the producer's close skips the exit trace
            // record.
            commonProducer.close();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSender", "close()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual javax.jms.Queue getQueue()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSender", "getQueue()");
			}
			// Throws InvalidCastException if commonProducer does not also implement
			// javax.jms.QueueSender.
			javax.jms.Queue queue = ((javax.jms.QueueSender)commonProducer).getQueue();
			object obj;
			// A null queue falls through and is returned as null. A temporary queue gets a fresh
			// wrapper each call.
			if (queue is javax.jms.TemporaryQueue)
			{
				MQTemporaryQueue.kk();
				obj = new MQTemporaryQueue(queue as javax.jms.TemporaryQueue);
			}
			else
			{
				obj = queue;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSender", "getQueue()", obj);
			}
			object obj2 = obj;
			return (javax.jms.Queue)obj2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void send(javax.jms.Queue queue, javax.jms.Message message)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSender", "send(Queue,Message)", new object[2]
				{
					queue,
					message
				});
			}
			// A null queue is passed on as a null destination. Any other queue must be an MQQueue
			// or the cast throws, and its validated form must be a JmsQueue.
			com.ibm.msg.client.jms.JmsQueue destination = ((queue != null) ? (com.ibm.msg.client.jms.JmsQueue)((MQQueue)queue).validateDestination() : null);
			// A JMSMessage wrapper is swapped for its delegate so the producer receives the inner
			// message. Any other message, including null, passes through unchanged.
			javax.jms.Message message2 = ((!(message is com.ibm.jms.JMSMessage)) ? message : ((com.ibm.jms.JMSMessage)message).getDelegate());
            commonProducer.send(destination, message2);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSender", "send(Queue,Message)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void send(javax.jms.Queue queue, javax.jms.Message message, int deliveryMode, int priority, long timeToLive)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSender", "send(Queue,Message,int,int,long)", new object[5]
				{
					queue,
					message,
					java.lang.Integer.valueOf(deliveryMode),
					java.lang.Integer.valueOf(priority),
					java.lang.Long.valueOf(timeToLive)
				});
			}
			// Same destination rule as the two-argument overload: null passes as null, and
			// anything else must be an MQQueue.
			com.ibm.msg.client.jms.JmsQueue destination = ((queue != null) ? (com.ibm.msg.client.jms.JmsQueue)((MQQueue)queue).validateDestination() : null);
			javax.jms.Message message2 = ((!(message is com.ibm.jms.JMSMessage)) ? message : ((com.ibm.jms.JMSMessage)message).getDelegate());
            commonProducer.send(destination, message2, deliveryMode, priority, timeToLive);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSender", "send(Queue,Message,int,int,long)");
			}
		}

		/// <summary>
		/// Runs once before first use, calling the base class's jl before writing an identifier
		/// record to the trace.
		/// </summary>
		static MQQueueSender()
		{
			MQMessageProducer.jl();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQQueueSender", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueSender.java");
			}
		}

		/// <summary>
		/// Wraps the sender reference in a default Serializable value; a null sender yields a value
		/// holding null.
		/// </summary>
		public static implicit operator java.io.Serializable(MQQueueSender mQQueueSender)
		{
			java.io.Serializable result = default(java.io.Serializable);
			result.__n419d09ce27d40ccf8a2fb2a7 = mQQueueSender;
			return result;
		}

		/// <summary>
		/// Deserialization constructor; all restoring of state is left to the base class.
		/// </summary>
		protected MQQueueSender(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
