/*
 * Implements a non-transacted messaging session that creates messages, tracks its consumers and
 * producers, and hands incoming messages to a dispatcher thread. The constructor rejects
 * transacted sessions and any acknowledgement mode outside 1 to 3, then attaches the session
 * either to one process-wide queue and dispatcher or to a queue and dispatcher of its own.
 * Messages arrive through enqueue into that queue, and a SessionDispatcher drains it on a
 * scheduled thread. stop, start and setMessageListener pause and resume the dispatcher and every
 * consumer under the session's monitor, and close marks the session inactive and then stops it.
 * commit, rollback and recover always throw, because no transaction or recovery path exists here.
 */
using System;
namespace com.ibm.disthub2.impl.jms
{
	
	
	/// <summary>
	/// Abstract base for sessions: subclasses supply producers, consumers, destinations, browsers
	/// and temporary destinations, while this class keeps lifecycle, dispatch and message creation.
	/// </summary>
	[IKVM.Attributes.ImplementsAttribute(new String[]{"javax.jms.Session", "com.ibm.disthub2.spi.ClientLogConstants", "com.ibm.disthub2.spi.ClientExceptionConstants"})]
	public abstract class SessionImpl : java.lang.Object, javax.jms.Session, java.lang.Runnable, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants
	{
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static com.ibm.disthub2.impl.client.DebugObject debug = new com.ibm.disthub2.impl.client.DebugObject("SessionImpl");
		// True from construction until close; nothing in this class sets it back, so once closed a
		// session stays closed.
		private bool active;
		// Starts true in the constructor and is cleared only by start, so a new session delivers
		// nothing until it is started.
		private bool stopped;
		private bool transacted;
		// Holds 1, 2 or 3 once construction succeeds, because setAcknowledgeMode throws for any
		// other value.
		private int acknowledgeMode;
		// Count of registered listeners, changed only by listenerAdd and listenerRemoved under the
		// session lock and read by isAsyncOnly.
		private int numberOfListeners;
		
		// The connection that created this session; it is told of the close and owns the thread
		// provider that dispatchers are scheduled on.
		private ConnectionImpl parentConnection;
		// Session-wide listener; setMessageListener also pushes it down to each consumer, so this
		// field alone does not route messages.
		private javax.jms.MessageListener listener;
		// Either the shared static queue or a queue owned by this session, fixed in the
		// constructor; enqueue writes into it.
		private MessageQueue dispatchQueue;
		// Set at most once, by the first session whose configuration allows client read threads,
		// and then handed to every later session.
		private static MessageQueue s_dispatchQueue;
		private SessionDispatcher dispatcher;
		private static SessionDispatcher s_dispatcher;
		// Set on the first call to checkForThreadPooling whatever the outcome, so the
		// shared-dispatch decision is made once per process.
		private static bool threadPoolChecked;
		// Both lists are walked through clones in stop, start and setMessageListener, so the code
		// iterates a snapshot rather than the live list.
		protected internal java.util.Vector consumers;
		protected internal java.util.Vector producers;
		// Creation of producers, consumers, destinations, durable subscribers, browsers and
		// temporary destinations is left to subclasses.
		public abstract javax.jms.MessageProducer createProducer(javax.jms.Destination p0);
		public abstract javax.jms.MessageConsumer createConsumer(javax.jms.Destination p0);
		public abstract javax.jms.MessageConsumer createConsumer(javax.jms.Destination p0, System.String p1);
		public abstract javax.jms.MessageConsumer createConsumer(javax.jms.Destination p0, System.String p1, bool p2);
		public abstract javax.jms.Queue createQueue(System.String p0);
		public abstract javax.jms.Topic createTopic(System.String p0);
		public abstract javax.jms.TopicSubscriber createDurableSubscriber(javax.jms.Topic p0, System.String p1);
		public abstract javax.jms.TopicSubscriber createDurableSubscriber(javax.jms.Topic p0, System.String p1, System.String p2, bool p3);
		public abstract javax.jms.QueueBrowser createBrowser(javax.jms.Queue p0);
		public abstract javax.jms.QueueBrowser createBrowser(javax.jms.Queue p0, System.String p1);
		public abstract javax.jms.TemporaryQueue createTemporaryQueue();
		public abstract javax.jms.TemporaryTopic createTemporaryTopic();
		public abstract void  unsubscribe(System.String p0);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		protected internal static void  vg()
		{
		}
		// Accepts only the standard acknowledgement constants 1 (auto), 2 (client) and 3
		// (duplicates allowed); 0, 4 or any other value throws JMSInvalidParameterException and
		// leaves the field unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"com.ibm.disthub2.impl.jms.JMSInvalidParameterException", "com.ibm.disthub2.impl.jms.JMSNotSupportedException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 244, 110, 158, 214, 103, 130, 159, 5, 110, 122})]
		private void  setAcknowledgeMode(int a)
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "setAcknowledgeMode", new java.lang.Integer(a));
			}
			
			// The three accepted values fall through to one assignment; for example a = 2 stores
			// 2, and acknowledgeModeIsClient then returns true.
			switch (a)
			{
				
				case 1: 
				case 2: 
				case 3: 
					acknowledgeMode = a;
					break;
				
				// The rejected value goes into the reason string, so the message shows what the
				// caller passed.
				default: 
					System.String message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(195186748, new System.Object[]{new java.lang.Integer(a)});
					throw new JMSInvalidParameterException(message);
				
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "setAcknowledgeMode");
			}
		}
		// Runs on every session construction but does real work only the first time, deciding once
		// for the whole process whether sessions share a single queue and dispatcher.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synchronized | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 92, 140, 110, 152, 103, 102, 173, 117, 116, 207, 110, 120})]
		private static void  checkForThreadPooling(com.ibm.disthub2.impl.client.SessionConfig a)
		{
			{
				// Locking the class object makes concurrent first sessions agree on a single
				// shared queue and dispatcher.
				java.lang.Class sessionClass = ikvm.@internal.ClassLiteral<SessionImpl>.Value;
				System.Object lockObject = sessionClass;
                System.Threading.Monitor.Enter(lockObject);
				try
				{
					
					if (debug.debugIt(32))
					{
						debug.debug(- 165922073994779L, "StreamMessageImpl.checkForThreadPooling");
					}
					
					// The flag is set before the configuration is read, so if the first check
					// finds no read threads allowed, later sessions never test again and each
					// keeps building its own queue and dispatcher.
					if (!threadPoolChecked)
					{
						threadPoolChecked = true;
						
						// Shared dispatch is used only when the process-wide configuration allows
						// client read threads. Otherwise the shared fields stay null and each
						// session builds its own.
						if (com.ibm.disthub2.impl.client.SessionConfig.getSessionConfig().MAX_CLIENT_READ_THREADS > 0)
						{
							MessageQueue.vw();
							// The size of the shared queue comes from the configuration of
							// whichever session got here first.
							MessageQueue sharedQueue = new MessageQueue(a.MAX_MESSAGE_QUEUE_SIZE);
							s_dispatchQueue = sharedQueue;
							SessionDispatcher.vx();
							SessionDispatcher sharedDispatcher = new SessionDispatcher(s_dispatchQueue);
							s_dispatcher = sharedDispatcher;
							// The shared dispatcher is scheduled here, once. Sessions created
							// later reuse it and do not schedule it again.
							ConnectionImpl.threadProvider.schedule(s_dispatcher);
						}
					}
					
					if (debug.debugIt(64))
					{
						debug.debug(- 142394261359015L, "CheckForThreadPooling");
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(lockObject);
				}
			}
		}

        // Builds a text message bound to this session and sets its body to str; the StringBuffer
        // overload ends up here as well.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 139, 110, 153, 102, 103, 135, 110, 153})]
		public virtual javax.jms.TextMessage createTextMessage(System.String str)
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "createTextMessage", str);
			}
			
			TextMessageImpl event_impl_message = new TextMessageImpl();
			
			event_impl_message.setSession(this);
			event_impl_message.setText(str);
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "createTextMessage", event_impl_message);
			}
			
			return event_impl_message;
		}

        // Derived from active alone; commit, rollback, recover, setMessageListener and close
        // consult it before doing anything.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 120, 110, 152, 110, 159, 15})]
        protected internal virtual bool isClosed()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "isClosed");
			}

			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "isClosed", new java.lang.Boolean(!active));
			}
			
			return !active;
		}

        // Closes the session once: a second call finds it already inactive and returns after
        // tracing. The exception and flag are handed on unchanged to a dispatcher owned by this
        // session.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{158, 240, 130, 110, 159, 0, 104, 110, 122, 161, 103, 204, 230, 71, 143, 173, 135, 110, 122})]
		public virtual void  close(java.lang.Exception e, bool b)
		{
			// The flag becomes 0 or 1 and is turned back into a bool when passed to the
			// dispatcher; close() always passes true with a null exception.
			int i = b ? 1 : 0;
			
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "close", e, new java.lang.Boolean(i != 0));
			}
			
			// Makes close idempotent: a repeat call, or one that re-enters through the connection
			// or stop, does nothing more.
			if (isClosed())
			{
				if (debug.debugIt(64))
				{
					debug.debug(- 142394261359015L, "close");
				}
				
				return;
			}
			
			// The session is marked inactive first, so a close that re-enters during the steps
			// below returns early.
			active = false;
			// The connection is told of the close while this session still holds its dispatcher
			// and consumers.
			parentConnection.closed(this);
			// Delivery is stopped on every consumer, and on a dispatcher owned by this session,
			// before the dispatcher reference is dropped.
			stop();
			
			// Only a dispatcher owned by this session is closed. A shared dispatcher keeps serving
			// the other sessions.
			if (s_dispatcher == null && dispatcher != null)
			{
				// The caller's exception and flag pass through, so the dispatcher sees the same
				// reason for closing as the session.
				dispatcher.close(e, i != 0);
			}
			
			// After this, the session holds no dispatcher, so stop(), start() and
			// calledFromOnMessage() depend on being reached only before close.
			dispatcher = null;
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "close");
			}
		}

        // Pauses delivery. It locks the session, as start and setMessageListener do, so a stop and
        // a start cannot interleave.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 150, 110, 152, 103, 107, 113, 107, 49, 166, 110, 122})]
        internal virtual void  stop()
        {
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "stop");
			}
			
			// The flag is set before anything is stopped, so isStopped reports true as soon as
			// stopping begins.
			stopped = true;
			// When dispatch is shared, a session that is closing leaves the dispatcher running for
			// the other sessions.
			if (s_dispatcher == null || active)
			{
				dispatcher.stop();
			}
			
			// The loop walks a clone, so a consumer added to or removed from the live list while
			// stopping cannot shift the indices being walked.
			java.util.Vector consumersCopy = (java.util.Vector) consumers.clone();
			
			for (int i = 0; i < consumersCopy.size(); ++i)
			{
				((MessageConsumerImpl) consumersCopy.elementAt(i)).stop();
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "stop");
			}
		}

        // Resumes delivery: clears stopped, then starts the dispatcher and each consumer in the
        // snapshot. Unlike stop, it starts the dispatcher whether or not it is shared.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 172, 110, 152, 103, 107, 113, 107, 49, 166, 110, 122})]
        internal virtual void  start()
        {
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "start");
			}
			
			// Cleared before the dispatcher and consumers are started, so isStopped already reads
			// false while they start.
			stopped = false;
			dispatcher.start();
			
			// As in stop, a snapshot of the consumer list is walked, not the live list.
			java.util.Vector consumersCopy = (java.util.Vector) consumers.clone();
			
			for (int i = 0; i < consumersCopy.size(); ++i)
			{
				((MessageConsumerImpl) consumersCopy.elementAt(i)).start();
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "start");
			}
		}

        // Returns the connection stored by the constructor; isAsyncOnly uses it to read the
        // connection's stopped state.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 196, 110, 152, 110, 158})]
        internal virtual ConnectionImpl getConnection()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "getConnection");
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "getConnection", parentConnection);
			}
			
			return parentConnection;
		}

        // True only when the calling thread is the one the dispatcher is currently delivering on,
        // that is inside a listener callback; the dispatcher sets that thread just for the time a
        // message is being dispatched and clears it afterwards.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(1084)]
        internal virtual bool calledFromOnMessage()
        {
            return java.lang.Thread.currentThread().equals(dispatcher.getDispatchThread());
		}

        // Builds a session for connection a, where b asks for a transacted session and c is the
        // acknowledgement mode; the steps run in an order that leaves nothing registered or
        // scheduled if a check fails.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"com.ibm.disthub2.impl.jms.JMSInvalidParameterException", "com.ibm.disthub2.impl.jms.JMSNotSupportedException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 83, 66, 232, 159, 135, 231, 70, 231, 160, 116, 110, 159, 6, 99, 127, 4, 103, 103, 231, 70, 107, 103, 107, 205, 155, 221, 118, 240, 72, 107, 139, 110, 122})]
		internal SessionImpl(ConnectionImpl a, bool b, int c)
		{
			// The bool is held as 0 or 1 for the checks below.
			int d = b ? 1 : 0;
			active = true;
			// A new session starts with delivery stopped; messages reach consumers only after
			// start() is called.
			stopped = true;
			
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "SessionImpl", a, new java.lang.Boolean(d != 0), new java.lang.Integer(c));
			}
			
			// Transacted sessions are rejected before any state is set up, so a failed
			// construction never registers a queue or schedules a dispatcher.
			if (d != 0)
			{
				System.String message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 540408008, new System.Object[]{"transacted=true"});
				throw new JMSNotSupportedException(message);
			}
			
			// This is always false here, because a true value has already thrown above, so
			// getTransacted returns false for every constructed session.
			transacted = d != 0;
			// The acknowledgement mode is checked before the connection is stored or any
			// dispatcher exists, so an invalid mode leaves nothing to clean up.
			setAcknowledgeMode(c);
			// The connection is stored only after both argument checks have passed.
			parentConnection = a;
			// This must run before the shared-queue test below, because it is what creates the
			// shared queue and dispatcher on first use.
			checkForThreadPooling(a.sessionConfig);
			
			// When a shared queue exists, every session uses the same queue and dispatcher. Such a
			// session does not register a free-space node with its connection, and it does not
			// schedule a dispatcher of its own.
			if (s_dispatchQueue != null)
			{
				// Sharing both fields means stop and close must tell whether the dispatcher
				// belongs to this session, which they do by testing s_dispatcher.
				dispatchQueue = s_dispatchQueue;
				dispatcher = s_dispatcher;
			}
			else
			{
				MessageQueue.vw();
				MessageQueue ownQueue = new MessageQueue(a.sessionConfig.MAX_MESSAGE_QUEUE_SIZE);
				dispatchQueue = ownQueue;
				// Only a queue owned by this session is registered with the connection, and the
				// registration uses the same size limit the queue was created with.
				parentConnection.addFreeSpaceHeapNode(a.sessionConfig.MAX_MESSAGE_QUEUE_SIZE, dispatchQueue);
				SessionDispatcher.vx();
				SessionDispatcher ownDispatcher = new SessionDispatcher(dispatchQueue);
				dispatcher = ownDispatcher;
				// Each session that has its own queue also gets its own dispatcher, scheduled on
				// the connection's thread provider.
				ConnectionImpl.threadProvider.schedule(dispatcher);
			}
			
			// The consumer and producer lists are created last, so they are only in place once the
			// constructor has finished without throwing.
			consumers = new java.util.Vector();
			producers = new java.util.Vector();
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "SessionImpl");
			}
		}

        // This and the other message factories below create the concrete message and bind it to
        // this session with setSession; none of them checks isClosed, unlike commit, rollback and
        // recover.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 182, 110, 152, 102, 135, 110, 153})]
		public virtual javax.jms.BytesMessage createBytesMessage()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "createBytesMessage");
			}
			
			BytesMessageImpl event_impl_message = new BytesMessageImpl();
			
			event_impl_message.setSession(this);
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "createBytesMessage", event_impl_message);
			}
			
			return event_impl_message;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 208, 110, 152, 102, 135, 110, 153})]
		public virtual javax.jms.MapMessage createMapMessage()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "createMapMessage");
			}
			
			MapMessageImpl event_impl_message = new MapMessageImpl();
			
			event_impl_message.setSession(this);
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "createMapMessage", event_impl_message);
			}
			
			return event_impl_message;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 235, 110, 152, 102, 135, 110, 153})]
		public virtual javax.jms.Message createMessage()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "createMessage");
			}
			
			MessageImpl event_impl_message = new MessageImpl();
			
			event_impl_message.setSession(this);
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "createMessage", event_impl_message);
			}
			
			return event_impl_message;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 4, 110, 152, 102, 135, 110, 153})]
		public virtual javax.jms.ObjectMessage createObjectMessage()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "createObjectMessage");
			}
			
			ObjectMessageImpl event_impl_message = new ObjectMessageImpl();
			
			event_impl_message.setSession(this);
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "createObjectMessage", event_impl_message);
			}
			
			return event_impl_message;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 42, 106, 110, 153, 102, 103, 151, 110, 153})]
		public virtual javax.jms.ObjectMessage createObjectMessage(java.io.Serializable s)
		{
			System.Object serializable_unboxed = s;

			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "createObjectMessage", serializable_unboxed);
			}
			
			ObjectMessageImpl event_impl_message = new ObjectMessageImpl();
			
			event_impl_message.setSession(this);
			event_impl_message.setObject((java.io.Serializable) serializable_unboxed);
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "createObjectMessage", event_impl_message);
			}
			
			return event_impl_message;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 57, 110, 152, 102, 135, 110, 153})]
		public virtual javax.jms.StreamMessage createStreamMessage()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "createStreamMessage");
			}
			
			StreamMessageImpl event_impl_message = new StreamMessageImpl();
			
			event_impl_message.setSession(this);
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "createStreamMessage", event_impl_message);
			}
			
			return event_impl_message;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 82, 110, 152, 102, 135, 110, 153})]
		public virtual javax.jms.TextMessage createTextMessage()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "createTextMessage");
			}
			
			TextMessageImpl event_impl_message = new TextMessageImpl();
			
			event_impl_message.setSession(this);
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "createTextMessage", event_impl_message);
			}
			
			return event_impl_message;
		}

        // Converts the buffer with toString and delegates to the String overload, so the result is
        // the same as passing the text directly.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 111, 110, 153, 141, 110, 153})]
		public virtual javax.jms.TextMessage createTextMessage(java.lang.StringBuffer sb)
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "createTextMessage", sb);
			}
			
			javax.jms.TextMessage event_impl_message = createTextMessage(sb.toString());
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "createTextMessage", event_impl_message);
			}
			
			return event_impl_message;
		}

        // Always false for a constructed session, since the constructor throws when transacted is
        // requested.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 166, 110, 152, 110, 159, 9})]
		public virtual bool getTransacted()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "getTransacted");
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "getTransacted", new java.lang.Boolean(transacted));
			}
			
			return transacted;
		}

        // Always throws: JMSNotActiveException when the session is closed, otherwise JMSException
        // with the same reason code and argument used to reject transacted sessions in the
        // constructor.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 191, 110, 152, 104, 150})]
		public virtual void  commit()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "commit");
			}
			
			if (isClosed())
			{
				System.String msg = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 686162847, null);
				throw new JMSNotActiveException(msg);
			}
			
			// Reached only on an open session; nothing is committed, because a session here is
			// never transacted.
			System.String str = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 540408008, new System.Object[]{"transacted=true"});
			throw new javax.jms.JMSException(str);
		}

        // Behaves exactly like commit: it throws on a closed session and otherwise throws
        // JMSException, so no rollback ever takes place.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 213, 110, 152, 104, 150})]
		public virtual void  rollback()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "rollback");
			}
			
			if (isClosed())
			{
				System.String msg = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 686162847, null);
				throw new JMSNotActiveException(msg);
			}
			
			System.String str = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 540408008, new System.Object[]{"transacted=true"});
			throw new javax.jms.JMSException(str);
		}

        // The public close delegates with no exception and a flag of true, so the dispatcher is
        // closed with those values when it belongs to this session.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 237, 110, 152, 136, 110, 122})]
		public virtual void  close()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "close");
			}
			
			close(null, true);
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "close");
			}
		}

        // Like commit and rollback, this always throws, with a not-active error when closed and
        // otherwise the same reason used for transacted sessions.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 70, 110, 152, 104, 150})]
		public virtual void  recover()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "recover");
			}
			
			if (isClosed())
			{
				System.String msg = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 686162847, null);
				throw new JMSNotActiveException(msg);
			}
			
			System.String str = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 540408008, new System.Object[]{"transacted=true"});
			throw new javax.jms.JMSException(str);
		}

        // Returns the last value stored by setMessageListener, which may be null; no lock is taken
        // for the read.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 96, 110, 152, 110, 158})]
		public virtual javax.jms.MessageListener getMessageListener()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "getMessageListener");
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "getMessageListener", listener);
			}
			
			return listener;
		}

        // Replaces the session listener and hands it to every current consumer, pausing delivery
        // around the change if it was running. It throws JMSNotActiveException on a closed session
        // before touching anything.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new System.String[]{"com.ibm.disthub2.impl.jms.JMSNotActiveException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 129, 110, 153, 104, 150, 104, 103, 167, 100, 110, 120, 171, 167, 99, 166, 145, 109, 111, 8, 232, 69, 99, 102, 150, 110, 120})]
		public virtual void  setMessageListener(javax.jms.MessageListener ml)
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "setMessageListener", ml);
			}
			
			if (isClosed())
			{
				System.String msg = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 686162847, null);
				throw new JMSNotActiveException(msg);
			}
			
			// The session monitor is held so the listener swap and the stop/start around it are
			// not interleaved with another stop() or start(). Those methods lock the same object,
			// and the monitor is re-entrant.
			System.Threading.Monitor.Enter(this);
			try
			{
				
				// The old value is kept only for the comparison; the field already holds the new
				// listener on both paths below.
				javax.jms.MessageListener old_l = listener;
				listener = ml;
				
				// Setting the same listener again, including null over null, returns at once
				// without pausing delivery; the finally block still releases the monitor.
				if (old_l == ml)
				{
					if (debug.debugIt(64))
					{
						debug.debug(- 142394261359015L, "setMessageListener");
					}
					return;
				}
				
				// The earlier running state is kept so that delivery is resumed only if it was
				// running before the change.
				int i = stopped ? 1 : 0;
				
				// If the session was already stopped it is left alone, and the matching start
				// below is skipped as well, so the change never starts a stopped session.
				if (i == 0)
				{
					stop();
				}
				
				// Every current consumer gets the new listener while delivery is paused. A null
				// listener is passed on just the same.
				java.util.Vector v_copy = (java.util.Vector) consumers.clone();
				
				for (int j = 0; j < v_copy.size(); j++)
				{
					MessageConsumerImpl consumer = (MessageConsumerImpl) v_copy.elementAt(j);
					consumer.setSessionMessageListener(ml);
				}
				
				// Delivery resumes only when i is 0, meaning the session was running before the
				// change.
				if (i == 0)
				{
					start();
				}
			}
			finally
			{
				// Released on every path, including the early return and any exception from stop,
				// a consumer or start.
				System.Threading.Monitor.Exit(this);
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "setMessageListener");
			}
		}

        // Although the class is Runnable, running a session directly always throws
        // IllegalStateException; messages are delivered by the SessionDispatcher built in the
        // constructor.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 174, 110, 152})]
		public virtual void  run()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "run");
			}

            System.String message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 148245959, null);
			throw new java.lang.IllegalStateException(message);
		}

        // Returns the queue chosen in the constructor, which may be the process-wide queue shared
        // with other sessions.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 218, 110, 152, 110, 158})]
        internal virtual MessageQueue getDispatchQueue()
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "getDispatchQueue");
            }

            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "getDispatchQueue", dispatchQueue);
            }

            return dispatchQueue;
		}

        // Returns the value validated by setAcknowledgeMode, so callers always get 1, 2 or 3.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 17, 110, 152, 110, 159, 9})]
		public virtual int getAcknowledgeMode()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "getAcknowledgeMode");
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "getAcknowledgeMode", new java.lang.Integer(acknowledgeMode));
			}
			
			return acknowledgeMode;
		}

        // True only for mode 1. Since the mode is always one of 1, 2 or 3, exactly one of the
        // three mode tests returns true.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 38, 110, 152, 138, 110, 158})]
		internal virtual bool acknowledgeModeIsAuto()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "acknowledgeModeIsAuto");
			}
			
			int i = 1 == acknowledgeMode ? 1 : 0;
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "acknowledgeModeIsAuto", new java.lang.Boolean(i != 0));
			}
			
			return i != 0;
		}

        // True only for mode 2.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 61, 110, 152, 138, 110, 158})]
		internal virtual bool acknowledgeModeIsClient()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "acknowledgeModeIsClient");
			}
			
			int i = 2 == acknowledgeMode ? 1 : 0;
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "acknowledgeModeIsClient", new java.lang.Boolean(i != 0));
			}
			
			return i != 0;
		}

        // True only for mode 3.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 84, 110, 152, 138, 110, 158})]
		internal virtual bool acknowledgeModeIsDupsOK()
		{
			if (debug.debugIt(32))
			{
				debug.debug(- 165922073994779L, "acknowledgeModeIsDupsOK");
			}
			
			int i = 3 == acknowledgeMode ? 1 : 0;
			
			if (debug.debugIt(64))
			{
				debug.debug(- 142394261359015L, "acknowledgeModeIsDupsOK", new java.lang.Boolean(i != 0));
			}
			
			return i != 0;
		}

        // Puts the message on this session's dispatch queue; with a shared queue, messages from
        // all sessions join the one queue that the single shared dispatcher drains in order.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 96, 110, 153, 141, 110, 122})]
        internal virtual void  enqueue(MessageImpl a)
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "enqueue", a);
            }

            dispatchQueue.enqueue(a);

            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "enqueue");
            }
		}

        // Same flag as isClosed, read the other way round.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 108, 110, 152, 110, 159, 9})]
        protected internal virtual bool isActive()
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "isActive");
            }

            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "isActive", new java.lang.Boolean(active));
            }

            return active;
		}

        // Reports the flag that stop sets and start clears, so it is true from construction until
        // the first start.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 132, 110, 152, 110, 159, 9})]
        protected internal virtual bool isStopped()
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "isStopped");
            }

            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "isStopped", new java.lang.Boolean(stopped));
            }

            return stopped;
		}

        // Locks the session so the listener count it reads is consistent with listenerAdd and
        // listenerRemoved.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.LineNumberTableAttribute(1069)]
        internal virtual bool isAsyncOnly()
        {
            // True only when all three hold: the connection is not stopped, the caller is not the
            // dispatch thread, and at least one listener is registered. For example, with 2
            // listeners, a running connection and a caller on another thread the result is true,
            // but a caller inside a listener callback gets false.
            return getConnection().isStopped() || calledFromOnMessage() || numberOfListeners == 0 ? false : true;
		}

        // Raises the listener count under the session lock; listenerRemoved undoes one call.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 192, 110})]
        internal virtual void listenerAdd()
        {
            numberOfListeners++;
        }

        // Lowers the count under the same lock; once it reaches 0, isAsyncOnly returns false.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 197, 110})]
        internal virtual void listenerRemoved()
        {
            numberOfListeners--;
        }
	}
}
