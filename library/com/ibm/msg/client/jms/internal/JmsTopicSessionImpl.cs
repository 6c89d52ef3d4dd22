/*
 * Topic-domain JMS session that creates publishers and subscribers by forwarding to the generic
 * createProducer and createConsumer of JmsSessionImpl, then casting the results to the topic
 * interfaces. Each public method wraps that call in trace entry and exit records. Those records
 * are built only when Trace.isOn, so the argument arrays cost nothing while tracing is off.
 * Instances are built in one of three ways: from a connection with explicit transaction and
 * acknowledge settings, from an XA topic session, or through .NET serialization. Type
 * initialisation calls the base type's ue() before it traces the identifier string.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.lang;
using javax.jms;

namespace com.ibm.msg.client.jms.@internal
{

	[Implements(new string[] { "com.ibm.msg.client.jms.JmsTopicSession" })]
	[Serializable]
	public class JmsTopicSessionImpl : JmsSessionImpl, JmsTopicSession, JmsSession, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, java.util.Map, Session, java.lang.Runnable, TopicSession
	{
		// Lets this session be passed where the Serializable struct type is expected, by storing
		// the reference in the struct's wrapped field.
		[HideFromJava]
		public static implicit operator Serializable(JmsTopicSessionImpl obj)
		{
			Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = obj;
			return result;
		}

		// Empty body; any call to it still runs the static constructor first, because C# runs a
		// type's static constructor before its first static member is used.
		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void ul()
		{
		}

		[ThrowsAttribute(new string[] { "javax.jms.JMSException" }), LineNumberTable(new byte[]
		{
			33, 103, 186, 109, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TopicPublisher createPublisher(Topic topic)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicSessionImpl", "createPublisher(Topic)", new object[] { topic });
			}
			// The cast assumes createProducer returns an object that also implements
			// TopicPublisher; if it does not, C# throws InvalidCastException here rather than
			// returning null.
			TopicPublisher topicPublisher = (TopicPublisher)createProducer(topic);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicSessionImpl", "createPublisher(Topic)", topicPublisher);
			}
			return topicPublisher;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" }), LineNumberTable(new byte[]
		{
			159, 117, 162, 103, byte.MaxValue, 8,
			69, 111, 103, 177
		})]
		public virtual TopicSubscriber createSubscriber(Topic topic, string messageSelector, bool noLocal)
		{
			// Copy of the flag; Boolean.valueOf below boxes it to a Java Boolean so it can sit in
			// the object array passed to trace.
			bool b = noLocal;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicSessionImpl", "createSubscriber(Topic,String,boolean)", new object[]
				{
					topic,
					messageSelector,
					java.lang.Boolean.valueOf(b)
				});
			}
			// All three arguments go to createConsumer unchanged, so selector and noLocal checks
			// are whatever that base method applies; the result is cast to TopicSubscriber under
			// the same assumption as createPublisher.
			TopicSubscriber topicSubscriber = (TopicSubscriber)createConsumer(topic, messageSelector, b);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicSessionImpl", "createSubscriber(Topic,String,boolean)", topicSubscriber);
			}
			return topicSubscriber;
		}

		[ThrowsAttribute(new string[] { "javax.jms.JMSException" }), LineNumberTable(new byte[]
		{
			74, 103, 186, 109, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TopicSubscriber createSubscriber(Topic topic)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicSessionImpl", "createSubscriber(Topic)", new object[] { topic });
			}
			// Uses the single-argument createConsumer overload instead of passing a null selector
			// and false, so the defaults are those of that overload.
			TopicSubscriber topicSubscriber = (TopicSubscriber)createConsumer(topic);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicSessionImpl", "createSubscriber(Topic)", topicSubscriber);
			}
			return topicSubscriber;
		}

		[LineNumberTable(new byte[]
		{
			159, 133, 133, 103, 187
		})]
		protected internal JmsTopicSessionImpl(bool transacted, int acknowledgeMode, JmsConnectionImpl connection) : base(transacted, acknowledgeMode, connection)
		{
		}

		/// <summary>
		/// The topic session an XA topic session hands out: a separate transacted session on the
		/// same connection, outside the global transaction (as JmsXASessionImpl.getSession).
		/// </summary>
		protected internal JmsTopicSessionImpl(JmsXATopicSessionImpl xaSession) : base(true, javax.jms.Session.__Fields.AUTO_ACKNOWLEDGE, (JmsConnectionImpl)xaSession.getConnection())
		{
		}

		// The base type's ue() is called before anything else in this initialiser, so it runs
		// ahead of the trace record and of any use of this type.
		static JmsTopicSessionImpl()
		{
			JmsSessionImpl.ue();
			if (Trace.isOn)
			{
				// Writes the identifier string to trace once, when the type is first initialised.
				Trace.data("com.ibm.msg.client.jms.internal.JmsTopicSessionImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsTopicSessionImpl.java");
			}
		}

		// Deserialisation path; all restored state is handled by the JmsSessionImpl serialization
		// constructor.
		[HideFromJava]
		protected JmsTopicSessionImpl(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Java serialization version id; changing it makes previously serialised instances
		// incompatible with this class.
		private const long serialVersionUID = 1336402632860439163L;
	}
}
