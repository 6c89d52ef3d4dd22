namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	using ClientExceptionConstants = com.ibm.disthub2.spi.ClientExceptionConstants;
	using ExceptionBuilder = com.ibm.disthub2.spi.ExceptionBuilder;
	using ExceptionConstants = com.ibm.disthub2.spi.ExceptionConstants;
	using WMQDestination = com.ibm.msg.client.wmq.common.@internal.WMQDestination;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using ProviderMessage = com.ibm.msg.client.provider.ProviderMessage;
	using JMSException = javax.jms.JMSException;
	using IllegalStateException = javax.jms.IllegalStateException;

	[Serializable]
	public class TopicSubscriberImpl : MessageConsumerImpl, ClientExceptionConstants, ExceptionConstants
	{
		protected TopicSubscriberImpl(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// Subscribes through the consumer's subscribing constructor and keeps the parent topic session.
		internal TopicSubscriberImpl(WMQDestination topic, string selector, string appName, bool noLocal, int subMode, TopicSessionImpl session, com.ibm.msg.client.jms.JmsPropertyContext propertyContext) : base(topic, selector, appName, noLocal, subMode, session, propertyContext)
		{
			jmsSession = session;
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/TopicSubscriberImpl.java";

		private const long serialVersionUID = -7718791450874296380L;

		/// <summary>
		/// Debug object for this class
		/// </summary>
		private static DebugObject debug;
		/// <summary>
		/// Parent TopicSession.
		/// </summary>
		public TopicSessionImpl jmsSession;

		static TopicSubscriberImpl()
		{
			{
				if (Trace.isOn)
				{
					Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "static", "SCCS id", sccsid);
				}
				debug = new DebugObject("TopicSubscriberImpl");
			}
		}

		/// <summary>
		/// This function is used to to notify the subscriber of a delivery GAP.
		/// </summary>
		/// <param name="msg">
		///           The gap message </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void deliverGapToExceptionListener(MessageImpl msg)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "deliverGapToExceptionListener(MessageImpl)", msg);
			}
			ConnectionImpl connectionImpl = getSession().getConnection();
			if (connectionImpl != null)
			{
				JMSException e = new JMSException(ExceptionBuilder.buildReasonString(-1954489557, new object[]{java.lang.Long.valueOf(msg.gsTic)}));
				connectionImpl.deliverException(e, false);
			}
			else
			{
				java.util.HashMap ffstInserts = new java.util.HashMap();
				ffstInserts.put("ConnectionImpl", "null");
				Trace.ffst(this, "deliverGapToExceptionListener(MessageImpl)", "XO007001", ffstInserts, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "deliverGapToExceptionListener(MessageImpl)");
			}
		}

		/// <summary>
		/// This method is used to return the TopicDestination for this TopicSubscriber.
		/// </summary>
		/// <returns> the TopicDestination for this TopicSubscriber </returns>
		/// <exception cref="JMSException">
		///            if the JMS provider fails to get the topic destination for this
		///            topic subscriber due to an internal error. </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual WMQDestination getTopic()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getTopic");
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getTopic", topic);
			}
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "getTopic()", "getter", topic);
			}
			return topic;
		}

		/// <summary>
		/// Receive a message from the destination
		/// </summary>
		/// <returns>
		///          The next available message for this TopicSubscriber. </returns>
		/// <exception cref="JMSException">
		///            For errors. </exception>
		/// <exception cref="IllegalStateException">
		///            If operation is illegal (i.e., no subscription or listener). </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ProviderMessage receive()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "receive()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "receive");
			}
			ackLatest(false);

			MessageImpl message;
			while (true)
			{
				message = (MessageImpl) base.receive();
				if (message != null)
				{
					subInfo.latest = message;
					this.subInfo.acked = false;
					if (message.gapMsg)
					{
						deliverGapToExceptionListener(message);
						continue;
					}
					else if (message.silenceMsg)
					{
						continue;
					}
				}
				break;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "receive");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "receive()", message);
			}
			return message;
		}

		/// <summary>
		/// Receive a message from the destination
		/// </summary>
		/// <param name="timeOut">
		///          The timeout to use when waiting for a message. </param>
		/// <returns>
		///          The next available message for this TopicSubscriber, or null on
		///          timeout. </returns>
		/// <exception cref="JMSException">
		///            For errors. </exception>
		/// <exception cref="IllegalStateException">
		///            If operation is illegal (i.e., no subscription or listener). </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ProviderMessage receive(long timeOut)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "receive(long)", java.lang.Long.valueOf(timeOut));
			}
			ackLatest(false);

			MessageImpl message;
			while (true)
			{
				message = (MessageImpl) base.receive(timeOut);
				if (message != null)
				{
					subInfo.latest = message;
					this.subInfo.acked = false;
					if (message.gapMsg)
					{
						deliverGapToExceptionListener(message);
						continue;
					}
					else if (message.silenceMsg)
					{
						continue;
					}
				}
				break;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "receive(long)", message);
			}
			return message;
		}

		/// <summary>
		/// Receive a message from the destination but do not block on 'receive'
		/// </summary>
		/// <returns>
		///          The next available message for this TopicSubscriber, or null if
		///          none available. </returns>
		/// <exception cref="JMSException">
		///            For errors. </exception>
		/// <exception cref="IllegalStateException">
		///            If operation is illegal (i.e., no subscription or listener). </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ProviderMessage receiveNoWait()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "receiveNoWait()");
			}
			ackLatest(false);

			MessageImpl message;
			while (true)
			{
				message = (MessageImpl) base.receiveNoWait();
				if (message != null)
				{
					subInfo.latest = message;
					this.subInfo.acked = false;
					if (message.gapMsg)
					{
						deliverGapToExceptionListener(message);
						continue;
					}
					else if (message.silenceMsg)
					{
						continue;
					}
				}
				break;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "receiveNoWait()", message);
			}
			return message;
		}

		/// <summary>
		/// Dispatch a given message to this subscriber
		/// </summary>
		/// <param name="m">
		///          The message being delivered </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void dispatch(MessageImpl m)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "dispatch(MessageImpl)", m);
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "dispatch", m);
			}
			acquireUpReadLock();
			subInfo.latest = m;
			subInfo.acked = false;

			try
			{
				if (m.gapMsg)
				{
					deliverGapToExceptionListener(m);
				}
				else
				{
					if (!m.silenceMsg)
					{
						activeListener.onMessage(m);
					}
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "dispatch(MessageImpl)");
				}
				releaseUpReadLock();
			}

			try
			{
				ackLatest(false);
			}
			catch (Exception t)
			{
					java.lang.Exception cj = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (cj == null)
					{
						throw;
					}

					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "dispatch(MessageImpl)", cj);
					}

					// might this be a reconnectable connection?
					SessionImpl s = getSession();
					if (s != null)
					{
						ConnectionImpl c = s.getConnection();
						if (c != null)
						{
							c.connectionDropped(cj, false);
						}
					}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSubscriberImpl", "dispatch(MessageImpl)");
			}
		}
	}

}
