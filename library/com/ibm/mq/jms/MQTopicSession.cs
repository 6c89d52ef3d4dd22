/*
 * Topic-specific session wrapper that builds MQTopicPublisher and MQTopicSubscriber objects around
 * producers and consumers obtained from the lower-level session held in the inherited commonSess
 * field. Every creation path keeps the same order: convert a non-null MQTopic through
 * validateDestination, construct an empty wrapper with its internal constructor, ask commonSess
 * for the matching object, and attach it with setDelegate. The generic createConsumer and
 * createProducer overrides first run the inherited topic check on the Destination and then route
 * to createSubscriber or createPublisher, so these overrides return topic subscribers and
 * publishers. Trace entry and exit records surround each public method when tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	[Serializable]
	[ImplementsAttribute(new string[]
	{
		"javax.jms.TopicSession",
		"com.ibm.msg.client.jms.JmsTopicSession"
	})]
	public class MQTopicSession : MQSession, javax.jms.TopicSession, javax.jms.Session, java.lang.Runnable, com.ibm.msg.client.jms.JmsTopicSession, com.ibm.msg.client.jms.JmsSession, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		// Version identifier for Java-style serialization of this class; changing it makes
		// previously serialized sessions incompatible.
		private const long serialVersionUID = -2575226792235452790L;
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void initializeClass()
		{
		}
		
		// Internal, so sessions of this type are made only inside the assembly; the constructor
		// writes trace records and leaves all state to the base constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			20,
			104,
			103,
			144,
			103,
			146
		})]
		internal MQTopicSession() : base()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicSession", "<init>()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicSession", "<init>()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			68,
			103,
			186,
			130,
			99,
			145,
			102,
			156,
			103,
			145
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual global::javax.jms.TopicSubscriber createSubscriber(global::javax.jms.Topic topic)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicSession", "createSubscriber(Topic)", new object[]
				{
					topic
				});
			}
			// A null topic passes to commonSess as null; a non-null argument must be an MQTopic,
			// otherwise the cast throws before any subscriber wrapper is built.
			global::com.ibm.msg.client.jms.JmsTopic jmsTopic = null;
			if (topic != null)
			{
				jmsTopic = (global::com.ibm.msg.client.jms.JmsTopic)((global::com.ibm.mq.jms.MQTopic)topic).validateDestination();
			}
			// The wrapper exists before its delegate does; if commonSess.createSubscriber or the
			// cast to JmsTopicSubscriber throws, this object is dropped and never returned, so a
			// caller never sees a subscriber without a delegate.
			global::com.ibm.mq.jms.MQTopicSubscriber subscriber = new global::com.ibm.mq.jms.MQTopicSubscriber();
			subscriber.setDelegate((global::com.ibm.msg.client.jms.JmsTopicSubscriber)((global::com.ibm.msg.client.jms.JmsTopicSession)this.commonSess).createSubscriber(jmsTopic));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicSession", "createSubscriber(Topic)", subscriber);
			}
			return subscriber;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			104,
			66,
			103,
			191,
			8,
			130,
			99,
			145,
			102,
			158,
			103,
			177
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual global::javax.jms.TopicSubscriber createSubscriber(global::javax.jms.Topic topic, string selector, bool noLocal)
		{
			// The flag is held as 1 or 0 and turned back into a bool for both the trace record and
			// the delegate call, so the value reaching commonSess always equals noLocal.
			int noLocalValue = noLocal ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicSession", "createSubscriber(Topic,String,boolean)", new object[]
				{
					topic,
					selector,
					global::java.lang.Boolean.valueOf(noLocalValue != 0)
				});
			}
			global::com.ibm.msg.client.jms.JmsTopic jmsTopic = null;
			if (topic != null)
			{
				jmsTopic = (global::com.ibm.msg.client.jms.JmsTopic)((global::com.ibm.mq.jms.MQTopic)topic).validateDestination();
			}
			global::com.ibm.mq.jms.MQTopicSubscriber subscriber = new global::com.ibm.mq.jms.MQTopicSubscriber();
			// Selector and noLocal go to commonSess unchanged; this method does no checking of the
			// selector text, and a null selector is passed on as null.
			subscriber.setDelegate((global::com.ibm.msg.client.jms.JmsTopicSubscriber)((global::com.ibm.msg.client.jms.JmsTopicSession)this.commonSess).createSubscriber(jmsTopic, selector, noLocalValue != 0));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicSession", "createSubscriber(Topic,String,boolean)", subscriber);
			}
			return subscriber;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			39,
			103,
			186,
			98,
			99,
			145,
			134,
			156,
			103,
			145
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual global::javax.jms.TopicPublisher createPublisher(global::javax.jms.Topic topic)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicSession", "createPublisher(Topic)", new object[]
				{
					topic
				});
			}
			// Same topic handling as createSubscriber: null stays null, so createPublisher(null)
			// asks commonSess for a publisher with no fixed topic, the case served by the
			// Topic-taking publish overloads of MQTopicPublisher.
			global::com.ibm.msg.client.jms.JmsTopic jmsTopic = null;
			if (topic != null)
			{
				jmsTopic = (global::com.ibm.msg.client.jms.JmsTopic)((global::com.ibm.mq.jms.MQTopic)topic).validateDestination();
			}
			// Built empty and given its delegate by setDelegate before being returned; if
			// commonSess.createPublisher throws, the wrapper is discarded.
			global::com.ibm.mq.jms.MQTopicPublisher publisher = new global::com.ibm.mq.jms.MQTopicPublisher();
			publisher.setDelegate((global::com.ibm.msg.client.jms.JmsTopicPublisher)((global::com.ibm.msg.client.jms.JmsTopicSession)this.commonSess).createPublisher(jmsTopic));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicSession", "createPublisher(Topic)", publisher);
			}
			return publisher;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			67,
			103,
			250,
			69,
			135,
			109,
			103,
			145
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override global::javax.jms.MessageConsumer createConsumer(global::javax.jms.Destination destination)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicSession", "createConsumer(Destination)", new object[]
				{
					destination
				});
			}
			// The inherited consumer check runs before the cast to MQTopic; any non-null
			// Destination that passes the check but is not an MQTopic still makes the cast throw.
			this.checkConsumerDestinationIsTopic(destination);
			global::javax.jms.TopicSubscriber topicSubscriber = this.createSubscriber((global::com.ibm.mq.jms.MQTopic)destination);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicSession", "createConsumer(Destination)", topicSubscriber);
			}
			return topicSubscriber;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			93,
			103,
			254,
			69,
			135,
			111,
			103,
			177
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override global::javax.jms.MessageConsumer createConsumer(global::javax.jms.Destination destination, string selector)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicSession", "createConsumer(Destination,String)", new object[]
				{
					destination,
					selector
				});
			}
			this.checkConsumerDestinationIsTopic(destination);
			// This overload fixes noLocal to false, so under JMS rules messages published on the
			// same connection are still delivered to the subscriber.
			global::javax.jms.TopicSubscriber topicSubscriber = this.createSubscriber((global::com.ibm.mq.jms.MQTopic)destination, selector, false);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicSession", "createConsumer(Destination,String)", topicSubscriber);
			}
			return topicSubscriber;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			84,
			162,
			103,
			255,
			8,
			70,
			135,
			111,
			103,
			177
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override global::javax.jms.MessageConsumer createConsumer(global::javax.jms.Destination destination, string selector, bool noLocal)
		{
			int noLocalValue = noLocal ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicSession", "createConsumer(Destination,String,boolean)", new object[]
				{
					destination,
					selector,
					global::java.lang.Boolean.valueOf(noLocalValue != 0)
				});
			}
			// Same order as the other overloads: check, then cast, then createSubscriber with the
			// caller's selector and noLocal.
			this.checkConsumerDestinationIsTopic(destination);
			global::javax.jms.TopicSubscriber topicSubscriber = this.createSubscriber((global::com.ibm.mq.jms.MQTopic)destination, selector, noLocalValue != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicSession", "createConsumer(Destination,String,boolean)", topicSubscriber);
			}
			return topicSubscriber;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			147,
			103,
			250,
			69,
			135,
			109,
			103,
			145
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override global::javax.jms.MessageProducer createProducer(global::javax.jms.Destination destination)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicSession", "createProducer(Destination)", new object[]
				{
					destination
				});
			}
			// Producer-side counterpart of createConsumer: the inherited producer check, then the
			// cast to MQTopic, then createPublisher with its null handling.
			this.checkProducerDestinationIsTopic(destination);
			global::javax.jms.TopicPublisher topicPublisher = this.createPublisher((global::com.ibm.mq.jms.MQTopic)destination);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicSession", "createProducer(Destination)", topicPublisher);
			}
			return topicPublisher;
		}
		
		// Constructor used by .NET runtime serialization for this Serializable type; it only
		// forwards to the base constructor.
		[HideFromJava]
		protected MQTopicSession(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		
		// Runs once, before the type is first used: a static member of MQSession is called first,
		// then, with tracing on, this class's identifier string is recorded.
		[LineNumberTable(new byte[]
		{
			159,
			130,
			69,
			103,
			155
		})]
		static MQTopicSession()
		{
			MQSession.kh();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQTopicSession", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQTopicSession.java");
			}
		}
	}
}
