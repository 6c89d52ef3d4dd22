/*
 * Provides a queue-only JMS session that wraps a shared session object. createReceiver and
 * createSender build an MQQueueReceiver or MQQueueSender and give it a delegate made by the
 * inherited commonSess after validateDestination converts the queue argument. The generic
 * createConsumer and createProducer overloads first check that the destination is a queue, then
 * route to createReceiver or createSender. Each public method wraps its work in Trace entry and
 * exit calls that run only while Trace.isOn is set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	[global::IKVM.Attributes.Implements(new string[] { "javax.jms.QueueSession", "com.ibm.msg.client.jms.JmsQueueSession" })]
	[Serializable]
	public class MQQueueSession : global::com.ibm.mq.jms.MQSession, global::javax.jms.QueueSession, global::javax.jms.Session, global::java.lang.Runnable, global::com.ibm.msg.client.jms.JmsQueueSession
	{
		// Runs once when the class is first used; it writes the source identification string to
		// trace only if tracing is already on at that moment.
		static MQQueueSession()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQQueueSession", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueSession.java");
			}
		}

		[LineNumberTable(18), MethodImpl(MethodImplOptions.NoInlining)]
		internal MQQueueSession()
		{
			// Trace.isOn is read again before the exit call, so a trace switched on or off during
			// construction gives an entry without an exit or the other way round.
			bool isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSession", "<init>()");
			}
			isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSession", "<init>()");
			}
		}

		// Returns a receiver whose work is done by the delegate it holds, so the wrapper is usable
		// only after setDelegate has run.
		[LineNumberTable(37), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		public virtual global::javax.jms.QueueReceiver createReceiver(global::javax.jms.Queue queue)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSession", "createReceiver(Queue)", new object[] { queue });
			}
			MQQueueReceiver mqqueueReceiver = new MQQueueReceiver();
			global::com.ibm.msg.client.jms.JmsQueue destination = null;
			// A null queue is passed on as a null destination, so the delegate session decides
			// what a null queue means.
			if (queue != null)
			{
				// The cast to MQQueue throws InvalidCastException for any Queue of another class;
				// validateDestination returns the JmsQueue form the shared session takes.
				destination = (global::com.ibm.msg.client.jms.JmsQueue)((MQQueue)queue).validateDestination();
			}
			// commonSess is cast to JmsQueueSession, so the shared session object must support the
			// queue interface for this call to work.
			mqqueueReceiver.setDelegate((global::com.ibm.msg.client.jms.JmsQueueReceiver)((global::com.ibm.msg.client.jms.JmsQueueSession)this.commonSess).createReceiver(destination));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSession", "createReceiver(Queue)", mqqueueReceiver);
			}
			return mqqueueReceiver;
		}

		// Same steps as createReceiver(Queue), but the selector string is passed unchanged to the
		// delegate session, which applies it.
		[LineNumberTable(65), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		public virtual global::javax.jms.QueueReceiver createReceiver(global::javax.jms.Queue queue, string selector)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSession", "createReceiver(Queue,String)", new object[] { queue, selector });
			}
			MQQueueReceiver mqqueueReceiver = new MQQueueReceiver();
			global::com.ibm.msg.client.jms.JmsQueue destination = null;
			if (queue != null)
			{
				destination = (global::com.ibm.msg.client.jms.JmsQueue)((MQQueue)queue).validateDestination();
			}
			mqqueueReceiver.setDelegate((global::com.ibm.msg.client.jms.JmsQueueReceiver)((global::com.ibm.msg.client.jms.JmsQueueSession)this.commonSess).createReceiver(destination, selector));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSession", "createReceiver(Queue,String)", mqqueueReceiver);
			}
			return mqqueueReceiver;
		}

		// Mirrors createReceiver(Queue) for sending: the queue is validated if it is not null, and
		// the delegate sender comes from commonSess.
		[LineNumberTable(94), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		public virtual global::javax.jms.QueueSender createSender(global::javax.jms.Queue queue)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSession", "createSender(Queue)", new object[] { queue });
			}
			MQQueueSender mqqueueSender = new MQQueueSender();
			global::com.ibm.msg.client.jms.JmsQueue destination = null;
			if (queue != null)
			{
				destination = (global::com.ibm.msg.client.jms.JmsQueue)((MQQueue)queue).validateDestination();
			}
			mqqueueSender.setDelegate((global::com.ibm.msg.client.jms.JmsQueueSender)((global::com.ibm.msg.client.jms.JmsQueueSession)this.commonSess).createSender(destination));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSession", "createSender(Queue)", mqqueueSender);
			}
			return mqqueueSender;
		}

		// Accepts any Destination but returns a QueueReceiver, so callers of the generic API get
		// queue behaviour from this session.
		[LineNumberTable(117), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		public override global::javax.jms.MessageConsumer createConsumer(global::javax.jms.Destination destination)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSession", "createConsumer(Destination)", new object[] { destination });
			}
			// The check must come before the cast below, so that a destination that is not a queue
			// is reported here and not as a failed cast.
			this.checkConsumerDestinationIsQueue(destination);
			global::javax.jms.QueueReceiver queueReceiver = this.createReceiver((global::javax.jms.Queue)destination);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSession", "createConsumer(Destination)", queueReceiver);
			}
			return queueReceiver;
		}

		// Same route as createConsumer(Destination), with the selector forwarded to
		// createReceiver(Queue, String).
		[LineNumberTable(new byte[] { 160, 79, 103, 254, 69, 135, 110, 103, 177 }), Throws(new string[] { "javax.jms.JMSException" }), MethodImpl(MethodImplOptions.NoInlining)]
		public override global::javax.jms.MessageConsumer createConsumer(global::javax.jms.Destination destination, string selector)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSession", "createConsumer(Destination,String)", new object[] { destination, selector });
			}
			this.checkConsumerDestinationIsQueue(destination);
			global::javax.jms.QueueReceiver queueReceiver = this.createReceiver((global::javax.jms.Queue)destination, selector);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSession", "createConsumer(Destination,String)", queueReceiver);
			}
			return queueReceiver;
		}

		// Routes to createReceiver(Queue, String) after the queue check, in the same way as the
		// two-argument overload.
		[LineNumberTable(new byte[] { 159, 87, 98, 103, byte.MaxValue, 8, 70, 135, 110, 103, 177 }), Throws(new string[] { "javax.jms.JMSException" }), MethodImpl(MethodImplOptions.NoInlining)]
		public override global::javax.jms.MessageConsumer createConsumer(global::javax.jms.Destination destination, string selector, bool noLocal)
		{
			// noLocal is turned into an int here and turned back into a Boolean for the trace
			// entry.
			int num = noLocal ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSession", "createConsumer(Destination,String,boolean)", new object[] { destination, selector, global::java.lang.Boolean.valueOf(num != 0) });
			}
			this.checkConsumerDestinationIsQueue(destination);
			global::javax.jms.QueueReceiver queueReceiver = this.createReceiver((global::javax.jms.Queue)destination, selector);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSession", "createConsumer(Destination,String,boolean)", queueReceiver);
			}
			return queueReceiver;
		}

		// Returns a QueueSender for a generic Destination; the cast to MQQueue relies on the
		// preceding check having passed.
		[LineNumberTable(new byte[] { 160, 132, 103, 250, 69, 135, 109, 103, 145 }), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		public override global::javax.jms.MessageProducer createProducer(global::javax.jms.Destination destination)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueueSession", "createProducer(Destination)", new object[] { destination });
			}
			this.checkProducerDestinationIsQueue(destination);
			global::javax.jms.QueueSender queueSender = this.createSender((MQQueue)destination);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueueSession", "createProducer(Destination)", queueSender);
			}
			return queueSender;
		}

		// Used by .NET serialization; it only passes the stored data to the base class and does no
		// tracing.
		[HideFromJava]
		protected MQQueueSession(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Java serialization compares this value, so changing it makes objects written under the
		// old value fail to deserialize.
		private const long serialVersionUID = 1L;
	}
}
