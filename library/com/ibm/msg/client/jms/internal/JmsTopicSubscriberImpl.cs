/*
 * Subscriber on a topic, built by a session with a selector and a no-local flag, plus a
 * subscription name for the durable form. getTopic and getNoLocal both start with the closed-state
 * check on the inherited state object. getTopic then also tests the inherited closed flag and, if
 * it is set, throws a JMSException built by JmsErrorUtils. getNoLocal answers from the
 * XMSC_NOLOCAL property rather than a field, so it reports whatever the property context currently
 * holds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using javax.jms;

namespace com.ibm.msg.client.jms.@internal
{

	[Implements(new string[] { "com.ibm.msg.client.jms.JmsTopicSubscriber" })]
	[Serializable]
	public class JmsTopicSubscriberImpl : JmsMessageConsumerImpl, JmsTopicSubscriber, JmsMessageConsumer, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, java.util.Map, MessageConsumer, TopicSubscriber
	{
		#region Constructors

		[HideFromJava]
		protected JmsTopicSubscriberImpl(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#endregion
		#region Operators

		// Lets the subscriber be passed where the Serializable struct type is expected, by placing
		// the reference in that struct's wrapped field.
		[HideFromJava]
		public static implicit operator Serializable(JmsTopicSubscriberImpl obj)
		{
			Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = obj;
			return result;
		}

		#endregion
		#region Methods

		// Non-durable form: subscriptionName is not assigned, so it keeps the default null.
		[LineNumberTable(new byte[]
		{
			159, 132, 165, 103, 187
		})]
		internal JmsTopicSubscriberImpl(JmsSessionImpl session, Topic topic, string selector, bool noLocal) : base(session, topic, selector, noLocal)
		{
		}

		/// <summary>A durable subscriber: the subscription name is kept for unsubscribe and the provider consumer.</summary>
		internal JmsTopicSubscriberImpl(JmsSessionImpl session, Topic topic, string selector, bool noLocal, string subscriptionName) : base(session, topic, selector, noLocal)
		{
			this.subscriptionName = subscriptionName;
		}

		// Runs the base type's tc() before writing sccsid to trace, so that call happens before
		// the type is first used.
		static JmsTopicSubscriberImpl()
		{
			JmsMessageConsumerImpl.tc();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsTopicSubscriberImpl", "static", "SCCS id", sccsid);
			}
		}

		// Empty body; calling it only causes the static constructor to run first, as C# does for a
		// type's first static member access.
		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void um()
		{
		}

		[ThrowsAttribute(new string[] { "javax.jms.JMSException" }), LineNumberTable(new byte[]
		{
			102, 103, 144, 112, 104, 145,
			103, 177, 167, 103, 182
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Topic getTopic()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTopicSubscriberImpl", "getTopic()");
			}
			// Two separate checks run in order: the state object check with key JMSCC0032 first,
			// then the closed flag below with key JMSCC0026. A subscriber flagged closed while
			// state still passes is therefore reported with the second key.
			state.checkNotClosed("JMSCC0032");
			if (closed)
			{
				JMSException cause = (JMSException)JmsErrorUtils.createException("JMSCC0026", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsTopicSubscriberImpl", "getTopic()", cause);
				}
				throw java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(cause);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTopicSubscriberImpl", "getTopic()", this.topic);
			}
			// Returns the value held in this class's topic field; the constructors pass their
			// topic argument only to the base constructor.
			return this.topic;
		}

		[ThrowsAttribute(new string[] { "javax.jms.JMSException" }), LineNumberTable(new byte[]
		{
			85, 144, 108, 103, 187
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool getNoLocal()
		{
			state.checkNotClosed("JMSCC0032");
			// The boolean is stored as 1 or 0 and compared with 0 on return, so the returned value
			// equals the property value.
			int num = getBooleanProperty("XMSC_NOLOCAL") ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsTopicSubscriberImpl", "getNoLocal()", "getter", java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		#endregion
		#region Fields

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsTopicSubscriberImpl.java";

		// Null for subscribers made with the four-argument constructor; only the durable
		// constructor assigns it.
		private string subscriptionName;

		private Topic topic;

		// Java serialization version id; changing it breaks reading previously serialised
		// instances.
		private const long serialVersionUID = 1389150200802673064L;

		#endregion
	}
}
