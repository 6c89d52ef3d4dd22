/*
 * Exposes an XA session as a publish/subscribe topic session. Each consumer and producer factory
 * checks that the destination is a topic, then forwards to a plain topic session built on first
 * use. getTopicSession wraps the delegate's inner topic session in a new MQTopicSession and caches
 * it in the inherited backingSession field, so later calls and getSession share one instance. The
 * factory overloads differ only in which createSubscriber or createPublisher variant they reach.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.io;
using javax.jms;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms
{
[Serializable]
public class MQXATopicSession : MQXASession, XATopicSession, JmsXATopicSession
{
	
	private const long serialVersionUID = 6705131420655754176L;

	public static void lf()
	{
	}

	/// <summary>
	/// Only traces entry and exit; getTopicSession later casts whatever getDelegate returns to
	/// JmsXATopicSessionImpl, so the delegate must be of that type.
	/// </summary>
	internal MQXATopicSession()
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.jms.MQXATopicSession", "<init>()");
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.jms.MQXATopicSession", "<init>()");
		}
	}

	public virtual TopicSession getTopicSession()
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.jms.MQXATopicSession", "getTopicSession()");
		}
		// The wrapper is built only on the first call; later calls find backingSession set and go
		// straight to the cast below.
		if (null == this.backingSession)
		{
			JmsSession delegate_ = this.getDelegate();
			// A C# cast, so a delegate of any other type raises InvalidCastException here.
			JmsXATopicSessionImpl jmsXaTopicSessionImpl = (JmsXATopicSessionImpl)delegate_;
			JmsTopicSession jmsTopicSession = (JmsTopicSession)jmsXaTopicSessionImpl.getTopicSession();
			MQTopicSession mqTopicSession = new MQTopicSession();
			// Cached before its delegate is attached, so every later call returns this same
			// wrapper.
			this.backingSession = mqTopicSession;
			mqTopicSession.setDelegate(jmsTopicSession);
		}
		MQTopicSession mqTopicSession2 = (MQTopicSession)this.backingSession;
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.jms.MQXATopicSession", "getTopicSession()", mqTopicSession2);
		}
		return mqTopicSession2;
	}

	public override Session getSession()
	{
		// Generic Session callers get the same cached topic session wrapper.
		TopicSession topicSession = this.getTopicSession();
		if (Trace.isOn)
		{
			Trace.data(this, "com.ibm.mq.jms.MQXATopicSession", "getSession()", "getter", topicSession);
		}
		return topicSession;
	}

	public override MessageConsumer createConsumer(javax.jms.Destination destination)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.jms.MQXATopicSession", "createConsumer(Destination)", new object[]
			{
				destination
			});
		}
		// The topic check comes first, so the cast to MQTopic on the next line only sees
		// destinations it has accepted.
		this.checkConsumerDestinationIsTopic(destination);
		TopicSubscriber topicSubscriber = this.getTopicSession().createSubscriber((MQTopic)destination);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.jms.MQXATopicSession", "createConsumer(Destination)", topicSubscriber);
		}
		return topicSubscriber;
	}

	public override MessageConsumer createConsumer(javax.jms.Destination destination, string selector)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.jms.MQXATopicSession", "createConsumer(Destination,String)", new object[]
			{
				destination,
				selector
			});
		}
		this.checkConsumerDestinationIsTopic(destination);
		// noLocal is passed as false, so messages published on this connection are delivered to
		// this subscriber too.
		TopicSubscriber topicSubscriber = this.getTopicSession().createSubscriber((MQTopic)destination, selector, false);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.jms.MQXATopicSession", "createConsumer(Destination,String)", topicSubscriber);
		}
		return topicSubscriber;
	}

	public override MessageConsumer createConsumer(javax.jms.Destination destination, string selector, bool noLocal)
	{
		// The flag is held as 1 or 0 and turned back into a boolean for both the trace and the
		// subscriber call; for example, true becomes 1, and num != 0 gives true again.
		int num = noLocal ? 1 : 0;
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.jms.MQXATopicSession", "createConsumer(Destination,String,boolean)", new object[]
			{
				destination,
				selector,
				java.lang.Boolean.valueOf(num != 0)
			});
		}
		this.checkConsumerDestinationIsTopic(destination);
		TopicSubscriber topicSubscriber = this.getTopicSession().createSubscriber((MQTopic)destination, selector, num != 0);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.jms.MQXATopicSession", "createConsumer(Destination,String,boolean)", topicSubscriber);
		}
		return topicSubscriber;
	}

	public override MessageProducer createProducer(javax.jms.Destination destination)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.mq.jms.MQXATopicSession", "createProducer(Destination)", new object[]
			{
				destination
			});
		}
		// Producers use their own topic check, then get a publisher from the same cached topic
		// session.
		this.checkProducerDestinationIsTopic(destination);
		TopicPublisher topicPublisher = this.getTopicSession().createPublisher((MQTopic)destination);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.jms.MQXATopicSession", "createProducer(Destination)", topicPublisher);
		}
		return topicPublisher;
	}

	static MQXATopicSession()
	{
		// Runs MQXASession.lb before the trace check, when this type is first initialised.
		MQXASession.lb();
		if (Trace.isOn)
		{
			Trace.data("com.ibm.mq.jms.MQXATopicSession", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXATopicSession.java");
		}
	}

	[HideFromJava]
	public static implicit operator Serializable(MQXATopicSession value)
	{
		// A reference conversion only: the same object is returned as the Serializable interface.
		return (Serializable)(object)value;
	}

	/// <summary>
	/// Passes the serialization data straight to the base class; this class declares no instance
	/// fields of its own to restore.
	/// </summary>
	[HideFromJava]
	protected MQXATopicSession(SerializationInfo serializationInfo, StreamingContext streamingContext)
		: base(serializationInfo, streamingContext)
	{
	}

    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
}
}
