/*
 * Wraps a lower-level topic subscriber held in the inherited commonConsumer field. getTopic
 * forwards to that delegate and wraps a temporary topic in a new MQTemporaryTopic, while the
 * obsolete getQueue never returns a queue and instead always throws a JMSException built from a
 * message catalogue entry. Instances are made by MQTopicSession.createSubscriber, which attaches
 * the delegate through setDelegate right after construction.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	[Serializable]
	[ImplementsAttribute(new string[]
	{
		"javax.jms.TopicSubscriber",
		"com.ibm.msg.client.jms.JmsTopicSubscriber"
	})]
	public class MQTopicSubscriber : MQMessageConsumer, javax.jms.TopicSubscriber, javax.jms.MessageConsumer, com.ibm.msg.client.jms.JmsTopicSubscriber, com.ibm.msg.client.jms.JmsMessageConsumer, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		private const long serialVersionUID = -1044175374636601629L;
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void initializeClass()
		{
		}
		
		// Internal, so subscribers are only built inside the assembly; no delegate is set here,
		// and getTopic depends on the one setDelegate attaches afterwards.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			22,
			104,
			103,
			144,
			103,
			146
		})]
		internal MQTopicSubscriber() : base()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicSubscriber", "<init>()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicSubscriber", "<init>()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			42,
			103,
			144,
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
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicSubscriber", "getTopic()");
			}
			// The cast throws if commonConsumer does not hold a JmsTopicSubscriber.
			global::javax.jms.Topic topic = ((global::com.ibm.msg.client.jms.JmsTopicSubscriber)this.commonConsumer).getTopic();
			object result;
			// Each call wraps a temporary topic in a new MQTemporaryTopic, so repeated calls give
			// distinct objects; other topics, and null, are returned unchanged.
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
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTopicSubscriber", "getTopic()", result);
			}
			return (global::javax.jms.Topic)result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			69,
			103,
			144,
			102,
			113,
			113,
			177,
			103,
			145
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[Obsolete]
		public virtual global::javax.jms.Queue getQueue()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTopicSubscriber", "getQueue()");
			}
			// Insert values for the error text, keyed by XMSC_INSERT_METHOD and XMSC_INSERT_TYPE,
			// are passed with message key JMSMQ1112 to NLSServices.createException, whose result
			// is cast to JMSException.
			global::java.util.HashMap hashMap = new global::java.util.HashMap();
			hashMap.put("XMSC_INSERT_METHOD", "getQueue()");
			hashMap.put("XMSC_INSERT_TYPE", "TopicSubscriber");
			global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ1112", hashMap);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The exception is traced before it is thrown, so a trace shows this call even
				// though no exit record follows.
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.MQTopicSubscriber", "getQueue()", ex);
			}
			throw ex;
		}
		
		// Constructor used by .NET runtime serialization; it only forwards to the base
		// constructor.
		[HideFromJava]
		protected MQTopicSubscriber(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		
		// Runs once, before first use: a static member of MQMessageConsumer is called, then, with
		// tracing on, this class's identifier string is recorded.
		[LineNumberTable(new byte[]
		{
			159,
			130,
			165,
			103,
			155
		})]
		static MQTopicSubscriber()
		{
			MQMessageConsumer.jj();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQTopicSubscriber", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQTopicSubscriber.java");
			}
		}
	}
}
