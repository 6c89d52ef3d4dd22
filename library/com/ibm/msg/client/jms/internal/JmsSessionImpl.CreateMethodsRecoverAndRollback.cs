using System;
using java.lang;
namespace com.ibm.msg.client.jms.@internal
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using JmsDestinationImpl = com.ibm.msg.client.jms.admin.JmsDestinationImpl;
	/// <summary>
	/// Implements the JmsSession interface.
	/// </summary>
	/// <seealso cref= com.ibm.msg.client.jms.JmsSession </seealso>
	public partial class JmsSessionImpl : JmsPropertyContextImpl, JmsSession, java.io.Serializable.__Interface, Runnable, javax.jms.Session
	{
		/// <summary>
		/// Constructs an object message.
		/// </summary>
		/// <returns> an object message
		/// </returns>
		/// <exception cref="JMSException">
		///             generally due to a JMS error. </exception>
		/// <seealso cref= com.ibm.msg.client.jms.ObjectMessage
		/// @since 1.1 </seealso>
		public virtual javax.jms.ObjectMessage createObjectMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createObjectMessage()");
			}

			// This runs before the lock and before the closed check, so a call that is not allowed
			// fails even on a closed session.
			checkSynchronousUsage("createObjectMessage");

			// In async mode the session lock is skipped entirely. Every method below follows this
			// pattern, so in that mode the session lock gives no serialization.
			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				// Perform the create.
				checkNotClosed();
				JmsObjectMessageImpl objectMessage = new JmsObjectMessageImpl(this);

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createObjectMessage()", objectMessage);
				}
				return objectMessage;
			}
			finally
			{
				// The lock is only taken when the session is not async, so it is released only if
				// this thread holds it. An unconditional unlock would throw when the lock was
				// never taken.
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}
		} // End method createObjectMessage()

		/// <summary>
		/// Constructs an object message initialized with the specified serializable object.
		/// </summary>
		/// <param name="obj">
		///            A serializable object.
		/// </param>
		/// <returns> an object message
		/// </returns>
		/// <exception cref="JMSException">
		///             generally due to a JMS error. </exception>
		/// <seealso cref= com.ibm.msg.client.jms.ObjectMessage
		/// @since 1.1 </seealso>
		public virtual javax.jms.ObjectMessage createObjectMessage(java.io.Serializable obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createObjectMessage(Serializable)", new object[]{obj});
			}

			checkSynchronousUsage("createObjectMessage");

			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				// Perform the checks and the create.
				checkNotClosed();
				// The object is handed straight to the message constructor. Any serialization
				// failure surfaces as this method's exception, and the lock is still released in
				// finally.
				JmsObjectMessageImpl objectMessage = new JmsObjectMessageImpl(this, obj);

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createObjectMessage(Serializable)", objectMessage);
				}
				return objectMessage;
			}
			finally
			{
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}
		} // End method createObjectMessage(Serializable)

		/// <summary>
		/// Creates a <CODE>MessageProducer</CODE> to send messages to the specified destination.
		/// 
		/// <P>A client uses a <CODE>MessageProducer</CODE> object to send messages to a
		/// destination. Since <CODE>Queue</CODE> and <CODE>Topic</CODE>
		/// both inherit from <CODE>Destination</CODE>,they can be used in
		/// the destination parameter to create a MessageProducer object.
		/// 
		/// </summary>
		/// <param name="dest"> the Queue or Topic to send messages to</param>
		/// <returns> the newly created MessageProducer</returns>
		/// <exception cref="JMSException">
		///             generally due to a JMS error. </exception>
		/// <seealso cref= com.ibm.msg.client.jms.admin.JmsDestination </seealso>
		public virtual javax.jms.MessageProducer createProducer(javax.jms.Destination dest)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createProducer(Destination)", new object[]{dest});
			}

			checkSynchronousUsage("createProducer");
			// This runs before the lock is taken, so a destination of the wrong domain fails
			// without waiting on the session lock.
			checkNotMixedDomain(dest, "createProducer");

			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				checkNotClosed();

				if (null != dest)
				{
					// Only this library's destinations carry the provider data that is needed
					// below, so foreign Destination implementations are rejected with JMSCC0099.
					if (!(dest is com.ibm.msg.client.jms.admin.JmsDestinationImpl))
					{
						javax.jms.JMSException jmse = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0099", null);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createProducer(Destination)", jmse, 1);
						}
						throw jmse;
					}
					else if (!java.lang.String.instancehelper_equals(((JmsDestinationImpl)dest).getStringProperty("XMSC_CONNECTION_TYPE_NAME"), connectionTypeName))
					{
						// Return an exception if only one of these is domain specific
						java.util.HashMap map = new java.util.HashMap(2);
						map.put("XMSC_CONNECTION_TYPE_NAME", connectionTypeName);
						map.put("XMSC_CONNECTION_TYPE", ((JmsDestinationImpl)dest).getStringProperty("XMSC_CONNECTION_TYPE_NAME"));
						javax.jms.JMSException jmse = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0092", map);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createProducer(Destination)", jmse, 2);
						}
						throw jmse;
					}
				}

				JmsMessageProducerImpl jmsProducer;
				// Queue is tested before Topic, so a destination or session that is both gets a
				// queue sender. A null dest with a plain session falls through to a generic
				// producer with no fixed destination.
				if (dest is javax.jms.Queue || this is javax.jms.QueueSession || this is javax.jms.XAQueueSession)
				{
					JmsQueueSenderImpl.com_ibm_msg_client_jms_internal_JmsQueueSenderImpl__logLoad();
					jmsProducer = new JmsQueueSenderImpl((javax.jms.Queue) dest, this);
				}
				else if (dest is javax.jms.Topic || this is javax.jms.TopicSession || this is javax.jms.XATopicSession)
				{
					JmsTopicPublisherImpl.com_ibm_msg_client_jms_internal_JmsTopicPublisherImpl__logLoad();
					jmsProducer = new JmsTopicPublisherImpl((javax.jms.Topic) dest, this);
				}
				else
				{
					jmsProducer = new JmsMessageProducerImpl(dest, this);
				}
				// A null destination passes a null provider destination, so the provider producer
				// is unidentified and each send must name its own target. Any non-null dest has
				// already been checked to be a JmsDestinationImpl above, so this cast cannot fail
				// here.
				com.ibm.msg.client.provider.ProviderDestination provDest = (dest != null) ? JmsDestinationImplProxy.getProviderDestination((JmsDestinationImpl)dest) : null;
				com.ibm.msg.client.provider.ProviderMessageProducer provProducer = providerSession.createProducer(provDest, jmsProducer);
				// The provider producer is attached before the producer is added to the session
				// list. That way the session never holds a producer that has no provider half when
				// it tells producers the connection started or stopped.
				jmsProducer.setProviderProducer(provProducer);

				// Store the producer in the session. We will need to tell this producer
				// if the connection is started or stopped.
				producers.@add(jmsProducer);

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createProducer(Destination)", jmsProducer);
				}
				return jmsProducer;
			}
			finally
			{
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}
		} // End method createProducer(Destination)

		/// <summary>
		/// Creates a queue identity given a queue name.
		/// 
		/// <P>This facility is provided for the rare cases where clients need to
		/// dynamically manipulate queue identity. This allows the creation of a queue
		/// identity with a provider-specific name. Clients that depend on this ability are
		/// not portable.
		/// 
		/// <P>Note that this method simply creates the name for the queue. It does not create
		/// it in the JMS or MQ provider. Clients should not use this method
		/// to create queues for JMS point-to-point messaging. The method
		/// {@link #createConsumer(Destination) createConsumer} or
		/// {@link #createConsumer(Destination,String) createConsumer} with a
		/// queue identity argument should be used instead.
		/// 
		/// </summary>
		/// <param name="name">
		///          a provider-specific queue name </param>
		/// <returns> a Queue object with the specified name </returns>
		/// <exception cref="IllegalStateException">
		///           if the session is closed </exception>
		/// <exception cref="JMSException">
		///           if the session fails to create a Queue object due to some
		///           internal error. </exception>
		/// <seealso cref= com.ibm.msg.client.jms.admin.JmsDestination </seealso>
		/// <seealso cref= com.ibm.msg.client.jms.admin.JmsQueue </seealso>
		public virtual javax.jms.Queue createQueue(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createQueue(String)", new object[]{name});
			}

			checkSynchronousUsage("createQueue");
			// Queue-only operations are refused on topic-domain sessions before any locking.
			checkQueueDomain("createQueue");

			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				checkNotClosed();

				// A null or zero-length name is refused before the factory is called. The same
				// code, JMSCC0085, is used for topics.
				if (null == name || 0 == java.lang.String.instancehelper_length(name))
				{
					javax.jms.JMSException jmse = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0085", null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createQueue(String)", jmse);
					}
					throw jmse;
				}

				// Look up the Queue using the association with this session
				JmsQueue retVal = providerFactory.getJmsFactory().createQueue(name, this);
				// The provider destination is bound straight away, so the returned queue can be
				// passed to createProducer. That method reads it through the same proxy.
				JmsDestinationImplProxy.setProviderDestination((JmsDestinationImpl)retVal);

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createQueue(String)", retVal);
				}
				return retVal;
			}
			finally
			{
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}
		} // End method createQueue(String)

		/// <summary>
		/// Constructs a stream message.
		/// </summary>
		/// <returns> a stream message
		/// </returns>
		/// <exception cref="JMSException">
		///             generally due to a JMS error. </exception>
		/// <seealso cref= com.ibm.msg.client.jms.StreamMessage
		/// @since 1.1 </seealso>
		public virtual javax.jms.StreamMessage createStreamMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createStreamMessage()");
			}
			checkSynchronousUsage("createStreamMessage");

			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			JmsStreamMessageImpl streamMessage;
			try
			{
				// Perform the create.
				checkNotClosed();
				streamMessage = new JmsStreamMessageImpl(this);
			}
			finally
			{
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}

			// Exit tracing runs after the lock is released, unlike createObjectMessage, which
			// traces while it still holds the lock.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createStreamMessage()", streamMessage);
			}
			return streamMessage;
		} // End method createStreamMessage()

		/// <summary>
		/// Creates a <CODE>TemporaryQueue</CODE> object. Its lifetime will be that
		/// of the <CODE>JmsConnection</CODE> unless it is deleted earlier.
		/// 
		/// </summary>
		/// <returns> a temporary queue identity
		/// </returns>
		/// <exception cref="JMSException">
		///             generally due to a JMS error. </exception>
		public virtual javax.jms.TemporaryQueue createTemporaryQueue()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createTemporaryQueue()");
			}
			checkSynchronousUsage("createTemporaryQueue");
			checkQueueDomain("createTemporaryQueue");

			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				checkNotClosed();

				// lock on the state to try and stop a cleanup race condition.
				lock (state)
				{
					// Ensure temporary queues are available.
					JmsTemporaryQueueImpl.com_ibm_msg_client_jms_internal_JmsTemporaryQueueImpl__logLoad();

					// The temporary queue belongs to the connection, not the session. It is built
					// from the connection and provider session, and it lives until the connection
					// ends or it is deleted.
					JmsTemporaryQueueImpl temporaryQueue = new JmsTemporaryQueueImpl(connection, providerSession);

					// Add this to the list of temporary destinations that the JmsConnection tracks.
					connection.addTemporaryDestination(temporaryQueue);

					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createTemporaryQueue()", temporaryQueue);
					}
					return temporaryQueue;
				}
			}
			finally
			{
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}
		} // End method createTemporaryQueue

		/// <summary>
		/// Creates a <CODE>TemporaryTopic</CODE> object. Its lifetime will be that
		/// of the <CODE>JmsConnection</CODE> unless it is deleted earlier.
		/// 
		/// </summary>
		/// <returns> a temporary topic identity
		/// </returns>
		/// <exception cref="JMSException">
		///             generally due to a JMS error. </exception>
		public virtual javax.jms.TemporaryTopic createTemporaryTopic()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createTemporaryTopic()");
			}
			checkSynchronousUsage("createTemporaryTopic");
			checkTopicDomain("createTemporaryTopic");

			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				checkNotClosed();

				// lock on the state to try and stop a cleanup race condition.
				lock (state)
				{
					// Ensure temporary topics are available.
					JmsTemporaryTopicImpl.com_ibm_msg_client_jms_internal_JmsTemporaryTopicImpl__logLoad();

					JmsTemporaryTopicImpl temporaryTopic = new JmsTemporaryTopicImpl(connection, providerSession);

					// Add this to the list of temporary destinations that the JmsConnection tracks.
					connection.addTemporaryDestination(temporaryTopic);

					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createTemporaryTopic()", temporaryTopic);
					}
					return temporaryTopic;
				}
			}
			finally
			{
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}
		} // End method createTemporaryTopic()

		/// <summary>
		/// Constructs a text message initialized with the specified string.
		/// </summary>
		/// <param name="text">
		///            The string used to initialize the message.
		/// </param>
		/// <returns> a text message
		/// </returns>
		public virtual javax.jms.TextMessage createTextMessage(string text)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createTextMessage(String)", new object[]{text});
			}
			checkSynchronousUsage("createTextMessage");

			// The lock is not taken here. The no-argument createTextMessage takes and releases it,
			// and setText then runs outside the lock.
			javax.jms.TextMessage textMessage = createTextMessage();
			textMessage.setText(text);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createTextMessage(String)", textMessage);
			}
			return textMessage;
		} // End method createTextMessage(String)

		/// <summary>
		/// Creates a topic identity given a topic name.
		/// 
		/// <P>This facility is provided for the rare cases where clients need to
		/// dynamically manipulate topic identity. This allows the creation of a topic
		/// identity with a provider-specific name. Clients that depend on this ability are
		/// not portable.
		/// 
		/// <P>Note that this method simply creates the name for the topic. It does not create
		/// it in the JMS or MQ provider. Clients should not use this method
		/// to create topics for JMS publish/subscribe messaging. The method
		/// {@link #createConsumer(Destination) createConsumer} or
		/// {@link #createConsumer(Destination,String) createConsumer} with a
		/// topic identity argument should be used instead.
		/// 
		/// </summary>
		/// <param name="name">
		///          a provider-specific topic name </param>
		/// <returns> a Topic object with the specified name </returns>
		/// <exception cref="IllegalStateException">
		///           if the session is closed </exception>
		/// <exception cref="JMSException">
		///           if the session fails to create a Topic object due to some
		///           internal error. </exception>
		/// <seealso cref= com.ibm.msg.client.jms.admin.JmsDestination </seealso>
		/// <seealso cref= com.ibm.msg.client.jms.admin.JmsTopic </seealso>
		public virtual javax.jms.Topic createTopic(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createTopic(String)", new object[]{name});
			}
			checkSynchronousUsage("createTopic");
			// Topic-only operations are refused on queue-domain sessions before any locking.
			checkTopicDomain("createTopic");

			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				checkNotClosed();

				if (null == name || 0 == java.lang.String.instancehelper_length(name))
				{
					javax.jms.JMSException jmse = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0085", null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createTopic(String)", jmse);
					}
					throw jmse;
				}

				// Look up the Topic using the association with this session
				JmsTopic retVal = providerFactory.getJmsFactory().createTopic(name, this);
				// The provider destination is bound just as in createQueue, so a producer created
				// from this topic finds it already set.
				JmsDestinationImplProxy.setProviderDestination((JmsDestinationImpl)retVal);

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createTopic(String)", retVal);
				}
				return retVal;
			}
			finally
			{
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}
		} // End method createTopic(String)

		/// <summary>
		/// Stops message delivery in this session, and restarts message delivery
		/// with the oldest unacknowledged message.
		/// 
		/// <P>Recover is not allowed on a transacted session.
		/// </summary>
		/// <exception cref="JMSException">
		///             generally due to a JMS error. </exception>
		public virtual void recover()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "recover()");
			}

			checkSynchronousUsage("recover");

			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				checkNotClosed();

				// Modes 1 and 3 first make each async consumer recover its current message, then
				// roll back any uncommitted receives. Mode 2 only rolls back. Any other value
				// matches no case and returns without effect.
				switch (acknowledgeMode)
				{
				case 1: // auto acknowledge
				case 3: // dups ok acknowledge

					// First tell all of the asynchronous consumers created by this session to
					// recover their current message.
					java.util.Iterator iterator = asyncConsumers.iterator();
					while (iterator.hasNext())
					{
						object next = iterator.next();
						// Only JmsMessageConsumerImpl entries are told to recover; other objects
						// in the set are skipped rather than failing the cast.
						if (next is JmsMessageConsumerImpl)
						{
							((JmsMessageConsumerImpl)next).recoverAsyncMessage();
						}
					}

					// Next roll back the receive transaction, if there is one.
					if (uncommittedReceiveCount > 0)
					{
						rollbackTransaction();
					}
					break;
				case 2: // client acknowledge
					if (uncommittedReceiveCount > 0)
					{
						rollbackTransaction();
					}
					break;
				// Recover is rejected for transacted sessions; the caller must use rollback
				// instead. The method name goes into the message insert.
				case 0: // transacted - throw an exception.
					java.util.HashMap map = new java.util.HashMap(2);
					map.put("XMSC_INSERT_METHOD", "recover");
					javax.jms.JMSException jmse = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0021", map);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "recover()", jmse);
					}
					throw jmse;
				}
			}
			finally
			{
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "recover()");
			}
		} // End method recover

		/// <summary>
		/// Rolls back any messages done in this transaction. Only allowed on a
		/// transacted session.
		/// </summary>
		/// <exception cref="JMSException">
		///             generally due to a JMS error. </exception>
		public virtual void rollback()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "rollback()");
			}

			checkSynchronousUsage("rollback");

			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				checkNotClosed();

				// Rollback is the mirror of recover: it is allowed only in mode 0, and every other
				// mode throws JMSCC0014 naming the method.
				if (acknowledgeMode == 0) // transacted
				{
					rollbackTransaction();
				}
				else
				{
					java.util.HashMap map = new java.util.HashMap(2);
					map.put("XMSC_INSERT_METHOD", "rollback");
					javax.jms.JMSException jmse = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0014", map);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "rollback()", jmse);
					}
					throw jmse;
				}
			}
			finally
			{
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "rollback()");
			}
		} // End method rollback()

		/// <summary>
		/// Sets the session's distinguished message listener. Setting the listener
		/// to null is allowed.
		/// </summary>
		/// <param name="listener"> the user's message listener. </param>
		/// <exception cref="JMSException">
		///             generally due to a JMS error. </exception>
		public virtual void setMessageListener(javax.jms.MessageListener listener)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "setMessageListener(MessageListener)", new object[] {listener});
			}
			checkSynchronousUsage("setMessageListener");

			if (!isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				checkNotClosed();

				// Null is accepted and clears the listener. Only the field is assigned; nothing is
				// started or stopped here.
				messageListener = listener;
			}
			finally
			{
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "setMessageListener(MessageListener)");
			}
		} // End method setMessageListener
	} // End class JmsSessionImpl
}
