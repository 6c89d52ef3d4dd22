/*
 * Sends JMS messages over one session, either point-to-point to a queue or as broker publications
 * put to a publication queue. The constructor that is used fixes the mode: bound to a queue
 * (setForPTP), bound to a topic (setForPubSub), or unbound with only a publication queue. The
 * public send(destination, message) derives a time-to-live and dispatches to send, sendInternal or
 * one of the publishInt overloads. Queue sends fill the reused mqMessage and put it to an open
 * queue or by name, while publications fill the reused baseMessage in buildBaseMessage, put it to
 * mqPubQ and may ask the broker for a reply. The shared pmo options, the first-message flags and
 * the cached header bytes carry state from one call to the next, and close marks the producer
 * closed before releasing its queues.
 */
using System;

using com.ibm.msg.client.provider;

using com.ibm.msg.client.wmq.common.@internal;

using com.ibm.msg.client.wmq.v6.@base.@internal;

using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// Although the class is marked serializable, readObject and writeObject both throw
	/// NotSerializableException, so serializing a producer always fails. The inherited property
	/// context holds the producer-level defaults that getTimeToLive, getPriority and
	/// getDeliveryMode read when a caller or destination defers to the producer.
	/// </summary>
	[Serializable]
	public class MQMessageProducer : WMQPropertyContext, com.ibm.msg.client.provider.ProviderMessageProducer
	{
		private const long serialVersionUID = 3088542628007809451L;

		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. All Rights Reserved.";

		/// <summary>
		/// Only read by the static constructor, which writes it to trace.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQMessageProducer.java";

		private const int JMS101_DEFAULT_VAL = -1;

		/// <summary>
		/// Set by close, closeQ and closeT and never cleared again. send(message, ...) and both
		/// publishInt overloads check it first, but sendInternal does not, so the queue path
		/// through send(destination, ...) does not consult it.
		/// </summary>
		private bool closed = false;

		/// <summary>
		/// A single options object per producer, created in each constructor and changed on every
		/// send or publish. The quiesce and syncpoint bits are set or cleared on each call, while
		/// the bits added by computeMessageContextOptions and the command-level check are only ever
		/// ORed in, so they stay set for later calls.
		/// </summary>
		private MQPutMessageOptions pmo;

		private MQSession session = null;

		/// <summary>
		/// The first constructor sets setForPTP and the second sets setForPubSub. The third sets
		/// neither, so close runs neither closeQ nor closeT, and send(message, ...) takes the queue
		/// branch, where queueSpec is null.
		/// </summary>
		private bool setForPTP = false;

		private bool setForPubSub = false;

		/// <summary>
		/// Destination bound by the queue constructor; send(message, ...) passes it to sendInternal
		/// together with queue.
		/// </summary>
		private WMQDestination queueSpec = null;

		/// <summary>
		/// Open queue supplied by the queue constructor. closeQ closes it and sets it to null;
		/// while it is null, send(message, ...) fails with MQJMS2001.
		/// </summary>
		private MQQueue queue = null;

		/// <summary>
		/// Buffer reused for every point-to-point message. sendInternal clears it before building,
		/// so nothing from a previous send carries over into the body.
		/// </summary>
		private MQJMSMessage mqMessage = new MQJMSMessage();

		/// <summary>
		/// Topic bound by the second constructor, or null. publishInt(message, ...) requires it to
		/// be set, and publishInt(destination, ...) requires it to be null, so each producer can
		/// use only one of the two publish paths.
		/// </summary>
		private WMQDestination TopicSpec = null;

		/// <summary>
		/// Publication queue for broker publishes. Every close path tries to close it, and
		/// publishInt(destination, ...) may replace it with a queue opened on another queue
		/// manager.
		/// </summary>
		private MQQueue mqPubQ = null;

		/// <summary>
		/// Queue manager that supplies the publication CCSID in buildBaseMessage and reopens mqPubQ
		/// in publishInt(destination, ...). The queue constructor leaves it null.
		/// </summary>
		private MQQueueManager qm = null;

		/// <summary>
		/// Publication message reused for every publish. buildBaseMessage clears it and rebuilds
		/// it, and publishInt temporarily changes its report, reply-to and message type fields and
		/// restores them after the put.
		/// </summary>
		private MQJMSMessage baseMessage = new MQJMSMessage();

		/// <summary>
		/// While true, the next publish outside a transaction asks the broker for a reply, and the
		/// reply is checked together with SubscriptionHelper. It is cleared only at the end of a
		/// publish that succeeds.
		/// </summary>
		private bool firstMsg = true;

		/// <summary>
		/// Makes sendInternal call session.addQueueServices exactly once, on the first call.
		/// </summary>
		private bool firstMsgP2P = true;

		/// <summary>
		/// Makes the first publish through either publishInt overload call
		/// session.addPubSubServices once.
		/// </summary>
		private bool firstPublish = true;

		/// <summary>
		/// Header bytes built by buildCacheableRFH, reused while the topic name and encoding match
		/// cachedBaseTopic and cachedEncoding.
		/// </summary>
		private byte[] cachedRFHData = null;

		private string cachedBaseTopic = null;

		private int cachedEncoding = 0;

		/// <summary>
		/// Queue manager name used when mqPubQ was last opened. The topic constructor sets it to
		/// the queue manager's name and the others leave it null. publishInt(destination, ...)
		/// compares it with the destination's queue manager property to decide whether to reopen
		/// mqPubQ.
		/// </summary>
		private string brokerPubQMgr = null;

		private const string PROBE_01 = "01";

		/// <summary>
		/// Probe identifier passed to Trace.ffst when sendInternal meets an unexpected exception
		/// while building a message.
		/// </summary>
		private const string PROBE_02 = "02";

		private const string PROBE_03 = "03";

		/// <summary>
		/// Binds the producer to one queue destination and an already opened queue. No queue
		/// manager is kept, so a producer built this way cannot take either publish path.
		/// </summary>
		internal MQMessageProducer(WMQDestination destination, MQQueue queue, MQSession session) : base(null)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "<init>(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession)", new object[]{destination, queue, session});
			}
			setForPTP = true;
			queueSpec = destination;
			this.queue = queue;
			this.session = session;
			pmo = new MQPutMessageOptions(true);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "<init>(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQSession)");
			}
		}

		/// <summary>
		/// Binds the producer to one topic destination and a publication queue. The connection
		/// parameter is only traced and not stored.
		/// </summary>
		internal MQMessageProducer(WMQDestination destination, MQQueue pubQueue, MQQueueManager queueManager, MQConnection connection, MQSession session) : base(null)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "<init>(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager,MQConnection,MQSession)", new object[]{destination, pubQueue, queueManager, connection, session});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn && pubQueue != null)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append(pubQueue).append("(").append(pubQueue.name).append(")").toString(), null);
			}
			setForPubSub = true;
			TopicSpec = destination;
			mqPubQ = pubQueue;
			qm = queueManager;
			this.session = session;
			// The queue manager name is recorded here, so a later publishInt(destination, ...)
			// whose destination names no queue manager compares null with this name and reopens
			// mqPubQ on first use.
			brokerPubQMgr = queueManager.name;
			pmo = new MQPutMessageOptions(true);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "<init>(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager,MQConnection,MQSession)");
			}
		}

		/// <summary>
		/// Unbound producer: neither mode flag is set and TopicSpec is null. Publications must
		/// therefore name their topic through publishInt(destination, ...), and queue sends go
		/// through sendInternal with the queue opened by name.
		/// </summary>
		internal MQMessageProducer(MQQueue pubQueue, MQQueueManager queueManager, MQConnection connection, MQSession session) : base(null)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager,MQConnection,MQSession)", new object[]{pubQueue, queueManager, connection, session});
			}
			TopicSpec = null;
			queue = null;
			mqPubQ = pubQueue;
			qm = queueManager;
			this.session = session;
			pmo = new MQPutMessageOptions(true);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager,MQConnection,MQSession)");
			}
		}

		/// <summary>
		/// Closes the producer. closed is set first so that any send racing with close sees it. The
		/// mode-specific close runs, then mqPubQ is closed again in case that step left it open,
		/// and finally the session forgets the producer. A JMSException from closeQ, closeT or
		/// removeProducer is rethrown after tracing, and when closeQ or closeT throws, the steps
		/// after it are skipped, removeProducer included.
		/// </summary>
		public virtual void close(bool closingFromSession)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "close(boolean)", new object[]{java.lang.Boolean.valueOf(closingFromSession)});
			}
			try
			{
				closed = true;
				if (setForPTP == true)
					closeQ();
				if (setForPubSub == true)
					closeT();
				//
				// Always try to close mqPubQ... that's what we use for both P-T-P
				// and Pub/Sub.
				//
				try
				{
					// closeQ and closeT set mqPubQ to null on success, so this block only acts
					// when they failed to close it, or for the unbound producer, which runs
					// neither of them.
					if (mqPubQ != null && mqPubQ.isOpen())
					{
						mqPubQ.close();
					}
					mqPubQ = null;
				}
				catch (com.ibm.mq.MQException ex)
				{
					//
					// Ignore any MQExceptions here and just carry on... this is so the
					// client can close the connection.
					//
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "close(boolean)", ex, 1);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Exception closing mqPubQ: ").append(ex.getMessage()).append(" Reason: ").append(ex.reasonCode).toString(), null);
					}
				}
				// The session is told last, after the queues, so that the session does not drop a
				// producer whose queues are still being closed.
				if (session != null)
					session.removeProducer(this);
				else if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "session null, can't call removeSender", null);
				}
			}
			catch (JMSException je)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "close(boolean)", je, 2);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "close(boolean)", je);
				}
				throw je;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "close(boolean)");
			}
		}

		/// <summary>
		/// Queue-mode close. The producer is removed from the session's senders first, then the
		/// bound queue is closed. A failure to close that queue becomes MQJMS2000, with the
		/// original exception linked, and leaves queue set and mqPubQ untouched. Errors from
		/// closing mqPubQ are only traced.
		/// </summary>
		private void closeQ()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeQ()");
			}
			try
			{
				closed = true;
				if (session != null)
				{
					session.removeSender(this);
				}
				else if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "session null, can't call removeSender", null);
				}
				if (queue != null)
				{
					try
					{
						queue.close();
						// Cleared only after close returns, so a failed close keeps the reference.
						queue = null;
					}
					catch (com.ibm.mq.MQException ex)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeQ()", ex, 1);
						}
						JMSException exception = ConfigEnvironment.newException("MQJMS2000");
						exception.setLinkedException(ex);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeQ()", exception, 1);
						}
						throw exception;
					}
				}
				//
				// Always try to close mqPubQ... that's what we use for both P-T-P
				// and Pub/Sub.
				//
				try
				{
					if (mqPubQ != null && mqPubQ.isOpen())
					{
						mqPubQ.close();
					}
					mqPubQ = null;
				}
				catch (com.ibm.mq.MQException ex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeQ()", ex, 2);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Exception closing mqPubQ: ").append(ex.getMessage()).append(" Reason: ").append(ex.reasonCode).toString(), null);
					}
				}
			}
			catch (JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeQ()", e, 3);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeQ()", e, 2);
				}
				throw e;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeQ()");
			}
		}

		/// <summary>
		/// Topic-mode close. With a bound topic, the topic is cleared and mqPubQ closed. Any
		/// failure becomes MQJMS2000, the finally block drops mqPubQ either way, and
		/// removePublisher runs only when the close succeeded. Without a topic it falls back to the
		/// same tolerant close of mqPubQ used elsewhere.
		/// </summary>
		private void closeT()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeT()");
			}
			closed = true;
			if (TopicSpec != null)
			{
				try
				{
					// TopicSpec is cleared before the close is attempted, so even a failed close
					// leaves the producer unbound from its topic.
					TopicSpec = null;
					mqPubQ.close();
				}
				catch (java.lang.Exception exception)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeT()", exception, 1);
					}
					JMSException exception4 = ConfigEnvironment.newException("MQJMS2000");
					exception4.setLinkedException(exception);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeT()", exception4);
					}
					throw exception4;
				}
				finally
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeT()");
					}
					mqPubQ = null;
				}
				session.removePublisher(this);
			}
			else
			{
				//
				// Always try to close mqPubQ... that's what we use for both P-T-P
				// and Pub/Sub.
				//
				try
				{
					if (mqPubQ != null && mqPubQ.isOpen())
					{
						mqPubQ.close();
					}
					mqPubQ = null;
				}
				catch (com.ibm.mq.MQException ex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeT()", ex, 2);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Exception closing mqPubQ: ").append(ex.getMessage()).append(" Reason: ").append(ex.reasonCode).toString(), null);
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "closeT()");
			}
		}

		/// <summary>
		/// Publishes to the topic bound at construction. Guards run first (closed, no topic,
		/// invalid parameters, no publication queue, asynchronous delivery active), then put
		/// options are set and baseMessage is built. A broker reply may be requested, the message
		/// is put to mqPubQ, and the reply is checked when required. Any MQException becomes
		/// MQJMS3011, with the original exception linked.
		/// </summary>
		private void publishInt(com.ibm.msg.client.provider.ProviderMessage message, int deliveryMode, int priority, long timeToLive)
		{
			// Compared with requestResponse; always true, so a reply is requested when the
			// services manager returns true.
			bool pm = true;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", new object[]{message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("firstPublish is ").append(firstPublish).toString(), null);
			}
			// Holds the message type that baseMessage had before a reply was requested, so that it
			// can be restored after the put; the value -1 is never used, because it is only read
			// when a reply was requested.
			int brokerResendInterval = -1;
			int reply = 0;
			try
			{
				// A closed producer fails with IllegalStateException MQJMS3028 before any state is
				// touched.
				if (true == closed)
				{
					string errString = ConfigEnvironment.getErrorMessage("MQJMS3028");
					IllegalStateException exception = new IllegalStateException(errString);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", exception, 1);
					}
					throw exception;
				}
				// Producers without a bound topic must use publishInt(destination, ...); here they
				// get UnsupportedOperationException MQJMS1091.
				if (TopicSpec == null)
				{
					string errString = ConfigEnvironment.getErrorMessage("MQJMS1091");
					java.lang.UnsupportedOperationException exception = new java.lang.UnsupportedOperationException(errString);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", exception, 2);
					}
					throw exception;
				}
				validateParms(TopicSpec, message, deliveryMode, priority, timeToLive);
				if (mqPubQ == null)
				{
					JMSException exception = ConfigEnvironment.newException("MQJMS2001");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", exception, 3);
					}
					throw exception;
				}
				// Sending is refused only when all three hold: the session delivers
				// asynchronously, it is started, and the call is not made from inside a message
				// listener. A listener callback may still publish.
				if (session.usingAsyncMode() == true && session.callingFromOnMessage() == false && session.isStarted() == true)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "can't publish because session is actively using async delivery", null);
					}
					JMSException exception = ConfigEnvironment.newException("MQJMS1013");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", exception, 4);
					}
					throw exception;
				}
				if (TopicSpec != null)
				{
					// Bit 8192 is set when the topic asks for failIfQuiesce == 1. Otherwise AND
					// with -8193, which is ~8192, clears only that bit and keeps every other
					// option.
					if (TopicSpec.getIntProperty("failIfQuiesce") == 1)
					{
						pmo.options = pmo.options | 8192;
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "FIQ behaviour YES", null);
						}
					}
					else
					{
						pmo.options = pmo.options & -8193;
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "FIQ behaviour NO", null);
						}
					}
				}
				// Exactly one of bits 2 and 4 is left set. A transacted session ORs 2 and ANDs
				// with -5 (~4). An untransacted session ORs 4 and ANDs with -3 (~2). For example,
				// options 4 become 6 and then 2 when the session is transacted.
				int transacted = session.getTransacted() == true ? 1 : 0;
				if (transacted != 0)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is transacted", null);
					}
					pmo.options = pmo.options | 2;
					pmo.options = pmo.options & -5;
				}
				else
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is NOT transacted", null);
					}
					pmo.options = pmo.options | 4;
					pmo.options = pmo.options & -3;
				}
				try
				{
					// Bit 131072 is added only when the session's queue manager reports a command
					// level above 700. If that query throws, the exception is traced and the bit
					// is left as it was.
					if (session.getQM().getCommandLevel() > 700)
					{
						pmo.options = pmo.options | 131072;
					}
				}
				catch (com.ibm.mq.MQException levelException)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", levelException, 1);
					}
				}
				buildBaseMessage(TopicSpec, message, deliveryMode, priority, timeToLive);
				// A reply is requested on the first publish of an untransacted producer, or on
				// later publishes when the session has a positive responseInterval and the
				// services manager asks for one. A first publish in a transacted session requests
				// none, yet still clears firstMsg at the end.
				if (firstMsg == true && transacted == 0)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "First message on this publisher", null);
					}
					reply = 1;
				}
				else if (firstMsg == false && session.responseInterval > 0 && session.getServicesMgr().requestResponse(session) == pm)
				{
					reply = 1;
				}
				// If the built message already carries report options, no reply is requested, so
				// the caller's report settings are never overwritten.
				if (baseMessage.getReport() != 0)
				{
					reply = 0;
				}
				if (reply == 1)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Requesting a Broker response", null);
					}
					// Before the put, the message type is saved, report is set to 3 and replies
					// are directed to SYSTEM.JMS.REPORT.QUEUE. The blank queue manager name leaves
					// resolution of the reply-to queue manager to the queue manager.
					brokerResendInterval = baseMessage.getMessageType();
					baseMessage.setReport(3);
					baseMessage.setReplyToQueueName("SYSTEM.JMS.REPORT.QUEUE");
					baseMessage.setReplyToQueueManagerName("");
				}
				else
				{
					// Without a reply request, and with no report options set, the message type is
					// forced to 8.
					if (baseMessage.getReport() == 0)
					{
						baseMessage.setMessageType(8);
					}
				}
				// The session name becomes the correlation id only if the caller set none on the
				// message.
				if (session.getSessionName() != null && null == message.getJMSCorrelationID())
				{
					baseMessage.setCorrelationId(session.getSessionName());
				}
				// Publish services are registered before the first put, so they are in place to
				// receive the reply the first publish asks for.
				if (firstPublish == true)
				{
					session.addPubSubServices();
					firstPublish = false;
				}
				try
				{
					// spiPut is used only when acknowledge mode is 0, optimistic publication is on
					// and the queue manager supports it. Every other case uses putMsg2.
					if (session.getAcknowledgeMode() == 0 && session.getOptimisticPublication() && session.getQM().spiSupportsInherited())
					{
						mqPubQ.spiPut(baseMessage, pmo, 32);
					}
					else
					{
						mqPubQ.putMsg2(baseMessage, pmo);
					}
					// Only a put that succeeded marks the session as needing a commit.
					if (transacted != 0)
					{
						session.setCommitRequired(true);
					}
				}
				catch (com.ibm.mq.MQException putException)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", putException, 2);
					}
					JMSException exception2 = ConfigEnvironment.newException("MQJMS3011");
					exception2.setLinkedException(putException);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", exception2, 5);
					}
					throw exception2;
				}
				// The report, reply-to and message type fields are put back as they were before
				// the reply request. This matters because baseMessage is reused and
				// buildBaseMessage does not reset these fields. responseRequested records the send
				// time and message id only for publishes after the first.
				if (reply == 1)
				{
					if (!firstMsg)
					{
						session.responseRequested(java.lang.System.currentTimeMillis(), baseMessage.getMessageId());
					}
					baseMessage.setMessageType(brokerResendInterval);
					baseMessage.setReport(0);
					baseMessage.setReplyToQueueName("");
					baseMessage.setReplyToQueueManagerName("");
				}
				// Copies header fields set by the put, such as the message id, back into the
				// caller's message.
				baseMessage.setHeaderFromMQMD(message);
				// The broker reply is awaited when this is the first publish and a reply was
				// requested, or whenever the services manager says one is due. Only the first
				// publish also runs SubscriptionHelper.checkResponse on the reply.
				if ((firstMsg && reply == 1) || session.getServicesMgr().checkForResponse(session))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Checking for a Broker response", null);
					}
					checkBrokerResponse();
					if (firstMsg)
					{
						SubscriptionHelper.checkResponse(baseMessage);
					}
				}
				// firstMsg is cleared only on this path without an exception, so a first publish
				// that fails is treated as first again on the next call.
				if (firstMsg)
				{
					firstMsg = false;
				}
			}
			catch (com.ibm.mq.MQException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", ex, 3);
				}
				JMSException exception3 = ConfigEnvironment.newException("MQJMS3011");
				exception3.setLinkedException(ex);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", exception3, 6);
				}
				throw exception3;
			}
			catch (JMSException exception4)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", exception4, 4);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)", exception4, 7);
				}
				throw exception4;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(ProviderMessage,int,int,long)");
			}
		}

		/// <summary>
		/// Builds and puts a point-to-point message. With a null queue it puts by name through the
		/// session's queue manager, otherwise it puts to the given open queue. Values for
		/// time-to-live, priority and delivery mode are resolved from the destination, the
		/// arguments and the producer defaults, in that order of precedence, and invalid arguments
		/// are rejected only where they are actually used. Failed puts become JMSExceptions, with
		/// reason code 2052 mapped to InvalidDestinationException.
		/// </summary>
		private void sendInternal(WMQDestination destination, MQQueue queue, com.ibm.msg.client.provider.ProviderMessage message, int deliveryMode, int priority, long timeToLive)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", new object[]{destination, queue, message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
			}
			try
			{
				// Queue services are registered on the first call, even when the message then
				// turns out to be null.
				if (firstMsgP2P)
				{
					session.addQueueServices();
					firstMsgP2P = false;
				}
				if (message == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "sendInternal given a null message", null);
					}
					JMSException exception = ConfigEnvironment.newException("MQJMS1006", "message", "null");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", exception, 1);
					}
					throw exception;
				}
				JMSMessage jmsMessage;
				// A message of a foreign class is copied into a JMSMessage, and the copy is what
				// gets built and sent. The foreign original receives its header values at the end
				// of the method.
				if (!(message is JMSMessage))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("sendInternal publishing alien message of class ").append(java.lang.Object.instancehelper_getClass(message).getName()).toString(), null);
					}
					jmsMessage = JMSMessage._copyFromMessage(session, message);
				}
				else
				{
					jmsMessage = (JMSMessage)message;
				}
				if (destination != null)
				{
					if (destination.getIntProperty("failIfQuiesce") == 1)
					{
						pmo.options = pmo.options | 8192;
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "FIQ behaviour: YES", null);
						}
					}
					else
					{
						pmo.options = pmo.options & -8193;
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "FIQ behaviour: NO", null);
						}
					}
				}
				int transacted = session.getTransacted() ? 1 : 0;
				if (transacted != 0)
				{
					pmo.options = pmo.options | 2;
					pmo.options = pmo.options & -5;
				}
				else
				{
					pmo.options = pmo.options | 4;
					pmo.options = pmo.options & -3;
				}
				// Adds whatever bits computeMessageContextOptions returns. They are ORed only,
				// never cleared, on this shared options object.
				pmo.options = pmo.options | computeMessageContextOptions(destination);
				try
				{
					if (session.getQM().getCommandLevel() > 700)
					{
						pmo.options = pmo.options | 131072;
					}
				}
				catch (com.ibm.mq.MQException levelException)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", levelException, 1);
					}
				}
				// One timestamp serves both the expiry computation and the timestamp later given
				// to a foreign message, so the two agree.
				long now2 = java.lang.System.currentTimeMillis();
				try
				{
					mqMessage.clearMessageData();
					// Every send starts from format "MQHRF2  ", an eight-character padded value,
					// and the encoding comes from the destination when it defines one. The
					// message's own JMS_IBM_Encoding can override it further down.
					mqMessage.setFormat("MQHRF2  ");
					if (destination.propertyExists("encoding"))
					{
						mqMessage.setEncoding(destination.getIntProperty("encoding"));
					}
					// The character set of the message data comes from the open queue's
					// connection, or from the session's queue manager when putting by name.
					if (queue != null)
					{
						mqMessage.setCharacterSet(queue._getConnectionCCSID());
					}
					else
					{
						mqMessage.setCharacterSet(session.getQM()._getConnectionCCSID());
					}
					jmsMessage.setJMSDestinationAsString(destination.toURI());
					mqMessage.setPersistenceFromMD(session.getPersistenceFromMD());
					// A destination value of -2 defers to the caller. A caller -1 then takes the
					// producer default, 0 or more is used as given, and anything else fails with
					// MQJMS1006. Any other destination value wins outright: with destination 5000
					// and caller 0, the message gets 5000. With -2, caller -1 and a producer
					// default of 30000, _setTimeToLive(now2, 30000) runs.
					long destTTL = destination.getLongProperty("timeToLive");
					if (destTTL == -2L)
					{
						if (timeToLive == -1)
						{
							jmsMessage._setTimeToLive(now2, getTimeToLive());
						}
						else if (timeToLive >= 0L)
						{
							jmsMessage._setTimeToLive(now2, timeToLive);
						}
						else
						{
							JMSException exception5 = ConfigEnvironment.newException("MQJMS1006", "timeToLive", java.lang.String.valueOf(timeToLive));
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", exception5, 2);
							}
							throw exception5;
						}
					}
					else
					{
						jmsMessage._setTimeToLive(now2, destTTL);
					}
					// A destination priority of -2 defers to the caller, where -1 takes the
					// producer default, 0 to 9 is used as given, and for example 12 fails with
					// MQJMS1006. A destination -1 gives JMS priority 4, with the MQMD priority
					// later forced to -1. Any other value is copied.
					int destPriority = destination.getIntProperty("priority");
					if (destPriority == -2)
					{
						if (priority == -1)
						{
							jmsMessage.setJMSPriority(getPriority());
						}
						else if (priority >= 0 && priority <= 9)
						{
							jmsMessage.setJMSPriority(priority);
						}
						else
						{
							JMSException exception5 = ConfigEnvironment.newException("MQJMS1006", "priority", java.lang.String.valueOf(priority));
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", exception5, 3);
							}
							throw exception5;
						}
					}
					else if (destPriority == -1)
					{
						jmsMessage.setJMSPriority(4);
					}
					else
					{
						jmsMessage.setJMSPriority(destPriority);
					}
					// For destination delivery mode 3, support is checked once per destination. It
					// is granted only if the session does not take persistence from the MQMD,
					// targetClient is not 1, messageBody is not 1, and the queue reports NPMCLASS
					// high. Without an open queue, a queue is opened by name for the inquiry and
					// closed again, and any MQException counts as unsupported.
					if (destination.getIntProperty("deliveryMode") == 3 && !destination.isNPHighCheckDone())
					{
						if (queue != null)
						{
							destination.setNPHighSupported(!(session.getPersistenceFromMD() || destination.getIntProperty("targetClient") == 1 || destination.getIntProperty("messageBody") == 1 || !queue.isNPMClassHigh()));
						}
						else
						{
							try
							{
								MQQueue inqQueue2 = session.getQM().accessQueue(destination.getName(), 32, destination.getStringProperty("XMSC_WMQ_QUEUE_MANAGER"), session.connection == null ? null : session.connection.temporaryModelQ, null);
								if (inqQueue2 != null)
								{
									destination.setNPHighSupported(!(session.getPersistenceFromMD() || destination.getIntProperty("targetClient") == 1 || destination.getIntProperty("messageBody") == 1 || !inqQueue2.isNPMClassHigh()));
								}
								else
								{
									destination.setNPHighSupported(false);
								}
								if (inqQueue2 != null)
								{
									inqQueue2.close();
								}
							}
							catch (com.ibm.mq.MQException inquireException)
							{
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", inquireException, 2);
								}
								destination.setNPHighSupported(false);
							}
						}
					}
					// Destination modes -2 and 3 defer to the caller: -1 takes the producer
					// default, 1 and 2 are used as given, and any other value fails with
					// MQJMS1006. A destination -1 stores JMS mode -2, with the MQMD persistence
					// fixed after the write. Any other value is copied.
					int destDeliveryMode = destination.getIntProperty("deliveryMode");
					if (destDeliveryMode == -2 || destDeliveryMode == 3)
					{
						switch (deliveryMode)
						{
							case -1:
								jmsMessage.setJMSDeliveryMode(getDeliveryMode());
								break;
							case 2:
							case 1:
								jmsMessage.setJMSDeliveryMode(deliveryMode);
								break;
							default:
								{
									JMSException exception5 = ConfigEnvironment.newException("MQJMS1006", "deliveryMode", java.lang.String.valueOf(deliveryMode));
									if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", exception5, 4);
									}
									throw exception5;
								}
						}
					}
					else
					{
						if (destDeliveryMode == -1)
						{
							jmsMessage.setJMSDeliveryMode(-2);
						}
						else
						{
							jmsMessage.setJMSDeliveryMode(destDeliveryMode);
						}
					}
					// A JMS_IBM_Encoding property on the message overrides the encoding taken from
					// the destination.
					java.lang.Integer msgEncoding = (java.lang.Integer)jmsMessage.getObjectProperty("JMS_IBM_Encoding");
					if (msgEncoding != null)
					{
						mqMessage.setEncoding(msgEncoding.intValue());
					}
					// A JMS_IBM_Character_Set property must map to a CCSID through getCCSID. A
					// result of 0 means no mapping and fails with MQJMS1006. Without the property,
					// the destination's CCSID property is used.
					string msgCharacterSet = jmsMessage.getStringProperty("JMS_IBM_Character_Set");
					int destCharacterSet;
					if (msgCharacterSet == null)
					{
						destCharacterSet = destination.getIntProperty("CCSID");
					}
					else
					{
						destCharacterSet = MQJMSMessage.getCCSID(msgCharacterSet);
						if (destCharacterSet == 0)
						{
							JMSException exception5 = ConfigEnvironment.newException("MQJMS1006", "JMS_IBM_Character_Set", msgCharacterSet);
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", exception5, 5);
							}
							throw exception5;
						}
					}
					bool rfh2Required = isMQRFH2Required(destination);
					// The header and body are written using the RFH2 decision and the resolved
					// CCSID. The MQMD fixups below come after this write, so they are the values
					// that go into the put.
					mqMessage.write(jmsMessage, rfh2Required, destCharacterSet, destination);
					if (destPriority == -1)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "sendInternal fixing MQMD for priority as qdef", null);
						}
						// A destination priority of -1 puts -1 into the MQMD, although the JMS
						// header carries 4.
						mqMessage.setPriority(-1);
					}
					if (destDeliveryMode == -1)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "sendInternal fixing MQMD for persistence as qdef", null);
						}
						// A destination mode of -1 sets MQMD persistence 2. Mode 3 with supported
						// NPHigh sets persistence 0, as resolved by the check above.
						mqMessage.setPersistence(2);
					}
					else if (destDeliveryMode == 3 && destination.getNPHighSupported())
					{
						mqMessage.setPersistence(0);
					}
				}
				catch (JMSException jmje)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", jmje, 3);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", jmje, 6);
					}
					throw jmje;
				}
				catch (java.lang.Exception jre)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", jre, 4);
					}
					java.util.HashMap inserts = new java.util.HashMap();
					inserts.put("Exception", jre);
					inserts.put("Message", "MQJMS1016");
					com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "sendInternal(MQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", PROBE_02, inserts, ikvm.@internal.ClassLiteral<JMSException>.Value);
					JMSException exception11 = ConfigEnvironment.newException("MQJMS1016", java.lang.Throwable.instancehelper_toString(jre));
					exception11.setLinkedException(jre);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", exception11, 7);
					}
					throw exception11;
				}
				try
				{
					// With no open queue the message is put once by name, to the destination's
					// queue on the queue manager named by its XMSC_WMQ_QUEUE_MANAGER property.
					if (queue == null)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("put1 to ").append(destination).toString(), null);
						}
						session.getQM().putMsg2(destination.getName(), destination.getStringProperty("XMSC_WMQ_QUEUE_MANAGER"), mqMessage, pmo);
					}
					else
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("send to ").append(queue.name).toString(), null);
						}
						queue.putMsg2(mqMessage, pmo);
					}
					if (transacted != 0)
					{
						session.setCommitRequired(true);
					}
					// After a successful put, header fields such as the message id are copied back
					// to the message the caller passed in, not to the copy.
					mqMessage.setHeaderFromMQMD(message);
				}
				catch (com.ibm.mq.MQException putException)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", putException, 5);
					}
					JMSException exception2;
					// Reason code 2052 becomes InvalidDestinationException MQJMS3001. Every other
					// put failure becomes MQJMS2007. Both carry the original exception as the
					// linked exception.
					if (putException.reasonCode == 2052)
					{
						string key = "MQJMS3001";
						string errString = ConfigEnvironment.getErrorMessage(key);
						exception2 = new InvalidDestinationException(errString, key);
					}
					else
					{
						exception2 = ConfigEnvironment.newException("MQJMS2007");
					}
					exception2.setLinkedException(putException);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", exception2, 8);
					}
					throw exception2;
				}
				// For a foreign message, the destination, timestamp and copy's expiration are
				// mirrored back. The delivery mode given is the caller's argument, possibly -1,
				// not the resolved value.
				if (message != jmsMessage)
				{
					message.setJMSDestinationAsString(destination.toURI());
					message.setJMSDeliveryMode(deliveryMode);
					message.setJMSTimestamp(now2);
					message.setJMSExpiration(jmsMessage.getJMSExpiration().longValue());
				}
			}
			catch (JMSException jmje3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", jmje3, 6);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)", jmje3, 9);
				}
				throw jmje3;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "sendInternal(WMQDestination,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,ProviderMessage,int,int,long)");
			}
		}

		/// <summary>
		/// Maps the destination's mdMessageContext property to put-option bits: 1 gives 1024, 2
		/// gives 2048, and any other value gives 0. The result is ORed into pmo by sendInternal.
		/// </summary>
		internal static int computeMessageContextOptions(WMQDestination t)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "computeMessageContextOptions(WMQDestination)", new object[]{t});
			}
			int MQ_META_OPT;
			int destMessageContext = t.getIntProperty("mdMessageContext");
			if (destMessageContext == 1)
			{
				MQ_META_OPT = 1024;
			}
			else if (destMessageContext == 2)
			{
				MQ_META_OPT = 2048;
			}
			else
			{
				MQ_META_OPT = 0;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "computeMessageContextOptions(WMQDestination)", java.lang.Integer.valueOf(MQ_META_OPT));
			}
			return MQ_META_OPT;
		}

		/// <summary>
		/// Producer-level time-to-live, used when the destination defers (-2) and the caller passed
		/// -1.
		/// </summary>
		private long getTimeToLive()
		{
			long t = getLongProperty("timeToLive");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "getTimeToLive()", "getter", java.lang.Long.valueOf(t));
			}
			return t;
		}

		/// <summary>
		/// Producer-level priority, used when the destination defers (-2) and the caller passed -1.
		/// </summary>
		private int getPriority()
		{
			int t = getIntProperty("priority");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "getPriority()", "getter", java.lang.Integer.valueOf(t));
			}
			return t;
		}

		/// <summary>
		/// Producer-level delivery mode, used when the destination defers (-2 or 3) and the caller
		/// passed -1.
		/// </summary>
		private int getDeliveryMode()
		{
			int t = getIntProperty("deliveryMode");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "getDeliveryMode()", "getter", java.lang.Integer.valueOf(t));
			}
			return t;
		}

		/// <summary>
		/// Decides whether the message gets an RFH2 header. messageBody 0 gives true and 1 gives
		/// false. With messageBody 2 the decision passes to targetClient, where 0 gives true and 1
		/// gives false. Any other value in either property is reported through Trace.ffst and
		/// leaves the default true. For example, messageBody 2 with targetClient 1 returns false.
		/// </summary>
		private bool isMQRFH2Required(WMQDestination t)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "isMQRFH2Required(WMQDestination)", new object[]{t});
			}
			int rfh2Required = 1;
			int destBodyStyle = t.getIntProperty("messageBody");
			switch (destBodyStyle)
			{
				case 2:
					{
						int destTarget = t.getIntProperty("targetClient");
						if (destTarget == 0)
						{
							rfh2Required = 1;
						}
						else if (destTarget == 1)
						{
							rfh2Required = 0;
						}
						else
						{
							java.util.HashMap inserts = new java.util.HashMap();
							inserts.put("targetClient", java.lang.Integer.valueOf(destTarget));
							com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "isMQRFH2Required(WMQDestination)", "XO00K001", inserts, ikvm.@internal.ClassLiteral<JMSException>.Value);
						}
						break;
					}
				case 0:
					rfh2Required = 1;
					break;
				case 1:
					rfh2Required = 0;
					break;
				default:
					{
						java.util.HashMap inserts = new java.util.HashMap();
						inserts.put("messageBody", java.lang.Integer.valueOf(destBodyStyle));
						com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "isMQRFH2Required(WMQDestination)", "XO00K002", inserts, ikvm.@internal.ClassLiteral<JMSException>.Value);
						break;
					}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "isMQRFH2Required(WMQDestination)", java.lang.Boolean.valueOf(rfh2Required == 1));
			}
			return rfh2Required == 1;
		}

		/// <summary>
		/// Checks only the three numeric arguments: delivery mode must be 2, 1 or -1, priority -1
		/// or 0 to 9, and time-to-live -1 or at least 0. The destination and message are not
		/// examined. Only the publish paths call it, because buildBaseMessage, unlike sendInternal,
		/// does not reject bad values itself.
		/// </summary>
		private void validateParms(WMQDestination destination, com.ibm.msg.client.provider.ProviderMessage message, int deliveryMode, int priority, long timeToLive)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "validateParms(WMQDestination,ProviderMessage,int,int,long)", new object[]{destination, message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
			}
			try
			{
				if (deliveryMode != 2 && deliveryMode != 1 && deliveryMode != -1)
				{
					JMSException exception = ConfigEnvironment.newException("MQJMS1006", "Delivery Mode", java.lang.String.valueOf(deliveryMode));
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "validateParms(WMQDestination,ProviderMessage,int,int,long)", exception, 1);
					}
					throw exception;
				}
				if (priority != -1)
				{
					if (priority < 0 || priority > 9)
					{
						JMSException exception = ConfigEnvironment.newException("MQJMS1006", "Priority", java.lang.String.valueOf(priority));
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "validateParms(WMQDestination,ProviderMessage,int,int,long)", exception, 2);
						}
						throw exception;
					}
				}
				if (timeToLive != -1L && timeToLive < 0)
				{
					JMSException exception = ConfigEnvironment.newException("MQJMS1006", "Time to Live", java.lang.String.valueOf(timeToLive));
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "validateParms(WMQDestination,ProviderMessage,int,int,long)", exception, 3);
					}
					throw exception;
				}
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "validateParms(WMQDestination,ProviderMessage,int,int,long)", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "validateParms(WMQDestination,ProviderMessage,int,int,long)", ex, 4);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "validateParms(WMQDestination,ProviderMessage,int,int,long)");
			}
		}

		/// <summary>
		/// Fills baseMessage for a publication. It applies the same precedence as sendInternal for
		/// time-to-live, priority and delivery mode, but without range checks, which validateParms
		/// has done already. It then writes the broker command header and body in the format the
		/// broker version needs, sets the MQMD fields, and mirrors header values into a foreign
		/// message. MQException becomes a JMSException constructed with the key MQJMS1000 as its
		/// text.
		/// </summary>
		private void buildBaseMessage(WMQDestination destination, com.ibm.msg.client.provider.ProviderMessage message, int deliveryMode, int priority, long timeToLive)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessage(WMQDestination,ProviderMessage,int,int,long)", new object[]{destination, message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
			}
			try
			{
				JMSMessage jmsMessage;
				if (!(message is JMSMessage))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "buildBaseMessage publishing alien message", null);
					}
					jmsMessage = JMSMessage._copyFromMessage(session, message);
				}
				else
				{
					jmsMessage = (JMSMessage)message;
				}
				long now2 = java.lang.System.currentTimeMillis();
				baseMessage.clearMessageData();
				baseMessage.setEncoding(destination.getIntProperty("encoding"));
				// The character set comes from qm, so this path needs a producer built with a
				// queue manager.
				baseMessage.setCharacterSet(qm._getConnectionCCSID());
				jmsMessage.setJMSDestinationAsString(destination.toURI());
				baseMessage.setPersistenceFromMD(session.getPersistenceFromMD());
				long destTTL = destination.getLongProperty("timeToLive");
				if (destTTL == -2L)
				{
					if (timeToLive == -1)
					{
						jmsMessage._setTimeToLive(now2, getTimeToLive());
					}
					else
					{
						jmsMessage._setTimeToLive(now2, timeToLive);
					}
				}
				else
				{
					jmsMessage._setTimeToLive(now2, destTTL);
				}
				int destPriority = destination.getIntProperty("priority");
				if (destPriority == -2)
				{
					if (priority == -1)
					{
						jmsMessage.setJMSPriority(getPriority());
					}
					else
					{
						jmsMessage.setJMSPriority(priority);
					}
				}
				else if (destPriority == -1)
				{
					jmsMessage.setJMSPriority(4);
				}
				else
				{
					jmsMessage.setJMSPriority(destPriority);
				}
				if (destination.getIntProperty("deliveryMode") == 3 && !destination.isNPHighCheckDone())
				{
					// The NPMCLASS inquiry is made on the publication queue, since publications
					// are always put to mqPubQ.
					destination.setNPHighSupported(!(session.getPersistenceFromMD() || destination.getIntProperty("targetClient") == 1 || destination.getIntProperty("messageBody") == 1 || !mqPubQ.isNPMClassHigh()));
				}
				int destDeliveryMode = destination.getIntProperty("deliveryMode");
				if (destDeliveryMode == -2 || destDeliveryMode == 3)
				{
					if (deliveryMode == -1)
					{
						jmsMessage.setJMSDeliveryMode(getDeliveryMode());
					}
					else
					{
						jmsMessage.setJMSDeliveryMode(deliveryMode);
					}
				}
				else
				{
					if (destDeliveryMode == -1)
					{
						jmsMessage.setJMSDeliveryMode(-2);
					}
					else
					{
						jmsMessage.setJMSDeliveryMode(destDeliveryMode);
					}
				}
				// Broker command text: connection id, a Publish command for the quoted topic name,
				// and no-registration publication options. It is used only for broker versions
				// other than 1.
				string psCmd = "UNIQUE_CONNECTION_ID " + session.getConnectionID() + " " + "MQPSCommand Publish MQPSTopic " + quoteTopicName(destination) + " MQPSPubOpts NoReg";
				//
				// Build the RFH.
				//
				try
				{
					jmsMessage.setJMSDestinationAsString(destination.toURI());
					java.lang.Integer msgEncoding = (java.lang.Integer)jmsMessage.getObjectProperty("JMS_IBM_Encoding");
					if (msgEncoding != null)
					{
						baseMessage.setEncoding(msgEncoding.intValue());
					}
					string msgCharacterSet = jmsMessage.getStringProperty("JMS_IBM_Character_Set");
					int destCharacterSet;
					if (msgCharacterSet == null)
					{
						destCharacterSet = destination.getIntProperty("CCSID");
					}
					else
					{
						destCharacterSet = MQJMSMessage.getCCSID(msgCharacterSet);
						if (destCharacterSet == 0)
						{
							JMSException exception = ConfigEnvironment.newException("MQJMS1006", "JMS_IBM_Character_Set", msgCharacterSet);
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessage(WMQDestination,ProviderMessage,int,int,long)", exception, 1);
							}
							throw exception;
						}
					}
					// Broker version 1 takes an RFH2 carrying the topic and connection id in the
					// message itself. Other versions take the command header, either as cached
					// bytes followed by an RFH2, or as a plain RFH with no RFH2 when
					// isMQRFH2Required says none is needed.
					if (session.getConnectionBrokerVersion() == 1)
					{
						jmsMessage.setPSCTopic(destination.getStringProperty("XMSC_DESTINATION_NAME"));
						jmsMessage.setPSCConnID(session.getConnectionID());
						baseMessage.write(jmsMessage, true, destCharacterSet, destination);
					}
					else
					{
						int rfh2Required = isMQRFH2Required(destination) ? 1 : 0;
						if (rfh2Required != 0)
						{
							buildBaseMessageWithCachedRFHAndRFH2(psCmd, jmsMessage, destCharacterSet, destination);
						}
						else
						{
							baseMessage.writeRFH(psCmd, jmsMessage, false, destCharacterSet, destination);
						}
					}
				}
				catch (JMSException exception3)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessage(WMQDestination,ProviderMessage,int,int,long)", exception3, 1);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessage(WMQDestination,ProviderMessage,int,int,long)", exception3, 2);
					}
					throw exception3;
				}
				catch (java.lang.Exception exception4)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessage(WMQDestination,ProviderMessage,int,int,long)", exception4, 2);
					}
					JMSException exception5 = ConfigEnvironment.newException("MQJMS3010");
					exception5.setLinkedException(exception4);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessage(WMQDestination,ProviderMessage,int,int,long)", exception5, 3);
					}
					throw exception5;
				}
				if (destPriority == -1)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "buildBaseMessage: MQMD priority set as QDEF", null);
					}
					baseMessage.setPriority(-1);
				}
				if (destDeliveryMode == -1)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "buildBaseMessage: MQMD persistence set as QDEF", null);
					}
					baseMessage.setPersistence(2);
				}
				else if (destDeliveryMode == 3 && destination.getNPHighSupported())
				{
					baseMessage.setPersistence(0);
				}
				// The format matches the header written above: "MQHRF2  " for broker version 1,
				// otherwise "MQHRF   ", each padded to eight characters.
				if (session.getConnectionBrokerVersion() == 1)
				{
					baseMessage.setFormat("MQHRF2  ");
				}
				else
				{
					baseMessage.setFormat("MQHRF   ");
				}
				// Group fields are reset on every build: no group id, sequence number 1, and flag
				// bit 8 cleared by AND with -9 (~8). This keeps a reused baseMessage from carrying
				// group state into the next publish.
				baseMessage.setGroupId(MQC.MQGI_NONE);
				baseMessage.setMessageSequenceNumber(1);
				baseMessage.setMessageFlags(baseMessage.getMessageFlags() & -9);
				if (jmsMessage != message)
				{
					message.setJMSDestinationAsString(destination.toURI());
					message.setJMSDeliveryMode(deliveryMode);
					message.setJMSTimestamp(now2);
					message.setJMSExpiration(jmsMessage.getJMSExpiration().longValue());
				}
			}
			catch (com.ibm.mq.MQException ex3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessage(WMQDestination,ProviderMessage,int,int,long)", ex3, 3);
				}
				JMSException mqje2 = new JMSException("MQJMS1000");
				mqje2.setLinkedException(ex3);
				java.lang.Throwable.instancehelper_initCause(mqje2, ex3);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessage(WMQDestination,ProviderMessage,int,int,long)", mqje2, 4);
				}
				throw mqje2;
			}
			catch (JMSException jmje3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessage(WMQDestination,ProviderMessage,int,int,long)", jmje3, 4);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessage(WMQDestination,ProviderMessage,int,int,long)", jmje3, 5);
				}
				throw jmje3;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessage(WMQDestination,ProviderMessage,int,int,long)");
			}
		}

		/// <summary>
		/// Asks the session's services manager to collect the broker reply for baseMessage, passing
		/// firstMsg through. JMSException is only traced and rethrown.
		/// </summary>
		private void checkBrokerResponse()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "checkBrokerResponse()");
			}
			try
			{
				session.getServicesMgr().getBrokerResponse(session, this.baseMessage, firstMsg);
			}
			catch (JMSException mqje)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "checkBrokerResponse()", mqje);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "checkBrokerResponse()", mqje);
				}
				throw mqje;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "checkBrokerResponse()");
			}
		}

		/// <summary>
		/// Returns the destination name formatted by RFH1BrokerMessageImpl.formatNameValueValue,
		/// for use as the topic value in the command text.
		/// </summary>
		private string quoteTopicName(WMQDestination destination)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "quoteTopicName(WMQDestination)", new object[]{destination});
			}
			java.lang.StringBuffer outputTopic = new java.lang.StringBuffer();
			RFH1BrokerMessageImpl.formatNameValueValue(outputTopic, destination.getName());
			string rc = outputTopic.toString();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "quoteTopicName(WMQDestination)", rc);
			}
			return rc;
		}

		/// <summary>
		/// With a bound topic, the command header bytes are rebuilt only when no cache exists, when
		/// the bound topic's name differs from cachedBaseTopic, or when the message encoding
		/// changed. The cached bytes are then appended and the RFH2 written. Two publishes to the
		/// same topic with an unchanged encoding build the header once. Producers without a bound
		/// topic get a fresh writeRFH every time.
		/// </summary>
		private void buildBaseMessageWithCachedRFHAndRFH2(string pscmdString, JMSMessage messageToInclude, int msgCharacterSet, com.ibm.msg.client.provider.ProviderDestination destination)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessageWithCachedRFHAndRFH2(String,JMSMessage,int,ProviderDestination)", new object[]{pscmdString, messageToInclude, java.lang.Integer.valueOf(msgCharacterSet), destination});
			}
			try
			{
				if (TopicSpec != null)
				{
					if (cachedRFHData == null || (cachedBaseTopic != null && !cachedBaseTopic.Equals(TopicSpec.getStringProperty("XMSC_DESTINATION_NAME"))) || cachedEncoding != baseMessage.getEncoding())
					{
						cachedRFHData = baseMessage.buildCacheableRFH(pscmdString, msgCharacterSet, baseMessage.getEncoding());
						cachedBaseTopic = TopicSpec.getStringProperty("XMSC_DESTINATION_NAME");
						cachedEncoding = baseMessage.getEncoding();
					}
					baseMessage.appendByteArray(cachedRFHData);
					baseMessage.write(messageToInclude, true, msgCharacterSet, TopicSpec);
				}
				else
				{
					baseMessage.writeRFH(pscmdString, messageToInclude, true, msgCharacterSet, destination);
				}
			}
			catch (java.io.IOException ex2)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessageWithCachedRFHAndRFH2(String,JMSMessage,int,ProviderDestination)", ex2, 1);
				}
				JMSException mqje = new JMSException("MQJMS1000");
				mqje.setLinkedException(ex2);
				java.lang.Throwable.instancehelper_initCause(mqje, ex2);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessageWithCachedRFHAndRFH2(String,JMSMessage,int,ProviderDestination)", mqje, 1);
				}
				throw mqje;
			}
			catch (com.ibm.mq.MQException ex3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessageWithCachedRFHAndRFH2(String,JMSMessage,int,ProviderDestination)", ex3, 2);
				}
				JMSException mqje = new JMSException("MQJMS1000");
				mqje.setLinkedException(ex3);
				java.lang.Throwable.instancehelper_initCause(mqje, ex3);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessageWithCachedRFHAndRFH2(String,JMSMessage,int,ProviderDestination)", mqje, 2);
				}
				throw mqje;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "buildBaseMessageWithCachedRFHAndRFH2(String,JMSMessage,int,ProviderDestination)");
			}
		}

		/// <summary>
		/// Sends without an explicit destination. A topic-bound producer goes to publishInt.
		/// Otherwise it needs queueSpec (missing gives UnsupportedOperationException MQJMS1091) and
		/// an open queue (missing gives MQJMS2001), is refused while asynchronous delivery is
		/// active outside a listener, and then calls sendInternal.
		/// </summary>
		private void send(com.ibm.msg.client.provider.ProviderMessage message, int deliveryMode, int priority, long timeToLive)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderMessage,int,int,long)", new object[]{message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
			}
			try
			{
				// The message key here is MQJMS3026, while the publish paths use MQJMS3028 for the
				// same closed state.
				if (true == closed)
				{
					string errString = ConfigEnvironment.getErrorMessage("MQJMS3026");
					IllegalStateException exception = new IllegalStateException(errString);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderMessage,int,int,long)", exception, 1);
					}
					throw exception;
				}
				if (setForPubSub == true)
				{
					publishInt(message, deliveryMode, priority, timeToLive);
				}
				else
				{
					if (queueSpec == null)
					{
						string errString = ConfigEnvironment.getErrorMessage("MQJMS1091");
						java.lang.UnsupportedOperationException exception = new java.lang.UnsupportedOperationException(errString);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderMessage,int,int,long)", exception, 2);
						}
						throw exception;
					}
					else if (queue == null)
					{
						JMSException exception = ConfigEnvironment.newException("MQJMS2001");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderMessage,int,int,long)", exception, 3);
						}
						throw exception;
					}
					else
					{
						if (session.usingAsyncMode() == true && session.callingFromOnMessage() == false && session.isStarted() == true)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "can't send because session is actively using async delivery", null);
							}
							JMSException exception = ConfigEnvironment.newException("MQJMS1013");
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderMessage,int,int,long)", exception, 4);
							}
							throw exception;
						}
						else
						{
							sendInternal(queueSpec, queue, message, deliveryMode, priority, timeToLive);
						}
					}
				}
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderMessage,int,int,long)", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderMessage,int,int,long)", ex, 5);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderMessage,int,int,long)");
			}
		}

		/// <summary>
		/// Publishes to a topic named per call, for producers without a bound one. The publication
		/// queue defaults to the connection's, and the destination's XMSC_WMQ_BROKER_PUBQ and
		/// XMSC_WMQ_BROKER_QMGR properties can override it, in which case mqPubQ is reopened.
		/// Everything from the put options on follows the same steps as the other publishInt
		/// overload.
		/// </summary>
		private void publishInt(WMQDestination destination, com.ibm.msg.client.provider.ProviderMessage message, int deliveryMode, int priority, long timeToLive)
		{
			bool pm = true;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", new object[]{destination, message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
			}
			int savedMessageType = -1;
			int reply = 0;
			try
			{
				if (closed)
				{
					string errString = ConfigEnvironment.getErrorMessage("MQJMS3028");
					IllegalStateException exception = new IllegalStateException(errString);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", exception, 1);
					}
					throw exception;
				}
				// A producer with a bound topic is refused with MQJMS1014, so it cannot publish
				// elsewhere through this overload.
				if (TopicSpec != null)
				{
					string errString = ConfigEnvironment.getErrorMessage("MQJMS1014");
					java.lang.UnsupportedOperationException exception = new java.lang.UnsupportedOperationException(errString);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", exception, 2);
					}
					throw exception;
				}
				// Publish services are registered before parameter validation, so even a call with
				// bad arguments registers them.
				if (firstPublish)
				{
					session.addPubSubServices();
					firstPublish = false;
				}
				validateParms(destination, message, deliveryMode, priority, timeToLive);
				string pubQueueName = session.connection.getBrkPubQueue();
				string destPubQueue = destination.getStringProperty("XMSC_WMQ_BROKER_PUBQ");
				string destPubQMgr = destination.getStringProperty("XMSC_WMQ_BROKER_QMGR");
				bool reopen = false;
				// An empty XMSC_WMQ_BROKER_PUBQ counts as unset, and the connection's publication
				// queue name is kept.
				if (destPubQueue != null && destPubQueue.Length != 0)
				{
					pubQueueName = destPubQueue;
				}
				// The open queue's name comes back padded from the open, so both are trimmed.
				if (mqPubQ != null && (mqPubQ.name == null || !pubQueueName.Trim().Equals(mqPubQ.name.Trim())))
				{
					reopen = true;
				}
				// brokerPubQMgr remembers the queue manager last used for the publication queue. A
				// destination naming a different one, or none after one that did, opens mqPubQ
				// again, and so does a call made while mqPubQ is null.
				string pubQMgrName = (destPubQMgr != null && destPubQMgr.Length != 0) ? destPubQMgr : null;
				if (pubQMgrName == null ? brokerPubQMgr != null : !pubQMgrName.Equals(brokerPubQMgr))
				{
					brokerPubQMgr = pubQMgrName;
					reopen = true;
				}
				// The new queue is opened before the old one is closed, so a failed open leaves
				// mqPubQ on the previous queue. A failure closing the old queue is only traced. An
				// open failure becomes MQJMS2008 naming the queue, with the original exception
				// linked.
				if (reopen || mqPubQ == null)
				{
					try
					{
						MQQueue oldPubQ = mqPubQ;
						mqPubQ = qm.accessQueue(pubQueueName, 48, brokerPubQMgr, null, null);
						if (oldPubQ != null && oldPubQ != mqPubQ && oldPubQ.isOpen())
						{
							try
							{
								oldPubQ.close();
							}
							catch (com.ibm.mq.MQException closeException)
							{
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Exception closing previous mqPubQ: ").append(closeException.getMessage()).append(" Reason: ").append(closeException.reasonCode).toString(), null);
								}
							}
						}
					}
					catch (com.ibm.mq.MQException accessException)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", accessException, 1);
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "publish failed to access publish queue", null);
						}
						JMSException accessFailure = ConfigEnvironment.newException("MQJMS2008", pubQueueName);
						accessFailure.setLinkedException(accessException);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", accessFailure, 3);
						}
						throw accessFailure;
					}
				}
				if (mqPubQ == null)
				{
					JMSException exception = ConfigEnvironment.newException("MQJMS2001");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", exception, 4);
					}
					throw exception;
				}
				// The asynchronous delivery check runs after the queue may already have been
				// reopened, so a refused call can still leave mqPubQ switched to the new queue.
				if (!session.callingFromOnMessage() && session.usingAsyncMode() && session.isStarted())
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "can't publish because session is actively using async delivery", null);
					}
					JMSException exception = ConfigEnvironment.newException("MQJMS1013");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", exception, 5);
					}
					throw exception;
				}
				if (destination.getIntProperty("failIfQuiesce") == 1)
				{
					pmo.options = pmo.options | 8192;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "FIQ behaviour YES", null);
					}
				}
				else
				{
					pmo.options = pmo.options & -8193;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "FIQ behaviour NO", null);
					}
				}
				int transacted = session.getTransacted() ? 1 : 0;
				if (transacted != 0)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is transacted", null);
					}
					pmo.options = pmo.options | 2;
					pmo.options = pmo.options & -5;
				}
				else
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is NOT transacted", null);
					}
					pmo.options = pmo.options | 4;
					pmo.options = pmo.options & -3;
				}
				try
				{
					if (session.getQM().getCommandLevel() > 700)
					{
						pmo.options = pmo.options | 131072;
					}
				}
				catch (com.ibm.mq.MQException levelException)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", levelException, 2);
					}
				}
				buildBaseMessage(destination, message, deliveryMode, priority, timeToLive);
				if (firstMsg && transacted == 0)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "First message on this publisher", null);
					}
					reply = 1;
				}
				else if (!firstMsg && session.responseInterval > 0 && session.getServicesMgr().requestResponse(session) == pm)
				{
					reply = 1;
				}
				if (baseMessage.getReport() != 0)
				{
					reply = 0;
				}
				if (reply != 0)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Requesting a Broker response", null);
					}
					savedMessageType = baseMessage.getMessageType();
					baseMessage.setReport(3);
					baseMessage.setReplyToQueueName("SYSTEM.JMS.REPORT.QUEUE");
					baseMessage.setReplyToQueueManagerName("");
				}
				else if (baseMessage.getReport() == 0)
				{
					baseMessage.setMessageType(8);
				}
				if (session.getSessionName() != null && null == message.getJMSCorrelationID())
				{
					baseMessage.setCorrelationId(session.getSessionName());
				}
				try
				{
					if (session.getAcknowledgeMode() == 0 && session.getOptimisticPublication() && session.getQM().spiSupportsInherited())
					{
						mqPubQ.spiPut(baseMessage, pmo, 32);
					}
					else
					{
						mqPubQ.putMsg2(baseMessage, pmo);
					}
					if (transacted != 0)
					{
						session.setCommitRequired(true);
					}
				}
				catch (com.ibm.mq.MQException putException)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", putException, 3);
					}
					JMSException putFailure = ConfigEnvironment.newException("MQJMS3011");
					putFailure.setLinkedException(putException);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", putFailure, 6);
					}
					throw putFailure;
				}
				if (reply != 0)
				{
					if (!firstMsg)
					{
						session.responseRequested(java.lang.System.currentTimeMillis(), baseMessage.getMessageId());
					}
					baseMessage.setMessageType(savedMessageType);
					baseMessage.setReport(0);
					baseMessage.setReplyToQueueName("");
					baseMessage.setReplyToQueueManagerName("");
				}
				baseMessage.setHeaderFromMQMD(message);
				if ((firstMsg && reply != 0) || session.getServicesMgr().checkForResponse(session))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Checking for a Broker response", null);
					}
					checkBrokerResponse();
					if (firstMsg)
					{
						SubscriptionHelper.checkResponse(baseMessage);
					}
				}
				if (firstMsg)
				{
					firstMsg = false;
				}
			}
			catch (com.ibm.mq.MQException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", ex, 4);
				}
				JMSException publishFailure = ConfigEnvironment.newException("MQJMS3011");
				publishFailure.setLinkedException(ex);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", publishFailure);
				}
				throw publishFailure;
			}
			catch (JMSException je)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", je, 5);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)", je, 7);
				}
				throw je;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "publishInt(WMQDestination,ProviderMessage,int,int,long)");
			}
		}

		/// <summary>
		/// Routes an explicit destination. A null destination falls back to send(message, ...). A
		/// queue goes to sendInternal with no open queue, so the message is put by name. A topic
		/// goes to publishInt(destination, ...). Anything else is an InvalidDestinationException
		/// with MQJMS0003.
		/// </summary>
		private void send(com.ibm.msg.client.provider.ProviderDestination destination, com.ibm.msg.client.provider.ProviderMessage message, int deliveryMode, int priority, long timeToLive)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderDestination,ProviderMessage,int,int,long)", new object[]{destination, message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
			}
			try
			{
				if (destination == null)
				{
					send(message, deliveryMode, priority, timeToLive);
				}
				else if (destination.isQueue())
				{
					sendInternal((WMQDestination)destination, null, message, deliveryMode, priority, timeToLive);
				}
				else if (destination.isTopic())
				{
					publishInt((WMQDestination)destination, message, deliveryMode, priority, timeToLive);
				}
				else
				{
					string key = "MQJMS0003";
					string errString = ConfigEnvironment.getErrorMessage(key);
					InvalidDestinationException exception = new InvalidDestinationException(errString, key);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderDestination,ProviderMessage,int,int,long)", exception, 1);
					}
					throw exception;
				}
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderDestination,ProviderMessage,int,int,long)", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderDestination,ProviderMessage,int,int,long)", ex, 2);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderDestination,ProviderMessage,int,int,long)");
			}
		}

		/// <summary>
		/// Entry point that takes delivery mode and priority from the message's own headers and
		/// derives a time-to-live from them. A timestamp of 1000 with expiration 6000 gives 5000.
		/// Expiration 0 gives 0. Expiration 900 gives -100, which is raised to 1. A zero timestamp
		/// is replaced by the current time before subtracting. Queue destinations pass through the
		/// private send overload, and topic destinations go straight to publishInt.
		/// </summary>
		public virtual void send(com.ibm.msg.client.provider.ProviderDestination destination, com.ibm.msg.client.provider.ProviderMessage message)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderDestination,ProviderMessage)", new object[]{destination, message});
			}
			try
			{
				int deliveryMode = message.getJMSDeliveryMode().intValue();
				int priority = message.getJMSPriority().intValue();
				long expiration = message.getJMSExpiration().longValue();
				long timestamp = message.getJMSTimestamp().longValue();
				if (timestamp == 0L)
				{
					timestamp = java.lang.System.currentTimeMillis();
				}
				long timeToLive = 0L;
				if (expiration > 0L)
				{
					timeToLive = expiration - timestamp;
				}
				if (timeToLive < 0L)
				{
					timeToLive = 1L;
				}
				if (destination == null)
				{
					send(message, deliveryMode, priority, timeToLive);
				}
				else if (destination.isQueue())
				{
					send(destination, message, deliveryMode, priority, timeToLive);
				}
				else if (destination.isTopic())
				{
					publishInt((WMQDestination)destination, message, deliveryMode, priority, timeToLive);
				}
				else
				{
					string key = "MQJMS0003";
					string errString = ConfigEnvironment.getErrorMessage(key);
					InvalidDestinationException exception = new InvalidDestinationException(errString, key);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderDestination,ProviderMessage)", exception, 1);
					}
					throw exception;
				}
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderDestination,ProviderMessage)", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderDestination,ProviderMessage)", ex, 2);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "send(ProviderDestination,ProviderMessage)");
			}
		}

		/// <summary>
		/// Reports whether a priority is a provider-specific value; only -1 is, and every other
		/// value returns false.
		/// </summary>
		public virtual bool providerPriorityValidate(int priority)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "providerPriorityValidate(int)", new object[]{java.lang.Integer.valueOf(priority)});
			}
			if (-1 == priority)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "providerPriorityValidate(int)", java.lang.Boolean.valueOf(true), 1);
				}
				return true;
			}
			else
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "providerPriorityValidate(int)", java.lang.Boolean.valueOf(false), 2);
				}
				return false;
			}
		}

		/// <summary>
		/// Reports whether a time-to-live is a provider-specific value; only -2 is, and every other
		/// value returns false.
		/// </summary>
		public virtual bool providerTimeToLiveValidate(long timeToLive)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "providerTimeToLiveValidate(long)", new object[]{java.lang.Long.valueOf(timeToLive)});
			}
			if (-2L == timeToLive)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "providerTimeToLiveValidate(long)", java.lang.Boolean.valueOf(true), 1);
				}
				return true;
			}
			else
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "providerTimeToLiveValidate(long)", java.lang.Boolean.valueOf(false), 2);
				}
				return false;
			}
		}

		/// <summary>
		/// Identity and hashing both delegate to the base class unchanged.
		/// </summary>
		public override bool equals(object o)
		{
			return base.equals(o);
		}

		public override int hashCode()
		{
			return base.hashCode();
		}

		/// <summary>
		/// Rejects deserialization: after tracing, it always throws NotSerializableException.
		/// </summary>
		private void readObject(java.io.ObjectInputStream @in)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "readObject(ObjectInputStream)", new object[]{@in});
			}
			java.io.NotSerializableException exception = new java.io.NotSerializableException();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "readObject(ObjectInputStream)", exception);
			}
			throw exception;
		}

		/// <summary>
		/// Rejects serialization: after tracing, it always throws NotSerializableException.
		/// </summary>
		private void writeObject(java.io.ObjectOutputStream @out)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "writeObject(ObjectOutputStream)", new object[]{@out});
			}
			java.io.NotSerializableException exception = new java.io.NotSerializableException();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "writeObject(ObjectOutputStream)", exception);
			}
			throw exception;
		}

		/// <summary>
		/// Runs once per type and only writes sccsid to trace when tracing is on.
		/// </summary>
		static MQMessageProducer()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageProducer", "static", "SCCS id", sccsid);
			}
		}
	}
}
