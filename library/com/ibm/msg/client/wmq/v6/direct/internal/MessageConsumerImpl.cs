/*
 * Implements a topic message consumer for a direct publish/subscribe connection. The subscribing
 * constructor registers a subscription with the connection, and newMessage then takes each
 * incoming message. newMessage drops local messages when asked, applies per-subscription ordering
 * checks to persistent messages, and routes each accepted message to one of two queues: the
 * consumer's own receive queue, used by the synchronous receive calls, or the session's dispatch
 * queue while a listener is active. dispatch hands a message to the active listener. A
 * counter-based read/write lock over readLockLock keeps listener switches, which move queued
 * messages between the two queues, apart from enqueues and callbacks running on other threads.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.wmq.common.@internal;
using javax.jms;
using com.ibm.mq.jms;
using com.ibm.disthub2.impl.client;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	/// <summary>
	/// Consumer state is split between the receive queue used by synchronous receives and the
	/// session dispatch queue used while a listener is active. The active field guards the receive,
	/// selector and listener entry points, and readObject and writeObject refuse Java serialization
	/// of instances.
	/// </summary>
	[Serializable]
	public class MessageConsumerImpl : DHPropertyContext, ProviderMessageConsumer, ClientLogConstants, ClientExceptionConstants, java.io.Serializable.__Interface
	{
		private const long serialVersionUID = 7623800497898015264L;

		// Version
		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. 5724-H72, 5655-R36, 5724-L26, 5655-L82 " + "               (c) Copyright Example Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Corp.";
		
		private static readonly string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/MessageConsumerImpl.java";
		
		// Trace
		private static DebugObject debug = new DebugObject("MessageConsumerImpl");
		/// <summary>
		/// True from construction until one of three events: close, a failed enqueue in newMessage,
		/// or a rejected multicast subscription. While it is false, getSession returns null and the
		/// receive, selector and listener methods throw.
		/// </summary>
		private bool active;
		/// <summary>
		/// Holds messages for receive, receiveNoWait and receive(long) while no listener is active;
		/// it is created in the constructor with the connection's MAX_MESSAGE_QUEUE_SIZE.
		/// </summary>
		private MessageQueue receiveQueue;
		private string messageSelector;
		protected internal SessionImpl parentSession;
		/// <summary>
		/// The parent session's dispatch queue, captured once in the constructor; newMessage
		/// enqueues here instead of receiveQueue whenever activeListener is non-null.
		/// </summary>
		private MessageQueue sessionDispatchQueue;
		/// <summary>
		/// The listener set on this consumer through setMessageListener; getMessageListener returns
		/// it even while a session listener is the one actually in use.
		/// </summary>
		private ProviderMessageListener listener;
		/// <summary>
		/// Session-wide listener; when set, it takes precedence over listener.
		/// </summary>
		private ProviderMessageListener sessionListener;
		/// <summary>
		/// The listener that dispatch calls and that newMessage checks for routing: sessionListener
		/// if set, otherwise listener. After construction, only setActiveListener in this class
		/// changes it.
		/// </summary>
		protected internal ProviderMessageListener activeListener;
		protected internal WMQDestination topic;
		protected internal bool noLocalMessages;
		/// <summary>
		/// Stays -1 until subscribeInternal returns in the subscribing constructor.
		/// </summary>
		protected internal int subId;
		/// <summary>
		/// Per-subscription state, assigned only by the subscribing constructor, so every method
		/// reading it assumes that constructor was used.
		/// </summary>
		protected internal SubscriptionInfoImpl subInfo;
		protected internal string appName;
		protected internal int m_subMode;
		public SessionImpl jmsSession;
		/// <summary>
		/// Number of newMessage calls currently between acquireReadLock and releaseReadLock.
		/// </summary>
		private int readers;
		/// <summary>
		/// Nesting count of dispatch calls holding the up-read lock. readThread is the last thread
		/// that took it and is cleared when the count returns to zero.
		/// </summary>
		private int upreaders;
		private java.lang.Thread readThread;
		/// <summary>
		/// Monitor guarding readers, upreaders and readThread; acquireWriteLock also waits on this
		/// object.
		/// </summary>
		private object readLockLock;
		
		/// <summary>
		/// Calls the active listener while holding the up-read lock. An acquireWriteLock on another
		/// thread therefore waits until the callback returns, while the same thread may still
		/// switch listeners from inside onMessage. The lock is released in the finally block even
		/// if the listener throws.
		/// </summary>
		internal virtual void dispatch(MessageImpl msg)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "dispatch(MessageImpl)", new object[]{msg});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "dispatch", msg);
			}
			
			acquireUpReadLock();
			try
			{
				activeListener.onMessage(msg);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "dispatch(MessageImpl)");
				}

				releaseUpReadLock();
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "dispatch");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "dispatch(MessageImpl)");
			}
		}
		
		/// <summary>
		/// Decides whether the subscription accepts an incoming message and, if so, passes it to
		/// newMessage(msg, disposable). It returns false only when that enqueue fails; filtered or
		/// rejected messages still return true.
		/// </summary>
		public virtual bool newMessage(MessageImpl msg)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "newMessage(MessageImpl)", new object[]{msg});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "newMessage", msg);
			}
			
			// With noLocal set, messages whose ID the connection reports as local are dropped but
			// reported as handled.
			if (noLocalMessages && getSession().getConnection().isLocalMid(msg.getMessageID()))
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "newMessage(MessageImpl)", java.lang.Boolean.valueOf(true), 1);
				}

				return true;
			}
			
			// Ordering state comes from the message's own subscription info, and that object also
			// serves as the lock for the Tmin and Delivered updates below.
			SubscriptionInfoImpl tmp = (SubscriptionInfoImpl) msg.subInfo;
			
			// Decides whether the message counts as persistent for the ordering checks. Gap and
			// silence messages always do, mode 1 never does, and any other message follows its own
			// persistence flag.
			bool persistentMsg;
			if (msg.gapMsg || msg.silenceMsg)
			{
				// gap and silence only arrive in JMS durable subscriptions
				Assert.condition(tmp.isJMSdurable);
				persistentMsg = true;
			}
			else if (tmp.subMode == 1)
			{
				persistentMsg = false;
			}
			else
			{
				persistentMsg = msg.getPersistent();
			}
			
			bool rc;
			// Mode 1 skips all ordering checks and enqueues the message as disposable.
			if (tmp.subMode == 1)
			{
				rc = newMessage(msg, true);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "newMessage(MessageImpl)", java.lang.Boolean.valueOf(rc), 2);
				}

				return rc;
			}
			
			// Mode 4 is the mode that sets isJMSdurable in the subscribing constructor. Here a
			// non-persistent message is neither enqueued nor treated as a failure; it falls
			// through to return true.
			if (tmp.subMode == 4)
			{
				rc = true;
				if (persistentMsg)
				{
					object obj = tmp;
					Monitor.Enter(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
					try
					{
						// A targetted message skips the greaterThanTmin check and is accepted; any
						// other message is accepted only if greaterThanTmin returns true.
						if (!msg.targetted)
						{
							rc = tmp.greaterThanTmin(msg);
						}
						if (rc)
						{
							// The result is only logged, and only for ordinary messages;
							// processing continues either way.
							bool response = tmp.advanceDelivered(msg);
							if (!response && !msg.gapMsg && !msg.silenceMsg)
							{
								if (debug.debugIt(2))
								{
									debug.debug(2L, "delivered V msg did not advance Delivered");
								}
							}
							tmp.advanceTmin(msg);
							// The result of Delivered.clonep() is stored on the message as vc;
							// ackLatest later passes the vc of subInfo.latest to the connection's
							// release call.
							msg.vc = tmp.Delivered.clonep();
						}
					}
					finally
					{
						Monitor.Exit(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
					}
					if (rc)
					{
						// Persistent messages in mode 4 are enqueued as non-disposable.
						bool rc2 = newMessage(msg, false);
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "newMessage(MessageImpl)", java.lang.Boolean.valueOf(rc2), 3);
						}

						return rc2;
					}
				}
			}
			else
			{
				// In any other mode, a persistent message is accepted only when greaterThanTmin
				// passes, which then advances Tmin; a non-persistent message is accepted only in
				// mode 2. For example, a non-persistent message in mode 2 is enqueued with
				// disposable true, while the same message in another mode is dropped and the
				// method returns true.
				object obj = tmp;
				Monitor.Enter(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
				try
				{
					if (persistentMsg)
					{
						rc = tmp.greaterThanTmin(msg);
						if (rc)
						{
							tmp.advanceTmin(msg);
						}
					}
					else
					{
						rc = tmp.subMode == 2;
					}
				}
				finally
				{
					Monitor.Exit(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
				}
				if (rc)
				{
					bool rc3 = newMessage(msg, ! persistentMsg);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "newMessage(MessageImpl)", java.lang.Boolean.valueOf(rc3), 4);
					}

					return rc3;
				}
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "newMessage");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "newMessage(MessageImpl)", java.lang.Boolean.valueOf(true), 5);
			}

			return true;
		}

		/// <summary>
		/// Base constructor, also chained to by the subscribing constructor: it sets up the receive
		/// queue and picks up the session's current listener, but registers no subscription.
		/// </summary>
		public MessageConsumerImpl(string selector, SessionImpl session, JmsPropertyContext propertyContext) : base(propertyContext)
		{
			active = true;
			subId = -1;
			appName = null;
			readers = 0;
			upreaders = 0;
			readThread = null;
			// Every lock method synchronises on readLockLock, so it has to exist before any of
			// them runs.
			readLockLock = new object();
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(String,SessionImpl,JmsPropertyContext)", new object[]{selector, session, propertyContext});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "MessageConsumerImpl", 
					selector, session);
			}
			
			messageSelector = selector;
			// The queue capacity comes from the connection's session configuration.
			receiveQueue = new MessageQueue(session.getConnection().sessionConfig.MAX_MESSAGE_QUEUE_SIZE);
			// The queue is started only if the connection already is; otherwise it stays unstarted
			// until start() is called.
			if (session.getConnection().isStarted())
			{
				receiveQueue.start();
			}
			
			parentSession = session;
			// Registers the receive queue with the connection under the same capacity value.
			session.getConnection().addFreeSpaceHeapNode(session.getConnection().sessionConfig.MAX_MESSAGE_QUEUE_SIZE, receiveQueue);
			sessionDispatchQueue = parentSession.getDispatchQueue();
			
			try
			{
				// A JMSException here is treated as no session listener, so the consumer starts
				// with activeListener null and messages go to receiveQueue.
				sessionListener = parentSession.getMessageListener();
			}
			catch (JMSException c)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(String,SessionImpl,JmsPropertyContext)", c);
					Trace.traceData(this, "parentSession.getMessageListener() threw JMSException", null);
				}
				
				sessionListener = null;
			}
			
			// The consumer's own listener is never set at construction, so the session listener,
			// possibly null, decides the initial routing.
			activeListener = sessionListener;
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "MessageConsumerImpl");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(String,SessionImpl,JmsPropertyContext)");
			}
		}

		/// <summary>
		/// Returns parentSession while active, and null after close or a failed enqueue.
		/// </summary>
		internal virtual SessionImpl getSession()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getSession()");
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getSession");
			}
			
			SessionImpl result = null;
			
			if (active)
			{
				result = parentSession;
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getSession", result);
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getSession()", result);
			}

			return result;
		}

		/// <summary>
		/// Reads subInfo, so it works only on consumers built by the subscribing constructor; the
		/// flag comes from bit 4 of the multicast setting.
		/// </summary>
		public virtual bool isSubscriptionReliableMulticast()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "isSubscriptionReliableMulticast()", "getter", java.lang.Boolean.valueOf(subInfo.multicastReliable));
			}

			return subInfo.multicastReliable;
		}

		/// <summary>
		/// Inverse of active; the receive, listener and selector methods check it first.
		/// </summary>
		protected internal virtual bool isClosed()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "isClosed");
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "isClosed", java.lang.Boolean.valueOf(!active));
			}
			
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "isClosed()", "getter", java.lang.Boolean.valueOf(!active));
			}

			return !active;
		}

		/// <summary>
		/// Switches activeListener and moves already-queued messages so they follow the new
		/// routing. It holds the session monitor, stops the session if it was running, and takes
		/// the write lock so no enqueue or dispatch on another thread overlaps the move. The
		/// finally blocks release the write lock and restart the session on every path, including
		/// the early returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		private void setActiveListener(ProviderMessageListener newListener)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "setActiveListener(ProviderMessageListener)", new object[]{newListener});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setActiveListener", newListener);
			}
			
			object obj = parentSession;
			Monitor.Enter(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			
			try
			{
				// oldStarted holds the result of isStopped(), so it is true when the session was
				// already stopped. Only a running session is stopped here and restarted below.
				bool oldStarted = parentSession.isStopped();
				
				if (! oldStarted)
				{
					parentSession.stop();
				}
				
				// Taken after stopping the session. A call from inside a listener callback may
				// already hold the up-read lock on this thread, which acquireWriteLock tolerates.
				acquireWriteLock();
				
				try
				{
					ProviderMessageListener oldListener = activeListener;
					// The new value is stored before the checks below, so even the early-return
					// cases leave it assigned.
					activeListener = newListener;
					
					// If we didn't make any change, just bail
					if (newListener == null && oldListener == null)
					{
						if (debug.debugIt(64))
						{
							debug.debug(-142394261359015L, "setActiveListener");
						}
						
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "setActiveListener(ProviderMessageListener)", 1);
						}

						return;
					}

					// Between two explicit listeners there are no messages to move
					if (newListener != null && oldListener != null)
					{
						if (debug.debugIt(64))
						{
							debug.debug(-142394261359015L, "setActiveListener");
						}
						
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "setActiveListener(ProviderMessageListener)", 2);
						}

						return;
					}

					if (newListener != null && oldListener == null)
					{
						// A listener is now set, so move queued messages to the
						// session's dispatch queue
						receiveQueue.moveTo(sessionDispatchQueue);
					}

					if (newListener == null && oldListener != null)
					{
						// The listener has gone, so take this consumer's messages back
						// from the session's dispatch queue
						sessionDispatchQueue.moveMessagesFor(this, receiveQueue);
					}
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "setActiveListener(ProviderMessageListener)");
					}
					
					releaseWriteLock();
					if (oldStarted == false)
					{
						parentSession.start();
					}
				}
			}
			finally
			{
				Monitor.Exit(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setActiveListener");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "setActiveListener(ProviderMessageListener)", 3);
			}
		}
		
		/// <summary>
		/// Blocks until no newMessage call holds a read lock and no dispatch on another thread
		/// holds the up-read lock; the thread recorded in readThread passes despite its own up-read
		/// hold. Each wait lasts at most 10000 ms before the condition is rechecked, and an
		/// interrupt is traced and the loop continues.
		/// </summary>
		internal virtual void acquireWriteLock()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "acquireWriteLock()");
			}
			
			object obj = readLockLock;
			Monitor.Enter(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			
			try
			{
				if (debug.debugIt(32))
				{
					debug.debug(-165922073994779L, "acquireWriteLock");
				}
				
				java.lang.Thread current = java.lang.Thread.currentThread();
				
				// For example, readers 0, upreaders 1 and readThread equal to the current thread
				// lets the loop exit at once. With readers 1 it waits until releaseReadLock pulses
				// and the count is back to 0.
				while (readers > 0 || (upreaders > 0 && current != readThread))
				{
					try
					{
						java.lang.Object.instancehelper_wait(readLockLock, 10000L);
					}
					catch (java.lang.InterruptedException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "acquireWriteLock()", ex);
						}
					}
				}
				
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "acquireWriteLock");
				}
			}
			finally
			{
				Monitor.Exit(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "acquireWriteLock()");
			}
		}
		
		internal virtual void releaseWriteLock()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "releaseWriteLock()");
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "releaseWriteLock");
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "releaseWriteLock");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "releaseWriteLock()");
			}
		}

		// Note that this can only be called prior to the message consumer going async
		public virtual ProviderMessage receive()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive()");
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "receive");
			}

			// A closed consumer reports key MQJMS3038 in an IllegalStateException.
			if (isClosed())
			{
				string key = "MQJMS3038";
				string errorText = ConfigEnvironment.getErrorMessage(key);
				IllegalStateException e = new IllegalStateException(errorText, key);
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive()", e, 1);
				}

				throw e;
			}

			// While a listener is active, newMessage routes messages away from receiveQueue, so a
			// synchronous receive is refused with JMSListenerSetException.
			if (activeListener != null)
			{
				JMSListenerSetException e = new JMSListenerSetException(ExceptionBuilder.buildReasonString(1839392006, null));
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive()", e, 2);
				}

				throw e;
			}

			try
			{
				// Any exception from dequeue is wrapped in a JMSWrappedException that carries the
				// original.
				MessageImpl message = receiveQueue.dequeue();
				
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "receive", message);
				}
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive()", message);
				}

				return message;
			}
			catch (java.lang.Exception e2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive()", e2);
				}
				
				JMSWrappedException je = new JMSWrappedException(ExceptionBuilder.buildReasonString(1984288331, new object[]{e2}), e2);
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive()", je, 3);
				}
				
				throw je;
			}
		}

		/// <summary>
		/// Closes only once: later calls return at the isClosed check. The session is told first.
		/// If the connection is still active, a durable subscription acknowledges its latest
		/// message and is deactivated by reconnId, while any other is unsubscribed by subid.
		/// Failures in that step are only traced, so they do not stop the local close.
		/// </summary>
		public virtual void close(java.lang.Exception e, bool appClose)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "close(Exception,boolean)", new object[]{e, java.lang.Boolean.valueOf(appClose)});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "close", e, 
					java.lang.Boolean.valueOf(appClose));
			}
			
			if (isClosed())
			{
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "close");
				}
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "close(Exception,boolean)", 1);
				}

				return ;
			}

			SessionImpl session = getSession();
			if (session == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "close(Exception,boolean)", 2);
				}

				return ;
			}

			// Tell the session about the close
			session.closed(this);
			ConnectionImpl connection = session.getConnection();
			
			// If the connection is active, we may need to unsubscribe
			if (connection.isActive())
			{
				try
				{
					if (subInfo.isJMSdurable)
					{
						// Passing true makes the release in acknowledge mode 3 behave like mode
						// 1's.
						ackLatest(true);
						connection.deactivate(subInfo.reconnId);
					}
					else
					{
						connection.unsubscribe(subInfo.subid);
					}
				}
				catch (java.lang.Exception ex2)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "close(Exception,boolean)", ex2);
					}
				}
			}
			
			// active is cleared only here, after the remote cleanup, so getSession still returned
			// the session above; e and appClose are handed on to the receive queue.
			if (active)
			{
				active = false;
				receiveQueue.close(e, appClose);
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "close");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "close(Exception,boolean)", 3);
			}
		}

		/// <summary>
		/// For a durable subscription, releases up to subInfo.latest through the connection, using
		/// that message's vc. Acknowledge mode 1 always releases with true and marks subInfo.acked;
		/// mode 3 uses the caller's forceAckAck. Other modes and a null latest do nothing, and an
		/// IOException from release becomes a JMSWrappedException.
		/// </summary>
		protected internal virtual void ackLatest(bool forceAckAck)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "ackLatest(boolean)", new object[]{java.lang.Boolean.valueOf(forceAckAck)});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "ackLatest", java.lang.Boolean.valueOf(forceAckAck));
			}

			try
			{
				if (!subInfo.isJMSdurable)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "ackLatest(boolean)", 1);
					}

					return ;
				}
				
				MessageImpl m = (MessageImpl) subInfo.latest;
				
				if (parentSession.getAcknowledgeMode() == 1)
				{
					if (m != null)
					{
						parentSession.getConnection().release(subInfo.reconnId, m.vc, true);
						subInfo.acked = true;
					}
				}
				else if (parentSession.getAcknowledgeMode() == 3)
				{
					if (m != null)
					{
						parentSession.getConnection().release(subInfo.reconnId, m.vc, forceAckAck);
					}
				}
			}
			catch (java.io.IOException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "ackLatest(boolean)", e);
				}
				
				JMSWrappedException je = new JMSWrappedException(e);
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "ackLatest(boolean)", je);
				}

				throw je;
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "ackLatest");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "ackLatest(boolean)", 2);
			}
		}

		/// <summary>
		/// Stamps the message with this consumer, the disposable flag and the parent session, then
		/// enqueues it on the queue that matches the current routing. Returns the enqueue result;
		/// false also marks the consumer inactive.
		/// </summary>
		public virtual bool newMessage(MessageImpl msg, bool disposable)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "newMessage(MessageImpl,boolean)", new object[]{msg, java.lang.Boolean.valueOf(disposable)});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "newMessage", msg);
			}

			// A message already owned by a consumer is duplicated, so the stamps below go onto the
			// duplicate rather than the instance the other consumer holds.
			if (msg.getConsumer() != null)
			{
				msg = msg.duplicate();
			}

			msg.setConsumer(this);
			msg.setDisposable(disposable);
			msg.setSession(parentSession);

			int rc;
			// The read lock makes setActiveListener's write lock wait until this enqueue finishes,
			// so a message cannot land on a queue whose contents are being moved.
			acquireReadLock();
			try 
			{
				if (activeListener != null)
				{
					rc = (sessionDispatchQueue.enqueue(msg) ? 1 : 0);
				}
				else
				{
					rc = (receiveQueue.enqueue(msg) ? 1 : 0);
				}
				if (rc == 0)
				{
					// A rejected enqueue deactivates the consumer: isClosed turns true and later
					// receives throw.
					active = false;
				}
			}
			catch (java.lang.RuntimeException re)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "newMessage(MessageImpl,boolean)", re);
				}
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "newMessage(MessageImpl,boolean)", re);
				}

				throw re;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "newMessage(MessageImpl,boolean)");
				}
				
				releaseReadLock();
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "newMessage", java.lang.Boolean.valueOf(rc != 0));
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "newMessage(MessageImpl,boolean)", java.lang.Boolean.valueOf(rc != 0));
			}

			return rc != 0;
		}
		
		/// <summary>
		/// Increments readers and returns at once; it never waits for acquireWriteLock.
		/// </summary>
		internal virtual void acquireReadLock()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "acquireReadLock()");
			}
			
			object obj = readLockLock;
			Monitor.Enter(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			try
			{
				if (debug.debugIt(32))
				{
					debug.debug(-165922073994779L, "acquireReadLock");
				}
				
				readers++;
				
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "acquireReadLock");
				}
			}
			finally
			{
				Monitor.Exit(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "acquireReadLock()");
			}
		}
		
		/// <summary>
		/// Decrements readers and wakes every waiter on readLockLock, so a blocked acquireWriteLock
		/// rechecks its condition.
		/// </summary>
		internal virtual void releaseReadLock()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "releaseReadLock()");
			}
			
			object obj = readLockLock;
			Monitor.Enter(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			try
			{
				if (debug.debugIt(32))
				{
					debug.debug(-165922073994779L, "releaseReadLock");
				}
				
				readers--;
				Monitor.PulseAll(readLockLock);
				
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "releaseReadLock");
				}
			}
			finally
			{
				Monitor.Exit(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "releaseReadLock()");
			}
		}
		
		/// <summary>
		/// Counts a dispatch in progress and records the calling thread as readThread, which
		/// acquireWriteLock exempts from waiting.
		/// </summary>
		internal virtual void acquireUpReadLock()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "acquireUpReadLock()");
			}
			
			object obj = readLockLock;
			Monitor.Enter(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			try
			{
				if (debug.debugIt(32))
				{
					debug.debug(-165922073994779L, "acquireUpReadLock");
				}
				
				upreaders++;
				readThread = java.lang.Thread.currentThread();
				
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "acquireUpReadLock");
				}
			}
			finally
			{
				Monitor.Exit(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "acquireUpReadLock()");
			}
		}
		
		/// <summary>
		/// readThread is cleared only when the count reaches zero, and all waiters are woken on
		/// each release.
		/// </summary>
		internal virtual void releaseUpReadLock()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "releaseUpReadLock()");
			}
			
			object obj = readLockLock;
			Monitor.Enter(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			try
			{
				if (debug.debugIt(32))
				{
					debug.debug(-165922073994779L, "releaseUpReadLock");
				}
				
				upreaders--;
				if (upreaders == 0)
				{
					readThread = null;
				}
				Monitor.PulseAll(readLockLock);
				
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "releaseUpReadLock");
				}
			}
			finally
			{
				Monitor.Exit(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(obj));
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "releaseUpReadLock()");
			}
		}

		/// <summary>
		/// Starts only the receive queue; the dispatch queue is the session's.
		/// </summary>
		internal virtual void start()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "start()");
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "start");
			}
			
			receiveQueue.start();
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "start");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "start()");
			}
		}

		internal virtual int getSubId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getSubId()", "getter", java.lang.Integer.valueOf(subId));
			}

			return subId;
		}

		/// <summary>
		/// Returns appName, which only the subscribing constructor sets; it is null otherwise.
		/// </summary>
		internal virtual string getSubName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getSubName()", "getter", appName);
			}

			return appName;
		}

		internal virtual SubscriptionInfoImpl getSubInfo()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getSubInfo()", "getter", subInfo);
			}

			return subInfo;
		}

		/// <summary>
		/// Subscribing constructor. It builds the SubscriptionInfoImpl, resolves multicast flags,
		/// registers the subscription and stores its subId. Until that succeeds, subId keeps the
		/// value -1 set by the base constructor.
		/// </summary>
		// .NET serialization constructor the topic subscriber chains to.
		[IKVM.Attributes.HideFromJava]
		protected MessageConsumerImpl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Runs the base constructor first, so the receive queue exists and is registered before
		/// the subscription is created. It then fills a SubscriptionInfoImpl, resolves the
		/// multicast flags, subscribes through the connection and maps subscription errors to JMS
		/// exceptions.
		/// </summary>
		internal MessageConsumerImpl(WMQDestination topic, string selector, string appName, bool noLocalMessages, int subMode, SessionImpl sessionArg, JmsPropertyContext propertyContext) : this(selector, sessionArg, propertyContext)
		{
			int noLocalInt = noLocalMessages ? 1 : 0;
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)", new object[]{topic, selector, appName, java.lang.Boolean.valueOf(noLocalInt != 0), java.lang.Integer.valueOf(subMode), sessionArg, propertyContext});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "MessageConsumerImpl", topic, selector, 
					java.lang.Boolean.valueOf(noLocalInt != 0), sessionArg);
			}

			jmsSession = sessionArg;
			this.noLocalMessages = noLocalInt != 0;
			this.topic = topic;
			ConnectionImpl connection;

			if (sessionArg != null)
			{
				connection = sessionArg.getConnection();
			}
			else
			{
				JMSException e = new JMSException("No session");
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)", e, 1);
				}

				throw e;
			}
			
			subInfo = new SubscriptionInfoImpl();
			subInfo.topic = topic.ToString();
			subInfo.rawtopic = new TopicWrapper(topic);
			subInfo.selector = selector;
			subInfo.subMode = subMode;
			subInfo.reconnId = null;
			subInfo.tsi = this;
			// Mode 4 is the only durable mode; close and ackLatest branch on this flag, and
			// newMessage checks mode 4 directly.
			subInfo.isJMSdurable = subMode == 4;
			subInfo.appName = appName;
			
			// A multicast property of -1 falls back to the connection's setting. Bit 1 enables
			// multicast and bit 4 marks it reliable; for example, 5 sets both flags and 1 sets
			// only multicastEnabled.
			int multicast = topic.getIntProperty("multicast");
			if (multicast == -1)
			{
				multicast = getSession().getConnection().getMulticast();
			}
			
			if ((multicast & 1) > 0)
			{
				subInfo.multicastEnabled = true;
			}
			
			if ((multicast & 4) > 0)
			{
				subInfo.multicastReliable = true;
			}
			
			this.appName = appName;
			
			try
			{
				// subId is assigned only on success; any failure below leaves the constructor by
				// an exception.
				subId = connection.subscribeInternal(subInfo, false);
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)", ioe, 1);
				}
				
				// MinimalIOException codes map as follows: -15 to InvalidDestinationException, -16
				// to InvalidSelectorException, and -7 or -18 to JMSSecurityException. Any other
				// code, or any other IOException, becomes a plain JMSException with the original
				// message.
				if (ioe is MinimalIOException)
				{
					int rc = ((MinimalIOException) ioe).getErrorCode();
					
					if (rc == -15)
					{
						InvalidDestinationException e = new InvalidDestinationException(ioe.toString());
						
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)", e, 2);
						}

						throw e;
					}

					if (rc == -16)
					{
						InvalidSelectorException e = new InvalidSelectorException(ioe.toString());

						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)", e, 3);
						}

						throw e;
					}

					if (rc == -7 || rc == -18)
					{
						JMSSecurityException e = new JMSSecurityException(ioe.toString());
						
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)", e, 4);
						}

						throw e;
					}
				}

				JMSException je = new JMSException(ioe.getMessage());
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)", je, 5);
				}

				throw je;
			}
			catch (java.lang.ArithmeticException ae)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)", ae, 2);
				}
				
				InvalidSelectorException e = new InvalidSelectorException(ae.toString());
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)", e, 6);
				}

				throw e;
			}
			
			// A multicast subscription is kept only if bit 2 is set or it is reliable. For
			// example, 1 is rejected, 3 passes by bit 2, 5 passes as reliable, and 0 skips the
			// check.
			if (multicast != 0 && (multicast & 2) == 0)
			{
				if (isSubscriptionReliableMulticast() == false)
				{
					JMSException je = ConfigEnvironment.newException("MQJMS1102");

					// Release the subscription and receive queue registered above
					try
					{
						// Durable subscriptions are deactivated and others unsubscribed, as in
						// close; errors are only traced so the MQJMS1102 exception is still
						// thrown.
						if (subInfo.isJMSdurable)
						{
							connection.deactivate(subInfo.reconnId);
						}
						else
						{
							connection.unsubscribe(subInfo.subid);
						}
					}
					catch (java.lang.Exception ex3)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)", ex3, 3);
						}
					}
					// Marks the consumer closed and closes its receive queue as an application
					// close before throwing.
					active = false;
					receiveQueue.close(null, true);

					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)", je, 7);
					}

					throw je;
				}
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "MessageConsumerImpl");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "<init>(WMQDestination,String,String,boolean,int,SessionImpl,JmsPropertyContext)");
			}
		}

		/// <summary>
		/// Returns the selector passed to the constructor, or throws IllegalStateException once
		/// closed.
		/// </summary>
		public virtual string getMessageSelector()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getMessageSelector()");
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getMessageSelector");
			}
			
			if (isClosed())
			{
				IllegalStateException ise = new IllegalStateException(ExceptionBuilder.buildReasonString(-1924738140, null));

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getMessageSelector()", ise);
				}

				throw ise;
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getMessageSelector", 
					messageSelector);
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getMessageSelector()", messageSelector);
			}

			return messageSelector;
		}

		/// <summary>
		/// Returns the consumer's own listener, not activeListener, so a session listener in use is
		/// not reported here.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual ProviderMessageListener getMessageListener()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getMessageListener()");
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getMessageListener");
			}
			
			if (isClosed())
			{
				IllegalStateException ise = new IllegalStateException(ExceptionBuilder.buildReasonString(-1924738140, null));

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getMessageListener()", ise);
				}

				throw ise;
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getMessageListener", 
					listener);
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getMessageListener()", listener);
			}

			return listener;
		}
		
		/// <summary>
		/// Stores the listener, but changes routing only when no session listener is set, since the
		/// session listener takes precedence. A later setSessionMessageListener(null) falls back to
		/// the value stored here.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setMessageListener(ProviderMessageListener newListener)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "setMessageListener(ProviderMessageListener)", new object[]{newListener});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setMessageListener", newListener);
			}
			
			if (isClosed())
			{
				string key = "MQJMS3038";
				string errorText = ConfigEnvironment.getErrorMessage(key);
				IllegalStateException e = new IllegalStateException(errorText, key);

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "setMessageListener(ProviderMessageListener)", e);
				}

				throw e;
			}
			
			listener = newListener;
			
			if (sessionListener == null)
			{
				setActiveListener(newListener);
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setMessageListener");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "setMessageListener(ProviderMessageListener)");
			}
		}

		/// <summary>
		/// Replaces the session listener and, if it changed, activates it, or falls back to the
		/// consumer's own listener when it is cleared. The nested setActiveListener call re-enters
		/// this object's monitor on the same thread. Unlike setMessageListener, it does not check
		/// isClosed.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void setSessionMessageListener(ProviderMessageListener l)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "setSessionMessageListener(ProviderMessageListener)", new object[]{l});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setSessionMessageListener", l);
			}
			
			ProviderMessageListener oldLister = sessionListener;
			sessionListener = l;
			
			if (oldLister != l)
			{
				if (l != null)
				{
					setActiveListener(l);
				}
				else
				{
					setActiveListener(listener);
				}
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setSessionMessageListener");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "setSessionMessageListener(ProviderMessageListener)");
			}
		}

		/// <summary>
		/// Only traces; it does not touch the queues.
		/// </summary>
		protected internal virtual void preReceive()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "preReceive()");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "preReceive()");
			}
		}

		/// <summary>
		/// A timeout of 0 delegates to receive(), which blocks without a limit and does its own
		/// closed and listener checks. Any other timeout waits through receiveQueue.dequeueWait,
		/// and an interrupt is wrapped in a JMSWrappedException.
		/// </summary>
		public virtual ProviderMessage receive(long timeOut)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive(long)", new object[]{java.lang.Long.valueOf(timeOut)});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "receive", java.lang.Long.valueOf(timeOut));
			}

			if (isClosed())
			{
				string key = "MQJMS3038";
				string errorText = ConfigEnvironment.getErrorMessage(key);
				IllegalStateException e = new IllegalStateException(errorText, key);
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive(long)", e, 1);
				}

				throw e;
			}

			// This is the same as receive()
			if (timeOut == 0L)
			{
				ProviderMessage message = receive();
				
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "receive", message);
				}
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive(long)", message, 1);
				}

				return message;
			}

			if (activeListener != null)
			{
				JMSListenerSetException e = new JMSListenerSetException(ExceptionBuilder.buildReasonString(1839392006, null));
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive(long)", e, 2);
				}

				throw e;
			}

			try
			{
				MessageImpl message = receiveQueue.dequeueWait(timeOut);
				
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "receive", message);
				}
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive(long)", message, 2);
				}

				return message;
			}
			catch (java.lang.InterruptedException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive(long)", e);
				}
				
				JMSWrappedException je = new JMSWrappedException(ExceptionBuilder.buildReasonString(1984288331, new object[]{e}), e);
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receive(long)", je, 3);
				}
				
				throw je;
			}
		}

		/// <summary>
		/// Same closed and listener checks as receive, then returns whatever dequeueNoWait yields,
		/// without blocking.
		/// </summary>
		public virtual ProviderMessage receiveNoWait()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receiveNoWait()");
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "receiveNoWait");
			}

			if (isClosed())
			{
				string key = "MQJMS3038";
				string errorText = ConfigEnvironment.getErrorMessage(key);
				IllegalStateException e = new IllegalStateException(errorText, key);
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receiveNoWait()", e, 1);
				}

				throw e;
			}

			if (activeListener != null)
			{
				JMSListenerSetException e = new JMSListenerSetException(ExceptionBuilder.buildReasonString(1839392006, null));
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receiveNoWait()", e, 2);
				}

				throw e;
			}

			MessageImpl message = receiveQueue.dequeueNoWait();
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "receiveNoWait", message);
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "receiveNoWait()", message);
			}

			return message;
		}

		/// <summary>
		/// Both arguments are only traced; the close always runs as an application close with no
		/// exception.
		/// </summary>
		public virtual void close(bool closingFromSession, java.util.concurrent.locks.ReentrantLock ignored)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "close(boolean,ReentrantLock)", new object[]{java.lang.Boolean.valueOf(closingFromSession), ignored});
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "close");
			}
			
			close(null, true);
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "close");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "close(boolean,ReentrantLock)");
			}
		}

		protected internal virtual bool isActive()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "isActive");
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "isActive", java.lang.Boolean.valueOf(active));
			}
			
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "isActive()", "getter", java.lang.Boolean.valueOf(active));
			}

			return active;
		}

		public virtual bool getNoLocal()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getNoLocal");
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getNoLocal", 
					java.lang.Boolean.valueOf(noLocalMessages));
			}
			
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getNoLocal()", "getter", java.lang.Boolean.valueOf(noLocalMessages));
			}

			return noLocalMessages;
		}

		internal virtual MessageQueue getReceiveQueue()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getReceiveQueue");
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getReceiveQueue", 
					receiveQueue);
			}
			
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "getReceiveQueue()", "getter", receiveQueue);
			}

			return receiveQueue;
		}

		/// <summary>
		/// Stops only the receive queue, the counterpart of start().
		/// </summary>
		public virtual void stop()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "stop()");
			}
			
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "stop");
			}
			
			receiveQueue.stop();
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "stop");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "stop()");
			}
		}

		/// <summary>
		/// Reads subInfo, so like isSubscriptionReliableMulticast it needs the subscribing
		/// constructor; the flag comes from bit 1.
		/// </summary>
		public virtual bool isSubscriptionMulticast()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "isSubscriptionMulticast()", "getter", java.lang.Boolean.valueOf(subInfo.multicastEnabled));
			}

			return subInfo.multicastEnabled;
		}

		/// <summary>
		/// deliverImmediately is only traced; the call does the same as start().
		/// </summary>
		public virtual void start(bool deliverImmediately)
		{
			int deliverImmediatelyInt = deliverImmediately ? 1 : 0;
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "start(boolean)", new object[]{java.lang.Boolean.valueOf(deliverImmediatelyInt != 0)});
			}
			
			start();
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "start(boolean)");
			}
		}

		/// <summary>
		/// Records a first-failure report holding the message; nothing is requeued or removed here.
		/// </summary>
		public virtual void handlePoisonMessage(ProviderMessage message)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "handlePoisonMessage(ProviderMessage)", new object[]{message});
			}
			
			java.util.HashMap ht = new java.util.HashMap();
			ht.put("message", message);
			Trace.ffst(this, "handlePoisonMessage", "XO00C001", ht, ikvm.runtime.Util.getClassFromTypeHandle(typeof(JMSException).TypeHandle));
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "handlePoisonMessage(ProviderMessage)");
			}
		}

		/// <summary>
		/// Returns false for every attempt count and message.
		/// </summary>
		public virtual bool shouldMessageBeRequeued(int attempts, ProviderMessage message)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "shouldMessageBeRequeued(int,ProviderMessage)", new object[]{java.lang.Integer.valueOf(attempts), message});
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "shouldMessageBeRequeued(int,ProviderMessage)", java.lang.Boolean.valueOf(false));
			}

			return false;
		}

		/// <summary>
		/// Deserialisation is refused, so the class's serializable markers do not allow an instance
		/// to be restored.
		/// </summary>
		private void readObject(java.io.ObjectInputStream s)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "readObject(ObjectInputStream)", new object[]{s});
			}
			
			java.io.NotSerializableException ee = new java.io.NotSerializableException();
			
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "readObject(ObjectInputStream)", ee);
			}

			throw ee;
		}

		/// <summary>
		/// Serialisation is refused in the same way.
		/// </summary>
		private void writeObject(java.io.ObjectOutputStream s)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "writeObject(ObjectOutputStream)", new object[]{s});
			}
			
			java.io.NotSerializableException ee = new java.io.NotSerializableException();
			
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "writeObject(ObjectOutputStream)", ee);
			}

			throw ee;
		}
		
		/// <summary>
		/// Traces the sccsid string once, when the class is initialised.
		/// </summary>
		static MessageConsumerImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.MessageConsumerImpl", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Adapts a WMQDestination to the Topic interface of the disthub2 client; the subscribing
		/// constructor stores one in subInfo.rawtopic, and each call delegates to the wrapped
		/// destination.
		/// </summary>
		public class TopicWrapper : java.lang.Object, com.ibm.disthub2.client.Topic
		{
			private WMQDestination topic;

			public TopicWrapper(WMQDestination topic)
			{
				this.topic = null;
				
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicWrapper", "<init>(WMQDestination)", new object[]{topic});
				}
				
				this.topic = topic;
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicWrapper", "<init>(WMQDestination)");
				}
			}

			public virtual bool isTemporary()
			{
				bool temporary = topic.isTemporary();
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicWrapper", "isTemporary()", "getter", java.lang.Boolean.valueOf(temporary));
				}

				return temporary;
			}

			/// <summary>
			/// Returns the destination's getName(), whereas subInfo.topic is set from ToString().
			/// </summary>
			public virtual string toStringInternal()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicWrapper", "toStringInternal()");
				}
				
				string result = topic.getName();
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicWrapper", "toStringInternal()", result);
				}

				return result;
			}
		}
	}
}
