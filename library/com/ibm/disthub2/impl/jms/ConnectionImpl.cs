using System;

namespace com.ibm.disthub2.impl.jms
{
	/// <summary> Implementation of the javax.jms.Connection interface on top of
	/// com.ibm.disthub2.impl.client.ConnectorImpl. It adds what the jms package needs beyond the
	/// interface: free space accounting for message queues, socket reading on a shared thread pool
	/// and multicast delivery support.
	/// </summary>
	public abstract class ConnectionImpl : com.ibm.disthub2.impl.client.ConnectorImpl, javax.jms.Connection, com.ibm.disthub2.impl.util.SocketThreadPoolClient, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.ClientExceptionConstants
    {
		/// <summary>
		/// Returns the flag the constructor body sets, so any call made before that body runs sees
		/// false.
		/// </summary>
		public override bool enableMulticast()
		{
            return this.useMulticast;
        }
        // Constants
		private const string copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Trace levels and trace points
		private const int DO_ERROR = 2;
		private const int DO_ENTRY = 32;
		private const int DO_EXIT = 64;
		private const long ENTRY = -165922073994779L;
		private const long EXIT = -142394261359015L;

		// Protocol fields and choices
		private const int MESSAGE = 7;
		private const int MORE_CONNECTION_FEATURES_REQ = 4;
		private const int FOR_PASS_THROUGH = 42;
		private const int FEATURE_TABLE = 43;
		private const int PROPERTY_NAME = 0;
		private const int PROPERTY_TYPE = 1;
		private const int PROPERTY_VALUE = 2;
		private const string MULTICAST_FEATURE = "MULTICAST";
		private const int CONTROL_HEADER = 162;
		private const int MULTICAST_CONTROL_REQUEST = 32;
		private const int MULTICAST_CONTROL_REPLY = 33;
		private const int MULTICAST_TOPICS_UPDATE = 34;
		private const int CONTROL_REQUEST_BODY = 101;
		private const int CONTROL_REPLY_BODY = 102;
		private const int SUBSCRIBE_REPLY_CHOICE = 168;
		private const int SUBSCRIBE_REPLY_MULTICAST = 1;
		private const int MULTICAST_ACCEPTED = 58;

		// Exception reasons
		private const int SOCKET_THREAD_POOL_EXCEPTION = 66471145;
		private const int BAD_CLASS_FOR_APPROVED_PROPERTY = -181372107;
		private const int DELIVERY_FAILED = 1003358355;
		private const int EXCEPTION_LISTENER_NOT_SET = -1442602204;
		private const int COMMON_NEVERREACHED = -343781462;

		// Static variables
		private static readonly com.ibm.disthub2.impl.client.DebugObject debug = new com.ibm.disthub2.impl.client.DebugObject("ConnectionImpl");
		/// <summary>
		/// Public and static, so replacing it affects every later connection. The constructor uses
		/// it only when the shared socket thread pool is off.
		/// </summary>
		public static com.ibm.disthub2.client.ThreadProvider threadProvider = new ConnectionThreadProvider();
        private com.ibm.disthub2.impl.util.SocketThreadPoolClientHndl m_threadPoolHandle;
		/// <summary>
		/// Shared by every connection in the process. It is created at most once, inside
		/// isThreadPooled under the class lock.
		/// </summary>
		private static com.ibm.disthub2.impl.util.SocketThreadPool s_clientSocketThreadPool;
		private javax.jms.ExceptionListener exceptionListener;
		/// <summary>
		/// Starts true, so an application call to close() passes false to the base close.
		/// connectionDropped overwrites it before calling close().
		/// </summary>
		protected internal bool appConnectionClosed = true;
		protected internal java.lang.Exception eConnectionClosed = null;
		private System.String userName;
		
		/// <summary>
		/// Once set, newMessageForClient drops every later message for this connection without
		/// delivering it.
		/// </summary>
		public bool haltExecution = false;
		
		/// <summary> Place to store extra information beyond what's in the parameters to the constructor.
		/// 
		/// </summary>
		/// <seealso cref="SessionConfig">
		/// </seealso>
		public com.ibm.disthub2.impl.client.SessionConfig sessionConfig;
		
		/// <summary>
		/// Created in the constructor and required by addFreeSpaceHeapNode, which calls put on it.
		/// </summary>
		internal FreeSpaceHeap fsh;
		
		// jmsbase spec says connection should come up stopped by default.
		protected internal bool stopped = true;

		// To support multicast
		protected internal ConnectionMulticastSupport multicastSupport = null;
		internal bool useMulticast;
		
		/// <summary>
		/// Set only after pooling is known to be off or the pool has started. A failed pool load
		/// leaves it false, so the next connection tries again.
		/// </summary>
		private static bool threadPoolChecked;
		
		// mask for the part of a message id that identifies the connection.
		private static long midMask = ((long) 0xFFFFFFFF) << 32;

		/// <summary>
		/// Priority queue of FreeSpaceHeapNode entries, one per message queue handed a node by
		/// addFreeSpaceHeapNode.
		/// </summary>
		public class FreeSpaceHeap : com.ibm.disthub2.impl.util.PriorityQueuePlus
		{
			private readonly ConnectionImpl connection;

			public FreeSpaceHeap(ConnectionImpl ci)
			{
				connection = ci;
			}
		}
		
		/// <summary>
		/// The int passed to the base constructor is the size given to addFreeSpaceHeapNode.
		/// </summary>
		public class FreeSpaceHeapNode : com.ibm.disthub2.impl.util.PriorityQueueNode
		{
			private readonly ConnectionImpl connection;

			internal FreeSpaceHeapNode(ConnectionImpl ci, int i) : base(i)
			{
				connection = ci;
			}
		}
		
		/// <summary> Create a ConnectionImpl, register its socket for reading and start message delivery.
		/// </summary>
		/// <param name="sc">a SessionConfig object with the settings not covered by the other parameters; the default
		/// SessionConfig is used when it is null.
		/// </param>
		protected internal ConnectionImpl(System.String str1, System.String str2, int i, System.String str3, System.String str4, com.ibm.disthub2.impl.client.SessionConfig sc) : base(str1, str2, i, str3, str4, (com.ibm.disthub2.client.Listener) null, false, sc)
		{
			base.allocateMatchSupport();
			if (sc != null)
				sessionConfig = sc;
			else
				sessionConfig = com.ibm.disthub2.impl.client.SessionConfig.getSessionConfig();

			if (debug.debugIt(DO_ENTRY)) {
				debug.debug(ENTRY, "ConnectionImpl", str1, str2, new java.lang.Integer(i), str3, "********");
			}

			// Multicast needs both the configuration switch and a connection that is not pre1_2.
			// Everything multicast in this class checks this flag.
			useMulticast = sessionConfig.MULTICAST_ENABLED && !pre1_2;

			// Exactly one reader is set up: either a pool registration, which later drives doRead,
			// or a schedule call on threadProvider.
			if(isThreadPooled()){
				try{
					m_threadPoolHandle = s_clientSocketThreadPool.registerClient(socket, this);
					// Signals only after registration has produced the handle, so doRead can rely
					// on m_threadPoolHandle being set.
					m_threadPoolHandle.readyToRead();
				}
				catch (com.ibm.disthub2.impl.util.SocketThreadPoolException e){
					// A pool failure surfaces as an IOException, so the constructor fails before
					// delivery starts.
					String reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(SOCKET_THREAD_POOL_EXCEPTION, new System.Object[]{e});
					throw new java.io.IOException(reason);
				}
			}else{
				threadProvider.schedule(this);
			}
			userName = str3;

			setMaxWindowSize(sessionConfig.MAX_MESSAGE_QUEUE_SIZE);

			fsh = new FreeSpaceHeap(this);

			// The multicast query below sends a request and waits for the server's answer. It
			// therefore comes after reading has been set up and delivery has started.
			startDelivery();
			if (useMulticast)
			{
				queryMulticastFeature();
				// Created only after the feature query returns. Multicast control messages that
				// arrive earlier find multicastSupport null and are dropped by the handlers below.
				multicastSupport = new ConnectionMulticastSupport(this);
			}

			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "ConnectionImpl");
		}

		/// <summary> Adds the FreeSpaceHeapNode to the FreeSpaceHeap and calls setFreeSpaceHeapStuff on the MessageQueue.
		/// 
		/// </summary>
		/// <param name="i">size of message to free up from the message queue.
		/// </param>
		/// <param name="mq">MessageQueue that experienced a change in free space.
		/// 
		/// </param>
		/// <seealso cref="MessageQueue.setFreeSpaceHeapStuff">
		/// </seealso>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  virtual FreeSpaceHeapNode addFreeSpaceHeapNode(int i, MessageQueue mq)
		{
            FreeSpaceHeapNode fshn = new FreeSpaceHeapNode(this, i);
            // The node goes into the heap before the queue receives it, so the queue never holds a
            // node that is missing from fsh.
            fsh.put(fshn);
            mq.setFreeSpaceHeapStuff(fsh, fshn, this);
            return fshn;
		}
		internal abstract void  closed(SessionImpl s);

		/// <summary> get boolean state which signifies if session is stopped or not.
		/// 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal  virtual bool isStopped()
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "isStopped");
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "isStopped", new java.lang.Boolean(stopped));
			return stopped;
		}

		/// <summary> This is an interface to the appropriate method in the superclass. It is used on Sessions for 1.1/1.2
		/// delegation.
		/// 
		/// </summary>
		internal  virtual bool isPre1_2()
		{
			return pre1_2;
		}
		
		/// <summary> This is a convenience method used by both TopicSessionImpl.createTemporaryTopic() and
		/// QueueSessionImpl.createTempoaryQueue(). The caller is responsible for checking that this method doesn't
		/// return a null.
		/// 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal  virtual System.String getTemporaryTopicString(System.String str1)
        {
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "getTemporaryTopicString", str1);
			System.String str2 = createTemporaryTopicString(str1);
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "getTermporaryTopicString", str2);
			return str2;
		}

		/// <summary> Looks up a class by name.
		/// </summary>
		/// <exception cref="java.lang.NoClassDefFoundError">if the class cannot be found.
		/// </exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static java.lang.Class lookupClass(System.String str)
		{
			try
			{
                return java.lang.Class.forName(str);
			}
			catch (java.lang.ClassNotFoundException e)
			{
				throw new java.lang.NoClassDefFoundError(java.lang.Throwable.instancehelper_getMessage(e));
			}
		}

		
		/// <summary> Starts the shared socket thread pool on first use when the session configuration asks for client read
		/// threads.
		/// 
		/// </summary>
		/// <returns> whether the connections read their sockets on the shared thread pool.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool isThreadPooled()
		{
            // The class-literal lock serializes the one-time pool setup, so concurrent
            // constructors cannot start two pools.
            lock (ikvm.@internal.ClassLiteral<ConnectionImpl>.Value)
            {
                if (debug.debugIt(DO_ENTRY))
                    debug.debug(ENTRY, "isThreadPooled");

                int threadPooledResult = 1;

		if( threadPoolChecked ) {
		    // After the first check the answer is fixed: pooled exactly when a pool object exists.
		    threadPooledResult = (s_clientSocketThreadPool == null) ? 0 : 1;
		} else {
		    int numThreads = com.ibm.disthub2.impl.client.SessionConfig.getSessionConfig().MAX_CLIENT_READ_THREADS;
		    // A configured value of zero turns pooling off for the rest of the process, because
		    // threadPoolChecked becomes true.
		    if(0 == numThreads) {
			// Thread pooling off
			threadPoolChecked = true;
			threadPooledResult = 0;
		    } else {
			java.lang.System.err.println("Threadpooling active with " + numThreads + " threads.");
			int pollingInterval = com.ibm.disthub2.impl.client.SessionConfig.getSessionConfig().CLIENT_THREAD_POLLING_INTERVAL;
			// numThreads > 0 -- pool threads
			try {
                // The pool is loaded by name. Any failure here, or in newInstance, becomes a
                // RuntimeException, and the pool settings are not applied.
                java.lang.Class poolClass = java.lang.Class.forName("com.ibm.disthub2.impl.util.ASocketThreadPool");
                s_clientSocketThreadPool = (com.ibm.disthub2.impl.util.SocketThreadPool) poolClass.newInstance();
			} catch (java.lang.Exception e) {
			    String reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(BAD_CLASS_FOR_APPROVED_PROPERTY, new Object[]{e} );
			    throw new java.lang.RuntimeException(reason);
			}
			s_clientSocketThreadPool.setMaxThreads(numThreads,0); //0 indicates unlimited.
			s_clientSocketThreadPool.setPollingInterval(pollingInterval);
			s_clientSocketThreadPool.start();
			// Marked checked only after start() returns, so an exception from the setup calls
			// above leaves the check open for the next caller.
			threadPoolChecked = true;
		    }
		}

                if (debug.debugIt(DO_EXIT))
                    debug.debug(EXIT, "isThreadPooled", new java.lang.Boolean(threadPooledResult == 1));
                return (threadPooledResult == 1);
            }
		}


		/// <summary> Asks the server whether the multicast feature is available and waits for the answer.
		/// 
		/// </summary>
		/// <exception cref="IOException">if the request cannot be sent or answered.
		/// </exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  virtual void  queryMulticastFeature()
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "queryMulticastFeature");

			// The request carries a one-row feature table: name MULTICAST, with empty type and
			// value strings.
			com.ibm.disthub2.impl.formats.MessageHandle mh = com.ibm.disthub2.impl.client.ConnectorImpl.newMessage(MESSAGE, "", MORE_CONNECTION_FEATURES_REQ);
			mh.setBoolean(FOR_PASS_THROUGH, true);
			com.ibm.disthub2.client.MessageBodyHandle[] mbha = new com.ibm.disthub2.client.MessageBodyHandle[1];
			mbha[0] = mh.newTableRow(FEATURE_TABLE);
			mbha[0].setString(PROPERTY_NAME, MULTICAST_FEATURE);
			mbha[0].setString(PROPERTY_TYPE, "");
			mbha[0].setString(PROPERTY_VALUE, "");
			mh.setTable(FEATURE_TABLE, mbha);

			// The exchange flag is set before send, so the exchange state is in place before any
			// reply can arrive.
			setInFeatureExchange(true);
			send(mh);
			// Blocks the constructing thread until the exchange for this feature completes.
			waitForFeatureExchange(MULTICAST_FEATURE);

			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "queryMulticastFeature");
		}
		
		/// <summary> The connection is closed, multicast topics are deregistered and the exception listener of this
		/// ConnectionImpl, if any, is dispatched with the exception that ended the connection.
		/// 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  virtual void  connectionDropped(java.lang.Exception e, bool b)
        {
			// The flag is carried as 0 or 1 and turned back into a bool for appConnectionClosed.
			int i = b?1:0;
			if (debug.debugIt(DO_ENTRY))
				debug.debug(DO_ENTRY, "connectionDropped", e, new java.lang.Boolean(i != 0));

		    javax.jms.ExceptionListener localExceptionListener;
            // This is the same monitor that setExceptionListener uses and that the Synchronized
            // completeSubscribe holds.
            lock (this) {
                // The listener is read before close(), because close() clears exceptionListener.
                // Reading it afterwards would always give null.
                localExceptionListener = exceptionListener;
                try {
                    if (multicastSupport != null) {
                        // Only entries of this package's SubscriptionInfo type have multicast
                        // topics to deregister. Other values are skipped.
                        java.util.Enumeration e1 = allSubs.elements();
                        while (e1.hasMoreElements()) {
                            object si = e1.nextElement();
                            if (si is SubscriptionInfo) {
                                multicastSupport.deregisterAllTopics((SubscriptionInfo) si);
                            }
                        }
                    }
                    // Example: connectionDropped() passes false, so close() hands true to the base
                    // close. An application close leaves the field true and hands false.
                    appConnectionClosed = (i != 0)?true:false;
                    eConnectionClosed = e;
                    close();
                }
                catch (javax.jms.JMSException je)
                {
                    if (debug.debugIt(DO_ERROR))
                        debug.debug(DO_ERROR, "connectionDropped",
                            "got mystery exception je=" + java.lang.Throwable.instancehelper_toString(je));
                }
                // The listener runs on the dispatch queue's thread, never on the reader thread
                // that detected the loss.
                if (localExceptionListener != null)
                    ExceptionDispatchThread.xThread.enqueue(localExceptionListener, e);
                else if (debug.debugIt(DO_EXIT))
                    debug.debug(DO_EXIT, "connectionDropped", "no exceptionlistener to dispacth ");
            }
            if (debug.debugIt(DO_EXIT))
                debug.debug(DO_EXIT, "connectionDropped");
        }
        
		/// <summary> This method takes the control body out of the MessageHandle and hands it to the multicast support
		/// object to be sent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  virtual void  handleMulticastControlReq(com.ibm.disthub2.impl.formats.MessageHandle mh)
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "handleMulticastControlReq", mh);
				
			if (useMulticast)
			{
				byte[] barr = mh.getByteArray(CONTROL_REQUEST_BODY);
				if (multicastSupport != null)
				{
                    // The three multicast handlers all lock multicastSupport, so control requests,
                    // replies and topic updates never run concurrently.
                    lock (multicastSupport)
                    {
                        multicastSupport.sendControlMessage(barr);
                    }
				}
			}

			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "handleMulticastControlReq");
		}
		
		/// <summary> This method takes the control body out of the MessageHandle and hands it to the multicast support
		/// object to take actions on the control message received.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  virtual void  handleMulticastControlReply(com.ibm.disthub2.impl.formats.MessageHandle mh)
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "handleMulticastControlReply", mh);
				
			if (useMulticast)
			{
				byte[] barr = mh.getByteArray(CONTROL_REPLY_BODY);
				if (multicastSupport != null)
				{
                    lock (multicastSupport)
                    {
                        multicastSupport.onControlMessage(barr);
                    }
				}
			}
			
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "handleMulticastControlReply");
		}
		
		/// <summary> This method notifies the multicast support that there has been an update in the topics assigned to it. Hence
		/// this method parses out the body of the control message and sends the updated info to the multicast support
		/// object. It does so only when the app desires to use the multicast support. An IOException is passed to
		/// setException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  virtual void  handleMulticastTopicsUpdate(com.ibm.disthub2.impl.formats.MessageHandle mh)
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "handleMulticastTopicsUpdate", mh);
				
			if (useMulticast && multicastSupport != null)
			{
				// Topics are parsed outside the lock. An IOException from updateTopics is stored
				// with setException instead of being thrown to the reader.
				com.ibm.disthub2.impl.multicast.MulticastTopic[] mta = com.ibm.disthub2.impl.multicast.MulticastUtil.getMulticastTopicsUpdate(mh);
				try
				{
				    lock (multicastSupport)
				    {
				        multicastSupport.updateTopics(mta);
				    }
				}
				catch (java.io.IOException e)
				{
					setException(e);
				}
			}
			
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "handleMulticastTopicsUpdate");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setException(java.lang.Exception e)
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "setException", e);
			base.setException(e);
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "setException");
		}

		/// <summary> Completes a subscription for which multicast was requested: if the server accepted multicast the
		/// multicast topics are registered, otherwise the subscription falls back to normal delivery.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void completeMulticastSubscribe(SubscriptionInfo si, com.ibm.disthub2.impl.formats.MessageDataHandle mdh)
		{
			// Multicast is used only when the reply chose the multicast form and the accepted flag
			// is also true. Any other reply turns multicast and reliability off for this
			// subscription.
			if (mdh.getChoice(SUBSCRIBE_REPLY_CHOICE) == SUBSCRIBE_REPLY_MULTICAST && mdh.getBoolean(MULTICAST_ACCEPTED))
			{
				// The subscription leaves normal matching. Its messages then arrive through
				// newMulticastMessage, which still filters with match.doesThisMatch.
				match.removeSubscription(si);
				si.multicastEnabled = true;
				com.ibm.disthub2.impl.multicast.MulticastTopic[] topics = com.ibm.disthub2.impl.multicast.MulticastUtil.getMulticastTopics(mdh);
				// With a null topic array, the subscription stays multicast-enabled but no topics
				// are registered.
				if (topics != null)
				{
					for (int i = 0; i < topics.Length; i++)
					{
						si.addMulticastTopic(topics[i]);
						if (i == 0)
							si.multicastReliable = topics[i].reliable && si.multicastReliable;
						topics[i].reliable = si.multicastReliable;
					}
					multicastSupport.registerTopics(si);
				}
			}
			else
			{
				si.multicastEnabled = false;
				si.multicastReliable = false;
			}
			// In both branches the subscription is stored under its subid and marked active.
			allSubs.put(new java.lang.Integer(si.subid), si);
			si.active = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override com.ibm.disthub2.impl.client.MessageImpl constructMessageImpl(com.ibm.disthub2.impl.formats.MessageHandle mh)
		{
			return MessageImpl.construct(mh, this);
		}

		/// <summary> Hands a message to the consumer of the subscription. If the delivery fails, further delivery is
		/// halted and the connection gets an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void newMessageForClient(com.ibm.disthub2.impl.client.SubscriptionInfo si, com.ibm.disthub2.impl.client.MessageImpl mi)
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "newMessageForClient2", si, mi);
			// subInfo is set even when the message is then dropped because of haltExecution.
			mi.subInfo = si;
			if (haltExecution)
				return;
			if (!((MessageConsumerImpl) si.tsi).newMessage((MessageImpl) mi))
			{
				if (debug.debugIt(DO_ERROR))
					debug.debug(DO_ERROR, "newMessageForClient", "delivery failed, will close connection");
				haltExecution = true;
			}
			// Reached with the flag set only for the message whose delivery just failed.
			// Earlier-halted messages returned above, so setException runs once per failure.
			if (haltExecution)
			{
				String reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(DELIVERY_FAILED, new Object[]{new java.lang.Integer(0)});
				setException(new javax.jms.JMSException(reason));
			}
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "newMessageForClient");
		}

		/// <summary> Returns the configuration class used by this connection.
		/// 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  override java.lang.Class configClass()
		{
			// The class is looked up on first use and cached in a static field shared by all
			// connections. A missing class raises NoClassDefFoundError.
			return sessionConfigClass == null?sessionConfigClass = lookupClass("com.ibm.disthub2.impl.client.SessionConfig"):sessionConfigClass;
		}

		internal static java.lang.Class sessionConfigClass = null;

		/// <summary> Get boolean flag for connection state with respect to connecting with the server. Note that only the close() and
		/// the connectionDropped() methods deactivate a connection.
		/// 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool isActive()
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "isActive");
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "isActive", new java.lang.Boolean(active));
			return active;
		}
		
		/// <summary> Get boolean flag for connection state with respect to connecting with the server. It pairs with the
		/// isActive() method and returns (!isActive()).
		/// 
		/// </summary>
		/// <seealso cref="close">
		/// </seealso>
		/// <seealso cref="connectionDropped">
		/// </seealso>
		/// <seealso cref="isActive">
		/// </seealso>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  virtual bool isClosed()
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "isClosed");
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "isClosed", new java.lang.Boolean(active?false:true));
			return (active?false:true);
		}

		/// <summary> Turn the active flag to false.
		/// 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  virtual void  deactivate()
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "deactivate");
			active = false;
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "deactivate");
		}

		/// <summary> determines if this messageId is from a message sent from this connection.
		/// 
		/// </summary>
		/// <param name="l">messageId
		///
		/// </param>
		/// <returns> if messages is from this connection.
		/// 
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal  virtual bool isLocalMid(long l)
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "isLocalMid", new java.lang.Long(l));
			// midMask keeps the upper 32 bits (0xFFFFFFFF00000000). Example: 0x0000000500000009
			// and 0x0000000500000001 both have upper half 5, so the result is true. The lower
			// halves are ignored.
			bool b = ((l & midMask) == (messageId & midMask));
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "isLocalMid", new java.lang.Boolean(b));
			return b;
		}

		/// <summary> This method implements the SocketThreadPoolClient read method for the SocketThreadPool management.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  virtual bool  doRead()
		{
            if (debug.debugIt(DO_ENTRY))
                debug.debug(ENTRY, "doRead");

            bool retVal = false;
            try {
                // beginRead and endRead bracket only the socket receive. handleMessage runs after
                // endRead.
                m_threadPoolHandle.beginRead();
                byte[] barr = receive();
                m_threadPoolHandle.endRead();
                handleMessage(barr);
                retVal = true;
            }
            catch (java.io.IOException e) {
                retVal = false;
                setException(e);
            }

            if (debug.debugIt(DO_EXIT))
                debug.debug(EXIT, "doRead", new java.lang.Boolean(retVal ? true : false));

            return retVal;
		}
		
		/// <summary> SocketThreadPoolClient write method; it is never expected to be called.
		///
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  virtual bool  doWrite()
		{
            if (debug.debugIt(DO_ENTRY))
                debug.debug(ENTRY, "doWrite");

            // Always throws, because the connection never asks the pool for write readiness.
            String reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(COMMON_NEVERREACHED, null);
            throw new java.lang.RuntimeException(reason);
		}

		
		/// <summary> SocketThreadPoolClient notification that the client was culled from the pool.
		///
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  virtual void  culled(com.ibm.disthub2.impl.util.SocketThreadPoolClientHndl stpch)
		{
            if (debug.debugIt(DO_ENTRY))
                debug.debug(ENTRY, "culled", stpch);

            // Do nothing

            if (debug.debugIt(DO_EXIT))
                debug.debug(EXIT, "culled");
		}
		
		/// <summary> Closes the connection after the link was lost, reporting the exception stored for it.
		/// 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void  connectionDropped()
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "connectionDropped");
			// Uses the exception stored earlier by setException. Passing false marks the close as
			// not requested by the application.
			connectionDropped(getException(), false);
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "connectionDropped");
		}
		
		
		/// <summary> Receive a control message and take the appropriate action on it.
		/// 
		/// </summary>
		/// <param name="mh">the control message
		///
		/// </param>
		/// <exception cref="IOException">when messageHandle is incorrectly formatted.
		/// </exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void handleControl( com.ibm.disthub2.impl.formats.MessageHandle mh )
        {
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "handleControl", mh);
				
			// Only the three multicast choices are handled here. Every other control choice goes
			// to the base class.
			switch( mh.getChoice(CONTROL_HEADER) )
			{
				case MULTICAST_CONTROL_REQUEST:
					handleMulticastControlReq(mh);
					break;
				case MULTICAST_CONTROL_REPLY:
					handleMulticastControlReply(mh);
					break;
				case MULTICAST_TOPICS_UPDATE:
					handleMulticastTopicsUpdate(mh);
					break;
				default:
					base.handleControl(mh);
					break;
			}
			
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "handleControl");
		}

		/// <summary> Completes a subscription; subscriptions that asked for multicast are completed by
		/// completeMulticastSubscribe.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected internal override void completeSubscribe(int i1, int i2, com.ibm.disthub2.impl.formats.MessageDataHandle mdh, bool b)
		{
			// A negative subscription id ends processing. The response holder is left as it is,
			// and the subscription is never marked active.
			if (i1 < 0)
				return;
			SubscriptionInfo si = (SubscriptionInfo) responseHolders[i2];
			// subid must be set before completeMulticastSubscribe, which stores the subscription
			// in allSubs under it.
			si.subid = i1;
			if (si.multicastEnabled)
				completeMulticastSubscribe(si, mdh);
			else
				base.completeSubscribe(i1, i2, mdh, b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override com.ibm.disthub2.impl.client.MessageImpl constructDummyMessageImpl()
		{
			return new MessageImpl();
		}

		/// <summary> Delivers a message received by multicast to every subscription in the vector that matches it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void newMulticastMessage(com.ibm.disthub2.impl.util.FastVector fv, com.ibm.disthub2.impl.formats.MessageHandle mh)
		{
			java.util.Enumeration en = fv.elements();
			while (en.hasMoreElements())
			{
				SubscriptionInfo si = (SubscriptionInfo) en.nextElement();
				if (match.doesThisMatch(this, si, mh))
				{
					com.ibm.disthub2.impl.client.MessageImpl mi = constructMessageImpl(mh);
					mi.subInfo = si;
					newMessageForClient(si, mi);
				}
			}
		}

		/// <summary> Sends a multicast control message to the server. An IOException is passed to setException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void sendMulticastControlMsg(byte[] barr)
		{
			try
			{
				// Multicast control requests are always sent with request id 0.
				int requestId = 0;
				com.ibm.disthub2.impl.formats.MessageHandle mh = com.ibm.disthub2.impl.client.ConnectorImpl.newControlMessage(MULTICAST_CONTROL_REQUEST, requestId);
				mh.setByteArray(CONTROL_REQUEST_BODY, barr);
				send(mh);
			}
			catch (java.io.IOException e)
			{
				setException(e);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void unsubscribe(int i)
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "unsubscribe", new java.lang.Integer(i));
			// The lookup and topic deregistration happen before base.unsubscribe, while the
			// subscription is still available from allSubs.
			SubscriptionInfo si = (SubscriptionInfo) allSubs.get(new java.lang.Integer(i));
			if (si != null && si.multicastEnabled)
				multicastSupport.deregisterAllTopics(si);
			base.unsubscribe(i);
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "unsubscribe");
		}

		/// <seealso cref="Connector.close">
		/// </seealso>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  close()
        {
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "close");
				
			// active is cleared first, so isActive and isClosed report the connection closed while
			// the rest of close() runs.
			active = false;
			// The listener is cleared here. connectionDropped therefore captures it before calling
			// close().
			exceptionListener = null;
			base.close((appConnectionClosed?false:true));
			
			if(null != m_threadPoolHandle){
				try{
					m_threadPoolHandle.deregisterClient();
				}
				catch(com.ibm.disthub2.impl.util.SocketThreadPoolException){
				}
			}
			if (multicastSupport != null)
			{
				multicastSupport.close();
			}

			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "close");
		}

		/// <summary> Hands the received bytes to the superclass for handling.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  override void  handleMessage(byte[] barr)
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "handleMessage", barr);
				
			base.handleMessage(barr);
				
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "handleMessage");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getClientID()
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "getClientID");
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "getClientID", userName);
			return base.getClientId();
		}

		/// <summary> Sets the client id; failures reported by the server are turned into the matching exceptions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setClientID(string str)
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "setClientID", str);
			try
			{
				base.setClientId(str);
			}
			catch (java.io.IOException e)
			{
				if (e is com.ibm.disthub2.impl.client.MinimalIOException)
				{
					int errorCode = ((com.ibm.disthub2.impl.client.MinimalIOException) e).getErrorCode();
					// Codes -22 and -23 both become InvalidClientIDException, and -24 becomes
					// IllegalStateException. Every other code or IOException type becomes a plain
					// JMSException.
					if (errorCode == -24)
						throw new java.lang.IllegalStateException(java.lang.Throwable.instancehelper_toString(e));
					if (errorCode == -22)
						throw new javax.jms.InvalidClientIDException(java.lang.Throwable.instancehelper_toString(e));
					if (errorCode == -23)
						throw new javax.jms.InvalidClientIDException(java.lang.Throwable.instancehelper_toString(e));
				}
				throw new javax.jms.JMSException(java.lang.Throwable.instancehelper_toString(e));
			}
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "set.ClientID", clientId);
		}

		/// <summary> Constructing the ConnectionMetaDataImpl requires only the connection.
		/// 
		/// </summary>
		/// <returns> instance of a com.ibm.disthub2.impl.jms.ConnectionMetaDataImpl object.
		/// 
		/// </returns>
		/// <exception cref="javax.jms.JMSException">if there was any error constructing it.
		/// </exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  virtual javax.jms.ConnectionMetaData getMetaData()
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "getMetaData");
				
			ConnectionMetaDataImpl cmd = new ConnectionMetaDataImpl();

			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "getMetaData", cmd);

			return cmd;
		}

		/// <summary> Set the JMS dispatching exception listener.
		/// 
		/// </summary>
		/// <param name="el">asynchronous exception listener.
		///
		/// </param>
		/// <seealso cref="javax.jms.ExceptionListener">
		/// </seealso>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setExceptionListener(javax.jms.ExceptionListener el)
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "setExceptionListener", el);
			lock (this)
			{
				exceptionListener = el;
			}
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "setExceptionListener");
		}

		/// <summary> Get the JMS exception listener.
		/// 
		/// </summary>
		/// <returns> the current JMS exception listener.
		/// 
		/// </returns>
		/// <exception cref="javax.jms.IllegalStateException">if no exception listener is set.
		/// </exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual javax.jms.ExceptionListener getExceptionListener()
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "getExceptionListener");
			// A missing listener is reported as IllegalStateException; null is never returned.
			if (exceptionListener == null)
			{
				String reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(EXCEPTION_LISTENER_NOT_SET, null);
				throw new javax.jms.IllegalStateException(reason);
			}

			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "getExceptionListener", exceptionListener);
			return exceptionListener;
		}

		/// <summary> Get boolean flag for connection state with respect to message delivery to message listeners and
		/// synchronous receptors of messages via session.recevie, session.receiveNoWait.
		/// 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal  virtual bool isStarted()
		{
			if (debug.debugIt(DO_ENTRY))
				debug.debug(ENTRY, "isStarted");
			if (debug.debugIt(DO_EXIT))
				debug.debug(EXIT, "isStarted", new java.lang.Boolean(stopped?false:true));
			// Connections start with stopped true, so this is false until the flag is cleared.
			return (stopped?false:true);
		}

		/// <summary> Get address object representing the remote parties location.
		/// 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual java.net.InetAddress getAddress()
		{
			if (socket != null)
			{
				return socket.getInetAddress();
			}
			return null;
		}

		/// <summary> Get port object representing the remote parties port.
		/// 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal  virtual int getPort()
		{
			if (socket != null)
			{
				return socket.getPort();
			}
			// Without a socket the port is reported as -1, and getAddress returns null.
			return -1;
		}
		
		/// <summary> Determines if the connection has been established using an IPv6 address.
		/// 
		/// </summary>
		/// <returns> boolean flag indicating if the connection was created with IPv6 address.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  virtual bool ipv6Connection()
		{
			if (socket != null)
			{
				// The decision uses the local address type. Without a socket the answer is false.
				if (socket.getLocalAddress() is java.net.Inet6Address)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary> Dispatches the exception to the exception listener.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void onException(java.lang.Exception e)
		{
			// The listener current at call time is queued, and dispatch happens on the dispatch
			// thread.
			ExceptionDispatchThread.xThread.enqueue(exceptionListener, e);
		}

		public virtual com.ibm.disthub2.impl.client.SessionConfig getSessionConfig()
		{
			return sessionConfig;
		}

		public abstract javax.jms.Session createSession(bool p0, int p1);
		
		public abstract void start();
		
		public abstract void stop();
		
		public abstract javax.jms.ConnectionConsumer createConnectionConsumer(
			javax.jms.Destination p0, 
			System.String p1, 
			javax.jms.ServerSessionPool p2, 
			int p3);

		
		public abstract javax.jms.ConnectionConsumer createDurableConnectionConsumer(
			javax.jms.Topic p0, 
			System.String p1, 
			System.String p2, 
			javax.jms.ServerSessionPool p3, 
			int p4);
	}
}
