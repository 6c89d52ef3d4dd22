/*
 * Wraps a lower-level topic publisher held in the inherited commonProducer field and forwards
 * getTopic and every publish overload to it. Each publish overload first unwraps a JMSMessage into
 * the object its getDelegate returns, so the lower layer receives that object rather than the
 * wrapper; any other Message passes unchanged. The overloads that take a Topic also convert it
 * through MQTopic.validateDestination, leaving null as null. On the way back, getTopic wraps a
 * temporary topic in a fresh MQTemporaryTopic. Instances come from MQTopicSession.createPublisher,
 * which builds one with the internal constructor and then calls setDelegate on it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	[Serializable]
	[ImplementsAttribute(new string[]
	{
		"javax.jms.TopicPublisher",
		"com.ibm.msg.client.jms.JmsTopicPublisher"
	})]
	public class MQTopicPublisher : MQMessageProducer, javax.jms.TopicPublisher, javax.jms.MessageProducer, com.ibm.msg.client.jms.JmsTopicPublisher, com.ibm.msg.client.jms.JmsMessageProducer, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		// Version identifier for Java-style serialization of this class; changing it makes
		// previously serialized forms of the class incompatible.
		private const long serialVersionUID = -8309134733986131222L;
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void initializeClass()
		{
		}
		
		// Internal, so code outside the assembly cannot build a publisher directly; the
		// constructor only writes trace records and attaches no delegate, which
		// MQTopicSession.createPublisher supplies through setDelegate straight after construction.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			21,
			104,
			103,
			144,
			103,
			146
		})]
		internal MQTopicPublisher() : base()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicPublisher", "<init>()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicPublisher", "<init>()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			41,
			103,
			176,
			98,
			177,
			104,
			113,
			130,
			162,
			103,
			145
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual global::javax.jms.Topic getTopic()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicPublisher", "getTopic()");
			}
			// Asks the delegate for its topic; the cast throws if commonProducer does not hold a
			// JmsTopicPublisher.
			global::javax.jms.Topic topic = ((global::com.ibm.msg.client.jms.JmsTopicPublisher)this.commonProducer).getTopic();
			object result;
			// A temporary topic gets a new MQTemporaryTopic wrapper on every call, so two calls
			// for the same topic return different objects; any other topic, including null (an
			// is-test on null is false), is returned exactly as the delegate gave it.
			if (topic is global::javax.jms.TemporaryTopic)
			{
				MQTemporaryTopic.kl();
				result = new global::com.ibm.mq.jms.MQTemporaryTopic((global::javax.jms.TemporaryTopic)topic);
			}
			else
			{
				result = topic;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicPublisher", "getTopic()", result);
			}
			return (global::javax.jms.Topic)result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			71,
			103,
			186,
			119,
			113,
			103,
			146
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void publish(global::javax.jms.Message message)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicPublisher", "publish(Message)", new object[]
				{
					message
				});
			}
			// A JMSMessage is swapped for the object from its getDelegate; any other Message, and
			// null, is passed on as given.
			global::javax.jms.Message delegateMessage = !(message is global::com.ibm.jms.JMSMessage) ? message : ((global::com.ibm.jms.JMSMessage)message).getDelegate();
			((global::com.ibm.msg.client.jms.JmsTopicPublisher)this.commonProducer).publish(delegateMessage);
			// The exit record is written only when the delegate returns normally; an exception
			// from publish skips it, as there is no try/finally.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicPublisher", "publish(Message)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			95,
			103,
			223,
			23,
			119,
			117,
			103,
			146
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void publish(global::javax.jms.Message message, int deliveryMode, int priority, long timeToLive)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicPublisher", "publish(Message,int,int,long)", new object[]
				{
					message,
					global::java.lang.Integer.valueOf(deliveryMode),
					global::java.lang.Integer.valueOf(priority),
					global::java.lang.Long.valueOf(timeToLive)
				});
			}
			// Same unwrapping as the one-argument overload; delivery mode, priority and time to
			// live are not checked here and go to the delegate unchanged.
			global::javax.jms.Message delegateMessage = !(message is global::com.ibm.jms.JMSMessage) ? message : ((global::com.ibm.jms.JMSMessage)message).getDelegate();
			((global::com.ibm.msg.client.jms.JmsTopicPublisher)this.commonProducer).publish(delegateMessage, deliveryMode, priority, timeToLive);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicPublisher", "publish(Message,int,int,long)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			118,
			103,
			190,
			119,
			119,
			114,
			103,
			146
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void publish(global::javax.jms.Topic topic, global::javax.jms.Message message)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicPublisher", "publish(Topic,Message)", new object[]
				{
					topic,
					message
				});
			}
			// A null topic stays null and is handed on as null; a non-null topic must be an
			// MQTopic or the cast throws before anything is published, and the value from
			// validateDestination is then cast to JmsTopic.
			global::com.ibm.msg.client.jms.JmsTopic jmsTopic = (topic == null) ? null : ((global::com.ibm.msg.client.jms.JmsTopic)((global::com.ibm.mq.jms.MQTopic)topic).validateDestination());
			global::javax.jms.Message delegateMessage = !(message is global::com.ibm.jms.JMSMessage) ? message : ((global::com.ibm.jms.JMSMessage)message).getDelegate();
			((global::com.ibm.msg.client.jms.JmsTopicPublisher)this.commonProducer).publish(jmsTopic, delegateMessage);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicPublisher", "publish(Topic,Message)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			81,
			103,
			223,
			28,
			119,
			119,
			119,
			103,
			146
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void publish(global::javax.jms.Topic topic, global::javax.jms.Message message, int deliveryMode, int priority, long timeToLive)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicPublisher", "publish(Topic,Message,int,int,long)", new object[]
				{
					topic,
					message,
					global::java.lang.Integer.valueOf(deliveryMode),
					global::java.lang.Integer.valueOf(priority),
					global::java.lang.Long.valueOf(timeToLive)
				});
			}
			// Topic conversion and message unwrapping both finish before the delegate call, so a
			// topic that fails the casts stops the call before the message reaches the lower
			// layer.
			global::com.ibm.msg.client.jms.JmsTopic jmsTopic = (topic == null) ? null : ((global::com.ibm.msg.client.jms.JmsTopic)((global::com.ibm.mq.jms.MQTopic)topic).validateDestination());
			global::javax.jms.Message delegateMessage = !(message is global::com.ibm.jms.JMSMessage) ? message : ((global::com.ibm.jms.JMSMessage)message).getDelegate();
			((global::com.ibm.msg.client.jms.JmsTopicPublisher)this.commonProducer).publish(jmsTopic, delegateMessage, deliveryMode, priority, timeToLive);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicPublisher", "publish(Topic,Message,int,int,long)");
			}
		}
		
		// Constructor used by .NET runtime serialization for this Serializable type; it adds
		// nothing to what the base constructor restores.
		[HideFromJava]
		protected MQTopicPublisher(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		
		// Runs once, before the type is first used: it calls a static member of MQMessageProducer
		// first, then, only when tracing is on, records this class's identifier string.
		[LineNumberTable(new byte[]
		{
			159,
			130,
			133,
			103,
			155
		})]
		static MQTopicPublisher()
		{
			MQMessageProducer.jl();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQTopicPublisher", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQTopicPublisher.java");
			}
		}
	}
}
