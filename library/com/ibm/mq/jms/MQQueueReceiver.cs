/*
 * Adapts a common-layer consumer to the JMS queue receiver interface. close hands off to the
 * inherited commonConsumer, and getQueue asks that consumer for its queue, wrapping a temporary
 * queue in a new MQTemporaryQueue and returning any other queue unchanged. Each public method
 * writes trace entry and exit records only while tracing is on.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jms
{
	[Serializable]
	public class MQQueueReceiver : MQMessageConsumer, javax.jms.QueueReceiver, com.ibm.msg.client.jms.JmsQueueReceiver
	{
		private const long serialVersionUID = 1L;
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Has an empty body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void jx()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MQQueueReceiver()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueReceiver", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueReceiver", "<init>()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void close()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueReceiver", "close()");
			}
            // Has no finally block, so if the consumer's close throws, the exit trace record is
            // not written.
            commonConsumer.close();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueReceiver", "close()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual javax.jms.Queue getQueue()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueReceiver", "getQueue()");
			}
			// The cast assumes commonConsumer also implements javax.jms.QueueReceiver; if it does
			// not, this throws InvalidCastException.
			javax.jms.Queue queue = ((javax.jms.QueueReceiver)commonConsumer).getQueue();
			object obj;
			// A null queue fails this test and is returned as null. A temporary queue gets a new
			// wrapper on every call, so two calls return different objects.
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
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueReceiver", "getQueue()", obj);
			}
			object obj2 = obj;
			return (javax.jms.Queue)obj2;
		}

		/// <summary>
		/// Runs once before the type is first used, calling the base class's jj before writing an
		/// identifier record to the trace.
		/// </summary>
		static MQQueueReceiver()
		{
			MQMessageConsumer.jj();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQQueueReceiver", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueReceiver.java");
			}
		}

		/// <summary>
		/// Stores the reference in a default Serializable value; a null receiver gives a value that
		/// holds null.
		/// </summary>
		public static implicit operator java.io.Serializable(MQQueueReceiver mQQueueReceiver)
		{
			java.io.Serializable result = default(java.io.Serializable);
			result.__n419d09ce27d40ccf8a2fb2a7 = mQQueueReceiver;
			return result;
		}

		protected MQQueueReceiver(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
