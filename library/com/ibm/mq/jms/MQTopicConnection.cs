/*
 * Provides a topic-style JMS connection that forwards each session or consumer request to the
 * connection object held in this.@delegate, and wraps whatever comes back in a new MQ-level
 * wrapper object. createSession routes through createTopicSession, so both calls return the same
 * kind of session. Entry and exit of each public method are traced only while Trace.isOn is set.
 * The internal constructor leaves the delegate unset, so setDelegate must be called before any
 * create method; MQTopicConnectionFactory does this right after construction.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jms
{
	[global::IKVM.Attributes.Implements(new string[] { "javax.jms.TopicConnection", "com.ibm.msg.client.jms.JmsTopicConnection" })]
	[Serializable]
	public class MQTopicConnection : MQConnection, javax.jms.TopicConnection, javax.jms.Connection, com.ibm.msg.client.jms.JmsTopicConnection, com.ibm.msg.client.jms.JmsConnection, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		// Fixed serialization version identifier; streams written with a different value are
		// rejected when read back as this class.
		private const long serialVersionUID = -9092277000304699464L;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void kn()
		{
		}

		// Internal, so instances come from inside the assembly. The new connection has no delegate
		// until setDelegate is called, and calling a create method first fails when this.@delegate
		// is cast.
		[LineNumberTable(new byte[]
		{
			16, 104, 103, 144, 103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MQTopicConnection() : base()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnection", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnection", "<init>()");
			}
		}

		// Creates the empty MQTopicSession wrapper first, then asks the delegate for the
		// underlying session and attaches it. If the delegate throws JMSException, it propagates
		// and the wrapper is discarded. The casts require the delegate to be a JmsTopicConnection
		// that returns a JmsTopicSession.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			159, 112, 130, 103, 191, 9, 
			102, 157, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual javax.jms.TopicSession createTopicSession(bool transacted, int acknowledgeMode)
		{
			bool transacted2 = transacted;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnection", "createTopicSession(boolean,int)", new object[]
				{
					java.lang.Boolean.valueOf(transacted2),
					java.lang.Integer.valueOf(acknowledgeMode)
				});
			}
			MQTopicSession result = new MQTopicSession();
			result.setDelegate((com.ibm.msg.client.jms.JmsTopicSession)((com.ibm.msg.client.jms.JmsTopicConnection)this.@delegate).createTopicSession(transacted2, acknowledgeMode));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnection", "createTopicSession(boolean,int)", result);
			}
			return result;
		}

		// Passes selector, ssp and maxMessages to the delegate unchanged. Only the topic is
		// converted before the call, and the result is wrapped in a new MQConnectionConsumer.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			39, 103, byte.MaxValue, 13, 69, 134, 
			151, 191, 1, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual javax.jms.ConnectionConsumer createConnectionConsumer(javax.jms.Topic topic, string selector, javax.jms.ServerSessionPool ssp, int maxMessages)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnection", "createConnectionConsumer(Topic,String,ServerSessionPool,int)", new object[]
				{
					topic,
					selector,
					ssp,
					java.lang.Integer.valueOf(maxMessages)
				});
			}
			MQConnectionConsumer result = new MQConnectionConsumer();
			// A non-null topic must be an MQTopic, or the cast throws. It is validated, and the
			// JmsTopic that validation returns is what the delegate receives. A null topic is
			// passed on as null and left for the delegate to handle.
			com.ibm.msg.client.jms.JmsTopic jmsTopic = (topic != null) ? ((com.ibm.msg.client.jms.JmsTopic)((MQTopic)topic).validateDestination()) : null;
			result.setDelegate((com.ibm.msg.client.jms.JmsConnectionConsumer)((com.ibm.msg.client.jms.JmsTopicConnection)this.@delegate).createConnectionConsumer(jmsTopic, selector, ssp, maxMessages));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnection", "createConnectionConsumer(Topic,String,ServerSessionPool,int)", result);
			}
			return result;
		}

		// Overrides the generic MQConnection session factory so that a topic connection always
		// hands out topic sessions; the TopicSession returned also serves as the plain
		// javax.jms.Session.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			159, 106, 130, 103, 191, 9, 
			105, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override javax.jms.Session createSession(bool transacted, int acknowledgeMode)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnection", "createSession(boolean,int)", new object[]
				{
					java.lang.Boolean.valueOf(transacted),
					java.lang.Integer.valueOf(acknowledgeMode)
				});
			}
			javax.jms.TopicSession session = this.createTopicSession(transacted, acknowledgeMode);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnection", "createSession(boolean,int)", session);
			}
			return session;
		}

		// Runs once, when the type is first used. The identifier string is written to trace only
		// if tracing is already on at that moment.
		[LineNumberTable(new byte[]
		{
			159, 131, 
			101, 103, 155
		})]
		static MQTopicConnection()
		{
			MQConnection.es();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQTopicConnection", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQTopicConnection.java");
			}
		}

		// Lets a connection be passed where java.io.Serializable is expected, by storing the
		// connection reference in the returned Serializable value.
		[HideFromJava]
		public static implicit operator java.io.Serializable(MQTopicConnection connection)
		{
			java.io.Serializable serializable;
			serializable.__n419d09ce27d40ccf8a2fb2a7 = connection;
			return serializable;
		}

		// Serialization constructor; all state restoration is left to the base constructor.
		[HideFromJava]
		protected MQTopicConnection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
