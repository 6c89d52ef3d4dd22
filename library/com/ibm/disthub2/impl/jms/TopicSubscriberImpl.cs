/*
 * Implements a JMS topic subscriber on the client connection. The constructor fills in a
 * SubscriptionInfo and registers it through the connection, and that SubscriptionInfo then holds
 * the state shared with the connection and the delivery paths. Incoming messages pass through
 * newMessage, which drops local messages when noLocal is set and filters persistent ones against
 * the subscription's Tmin and Delivered markers before handing them to the base consumer.
 * Synchronous receives and listener dispatch both record the latest message, skip gap and silence
 * markers, and report gaps to the exception listener. For durable subscriptions, ackLatest
 * releases the latest message before each receive, after each dispatch and on close.
 */
using System;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using javax.jms;
using System.Runtime.CompilerServices;
using Exception = java.lang.Exception;

#pragma warning disable 1591

namespace com.ibm.disthub2.impl.jms
{
	[IKVM.Attributes.ImplementsAttribute(new string[]{"javax.jms.TopicSubscriber", "com.ibm.disthub2.spi.ClientExceptionConstants"})]	
	public class TopicSubscriberImpl : MessageConsumerImpl, TopicSubscriber, ClientExceptionConstants
	{
		// The destination this subscriber was created for; close decrements its use count when it
		// is a temporary topic.
		private TopicImpl topic;

		// When true, newMessage discards messages whose ID the connection reports as locally
		// published.
		private bool noLocalMessages;

		// The identifier returned by the connection's subscribeInternal; it is -1 until that call
		// succeeds.
		private int subId;

		// Subscription state shared with the connection: the message most recently handed out
		// (latest), whether it was acknowledged, and the ordering markers that newMessage
		// advances.
		private SubscriptionInfo subInfo;

		private string appName;

		private int m_subMode;

		public TopicSessionImpl jmsSession;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DebugObject debug;

		[LineNumberTable(597)]
		public virtual bool isSubscriptionMulticast() => this.subInfo.multicastEnabled;

		[LineNumberTable(601)]
		public virtual bool isSubscriptionReliableMulticast() => this.subInfo.multicastReliable;

		// Builds the SubscriptionInfo and registers it with the session's connection. Every I/O
		// error is rethrown as a JMS exception, so a failed registration produces no subscriber.
		// Mode 4 marks the subscription as JMS durable.
		[LineNumberTable(new byte[]
		{
			159, 108, 131, 235, 23, 135, 231, 105, 110, 159,
			3, 104, 103, 167, 103, 100, 145, 98, 100, 170,
			176, 107, 113, 108, 108, 109, 108, 108, 112, 108,
			109, 108, 145, 135, byte.MaxValue, 8, 80, 229, 49, 98,
			105, 110, 102, 146, 102, 146, 140, 178, 146, 110,
			120
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
			"javax.jms.JMSException"})]
		internal TopicSubscriberImpl(TopicImpl topic, string selector, string appName, bool noLocal, int subMode, TopicSessionImpl jmsSession) : base(selector, jmsSession)
		{
			int num = noLocal ? 1 : 0;
			this.subId = -1;
			this.appName = null;
			if (TopicSubscriberImpl.debug.debugIt(32))
			{
				TopicSubscriberImpl.debug.debug(-165922073994779L, "TopicSubscriberImpl", topic, selector, new java.lang.Boolean(((num != 0) ? 1 : 0) != 0), jmsSession);
			}
			this.jmsSession = jmsSession;
			this.noLocalMessages = (num != 0);
			this.topic = topic;
			// Topics of schema type 2 are rejected as invalid destinations before any connection
			// work is done.
			int schemaType = topic.schemaType;
			if (schemaType == 2)
			{
				throw new javax.jms.InvalidDestinationException(topic.toString());
			}
			ConnectionImpl connection;
			// A session is required because the connection used for subscribing is reached through
			// it.
			if (jmsSession != null)
			{
				connection = jmsSession.getConnection();
			}
			else
			{
				throw new javax.jms.JMSException("No session");
			}
			this.subInfo = new SubscriptionInfo();
			this.subInfo.topic = topic.toString();
			this.subInfo.rawtopic = topic;
			this.subInfo.selector = selector;
			this.subInfo.subMode = subMode;
			// No reconnection id exists yet; ackLatest and close pass this field to the connection
			// for durable subscriptions.
			this.subInfo.reconnId = null;
			this.subInfo.tsi = this;
			this.subInfo.isJMSdurable = (subMode == 4);
			this.subInfo.appName = appName;
			// Multicast applies only when the topic enables it and the mode is 2. For example, a
			// multicast-enabled topic with mode 4 keeps multicastEnabled false.
			if (topic.getMulticastEnabled() && subMode == 2)
			{
				this.subInfo.multicastEnabled = true;
				this.subInfo.multicastReliable = topic.getReliableMulticast();
			}
			this.appName = appName;
			try
			{
				this.subId = connection.subscribeInternal(this.subInfo, false);
			}
			catch (java.io.IOException ex3)
			{
				java.io.IOException ex5 = ByteCodeHelper.MapException<java.io.IOException>(ex3, ByteCodeHelper.MapFlags.NoRemapping);
				// Known MinimalIOException codes map to specific JMS exceptions: -15 to invalid
				// destination, -16 to invalid selector, and -7 or -18 to a security exception. Any
				// other I/O error becomes a plain JMSException carrying the original message.
				if (ex5 is MinimalIOException)
				{
					int errorCode = ((MinimalIOException)ex5).getErrorCode();
					if (errorCode == -15)
					{
						throw new javax.jms.InvalidDestinationException(ex5.toString());
					}
					if (errorCode == -16)
					{
						throw new javax.jms.InvalidSelectorException(ex5.toString());
					}
					if (errorCode == -7 || errorCode == -18)
					{
						throw new javax.jms.JMSSecurityException(ex5.toString());
					}
				}
				throw new javax.jms.JMSException(ex5.getMessage());
			}
			if (TopicSubscriberImpl.debug.debugIt(64))
			{
				TopicSubscriberImpl.debug.debug(-142394261359015L, "TopicSubscriberImpl");
			}
		}

		// A second close only traces. Otherwise the subscriber is removed from its session. While
		// the connection is active, a durable subscription first releases its latest message with
		// commit true and is then deactivated by reconnection id; any other subscription is
		// unsubscribed by id. Errors from those calls are swallowed so that the base close still
		// runs.
		[LineNumberTable(new byte[]
		{
			159, 57, 66, 110, 159, 0, 104, 110, 120, 193,
			117, 144, 108, 132, 103, 135, 136, 141, 103, 179,
			159, 7, 131, 136, 110, 120
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
			"javax.jms.JMSException"})]
		public override void close(Exception e, bool b)
		{
			int num = b ? 1 : 0;
			if (TopicSubscriberImpl.debug.debugIt(32))
			{
				TopicSubscriberImpl.debug.debug(-165922073994779L, "close", e, new java.lang.Boolean(((num != 0) ? 1 : 0) != 0));
			}
			if (this.isClosed())
			{
				if (TopicSubscriberImpl.debug.debugIt(64))
				{
					TopicSubscriberImpl.debug.debug(-142394261359015L, "close");
				}
			}
			else
			{
				if (this.topic != null && this.topic is TemporaryTopicImpl)
				{
					((TemporaryTopicImpl)this.topic).decUse();
				}
				TopicSessionImpl topicSessionImpl = (TopicSessionImpl)base.getSession();
				bool flag5 = topicSessionImpl == null;
				if (!flag5)
				{
					topicSessionImpl.closed(this);
					ConnectionImpl connection = topicSessionImpl.getConnection();
					if (connection.isActive())
					{
						try
						{
							if (this.subInfo.isJMSdurable)
							{
								this.ackLatest(true);
								connection.deactivate(this.subInfo.reconnId);
							}
							else
							{
								connection.unsubscribe(this.subInfo.subid);
							}
						}
						catch (System.Exception ex)
						{
							Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.Unused);
							if (ex2 == null)
							{
								// Rethrows only when the exception maps to no Java exception;
								// every mapped exception is ignored.
								throw;
							}
						}
					}
					base.close(e, ((num != 0) ? 1 : 0) != 0);
					if (TopicSubscriberImpl.debug.debugIt(64))
					{
						TopicSubscriberImpl.debug.debug(-142394261359015L, "close");
					}
				}
			}
		}

		internal virtual string getSubName() => this.appName;

		// Only durable subscriptions acknowledge; for others the method returns at once. Under
		// session acknowledge mode 1 (JMS AUTO_ACKNOWLEDGE), the latest message's vc is released
		// with commit true and acked is set. Under mode 3 (DUPS_OK_ACKNOWLEDGE), it is released
		// with the caller's commit value and acked is left as is. Other modes release nothing
		// here. I/O failures are wrapped in JMSWrappedException.
		[LineNumberTable(new byte[]
		{
			159, 14, 130, 110, 222, 109, 133, 113, 110, 102,
			127, 3, 174, 110, 99, byte.MaxValue, 22, 70, 2, 97,
			172, 110, 152
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
			"com.ibm.disthub2.impl.jms.JMSWrappedException"})]
		protected internal virtual void ackLatest(bool commit)
		{
			int num = commit ? 1 : 0;
			if (TopicSubscriberImpl.debug.debugIt(32))
			{
				TopicSubscriberImpl.debug.debug(-165922073994779L, "ackLatest", new java.lang.Boolean(((num != 0) ? 1 : 0) != 0));
			}
			try
			{
				if (this.subInfo.isJMSdurable)
				{
					MessageImpl messageImpl = (MessageImpl)this.subInfo.latest;
					if (base.parentSession.getAcknowledgeMode() == 1)
					{
						// When no message has been recorded as latest, nothing is released.
						if (messageImpl != null)
						{
							base.parentSession.getConnection().release(this.subInfo.reconnId, messageImpl.vc, true);
							this.subInfo.acked = true;
						}
					}
					else
					{
						if (base.parentSession.getAcknowledgeMode() == 3 && messageImpl != null)
						{
							base.parentSession.getConnection().release(this.subInfo.reconnId, messageImpl.vc, ((num != 0) ? 1 : 0) != 0);
						}
					}
				}
				else
				{
					return;
				}
			}
			catch (java.io.IOException ex)
			{
				java.io.IOException ex4 = ByteCodeHelper.MapException<java.io.IOException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				throw new JMSWrappedException(ex4);
			}
			if (TopicSubscriberImpl.debug.debugIt(64))
			{
				TopicSubscriberImpl.debug.debug(-142394261359015L, "ackLatest");
			}
		}

		// Reports a gap marker to the connection's exception listener by queueing it on
		// ExceptionDispatchThread, with the message's gsTic in the reason text. Without a listener
		// the gap is only traced. A JMSException raised while looking up the listener is dropped.
		[LineNumberTable(new byte[]
		{
			161, 10, 113, 99, 223, 22, 109, 191, 2, 99
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void deliverGapToExceptionListener(MessageImpl mi)
		{
			try
			{
				ExceptionListener exceptionListener = base.getSession().getConnection().getExceptionListener();
				if (exceptionListener != null)
				{
					ExceptionDispatchThread.xThread.enqueue(exceptionListener, new JMSException(ExceptionBuilder.buildReasonString(-1954489557, new object[]
					{
						new java.lang.Long(mi.gsTic)
					})));
				}
				else
				{
					if (TopicSubscriberImpl.debug.debugIt(2))
					{
						TopicSubscriberImpl.debug.debug(2L, "receive", "unable to deliver Gap notification, no JMS exception listener");
					}
				}
			}
			catch (JMSException)
			{
			}
		}

		internal virtual int getSubId() => this.subId;

		internal virtual SubscriptionInfo getSubInfo() => this.subInfo;

		// Returns true without passing the message on when it is filtered out; otherwise the
		// result comes from the base consumer.
		[LineNumberTable(new byte[]
		{
			160, 96, 110, 153, 127, 1, 130, 140, 112, 107,
			164, 135, 105, 137, 108, 98, 102, 104, 104, 136,
			99, 105, 100, 178, 109, 177, 103, 145, 117, 102,
			233, 74, 98, 104, 99, 104, 99, 169, 138, 111,
			99, 175, 110, 152
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool newMessage(MessageImpl mi)
		{
			if (TopicSubscriberImpl.debug.debugIt(32))
			{
				TopicSubscriberImpl.debug.debug(-165922073994779L, "newMessage", mi);
			}
			// With noLocal set, messages published over this same connection are discarded.
			bool flag2 = this.noLocalMessages && base.getSession().getConnection().isLocalMid(mi.getMessageID());
			bool result;
			if (flag2)
			{
				result = true;
			}
			else
			{
				SubscriptionInfo subscriptionInfo = (SubscriptionInfo)mi.subInfo;
				int num;
				// Gap and silence markers are asserted to arrive only on JMS durable
				// subscriptions, and they are treated as persistent so that they go through the
				// ordering checks below.
				if (mi.gapMsg || mi.silenceMsg)
				{
					Assert.condition(subscriptionInfo.isJMSdurable);
					num = 1;
				}
				else
				{
					num = (mi.getPersistent() ? 1 : 0);
				}
				// Mode 1 passes every message straight to the base consumer.
				if (subscriptionInfo.subMode == 1)
				{
					result = base.newMessage(mi, true);
				}
				else
				{
					if (subscriptionInfo.subMode == 4)
					{
						// Durable path: non-persistent messages are always delivered, while
						// persistent ones must pass greaterThanTmin unless they are targeted.
						int num2 = 1;
						if (num != 0)
						{
							SubscriptionInfo obj = subscriptionInfo;
							// The lock makes the Tmin check, the Delivered and Tmin advances and
							// the vc snapshot a single step for any thread that locks the same
							// SubscriptionInfo.
							lock (obj)
							{
								if (!mi.targetted)
								{
									num2 = (subscriptionInfo.greaterThanTmin(mi) ? 1 : 0);
								}
								if (num2 != 0)
								{
									bool flag9 = subscriptionInfo.advanceDelivered(mi);
									if (!flag9 && !mi.gapMsg)
									{
										if (!mi.silenceMsg)
										{
											if (TopicSubscriberImpl.debug.debugIt(2))
											{
												TopicSubscriberImpl.debug.debug(2L, "delivered V msg did not advance Delivered");
											}
										}
									}
									subscriptionInfo.advanceTmin(mi);
									// The message keeps a clone of Delivered, which ackLatest
									// later passes to the connection's release; the clone is
									// unaffected by later advances.
									mi.vc = subscriptionInfo.Delivered.clonep();
								}
							}
						}
						if (num2 != 0)
						{
							result = base.newMessage(mi, false);
						}
						else
						{
							result = true;
						}
					}
					else
					{
						// Other modes: a persistent message is delivered only if it passes
						// greaterThanTmin, after which Tmin is advanced; a non-persistent one is
						// delivered only in mode 2. For example, a non-persistent message in mode
						// 3 leaves num2 at 0, and newMessage returns true without delivering it.
						int num2;
						lock (subscriptionInfo)
						{
							if (num != 0)
							{
								num2 = (subscriptionInfo.greaterThanTmin(mi) ? 1 : 0);
								if (num2 != 0)
								{
									subscriptionInfo.advanceTmin(mi);
								}
							}
							else
							{
								num2 = ((subscriptionInfo.subMode == 2) ? 1 : 0);
							}
						}
						if (num2 != 0)
						{
							// The second argument is true exactly for non-persistent messages.
							result = base.newMessage(mi, ((num == 0) ? 1 : 0) != 0);
						}
						else
						{
							result = true;
						}
					}
				}
			}
			if (TopicSubscriberImpl.debug.debugIt(64))
			{
				TopicSubscriberImpl.debug.debug(-142394261359015L, "newMessage");
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			160, 178, 110, 152, 110, 158
		})]
		public virtual Topic getTopic()
		{
			if (TopicSubscriberImpl.debug.debugIt(32))
			{
				TopicSubscriberImpl.debug.debug(-165922073994779L, "getTopic");
			}
			if (TopicSubscriberImpl.debug.debugIt(64))
			{
				TopicSubscriberImpl.debug.debug(-142394261359015L, "getTopic", this.topic);
			}
			return this.topic;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			160, 202, 110, 152, 110, 159, 9
		})]
		public virtual bool getNoLocal()
		{
			if (TopicSubscriberImpl.debug.debugIt(32))
			{
				TopicSubscriberImpl.debug.debug(-165922073994779L, "getNoLocal");
			}
			if (TopicSubscriberImpl.debug.debugIt(64))
			{
				TopicSubscriberImpl.debug.debug(-142394261359015L, "getNoLocal", new java.lang.Boolean(this.noLocalMessages));
			}
			return this.noLocalMessages;
		}

		// Acknowledges the previous message before fetching, then loops until it gets an ordinary
		// message or null. Each non-null message becomes subInfo.latest with acked false; gap
		// markers are reported to the exception listener and skipped, and silence markers are
		// skipped silently.
		[LineNumberTable(new byte[]
		{
			161, 40, 110, 152, 98, 98, 135, 108, 99, 98,
			108, 108, 104, 137, 234, 70, 110, 152
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
			"com.ibm.disthub2.impl.jms.JMSListenerSetException",
			"javax.jms.IllegalStateException",
			"com.ibm.disthub2.impl.jms.JMSWrappedException"})]
		public override Message receive()
		{
			if (TopicSubscriberImpl.debug.debugIt(32))
			{
				TopicSubscriberImpl.debug.debug(-165922073994779L, "receive");
			}
			this.ackLatest(false);
			MessageImpl messageImpl;
			while (true)
			{
				messageImpl = (MessageImpl)base.receive();
				if (messageImpl != null)
				{
					subInfo.latest = messageImpl;
					subInfo.acked = false;
					if (messageImpl.gapMsg)
					{
						this.deliverGapToExceptionListener(messageImpl);
						continue;
					}
					if (messageImpl.silenceMsg)
					{
						continue;
					}
				}
				break;
			}
			if (TopicSubscriberImpl.debug.debugIt(64))
			{
				TopicSubscriberImpl.debug.debug(-142394261359015L, "receive");
			}
			return messageImpl;
		}

		// Same loop as receive(), but each retry after a skipped marker waits up to the full
		// timeout again, so the total wait can exceed timeout.
		[LineNumberTable(new byte[]
		{
			161, 85, 98, 98, 135, 109, 99, 98, 108, 108,
			104, 137, 234, 70
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
			"javax.jms.JMSException",
			"javax.jms.IllegalStateException"})]
		public override Message receive(long timeout)
		{
			this.ackLatest(false);
			MessageImpl messageImpl;
			while (true)
			{
				messageImpl = (MessageImpl)base.receive(timeout);
				bool flag = messageImpl == null;
				if (!flag)
				{
					subInfo.latest = messageImpl;
					subInfo.acked = false;
					if (messageImpl.gapMsg)
					{
						this.deliverGapToExceptionListener(messageImpl);
						continue;
					}
					if (messageImpl.silenceMsg)
					{
						continue;
					}
				}
				break;
			}
			return messageImpl;
		}

		// Same loop as receive() without blocking; null means no ordinary message was immediately
		// available once any markers had been consumed.
		[LineNumberTable(new byte[]
		{
			161, 118, 98, 98, 135, 108, 99, 98, 108, 108,
			104, 137, 234, 70
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
			"javax.jms.JMSException"})]
		public override Message receiveNoWait()
		{
			this.ackLatest(false);
			MessageImpl messageImpl;
			while (true)
			{
				messageImpl = (MessageImpl)base.receiveNoWait();
				bool flag = messageImpl == null;
				if (!flag)
				{
					subInfo.latest = messageImpl;
					subInfo.acked = false;
					if (messageImpl.gapMsg)
					{
						this.deliverGapToExceptionListener(messageImpl);
						continue;
					}
					if (messageImpl.silenceMsg)
					{
						continue;
					}
				}
				break;
			}
			return messageImpl;
		}

		// Listener delivery path. Under the up-read lock it records the message as latest, then
		// reports a gap, skips a silence marker, or calls the active listener. The lock is
		// released once: in finally if delivery throws, which skips the acknowledgement, and
		// afterwards otherwise.
		[LineNumberTable(new byte[]
		{
			161, 193, 110, 185, 102, 108, 140, 104, 137, 170,
			208, 73, 102, 130, 254, 73, 226, 56, 97, 103,
			99, 103, 99, 200
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal override void dispatch(MessageImpl mi)
		{
			if (TopicSubscriberImpl.debug.debugIt(32))
			{
				TopicSubscriberImpl.debug.debug(-165922073994779L, "dispatch", mi);
			}
			this.acquireUpReadLock();
			this.subInfo.latest = mi;
			this.subInfo.acked = false;
			bool flag2 = false;
			try
			{
				if (mi.gapMsg)
				{
					this.deliverGapToExceptionListener(mi);
				}
				else
				{
					bool silenceMsg = mi.silenceMsg;
					if (!silenceMsg)
					{
						this.activeListener.onMessage(mi);
					}
				}
				flag2 = true;
			}
			finally
			{
				if (!flag2)
				{
					this.releaseUpReadLock();
				}
			}
			this.releaseUpReadLock();
			// After a normal delivery the message is acknowledged; a failure here is reported to
			// the connection as a dropped connection instead of being thrown to the caller.
			try
			{
				this.ackLatest(false);
			}
			catch (System.Exception ex2)
			{
				// Only exceptions that map to no Java exception are rethrown.
				Exception ex3 = ByteCodeHelper.MapException<Exception>(ex2, ByteCodeHelper.MapFlags.None);
				if (ex3 == null)
				{
					throw;
				}
				Exception exception = ex3;
				SessionImpl session = this.getSession();
				if (session != null)
				{
					ConnectionImpl connection = session.getConnection();
					if (connection != null)
					{
						connection.connectionDropped(exception, false);
					}
				}
			}
		}

		// Creates the shared trace object once for all instances.
		[LineNumberTable(81)]
		static TopicSubscriberImpl()
		{
			TopicSubscriberImpl.debug = new DebugObject("TopicSubscriberImpl");
		}
	}
}
