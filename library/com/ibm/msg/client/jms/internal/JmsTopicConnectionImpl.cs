/*
 * Specialises the generic connection for publish/subscribe use. It adds the topic-flavoured
 * session and connection-consumer methods and overrides instantiateSession, so the sessions it
 * builds are JmsTopicSessionImpl objects. createTopicSession goes through the inherited
 * createSession and casts the result to TopicSession, while createConnectionConsumer passes
 * straight to the base implementation; both only add entry and exit tracing around the inherited
 * behaviour. Construction and deserialization are left to the base class.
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
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsTopicConnection" })]
	[Serializable]
	public class JmsTopicConnectionImpl : JmsConnectionImpl, JmsTopicConnection, JmsConnection, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, global::java.util.Map, Connection, TopicConnection
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void uj()
		{
		}

		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			22, 105, 103, 186, 103, 176
		})]
		public JmsTopicConnectionImpl([In] com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl connectionFactory)
			: base(connectionFactory)
		{
			// Entry and exit are traced back to back because the base constructor has already done
			// all of the set-up.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicConnectionImpl", "<init>(JmsConnectionFactoryImpl)", new object[] { connectionFactory });
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicConnectionImpl", "<init>(JmsConnectionFactoryImpl)");
			}
			// GC.KeepAlive keeps this object reachable up to the end of the constructor, so the
			// runtime cannot treat it as collectable while construction is still running.
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]
		{
			43, 103, 255, 13, 69, 140, 103, 177
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::javax.jms.ConnectionConsumer createConnectionConsumer([In] global::javax.jms.Topic topic, [In] string messageSelector, [In] global::javax.jms.ServerSessionPool sessionPool, [In] int maxBatchSize)
		{
			// maxBatchSize is boxed with Integer.valueOf only so it fits in the object array
			// passed to the trace entry.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicConnectionImpl", "createConnectionConsumer(Topic,String,ServerSessionPool,int)", new object[]
				{
					topic,
					messageSelector,
					sessionPool,
					global::java.lang.Integer.valueOf(maxBatchSize)
				});
			}
			// No topic-specific checks are made here: topic, selector, pool and batch size go to
			// the base method unchanged, and its result is returned as is.
			global::javax.jms.ConnectionConsumer connectionConsumer = base.createConnectionConsumer(topic, messageSelector, sessionPool, maxBatchSize);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicConnectionImpl", "createConnectionConsumer(Topic,String,ServerSessionPool,int)", connectionConsumer);
			}
			return connectionConsumer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 114, 162, 103, 255, 9, 69, 110,
			103, 177
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual global::javax.jms.TopicSession createTopicSession([In] bool transacted, [In] int ackMode)
		{
			// The local copy of transacted is what gets traced and forwarded; it always holds the
			// same value as the parameter.
			bool flag = transacted;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicConnectionImpl", "createTopicSession(boolean,int)", new object[]
				{
					global::java.lang.Boolean.valueOf(flag),
					global::java.lang.Integer.valueOf(ackMode)
				});
			}
			// Sessions come from the inherited createSession, and the cast requires that call to
			// yield a TopicSession; a C# cast on an object of any other type throws
			// InvalidCastException. The instantiateSession override below is what builds
			// JmsTopicSessionImpl objects for this connection.
			global::javax.jms.TopicSession topicSession = (global::javax.jms.TopicSession)this.createSession(flag, ackMode);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicConnectionImpl", "createTopicSession(boolean,int)", topicSession);
			}
			return topicSession;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			159, 109, 162, 103, 223, 9, 130, 137,
			103, 177
		})]
		protected internal override JmsSessionImpl instantiateSession([In] bool transacted, [In] int acknowledgeMode)
		{
			bool flag = transacted;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicConnectionImpl", "instantiateSession(boolean,int)", new object[]
				{
					global::java.lang.Boolean.valueOf(flag),
					global::java.lang.Integer.valueOf(acknowledgeMode)
				});
			}
			// Every session this override creates is a JmsTopicSessionImpl that gets the
			// transacted flag, the acknowledgement mode and a reference to this connection.
			JmsTopicSessionImpl jmsTopicSessionImpl = new JmsTopicSessionImpl(flag, acknowledgeMode, this);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicConnectionImpl", "instantiateSession(boolean,int)", jmsTopicSessionImpl);
			}
			return jmsTopicSessionImpl;
		}

		[HideFromJava]
		public static implicit operator Serializable(JmsTopicConnectionImpl connection)
		{
			// The implicit conversion wraps the connection in the Serializable struct by storing
			// the reference in its field; the connection object itself is not copied.
			Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = connection;
			return result;
		}

		// Deserialization is left wholly to the base constructor; this class adds no state of its
		// own to restore.
		[HideFromJava]
		protected JmsTopicConnectionImpl(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 131, 133, 103, 187
		})]
		static JmsTopicConnectionImpl()
		{
			// JmsConnectionImpl.st runs before the optional trace of sccsid, which is written only
			// if tracing is on when the type is initialised.
			JmsConnectionImpl.st();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsTopicConnectionImpl", "static", "SCCS id", JmsTopicConnectionImpl.sccsid);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsTopicConnectionImpl.java";

		private const long serialVersionUID = 4070250702799112454L;
	}
}
