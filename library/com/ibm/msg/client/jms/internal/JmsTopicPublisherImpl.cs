/*
 * Specialises the generic message producer for topics: the publisher remembers the topic it was
 * created for and exposes the TopicPublisher publish overloads. Each publish overload only traces
 * entry and exit around the matching inherited send overload, so delivery, defaults and validation
 * all come from the base producer. getTopic returns the stored topic once the inherited state
 * object's closed check has returned. Construction passes the topic and session to the base
 * constructor, and this class keeps its own reference to the topic.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.jms.@internal;
using java.io;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.jms.@internal
{
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsTopicPublisher" })]
	[Serializable]
	public class JmsTopicPublisherImpl : JmsMessageProducerImpl, JmsTopicPublisher, JmsMessageProducer, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, global::java.util.Map, MessageProducer, TopicPublisher
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void uk()
		{
		}

		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			27, 106, 103, 222, 103, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JmsTopicPublisherImpl([In] global::javax.jms.Topic topic, [In] JmsSessionImpl session)
			: base(topic, session)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "<init>(Topic,JmsSessionImpl)", new object[]
				{
					topic,
					session
				});
			}
			// The topic is kept in this class's own field even though the base constructor also
			// received it. getTopic reads this field, and nothing here checks it for null.
			this.topic = topic;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "<init>(Topic,JmsSessionImpl)");
			}
		}

		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			48, 112, 103, 187
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::javax.jms.Topic getTopic()
		{
			// The closed check comes before both tracing and the return, so the topic is handed
			// out only after state.checkNotClosed, given the code JMSCC0026, has returned.
			base.state.checkNotClosed("JMSCC0026");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "getTopic()", "getter", this.topic);
			}
			return this.topic;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			64, 103, 255, 23, 69, 139, 103, 178
		})]
		public virtual void publish([In] global::javax.jms.Message message, [In] int deliveryMode, [In] int priority, [In] long expiry)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "publish(Message,int,int,long)", new object[]
				{
					message,
					global::java.lang.Integer.valueOf(deliveryMode),
					global::java.lang.Integer.valueOf(priority),
					global::java.lang.Long.valueOf(expiry)
				});
			}
			// Publishes to the publisher's own destination with explicit delivery mode, priority
			// and expiry. The expiry long is forwarded without conversion, and all checking of
			// these values is done by send.
			this.send(message, deliveryMode, priority, expiry);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "publish(Message,int,int,long)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			86, 103, 218, 135, 103, 178
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void publish([In] global::javax.jms.Message message)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "publish(Message)", new object[] { message });
			}
			// This form takes no quality-of-service arguments, so the delivery mode, priority and
			// expiry used are whatever the single-argument send applies.
			this.send(message);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "publish(Message)");
			}
		}

		[LineNumberTable(new byte[]
		{
			108, 103, 255, 28, 69, 141, 103, 178
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void publish([In] global::javax.jms.Topic topic, [In] global::javax.jms.Message message, [In] int deliveryMode, [In] int priority, [In] long expiry)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "publish(Topic,Message,int,int,long)", new object[]
				{
					topic,
					message,
					global::java.lang.Integer.valueOf(deliveryMode),
					global::java.lang.Integer.valueOf(priority),
					global::java.lang.Long.valueOf(expiry)
				});
			}
			// Here the topic argument, not the stored topic field, is the destination; the field
			// is neither read nor changed. Whether a publisher bound to one topic may name another
			// is decided by send.
			this.send(topic, message, deliveryMode, priority, expiry);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "publish(Topic,Message,int,int,long)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			160, 66, 103, 222, 136, 103, 178
		})]
		public virtual void publish([In] global::javax.jms.Topic topic, [In] global::javax.jms.Message message)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "publish(Topic,Message)", new object[]
				{
					topic,
					message
				});
			}
			// Works like the five-argument form, but leaves delivery mode, priority and expiry to
			// the two-argument send.
			this.send(topic, message);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "publish(Topic,Message)");
			}
		}

		[HideFromJava]
		public static implicit operator Serializable(JmsTopicPublisherImpl publisher)
		{
			Serializable result;
			// The implicit conversion wraps the publisher in the Serializable struct by storing
			// the reference in its field; the publisher itself is not copied.
			result.__n419d09ce27d40ccf8a2fb2a7 = publisher;
			return result;
		}

		// Deserialization goes entirely through the base constructor; the topic field is not
		// restored here.
		[HideFromJava]
		protected JmsTopicPublisherImpl(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 132, 133, 103, 187
		})]
		// Class set-up hook that callers run first; the static constructor does the work.
		public static void com_ibm_msg_client_jms_internal_JmsTopicPublisherImpl__logLoad() { }

		static JmsTopicPublisherImpl()
		{
			// JmsMessageProducerImpl.tn runs first; after that, sccsid is traced only if tracing
			// is already on when the type is initialised.
			JmsMessageProducerImpl.tn();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsTopicPublisherImpl", "static", "SCCS id", JmsTopicPublisherImpl.sccsid);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Set once in the constructor and read by getTopic. Because it is internal, other classes
		// in the same assembly can also read or replace it.
		internal global::javax.jms.Topic topic;

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsTopicPublisherImpl.java";

		private const long serialVersionUID = 3558935369273881843L;
	}
}
