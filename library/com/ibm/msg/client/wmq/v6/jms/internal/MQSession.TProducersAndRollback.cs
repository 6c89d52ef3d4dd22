/*
 * Builds message producers and temporary destinations for a session, and carries out unsubscribe,
 * rollback and recover. createProducer picks a path by destination kind (none, queue or topic) and
 * registers each producer it builds with addProducer. The topic path goes through createTProducer,
 * which opens the broker publish queue on the session's queue manager. Topic-related paths call
 * addPubSubServices before touching the broker. rollback and recover branch on the queueSet and
 * pubSubSet flags from getServicesMgr. Failures surface as JMSException, sometimes rewrapped as
 * IllegalStateException or InvalidDestinationException after tracing.
 */
using System;
using System.Text;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{

	public partial class MQSession : WMQPropertyContext, ProviderSession, JmsPropertyContext, JmsReadablePropertyContext, JMSAcknowledgePoint
	{
		/// <summary>
		/// Opens the publish queue for a topic destination and wraps it in an MQMessageProducer. It
		/// does not register the producer; createProducer does that after this returns.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute("javax.jms.JMSException")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private ProviderMessageProducer createTProducer(WMQDestination dest)
		{
			ProviderMessageProducer result;
			try
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTProducer(WMQDestination)", new object[] {
		dest});
				// The open options start at 16, and the bit 8192 is ORed in below. A topic whose
				// getFailIfQuiesce() returns 1 gets 16 | 8192 = 8208; any other value, or a queue
				// destination, keeps 16.
				int openOptions = 16;
				// Pub/sub services are added first, so a failure there ends the call before any
				// name is resolved or queue opened.
				this.addPubSubServices();
				// The connection's broker publish queue is the default. A topic's
				// XMSC_WMQ_BROKER_PUBQ replaces it only when non-null and non-empty, so an empty
				// string leaves the default in place.
				string pubQName = this.connection.getBrkPubQueue();
				if (dest != null && dest.isTopic())
				{
					String pubQ = dest.getStringProperty("XMSC_WMQ_BROKER_PUBQ");
					if (pubQ != null && (!((object)pubQ).Equals("")))
					{
						pubQName = pubQ;
					}
				}
				if (dest != null && dest.isTopic() && dest.getFailIfQuiesce() == 1)
				{
					openOptions |= 8192;
				}
				// Without a queue manager handle nothing can be opened, so the call fails with
				// MQJMS2004 before any queue access.
				if (this.qm == null)
				{
					global::javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS2004");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTProducer(WMQDestination)", ex, 1);
					throw ex;
				}
				// A temporary destination reaching this point is cast to WMQTemporaryTopic, and a
				// deleted one is refused so no producer is built for it.
				if (dest.isTemporary())
				{
					WMQTemporaryTopic tTop = (WMQTemporaryTopic)dest;
					if (tTop.isDeleted())
					{
						global::javax.jms.JMSException ex = new JMSException("TemporaryTopic already deleted");
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTProducer(WMQDestination)", ex, 2);
						throw ex;
					}
				}
				// The remote queue manager name defaults to brokerConnectionInfo.qmName. A non-empty
				// per-destination value replaces it.
				String remoteQmName = brokerConnectionInfo.qmName;
				if (dest.isTopic())
				{
					String pubQRemote = dest.getStringProperty("XMSC_WMQ_BROKER_PUBQ_QMGR");
					if (pubQRemote != null && (!((object)pubQRemote).Equals("")))
					{
						remoteQmName = pubQRemote;
					}
				}
				global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue mqq = null;
				try
				{
					// Only MQException is caught here. It becomes JMSException MQJMS2008 with
					// pubQName as its insert and the MQException as linked exception, so the
					// caller sees which queue name failed to open.
					mqq = qm.accessQueue(pubQName, openOptions, remoteQmName, null, null);
				}
				catch(global::com.ibm.mq.MQException mqex)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTProducer(WMQDestination)", mqex, 1);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, ((new global::java.lang.StringBuilder()).append("createTProducer failed to access publish queue because of ").append(mqex)).toString(), null);
					global::javax.jms.JMSException jmsex = ConfigEnvironment.newException("MQJMS2008", pubQName);
					jmsex.setLinkedException(mqex);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTProducer(WMQDestination)", jmsex, 3);
					throw jmsex;
				}
				MQMessageProducer mqMessageProducer;
				// The producer receives the opened queue along with the queue manager, connection
				// and this session.
				mqMessageProducer = new MQMessageProducer(dest, mqq, qm, connection, this);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTProducer(WMQDestination)", mqMessageProducer);
				result = mqMessageProducer;
			}
			catch(global::javax.jms.JMSException jmse)
			{
				// Every JMSException from the body, including those thrown deliberately above, is
				// traced a second time here and rethrown unchanged.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTProducer(WMQDestination)", jmse, 2);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTProducer(WMQDestination)", jmse, 4);
				throw jmse;
			}
			return result;
		}

		/// <summary>
		/// Routes producer creation by destination kind and registers each successfully built
		/// producer with addProducer before returning it.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute("javax.jms.JMSException")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private MQMessageProducer createProducer(ProviderDestination dest)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createProducer(ProviderDestination)", new object[] {
		dest});
			try
			{
				// A null destination yields a producer with no destination and no opened queue,
				// built with the four-argument constructor. Only a non-null queue manager is
				// required for this path.
				if (dest == null)
				{
					if (this.qm == null)
					{
						global::javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS2004");
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createProducer(ProviderDestination)", ex, 1);
						throw ex;
					}
					MQMessageProducer aMQMessageProducer;
					aMQMessageProducer = new MQMessageProducer(null, this.qm, this.connection, this);
					this.addProducer(aMQMessageProducer);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createProducer(ProviderDestination)", aMQMessageProducer, 1);
					return aMQMessageProducer;
				}
				// isQueue is tested before isTopic, so a destination answering true to both would
				// take the queue path.
				if (dest.isQueue())
				{
					MQMessageProducer aMQMessageProducer;
					aMQMessageProducer = this.createQProducer((WMQDestination)dest);
					this.addProducer(aMQMessageProducer);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createProducer(ProviderDestination)", aMQMessageProducer, 2);
					return aMQMessageProducer;
				}
				if (dest.isTopic())
				{
					MQMessageProducer aMQMessageProducer;
					// createTProducer is declared to return ProviderMessageProducer but builds an
					// MQMessageProducer, so this cast holds for its result.
					aMQMessageProducer = (MQMessageProducer)this.createTProducer((WMQDestination)dest);
					this.addProducer(aMQMessageProducer);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createProducer(ProviderDestination)", aMQMessageProducer, 3);
					return aMQMessageProducer;
				}
				// A destination that is neither queue nor topic gets InvalidDestinationException
				// carrying key MQJMS0003 and its looked-up message text.
				String aMsgKey = "MQJMS0003";
				string msg = ConfigEnvironment.getErrorMessage(aMsgKey);
				global::javax.jms.InvalidDestinationException destinationException = new InvalidDestinationException(msg, aMsgKey);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createProducer(ProviderDestination)", destinationException, 2);
				throw destinationException;
			}
			catch(global::javax.jms.JMSException jmse)
			{
				// This only traces and rethrows. Exceptions from createQProducer, createTProducer
				// and addProducer pass through unchanged.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createProducer(ProviderDestination)", jmse);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createProducer(ProviderDestination)", jmse, 3);
				throw jmse;
			}
		}

		/// <summary>
		/// Delegates to the connection with kind 1 and casts the result to WMQTemporaryQueue. A
		/// null connection fails with MQJMS1018 before delegation.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute("javax.jms.JMSException")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private WMQTemporaryQueue createTemporaryQueue(JmsPropertyContext tqProps)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryQueue(JmsPropertyContext)", new object[] {
		tqProps});
			try
			{
				if (this.connection == null)
				{
					global::javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS1018");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryQueue(JmsPropertyContext)", ex, 1);
					throw ex;
				}
				WMQTemporaryQueue aWMQTemporaryQueue;
				aWMQTemporaryQueue = (WMQTemporaryQueue)this.connection.createTemporaryDestination(1, tqProps);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryQueue(JmsPropertyContext)", aWMQTemporaryQueue);
				return aWMQTemporaryQueue;
			}
			catch(global::javax.jms.JMSException jmse)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryQueue(JmsPropertyContext)", jmse);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryQueue(JmsPropertyContext)", jmse, 2);
				throw jmse;
			}
		}

		/// <summary>
		/// Adds pub/sub services, then asks the connection for a destination of kind 2 and casts it
		/// to WMQTemporaryTopic.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute("javax.jms.JMSException")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private WMQTemporaryTopic createTemporaryTopic(JmsPropertyContext ttProps)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryTopic(JmsPropertyContext)", new object[] {
		ttProps});
			try
			{
				// Only a failure of addPubSubServices is caught and traced here. Exceptions from
				// createTemporaryDestination below propagate without this method's catch-block
				// trace.
				this.addPubSubServices();
			}
			catch(global::javax.jms.JMSException jmse)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryTopic(JmsPropertyContext)", jmse);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryTopic(JmsPropertyContext)", jmse);
				throw jmse;
			}
			WMQTemporaryTopic aWMQTemporaryTopic;
			aWMQTemporaryTopic = (WMQTemporaryTopic)this.connection.createTemporaryDestination(2, ttProps);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryTopic(JmsPropertyContext)", aWMQTemporaryTopic);
			return aWMQTemporaryTopic;
		}

		/// <summary>
		/// Removes a durable subscription by name through the connection's subscription engine.
		/// When getSubscriptionEngine returns null, nothing is removed and the method returns
		/// normally.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute("javax.jms.JMSException")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void unsubscribe(String subscriptionName)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "unsubscribe(String)", new object[] {
		subscriptionName});
			try
			{
				this.addPubSubServices();
				MQSubscriptionEngine mqse = this.connection.getSubscriptionEngine();
				if (mqse != null)
				{
					mqse.durableUnsubscribe(this, subscriptionName);
				}
			}
			catch(global::javax.jms.JMSException jmse)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "unsubscribe(String)", jmse, 1);
				try
				{
					// The error code is parsed as an integer. Reason 3157 is turned into
					// IllegalStateException MQJMS3023; any other number falls through to
					// rethrowing the original exception.
					int reason = global::java.lang.Integer.parseInt(jmse.getErrorCode());
					if (reason == 3157)
					{
						String aMsgKey = "MQJMS3023";
						string msg = ConfigEnvironment.getErrorMessage(aMsgKey);
						global::javax.jms.JMSException ex = new IllegalStateException(msg, aMsgKey);
						// The new exception takes the original's linked exception as both linked
						// exception and cause. The outer JMSException itself is not attached.
						ex.setLinkedException(jmse.getLinkedException());
						ex.initCause(jmse.getLinkedException());
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "unsubscribe(String)", ex);
						// This throw is not a NumberFormatException, so it escapes the inner catch
						// and replaces the original exception.
						throw ex;
					}
				}
				catch(global::java.lang.NumberFormatException nfe)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "unsubscribe(String)", nfe, 2);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "unsubscribe(String)", jmse);
				throw jmse;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "unsubscribe(String)");
		}

		/// <summary>
		/// Takes one of three paths depending on transacted and calledByAsf.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute("javax.jms.JMSException")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void rollback()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollback()");
			// A non-transacted session not called by ASF treats rollback as recover, and any
			// exception from recover propagates.
			if ((transacted == false) && (calledByAsf == false))
			{
				recover();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollback()", 1);
				return;
			}
			else if (calledByAsf == true)
			{
				// On the ASF path, backout is issued directly on the queue manager. An MQException
				// is traced and swallowed, so rollback returns normally even when backout fails.
				try
				{
					this.qm.backout();
				}
				catch(global::com.ibm.mq.MQException mqex)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollback()", mqex);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollback()", 2);
				return;
			}
			// This point is reached only when calledByAsf is false and transacted is true. Queue
			// rollback runs before topic rollback, and both run when both flags are set.
			if (getServicesMgr().queueSet)
				rollbackQ();
			if (getServicesMgr().pubSubSet)
				rollbackT();
			else if (transacted == false)
			{
				global::javax.jms.JMSException ex;
				String aMsgKey = "MQJMS1019";
				string msg = ConfigEnvironment.getErrorMessage(aMsgKey);
				ex = new IllegalStateException(msg, aMsgKey);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollback()", ex, 1);
				throw ex;
			}
			else if (this.qm == null)
			{
				global::javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS2004");
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollback()", ex, 2);
				throw ex;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "rollback()", 3);
		}

		/// <summary>
		/// Applies the same flag order as rollback: recoverQ first when queueSet is true, then
		/// recoverT when pubSubSet is true.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute("javax.jms.JMSException")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void recover()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recover()");
			if (getServicesMgr().queueSet)
				recoverQ();
			if (getServicesMgr().pubSubSet)
				recoverT();
			else if (transacted == true)
			{
				global::javax.jms.JMSException ex;
				String aMsgKey = "MQJMS1020";
				string msg = ConfigEnvironment.getErrorMessage(aMsgKey);
				ex = new IllegalStateException(msg, aMsgKey);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recover()", ex, 1);
				throw ex;
			}
			else if (this.qm == null)
			{
				global::javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS2004");
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recover()", ex, 2);
				throw ex;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recover()");
		}
	}

}
