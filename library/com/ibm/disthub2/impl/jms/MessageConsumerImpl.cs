/*
 * Implements a JMS message consumer that holds incoming messages in one of two places: its own
 * bounded receive queue, for synchronous receive calls, or the parent session's dispatch queue,
 * from which dispatch hands them to a message listener. newMessage routes each arriving message by
 * whether an active listener is set. setActiveListener stops the session and moves queued messages
 * between the two queues when that listener appears or disappears. The active listener is the
 * session's listener when one is set, and otherwise the consumer's own. A counter-based lock on
 * the consumer's monitor keeps routing, delivery and listener changes apart: newMessage holds a
 * read lock, dispatch holds an up-read lock, and listener changes wait for a write lock. Closing
 * clears the active flag once, after which the receive methods and setMessageListener throw.
 */
using System;

namespace com.ibm.disthub2.impl.jms
{
	[IKVM.Attributes.ImplementsAttribute(new string[]{"javax.jms.MessageConsumer", "com.ibm.disthub2.spi.ClientLogConstants", "com.ibm.disthub2.spi.ClientExceptionConstants"})]
	public class MessageConsumerImpl:java.lang.Object, javax.jms.MessageConsumer, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants
	{
		private const System.String copyright = "Licensed material - see product licence.";
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		// True from construction until the first close, or until newMessage sees an enqueue
		// refused. isClosed, getSession and the receive methods all read it, and close uses it so
		// the receive queue is closed at most once.
		private bool active;
		// Bounded buffer of messages for synchronous receive, used while no listener is active.
		private MessageQueue receiveQueue;
		private System.String messageSelector;
		protected internal SessionImpl parentSession;
		// The session's dispatch queue, taken once in the constructor. It can hold other
		// consumers' messages too, which is why moving messages back uses moveMessagesFor with
		// this consumer.
		private MessageQueue sessionDispatchQueue;
		// Listener set through setMessageListener and returned by getMessageListener. It becomes
		// the active listener only while no session listener is set.
		private javax.jms.MessageListener listener;
		private javax.jms.MessageListener sessionListener;
		// The listener that actually receives messages: the session listener if that is non-null,
		// otherwise listener. Null keeps messages in receiveQueue for receive calls. Non-null
		// makes newMessage route to the dispatch queue and makes every receive variant throw.
		protected internal javax.jms.MessageListener activeListener;
		// Number of newMessage calls in progress; a write lock waits until this is zero.
		private int readers;
		// Number of dispatch calls in progress, paired with readThread below.
		private int upreaders;
		// Thread of the most recent acquireUpReadLock, cleared only when upreaders returns to
		// zero. acquireWriteLock lets this thread through despite a non-zero upreaders.
		private java.lang.Thread readThread;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void  vt()
		{
			
		}
		/// <summary> Sets the session's message listener to use when delivering messages asynchronously.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 190, 110, 185, 103, 199, 196, 99, 137, 172, 110, 122})]
		internal virtual void  setSessionMessageListener(javax.jms.MessageListener a)
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "setSessionMessageListener", a);
			}
			// Only a real change touches the active listener. A new non-null session listener
			// overrides the consumer's own one, and clearing it falls back to listener, which may
			// itself be null. Setting the same listener again does nothing.
			javax.jms.MessageListener messagelistener = this.sessionListener;
			this.sessionListener = a;
			if (messagelistener != a)
			{
				if (a != null)
				{
					this.setActiveListener(a);
				}
				else
				{
					this.setActiveListener(this.listener);
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "setSessionMessageListener");
			}
			return ;
		}
		
		/// <summary> Stops delivery from the receive queue</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{162, 194, 110, 152, 139, 110, 122})]
		internal virtual void  stop()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "stop");
			}
			// Delegates to the receive queue only; messages already routed to the session dispatch
			// queue are not touched here.
			this.receiveQueue.stop();
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "stop");
			}
			return ;
		}
		
		/// <summary> Starts delivery from the receive queue</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{162, 211, 110, 152, 139, 110, 122})]
		internal virtual void  start()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "start");
			}
			// Delegates to the receive queue only, mirroring stop.
			this.receiveQueue.start();
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "start");
			}
			return ;
		}
		
		/// <summary> Close the consumer and its receive queue, passing on the cause of the close.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTable(new byte[]{158, 252, 162, 110, 159, 0, 104, 103, 173, 110, 122})]
		public virtual void  close(java.lang.Exception e, bool b)
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "close", e, new java.lang.Boolean(b));
			}
			// The active flag makes the close happen once. A second call leaves the queue
			// untouched, and so does any call after newMessage saw a refused enqueue.
			if (this.active)
			{
				this.active = false;
				this.receiveQueue.close(e, b);
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "close");
			}
			return ;
		}
		
		/// <summary> Deliver a new, disposable message to this consumer</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(624)]
		public virtual bool  newMessage(MessageImpl mi)
		{
			// Messages delivered through this overload are always marked disposable.
			return this.newMessage(mi, true);
		}
		
		/// <summary> Sets the active message listener. The session is stopped while the listener
		/// changes and restarted afterwards if it was running.
		/// When a listener is set where none was active, the messages in the consumer's queue are moved
		/// to the session's dispatch queue. When the active listener is removed, the session's messages
		/// for this consumer are moved back to the consumer's queue.
		/// </summary>
		/// <param name="a">the message listener for this consumer.
		/// 
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 224, 110, 185, 109, 108, 99, 107, 198, 103, 167, 102, 110, 255, 15, 89, 102, 99, 246, 43, 102, 110, 255, 16, 81, 102, 99, 246, 52, 102, 241, 69, 102, 191, 3, 102, 99, 31, 10, 104, 99, 154, 149, 110, 120})]
		private void  setActiveListener(javax.jms.MessageListener a)
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "setActiveListener", a);
			}
			SessionImpl sessionimpl = this.parentSession;
			// Locks the session, then stops it if it was running, so no dispatch runs while
			// messages move between queues. The method is also synchronized on the consumer, so
			// the consumer is locked before the session.
			lock (sessionimpl)
			{
				bool stopped = this.parentSession.isStopped();
				if (!stopped)
				{
					this.parentSession.stop();
				}
				// Waits for in-progress newMessage calls, and for dispatch calls on other threads,
				// to finish, so none of them sees the listener change halfway.
				this.acquireWriteLock();
				try
				{
					// The new listener is stored first, and the old one is kept for comparison;
					// only a change between null and non-null moves messages.
					javax.jms.MessageListener messagelistener = this.activeListener;
					this.activeListener = a;
					// No listener before or after means the messages already sit in the receive
					// queue. The finally block still releases the lock and restarts the session.
					if (a == null && messagelistener == null)
					{
						if (debug.debugIt(64))
						{
							debug.debug(- 142394261359015L, "setActiveListener");
						}
						return ;
					}
					// Replacing one listener with another leaves messages in the dispatch queue,
					// where the new listener will get them.
					if (a != null && messagelistener != null)
					{
						if (debug.debugIt(64))
						{
							debug.debug(- 142394261359015L, "setActiveListener");
						}
						return ;
					}
					// Example: two messages waiting in receiveQueue when a listener is set are
					// moved to the session dispatch queue, so the listener receives them instead
					// of a later receive call.
					if (a != null && messagelistener == null)
					{
						this.receiveQueue.moveTo(this.sessionDispatchQueue);
					}
					// Pulls back only this consumer's messages from the shared dispatch queue so
					// they can be read by receive.
					if (a == null && messagelistener != null)
					{
						this.sessionDispatchQueue.moveMessagesFor(this, this.receiveQueue);
					}
				}
				finally
				{
					this.releaseWriteLock();
					// Restarts the session only if it was running before; a session that was
					// already stopped stays stopped.
					if (!stopped)
					{
						this.parentSession.start();
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "setActiveListener");
			}
			return ;
		}
		
		/// <summary> This method blocks till it can get a write lock on this consumer. Since its possible to enter
		/// this method from the thread that is currently holding an up-read lock (in the dispatch method),
		/// this method allows the same thread to proceed to acquire a write lock even though it holds an up-read lock.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{162, 116, 110, 152, 102, 155, 145, 165, 110, 120})]
		internal virtual void  acquireWriteLock()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "acquireWriteLock");
			}
			// Callers must hold this consumer's monitor, as wait requires; setActiveListener does
			// so through its synchronized declaration.
			java.lang.Thread thread = java.lang.Thread.currentThread();
			// Waits while any read lock is held, or while another thread holds an up-read lock.
			// Example: readers 0, upreaders 1 and readThread equal to the current thread, as when
			// a listener inside dispatch changes the listener, gives no wait. readers 1 always
			// waits until releaseReadLock notifies.
			while (this.readers > 0 || this.upreaders > 0 && thread != readThread)
			{
				try
				{
					java.lang.Object.instancehelper_wait(this);
				}
				catch (java.lang.InterruptedException)
				{
					// An interrupt ends the wait, and the caller proceeds without waiting further.
					break;
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "acquireWriteLock");
			}
		}
		
		/// <summary> Marks the end of a write-locked section of this consumer.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{162, 132, 110, 152, 110, 122})]
		internal virtual void  releaseWriteLock()
		{
			// Keeps no counter of its own. Once acquireWriteLock returns, the caller's hold on the
			// consumer monitor blocks the synchronized acquireReadLock and acquireUpReadLock, and
			// that ends when the synchronized caller returns.
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "releaseWriteLock");
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "releaseWriteLock");
			}
			return ;
		}
		/// <summary> Return the next possible message, wait forever till the message becomes available</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]{"com.ibm.disthub2.impl.jms.JMSListenerSetException", "javax.jms.IllegalStateException", "com.ibm.disthub2.impl.jms.JMSWrappedException"})]
		[IKVM.Attributes.LineNumberTable(new byte[]{161, 51, 110, 152, 104, 246, 69, 104, 182, 109, 182, 108, 110, 153, 156, 97})]
		public virtual javax.jms.Message  receive()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "receive");
			}
			// The closed check must come first, because getSession returns null once the consumer
			// is inactive. Each check throws before anything is dequeued.
			if (this.isClosed())
			{
				System.String string_local2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1509413953, null);
				throw new javax.jms.IllegalStateException(string_local2);
			}
			if (activeListener != null)
			{
				System.String string_local1 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1839392006, null);
				throw new JMSListenerSetException(string_local1);
			}
			if (this.getSession().isAsyncOnly())
			{
				System.String string_local0 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(659411021, null);
				throw new javax.jms.IllegalStateException(string_local0);
			}
			try
			{
				// Blocks until the receive queue yields a message.
				MessageImpl messageimpl = this.receiveQueue.dequeue();
				if (debug.debugIt(64))
				{
					debug.debug(- 142394261359015L, "receive", messageimpl);
				}
				return messageimpl;
			}
			catch (System.Exception exception)
			{
				// Java exceptions from the wait are wrapped in JMSWrappedException with the cause
				// attached. Anything MapException does not map to a Java exception is rethrown
				// unchanged.
				java.lang.Exception exception_local0 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (exception_local0 == null)
				{
					throw;
				}
				System.String string_local4 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1984288331, new System.Object[]{exception_local0});
				throw new JMSWrappedException(string_local4, exception_local0);
			}
		}
		
		
		/// <summary> This method delivers a new message to this consumer, either to the session's dispatch
		/// queue when a listener is active, or to the consumer's own receive queue.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{158, 239, 130, 110, 153, 104, 104, 103, 103, 172, 134, 104, 143, 109, 252, 71, 76, 102, 228, 58, 98, 103, 168, 167, 110, 158})]
		public virtual bool  newMessage(MessageImpl mi, bool b)
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "newMessage", mi);
			}
			// A message already tied to a consumer is duplicated, so each consumer gets its own
			// copy carrying its own consumer, disposable flag and session.
			if (mi.getConsumer() != null)
			{
				mi = mi.duplicate();
			}
			mi.setConsumer(this);
			mi.setDisposable(b);
			mi.setSession(this.parentSession);
			// The read lock stops setActiveListener from changing the listener and moving queues
			// between the check below and the enqueue. It is released in finally even when enqueue
			// throws.
			this.acquireReadLock();
			bool j;
			try
			{
				// Routing follows the active listener at this moment. With one, the message waits
				// in the session dispatch queue for dispatch; without one, it waits in the receive
				// queue for receive.
				if (activeListener != null)
				{
					j = this.sessionDispatchQueue.enqueue(mi);
				}
				else
				{
					j = this.receiveQueue.enqueue(mi);
				}
				// A refused enqueue marks the consumer closed, so later receive calls and
				// setMessageListener throw IllegalStateException. The false result is also
				// returned to the caller.
				if (!j)
				{
					this.active = false;
				}
			}
			catch (System.Exception exception)
			{
				java.lang.RuntimeException runtimeexception = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.RuntimeException>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (runtimeexception == null)
				{
					throw;
				}
				// Runtime failures are printed and then rethrown unchanged.
				runtimeexception.printStackTrace();
				throw;
			}
			finally
			{
				this.releaseReadLock();
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "newMessage", new java.lang.Boolean(j));
			}
			return j;
		}
		
		/// <summary> tests whether or not the current consumer is closed.</summary>
		/// <returns> true if closed.
		/// 
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{161, 244, 110, 152, 110, 159, 15})]
		protected internal virtual bool  isClosed()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "isClosed");
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "isClosed", new java.lang.Boolean(!this.active));
			}
			// Closed is simply the inverse of active, so a consumer deactivated by a refused
			// enqueue also counts as closed.
			return !this.active;
		}
		/// <summary> Return the parent session</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{162, 85, 110, 152, 98, 104, 135, 110, 153})]
		internal virtual SessionImpl  getSession()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "getSession");
			}
			SessionImpl sessionimpl = null;
			// Returns null once the consumer is inactive, which is why callers check isClosed
			// first.
			if (this.active)
			{
				sessionimpl = this.parentSession;
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "getSession", sessionimpl);
			}
			return sessionimpl;
		}
		
		/// <summary> Registers a reader on this consumer</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.LineNumberTable(new byte[]{162, 140, 110, 152, 142, 110, 122})]
		internal virtual void  acquireReadLock()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "acquireReadLock");
			}
			// Never waits. A writer that has passed acquireWriteLock keeps the monitor, so this
			// synchronized method blocks until that writer's method returns.
			this.readers++;
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "acquireReadLock");
			}
			return ;
		}
		
		// Wakes threads waiting in acquireWriteLock so they recheck the counters. It must pair
		// with each acquireReadLock, as newMessage does in finally.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.LineNumberTable(new byte[]{162, 150, 110, 152, 110, 134, 110, 122})]
		internal virtual void  releaseReadLock()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "releaseReadLock");
			}
			this.readers--;
			java.lang.Object.instancehelper_notifyAll(this);
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "releaseReadLock");
			}
			return ;
		}
		
		/// <summary> Registers the current thread as the holder of an up-read lock on this consumer.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.LineNumberTable(new byte[]{162, 163, 110, 152, 110, 139, 110, 122})]
		internal virtual void  acquireUpReadLock()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "acquireUpReadLock");
			}
			this.upreaders++;
			// Records the calling thread so that this same thread may later pass acquireWriteLock
			// while still holding the up-read lock.
			this.readThread = java.lang.Thread.currentThread();
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "acquireUpReadLock");
			}
			return ;
		}
		
		// Clears readThread only when no up-read lock remains, then notifies waiting writers.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.LineNumberTable(new byte[]{162, 174, 110, 152, 110, 104, 103, 134, 110, 122})]
		internal virtual void  releaseUpReadLock()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "releaseUpReadLock");
			}
			this.upreaders--;
			if (this.upreaders == 0)
			{
				this.readThread = null;
			}
			java.lang.Object.instancehelper_notifyAll(this);
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "releaseUpReadLock");
			}
			return ;
		}
		
		/// <summary> process constructor and its arguments</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 70, 232, 4, 231, 162, 99, 103, 103, 231, 157, 216, 110, 154, 103, 159, 1, 103, 159, 3, 113, 113, 140, 110, 122})]
		public MessageConsumerImpl(System.String str, SessionImpl si)
		{
			// Lock counters start at zero and the consumer starts active, so receive and listener
			// calls work immediately.
			this.active = true;
			this.readers = 0;
			this.upreaders = 0;
			this.readThread = null;
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "MessageConsumerImpl", str, si);
			}
			this.messageSelector = str;
			MessageQueue.vw();
			// The receive queue's capacity comes from the connection's session configuration, and
			// the same size is registered with the connection together with the queue.
			this.receiveQueue = new MessageQueue(si.getConnection().sessionConfig.MAX_MESSAGE_QUEUE_SIZE);
			this.parentSession = si;
			si.getConnection().addFreeSpaceHeapNode(si.getConnection().sessionConfig.MAX_MESSAGE_QUEUE_SIZE, this.receiveQueue);
			this.sessionDispatchQueue = this.parentSession.getDispatchQueue();
			this.sessionListener = this.parentSession.getMessageListener();
			// Adopting the session's listener means a consumer created on a session that has a
			// listener routes new messages to the dispatch queue from the start.
			this.activeListener = this.sessionListener;
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "MessageConsumerImpl");
			}
			return ;
		}
		
		// Returns the selector string exactly as it was given to the constructor.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 102, 110, 152, 110, 158})]
		public virtual System.String  getMessageSelector()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "getMessageSelector");
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "getMessageSelector", messageSelector);
			}
			return this.messageSelector;
		}
		// Returns the consumer's own listener, not the active one, so it stays null while only a
		// session listener delivers messages.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 123, 110, 152, 110, 158})]
		public virtual javax.jms.MessageListener  getMessageListener()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "getMessageListener");
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "getMessageListener", listener);
			}
			return this.listener;
		}
		
		/// <summary> Set the listener for this consumer.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.Throws(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 152, 110, 153, 104, 182, 139, 141, 139, 171, 167, 168, 167, 110, 122})]
		public virtual void  setMessageListener(javax.jms.MessageListener ml)
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "setMessageListener", ml);
			}
			if (this.isClosed())
			{
				System.String string_local1 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1509413953, null);
				throw new javax.jms.IllegalStateException(string_local1);
			}
			// The session is told only when the consumer's own listener goes from set to unset or
			// back. Swapping one non-null listener for another, or null for null, sends no notice.
			if (ml == null && listener != null)
			{
				this.getSession().listenerRemoved();
			}
			else if (ml != null && listener == null)
			{
				this.getSession().listenerAdd();
			}
			this.listener = ml;
			// A session listener takes precedence. While one is set, the new listener is only
			// stored, and it becomes active when setSessionMessageListener clears the session
			// listener.
			if (sessionListener == null)
			{
				this.setActiveListener(ml);
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "setMessageListener");
			}
			return ;
		}
		
		protected internal virtual void  preReceive()
		{
			
		}
		/// <summary> Return the next possible message, wait for a period, and if the message becomes
		/// available, return it, else return null 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]{"javax.jms.JMSException", "javax.jms.IllegalStateException"})]
		[IKVM.Attributes.LineNumberTable(new byte[]{161, 101, 110, 158, 104, 118, 105, 103, 110, 153, 226, 70, 104, 182, 109, 182, 141, 110, 153, 151, 98})]
		public virtual javax.jms.Message  receive(long l)
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "receive", new java.lang.Long(l));
			}
			if (this.isClosed())
			{
				System.String string_local3 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1509413953, null);
				throw new javax.jms.IllegalStateException(string_local3);
			}
			// A timeout of zero means waiting with no limit, as in receive(), which repeats the
			// checks below.
			if (l == 0L)
			{
				javax.jms.Message message = this.receive();
				if (debug.debugIt(64))
				{
					debug.debug(- 142394261359015L, "receive", message);
				}
				return message;
			}
			if (activeListener != null)
			{
				System.String string_local2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1839392006, null);
				throw new JMSListenerSetException(string_local2);
			}
			if (this.getSession().isAsyncOnly())
			{
				System.String string_local1 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(659411021, null);
				throw new javax.jms.IllegalStateException(string_local1);
			}
			try
			{
				// Waits at most l for a message through dequeueWait and returns what that yields.
				MessageImpl messageimpl = this.receiveQueue.dequeueWait(l);
				if (debug.debugIt(64))
				{
					debug.debug(- 142394261359015L, "receive", messageimpl);
				}
				return messageimpl;
			}
			catch (java.lang.InterruptedException interruptedexception)
			{
				// Only an interruption is wrapped here; it becomes a JMSWrappedException carrying
				// the InterruptedException as its cause.
				System.String string_local5 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1984288331, new System.Object[]{interruptedexception});
				throw new JMSWrappedException(string_local5, interruptedexception);
			}
		}
		
		/// <summary> Non blocking receive returns the next available message</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTable(new byte[]{161, 152, 110, 152, 104, 246, 69, 104, 182, 109, 150, 140, 110, 153})]
		public virtual javax.jms.Message  receiveNoWait()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "receiveNoWait");
			}
			if (this.isClosed())
			{
				System.String string_local2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1509413953, null);
				throw new javax.jms.IllegalStateException(string_local2);
			}
			if (activeListener != null)
			{
				System.String string_local1 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1839392006, null);
				throw new JMSListenerSetException(string_local1);
			}
			if (this.getSession().isAsyncOnly())
			{
				System.String string_local0 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(659411021, null);
				throw new javax.jms.IllegalStateException(string_local0);
			}
			// Does not block; returns whatever dequeueNoWait yields at once.
			MessageImpl messageimpl = this.receiveQueue.dequeueNoWait();
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "receiveNoWait", messageimpl);
			}
			return messageimpl;
		}
		
		/// <summary> Close this consumer for messages</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTable(new byte[]{161, 190, 110, 152, 136, 110, 122})]
		public virtual void  close()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "close");
			}
			// Passes no cause and true as the flag, the same flag newMessage(mi) uses; the
			// two-argument close acts only on its first call.
			this.close(null, true);
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "close");
			}
			return ;
		}
		
		/// <summary> return whether or not this particular consumer is active</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{161, 232, 110, 152, 110, 159, 9})]
		protected internal virtual bool  isActive()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "isActive");
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "isActive", new java.lang.Boolean(this.active));
			}
			return this.active;
		}
		
		/// <summary> Delivers the message to the active message listener while holding an up-read lock.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{162, 69, 110, 153, 134, 176, 73, 98, 130, 110, 120})]
		internal virtual void  dispatch(MessageImpl a)
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "dispatch", a);
			}
			// Because of the up-read lock, a listener running on this thread can call
			// setMessageListener or setSessionMessageListener without being blocked by its own
			// lock in acquireWriteLock. A listener change from another thread waits until
			// onMessage returns.
			this.acquireUpReadLock();
			try
			{
				this.activeListener.onMessage(a);
			}
			finally
			{
				// Released in finally so that waiting writers are freed even when the listener
				// throws.
				this.releaseUpReadLock();
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "dispatch");
			}
			return ;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{162, 99, 110, 152, 110, 158})]
		internal virtual MessageQueue  getReceiveQueue()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "getReceiveQueue");
			}
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "getReceiveQueue", receiveQueue);
			}
			// Returns the queue object itself, so callers work on the same buffer this consumer
			// uses.
			return this.receiveQueue;
		}
		
		[IKVM.Attributes.LineNumberTable(117)]
		static MessageConsumerImpl()
		{
			// Creates the shared tracer before any instance is constructed.
			debug = new com.ibm.disthub2.impl.client.DebugObject("MessageConsumerImpl");
		}
	}
}
