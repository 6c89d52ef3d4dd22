/*
 * Exposes the standard JMS MessageProducer API by forwarding every call to a provider-neutral
 * JmsMessageProducer held in commonProducer. Getters and setters pass their values straight
 * through and record them with Trace.data when tracing is on. The send overloads first convert
 * arguments: a JMSMessage wrapper is replaced by its delegate, and a non-null destination is cast
 * to MQDestination and swapped for the result of validateDestination. getDestination turns
 * temporary queues and topics back into MQ wrapper objects. The constructor leaves commonProducer
 * unset, so setDelegate must run before any other instance method, or that method hits a null
 * field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using IKVM.Attributes;
using java.io;
using java.lang;
using javax.jms;
using Boolean = java.lang.Boolean;

namespace com.ibm.mq.jms
{
	/// <summary>
	/// Serializable producer that implements both the javax.jms and the common-client producer
	/// interfaces, so one instance can be handed to code expecting either.
	/// </summary>
	[Serializable]
	[Implements(new string[]
	{
		"javax.jms.MessageProducer",
		"com.ibm.msg.client.jms.JmsMessageProducer"
	})]
	public class MQMessageProducer : MQRoot, MessageProducer, JmsMessageProducer, Serializable.__Interface
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void jl()
		{
		}

		// Internal, so instances are only created inside this assembly; the new object has no
		// producer until setDelegate is called.
		[LineNumberTable(new byte[]
		{
			16,
			104,
			103,
			144,
			103,
			146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MQMessageProducer()
		{
			// The constructor only records entry and exit when tracing is enabled and does no
			// other work.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQMessageProducer", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQMessageProducer", "<init>()");
			}
		}

		[LineNumberTable(new byte[]
		{
			35,
			103,
			144,
			107,
			103,
			146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQMessageProducer", "close()");
			}
			// Any JMSException from the delegate propagates to the caller, and the exit trace
			// below is then skipped.
			commonProducer.close();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQMessageProducer", "close()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			55,
			108,
			103,
			187
		})]
		public virtual int getDeliveryMode()
		{
			// Getters record their result as a single "getter" data point rather than as a traced
			// entry and exit.
			int deliveryMode = commonProducer.getDeliveryMode();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQMessageProducer", "getDeliveryMode()", "getter", Integer.valueOf(deliveryMode));
			}
			return deliveryMode;
		}

		[LineNumberTable(new byte[]
		{
			71,
			103,
			144,
			98,
			172,
			104,
			113,
			98,
			104,
			113,
			130,
			162,
			103,
			145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual Destination getDestination()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQMessageProducer", "getDestination()");
			}
			// The delegate may hand back its own temporary destination objects; those are
			// rewrapped so callers always see MQ types for temporaries.
			object destination = commonProducer.getDestination();
			object destination2;
			// TemporaryQueue is tested before TemporaryTopic; a null result fails both tests, so
			// null is returned unchanged.
			if (destination is TemporaryQueue)
			{
				destination2 = new MQTemporaryQueue((TemporaryQueue)destination);
			}
			else
			{
				if (destination is TemporaryTopic)
				{
					destination2 = new MQTemporaryTopic((TemporaryTopic)destination);
				}
				else
				{
					// Any other destination, including one that is neither temporary kind, is
					// returned as the delegate produced it.
					destination2 = destination;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQMessageProducer", "getDestination()", destination2);
			}
			return (Destination)destination2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			102,
			108,
			103,
			187
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual bool getDisableMessageID()
		{
			bool result = commonProducer.getDisableMessageID();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQMessageProducer", "getDisableMessageID()", "getter", Boolean.valueOf(result));
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			118,
			108,
			103,
			187
		})]
		public virtual bool getDisableMessageTimestamp()
		{
			bool result = commonProducer.getDisableMessageTimestamp();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQMessageProducer", "getDisableMessageTimestamp()", "getter", Boolean.valueOf(result));
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			71,
			108,
			103,
			187
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual int getPriority()
		{
			int priority = commonProducer.getPriority();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQMessageProducer", "getPriority()", "getter", Integer.valueOf(priority));
			}
			return priority;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			90,
			108,
			103,
			187
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual long getTimeToLive()
		{
			long timeToLive = commonProducer.getTimeToLive();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQMessageProducer", "getTimeToLive()", "getter", Long.valueOf(timeToLive));
			}
			return timeToLive;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			113,
			103,
			190,
			119,
			98,
			136,
			140,
			109,
			103,
			146
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void send(Destination destination, Message message)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQMessageProducer", "send(Destination,Message)", new object[]
				{
					destination,
					message
				});
			}
			// A null destination is passed on as null. A non-null one must be an MQDestination, or
			// the cast throws InvalidCastException before anything is sent; validateDestination
			// supplies the object the delegate works with.
			JmsDestination destination2 = (destination == null) ? null : (JmsDestination)((MQDestination)destination).validateDestination();
			Message message2 = message;
			// Only JMSMessage wrappers are unwrapped to their delegate; any other Message
			// implementation, or null, goes to the delegate as given.
			if (message is JMSMessage)
			{
				message2 = ((JMSMessage)message).getDelegate();
			}
			// The exit trace runs only if the send returns normally.
			commonProducer.send(destination2, message2);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQMessageProducer", "send(Destination,Message)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160,
			149,
			103,
			223,
			28,
			119,
			98,
			136,
			140,
			114,
			103,
			178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void send(Destination destination, Message message, int deliveryMode, int priority, long timeToLive)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQMessageProducer", "send(Destination,Message,int,int,long)", new object[]
				{
					destination,
					message,
					Integer.valueOf(deliveryMode),
					Integer.valueOf(priority),
					Long.valueOf(timeToLive)
				});
			}
			// Destination handling matches the two-argument overload: null stays null, otherwise
			// it is cast to MQDestination and validated.
			JmsDestination destination2 = (destination == null) ? null : (JmsDestination)((MQDestination)destination).validateDestination();
			Message message2 = message;
			// Unwrapping is the same as in the other send overloads, so a wrapped message never
			// reaches the delegate directly.
			if (message is JMSMessage)
			{
				message2 = ((JMSMessage)message).getDelegate();
			}
			// The explicit delivery mode, priority and time to live are passed through unchanged;
			// any range checking is left to the delegate.
			commonProducer.send(destination2, message2, deliveryMode, priority, timeToLive);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQMessageProducer", "send(Destination,Message,int,int,long)");
			}
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			177,
			103,
			218,
			98,
			136,
			140,
			108,
			103,
			146
		})]
		public virtual void send(Message message)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQMessageProducer", "send(Message)", new object[]
				{
					message
				});
			}
			// Without a destination argument, only the message is converted before forwarding.
			Message message2 = message;
			if (message is JMSMessage)
			{
				message2 = ((JMSMessage)message).getDelegate();
			}
			commonProducer.send(message2);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQMessageProducer", "send(Message)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160,
			205,
			103,
			223,
			23,
			98,
			136,
			140,
			112,
			103,
			146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void send(Message message, int deliveryMode, int priority, long timeToLive)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQMessageProducer", "send(Message,int,int,long)", new object[]
				{
					message,
					Integer.valueOf(deliveryMode),
					Integer.valueOf(priority),
					Long.valueOf(timeToLive)
				});
			}
			Message message2 = message;
			if (message is JMSMessage)
			{
				message2 = ((JMSMessage)message).getDelegate();
			}
			// The per-send settings are forwarded as given, with no checks in this class.
			commonProducer.send(message2, deliveryMode, priority, timeToLive);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQMessageProducer", "send(Message,int,int,long)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			224,
			103,
			182,
			103,
			135
		})]
		internal virtual void setDelegate(JmsMessageProducer commonProducer)
		{
			// The new producer is traced before it is stored.
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQMessageProducer", "setDelegate(JmsMessageProducer)", "setter", commonProducer);
			}
			// Both the typed field used by every forwarding method and the inherited @delegate
			// field are set to the same object, so the two stay in step.
			this.commonProducer = commonProducer;
			@delegate = commonProducer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			246,
			103,
			187,
			142
		})]
		public virtual void setDeliveryMode(int deliveryMode)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQMessageProducer", "setDeliveryMode(int)", "setter", Integer.valueOf(deliveryMode));
			}
			// Setters trace the value and then forward it; no validation happens here, so invalid
			// values are rejected, if at all, by the delegate.
			commonProducer.setDeliveryMode(deliveryMode);
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			46,
			130,
			103,
			187,
			142
		})]
		public virtual void setDisableMessageID(bool value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQMessageProducer", "setDisableMessageID(boolean)", "setter", Boolean.valueOf(value));
			}
			// Forwarded as given; this class keeps no copy of the flag.
			commonProducer.setDisableMessageID(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			42,
			130,
			103,
			187,
			142
		})]
		public virtual void setDisableMessageTimestamp(bool value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQMessageProducer", "setDisableMessageTimestamp(boolean)", "setter", Boolean.valueOf(value));
			}
			// Forwarded as given; this class keeps no copy of the flag.
			commonProducer.setDisableMessageTimestamp(value);
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161,
			53,
			103,
			187,
			142
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPriority(int priority)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQMessageProducer", "setPriority(int)", "setter", Integer.valueOf(priority));
			}
			// No range check on priority here; the delegate decides what is accepted.
			commonProducer.setPriority(priority);
		}

		[LineNumberTable(new byte[]
		{
			161,
			74,
			103,
			187,
			142
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setTimeToLive(long timeToLive)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQMessageProducer", "setTimeToLive(long)", "setter", Long.valueOf(timeToLive));
			}
			// The value is forwarded unchanged, with no local check.
			commonProducer.setTimeToLive(timeToLive);
		}

		[LineNumberTable(new byte[]
		{
			159,
			132,
			165,
			103,
			155
		})]
		static MQMessageProducer()
		{
			// The static initializer only writes a fixed identification string to the trace when
			// tracing is on.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQMessageProducer", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQMessageProducer.java");
			}
		}

		// Implicit conversion to the Serializable wrapper struct, which holds this producer as its
		// single field.
		[HideFromJava]
		public static implicit operator Serializable(MQMessageProducer mqMessageProducer)
		{
			Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = mqMessageProducer;
			return result;
		}

		// Deserialization constructor; it only restores base-class state, so commonProducer is
		// null afterwards until setDelegate is called again.
		[HideFromJava]
		protected MQMessageProducer(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// Fixed serialization version identifier for this class.
		private const long serialVersionUID = 5533585627918234225L;

		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. (c) Copyright Example Corp. 2008, 2011 All Rights Reserved.";

		// Delegate that every public operation forwards to; assigned by setDelegate and null until
		// then.
		protected internal JmsMessageProducer commonProducer;
	}
}
