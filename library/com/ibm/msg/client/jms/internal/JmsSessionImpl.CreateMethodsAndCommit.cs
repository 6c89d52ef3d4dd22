/*
 * Implements part of a JMS session: creating durable subscribers, consumers, browsers and message
 * objects, committing, closing, and rebuilding message references. Most public methods follow the
 * same pattern. They run the synchronous-usage and domain checks, take sessionSyncLock unless the
 * session is async, and confirm the session is open. They then do the work and release the lock
 * only if the current thread holds it. A `completed` flag, where one is present, lets the finally
 * block release the lock on the failure path only. Short overloads pass a null selector and false
 * noLocal to the fuller overloads. Message-reference paths rebuild a destination from a string
 * through the provider factory and set type 3 on it when the provider reference reports a managed
 * queue.
 */
namespace com.ibm.msg.client.jms.@internal
{
	using System;

	using IKVM.Attributes;

	using java.io;

	using java.lang;

	using java.util;

	using java.util.concurrent.locks;

	using com.ibm.msg.client.commonservices.trace;

	using com.ibm.msg.client.commonservices.nls;

	using com.ibm.msg.client.commonservices.propertystore;

	using com.ibm.msg.client.jms.admin;

	using com.ibm.msg.client.provider;

	using javax.jms;

	public partial class JmsSessionImpl : JmsPropertyContextImpl, JmsSession, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map, Session, Runnable
	{
		/// <summary>
		/// Creates a durable topic subscription after rejecting, in order, foreign destination
		/// classes, a connection type that differs from the session's, temporary topics, a null or
		/// empty subscription name and a missing client ID. Each check throws a JMSException built
		/// from a message key and inserts. The subscriber is registered and the destination's use
		/// count raised only after the provider consumer has been created.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual TopicSubscriber createDurableSubscriber(Topic topic, string subscriptionName, string selector, bool noLocal)
		{
			// noLocal is carried as 1 or 0 and turned back into a bool wherever it is passed on,
			// so true becomes 1 and is passed as true.
			int noLocalValue = noLocal ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createDurableSubscriber(Topic,String,String,boolean)", new object[]
				{
					topic,
					subscriptionName,
					selector,
					java.lang.Boolean.valueOf(noLocalValue != 0)
				});
			}
			// These checks run before the lock is taken, so a failure here throws without touching
			// sessionSyncLock.
			checkSynchronousUsage("createDurableSubscriber");
			checkTopicDomain("createDurableSubscriber");
			// An async session does not take the lock; every later unlock tests
			// isHeldByCurrentThread, so that path never unlocks a lock it does not hold.
			if (!isAsync())
			{
				this.sessionSyncLock.@lock();
			}
			// Stays false if any step throws. The finally block then releases the lock, and on
			// success the release happens after the try instead.
			bool completed = false;
			JmsTopicSubscriberImpl jmsTopicSubscriberImpl;
			try
			{
				this.checkNotClosed();
				// Provider details are reached only through JmsDestinationImpl, so any other Topic
				// implementation is rejected with the topic itself as the destination-name insert.
				if (!(topic is JmsDestinationImpl))
				{
					HashMap hashMap = new HashMap();
					hashMap.put("XMSC_DESTINATION_NAME", topic);
					JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0099", hashMap);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createDurableSubscriber(Topic,String,String,boolean)", ex, 1);
					}
					throw ex;
				}
				JmsDestinationImpl jmsDestinationImpl = (JmsDestinationImpl)topic;
				// The destination's XMSC_CONNECTION_TYPE_NAME must equal this session's
				// connectionTypeName; both values go into the error inserts so the mismatch can be
				// reported.
				if (!jmsDestinationImpl.getStringProperty("XMSC_CONNECTION_TYPE_NAME").Equals(this.connectionTypeName))
				{
					HashMap hashMap2 = new HashMap();
					hashMap2.put("XMSC_CONNECTION_TYPE_NAME", this.connectionTypeName);
					hashMap2.put("XMSC_CONNECTION_TYPE", jmsDestinationImpl.getStringProperty("XMSC_CONNECTION_TYPE_NAME"));
					JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0092", hashMap2);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createDurableSubscriber(Topic,String,String,boolean)", ex, 2);
					}
					throw ex;
				}
				// Temporary topics are refused; the error carries the insert type "Topic" and the
				// topic's name.
				if (JmsDestinationImplProxy.getProviderDestination(jmsDestinationImpl).isTemporary())
				{
					HashMap hashMap3 = new HashMap();
					hashMap3.put("XMSC_INSERT_TYPE", "Topic");
					hashMap3.put("XMSC_DESTINATION_NAME", topic.getTopicName());
					JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0093", hashMap3);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createDurableSubscriber(Topic,String,String,boolean)", ex, 3);
					}
					throw ex;
				}
				// An empty string is treated the same as null, so "" fails with JMSCC0100.
				if (subscriptionName == null || "".Equals(subscriptionName))
				{
					JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0100", null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createDurableSubscriber(Topic,String,String,boolean)", ex, 4);
					}
					throw ex;
				}
				// A durable subscription also needs a non-empty client ID on the owning
				// connection; null and "" both fail with JMSCC0101.
				string clientID = this.connection.getClientID();
				if (clientID == null || "".Equals(clientID))
				{
					JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0101", null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createDurableSubscriber(Topic,String,String,boolean)", ex, 5);
					}
					throw ex;
				}
				// The JMS-level subscriber is built first and handed to the provider, then linked
				// back through setProviderConsumer, so each side holds a reference to the other.
				jmsTopicSubscriberImpl = new JmsTopicSubscriberImpl(this, topic, selector, noLocalValue != 0, subscriptionName);
				ProviderMessageConsumer providerMessageConsumer = this.providerSession.createDurableSubscriber(JmsDestinationImplProxy.getProviderDestination((JmsDestinationImpl)topic), subscriptionName, selector, noLocalValue != 0, jmsTopicSubscriberImpl);
				jmsTopicSubscriberImpl.setProviderConsumer(providerMessageConsumer);
				// Added to syncConsumers only after the provider consumer exists, so a provider
				// failure leaves no half-built entry in the list.
				this.syncConsumers.add(jmsTopicSubscriberImpl);
				// The use count is raised only on the success path, since every step that can
				// throw comes before it.
				JmsDestinationImplProxy.incrementUseCount((JmsDestinationImpl)topic);
				completed = true;
			}
			finally
			{
				if (!completed)
				{
					if (this.sessionSyncLock.isHeldByCurrentThread())
					{
						this.sessionSyncLock.unlock();
					}
				}
			}
			// Success-path release; the same isHeldByCurrentThread guard keeps async sessions from
			// unlocking a lock they never took.
			if (this.sessionSyncLock.isHeldByCurrentThread())
			{
				this.sessionSyncLock.unlock();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createDurableSubscriber(Topic,String,String,boolean)", jmsTopicSubscriberImpl);
			}
			return jmsTopicSubscriberImpl;
		}

		/// <summary>
		/// Builds an empty text message bound to this session, guarded by the closed check under
		/// the session lock.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual TextMessage createTextMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createTextMessage()");
			}
			checkSynchronousUsage("createTextMessage");
			if (!isAsync())
			{
				this.sessionSyncLock.@lock();
			}
			bool completed = false;
			JmsTextMessageImpl jmsTextMessageImpl;
			try
			{
				this.checkNotClosed();
				jmsTextMessageImpl = new JmsTextMessageImpl(this);
				completed = true;
			}
			finally
			{
				if (!completed)
				{
					if (this.sessionSyncLock.isHeldByCurrentThread())
					{
						this.sessionSyncLock.unlock();
					}
				}
			}
			if (this.sessionSyncLock.isHeldByCurrentThread())
			{
				this.sessionSyncLock.unlock();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createTextMessage()", jmsTextMessageImpl);
			}
			return jmsTextMessageImpl;
		}

		/// <summary>
		/// Reports whether methodName appears in the comma-separated list held by the
		/// asyncMethodsAllowedPropName property. It is checked only when that property was
		/// overridden, and the match is case-insensitive. For example, a value of
		/// "commit,createMessage" with methodName "COMMIT" returns true.
		/// </summary>
		private bool isAsyncCheckOverriden(string methodName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "isAsyncCheckOverriden()", new object[]
				{
					methodName
				});
			}
			int allowed = 0;
			// Registers the property with an empty default on every call before asking whether it
			// was overridden.
			PropertyStore.register(JmsSessionImpl.asyncMethodsAllowedPropName, "");
			if (PropertyStore.wasOverridden(JmsSessionImpl.asyncMethodsAllowedPropName, null))
			{
				string stringProperty = PropertyStore.getStringProperty(JmsSessionImpl.asyncMethodsAllowedPropName);
				if (stringProperty != null)
				{
					if (Trace.isOn)
					{
						Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "isAsyncCheckOverriden()", JmsSessionImpl.asyncMethodsAllowedPropName, new object[]
						{
							stringProperty
						});
					}
					// Entries are split on commas but not trimmed, so in "commit, createMessage"
					// the second entry is " createMessage" and does not match "createMessage".
					string[] array = stringProperty.Split(',');
					int i = 0;
					// The loop keeps going after a match; allowed only ever moves from 0 to 1, so
					// later entries cannot clear it.
					while (i < array.Length)
					{
						if (methodName.Equals(array[i], StringComparison.OrdinalIgnoreCase))
						{
							allowed = 1;
						}
						i++;
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "isAsyncCheckOverriden()", new object[]
				{
					java.lang.Boolean.valueOf(allowed != 0)
				});
			}
			return allowed != 0;
		}

		/// <summary>
		/// Turns a message reference back into a Message for this session. Only
		/// JmsMessageReferenceImpl instances are accepted; null or any other implementation fails
		/// with JMSCC1096. This method takes no lock and makes no closed check itself.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		private Message consume(JmsMessageReference hMsg)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "consume(JmsMessageReference)", new object[]
				{
					hMsg
				});
			}
			if (null == hMsg || !(hMsg is JmsMessageReferenceImpl))
			{
				JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC1096", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "consume(JmsMessageReference)", ex);
				}
				throw ex;
			}
			JmsMessageReferenceImpl jmsMessageReferenceImpl = (JmsMessageReferenceImpl)hMsg;
			ProviderMessageReference messageDelegate = jmsMessageReferenceImpl.getDelegate();
			// When the reference carries a destination string, a destination is rebuilt through
			// the JMS factory and attached to the provider reference before loading. When the
			// string is null, the reference is loaded with whatever destination it already has.
			string destinationAsString = messageDelegate.getDestinationAsString();
			if (null != destinationAsString)
			{
				JmsDestination jmsDestination = this.providerFactory.getJmsFactory().createDestination(destinationAsString, this);
				JmsDestinationImpl jmsDestinationImpl = (JmsDestinationImpl)jmsDestination;
				JmsDestinationImplProxy.setProviderDestination(jmsDestinationImpl);
				ProviderDestination providerDestination = JmsDestinationImplProxy.getProviderDestination(jmsDestinationImpl);
				// A managed-queue reference gets destination type 3 on the rebuilt provider
				// destination before it is attached.
				if (messageDelegate.isManagedQueue())
				{
					providerDestination.setDestType(3);
				}
				messageDelegate.setDestination(providerDestination);
			}
			// The provider session must load the reference before getMessage is asked for the
			// message, so the two calls keep this order.
			this.providerSession.loadMessageReference(jmsMessageReferenceImpl.getDelegate());
			Message message = jmsMessageReferenceImpl.getMessage(this);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "consume(JmsMessageReference)", message);
			}
			return message;
		}

		/// <summary>
		/// Rebuilds a message reference from its flattened bytes. Null or zero-length input fails
		/// with JMSCC1096 before any lock is taken.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual JmsMessageReference recreateMessageReference(byte[] flatMR)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "recreateMessageReference(byte [ ])", new object[]
				{
					flatMR
				});
			}
			if (null == flatMR || 0 == flatMR.Length)
			{
				JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC1096", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "recreateMessageReference(byte [ ])", ex);
				}
				throw ex;
			}
			if (!this.isAsync())
			{
				this.sessionSyncLock.@lock();
			}
			JmsMessageReference result;
			try
			{
				this.checkNotClosed();
				// The provider session extracts the destination URI from the bytes; when it
				// returns null, the reference is recreated with a null destination.
				string destinationURI = this.providerSession.getDestinationURI(flatMR);
				ProviderDestination providerDestination = null;
				if (destinationURI != null)
				{
					JmsDestination jmsDestination = this.providerFactory.getJmsFactory().createDestination(destinationURI, this);
					JmsDestinationImpl jmsDestinationImpl = (JmsDestinationImpl)jmsDestination;
					JmsDestinationImplProxy.setProviderDestination(jmsDestinationImpl);
					providerDestination = JmsDestinationImplProxy.getProviderDestination(jmsDestinationImpl);
				}
				ProviderMessageReference providerMessageReference = this.providerSession.recreateMessageReference(flatMR, providerDestination);
				// The managed-queue type is applied only when a destination was rebuilt, which
				// avoids calling setDestType on null.
				if (providerDestination != null && providerMessageReference.isManagedQueue())
				{
					providerDestination.setDestType(3);
				}
				JmsMessageReferenceImpl.to();
				// The new reference is tagged with this session's connectionTypeName.
				JmsMessageReferenceImpl jmsMessageReferenceImpl = new JmsMessageReferenceImpl(this.connectionTypeName, providerMessageReference);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "recreateMessageReference(byte [ ])", jmsMessageReferenceImpl);
				}
				result = jmsMessageReferenceImpl;
			}
			finally
			{
				// This method has no completed flag, so the finally block releases the lock on
				// both success and failure.
				if (this.sessionSyncLock.isHeldByCurrentThread())
				{
					this.sessionSyncLock.unlock();
				}
			}
			return result;
		}

		/// <summary>
		/// Delegates to close(false), keeping the entry and exit trace around that call.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close()");
			}
			this.close(false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "close()");
			}
		}

		/// <summary>
		/// Commits the session's transaction. Unlike the create methods, the lock is taken before
		/// the closed and synchronous-usage checks, so those checks run while holding it.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void commit()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "commit()");
			}
			if (!this.isAsync())
			{
				this.sessionSyncLock.@lock();
			}
			bool completed = false;
			try
			{
				this.checkNotClosed();
				this.checkSynchronousUsage("commit");
				// Only acknowledgeMode 0, which JMS defines as SESSION_TRANSACTED, may commit; any
				// other mode throws JMSCC0014 with "commit" as the method insert.
				if (this.acknowledgeMode != 0)
				{
					HashMap hashMap = new HashMap();
					hashMap.put("XMSC_INSERT_METHOD", "commit");
					JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0014", hashMap);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "commit()", ex);
					}
					throw ex;
				}
				// If commitTransaction throws, completed stays false and the finally block
				// releases the lock before the exception propagates.
				this.commitTransaction();
				completed = true;
			}
			finally
			{
				if (!completed)
				{
					if (this.sessionSyncLock.isHeldByCurrentThread())
					{
						this.sessionSyncLock.unlock();
					}
				}
			}
			if (this.sessionSyncLock.isHeldByCurrentThread())
			{
				this.sessionSyncLock.unlock();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "commit()");
			}
		}

		/// <summary>
		/// Browses a queue with no selector by delegating to the two-argument createBrowser after
		/// the queue-domain check.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual QueueBrowser createBrowser(javax.jms.Queue queue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createBrowser(Queue)", new object[]
				{
					queue
				});
			}
			checkSynchronousUsage("createBrowser");
			checkQueueDomain("createBrowser");
			QueueBrowser queueBrowser = createBrowser(queue, null);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createBrowser(Queue)", queueBrowser);
			}
			return queueBrowser;
		}

		/// <summary>
		/// Builds an empty bytes message bound to this session, using the same lock, closed-check
		/// and release pattern as the other create methods.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual BytesMessage createBytesMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createBytesMessage()");
			}
			checkSynchronousUsage("createBytesMessage");
			if (!isAsync())
			{
				this.sessionSyncLock.@lock();
			}
			bool completed = false;
			JmsBytesMessageImpl jmsBytesMessageImpl;
			try
			{
				this.checkNotClosed();
				jmsBytesMessageImpl = new JmsBytesMessageImpl(this);
				completed = true;
			}
			finally
			{
				if (!completed)
				{
					if (this.sessionSyncLock.isHeldByCurrentThread())
					{
						this.sessionSyncLock.unlock();
					}
				}
			}
			if (this.sessionSyncLock.isHeldByCurrentThread())
			{
				this.sessionSyncLock.unlock();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createBytesMessage()", jmsBytesMessageImpl);
			}
			return jmsBytesMessageImpl;
		}

		/// <summary>
		/// Creates a consumer with the given selector and noLocal false, after rejecting a
		/// destination that mixes domains.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual MessageConsumer createConsumer(Destination dest, string selector)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createConsumer(Destination,String)", new object[]
				{
					dest,
					selector
				});
			}
			checkSynchronousUsage("createConsumer");
			checkNotMixedDomain(dest, "createConsumer");
			MessageConsumer messageConsumer = createConsumer(dest, selector, false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createConsumer(Destination,String)", messageConsumer);
			}
			return messageConsumer;
		}

		/// <summary>
		/// Same as the selector overload, but passes a null selector, so every message on the
		/// destination is eligible.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual MessageConsumer createConsumer(Destination dest)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createConsumer(Destination)", new object[]
				{
					dest
				});
			}
			checkSynchronousUsage("createConsumer");
			checkNotMixedDomain(dest, "createConsumer");
			MessageConsumer messageConsumer = createConsumer(dest, null, false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createConsumer(Destination)", messageConsumer);
			}
			return messageConsumer;
		}

		/// <summary>
		/// Passes a null selector and noLocal false to the four-argument overload, which repeats
		/// the synchronous-usage and topic-domain checks that this method has already run.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual TopicSubscriber createDurableSubscriber(Topic topic, string subscriptionName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createDurableSubscriber(Topic,String)", new object[]
				{
					topic,
					subscriptionName
				});
			}
			checkSynchronousUsage("createDurableSubscriber");
			checkTopicDomain("createDurableSubscriber");
			TopicSubscriber topicSubscriber = createDurableSubscriber(topic, subscriptionName, null, false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createDurableSubscriber(Topic,String)", topicSubscriber);
			}
			return topicSubscriber;
		}

		/// <summary>
		/// Builds an empty map message bound to this session under the session lock.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual MapMessage createMapMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createMapMessage()");
			}
			checkSynchronousUsage("createMapMessage");
			if (!isAsync())
			{
				this.sessionSyncLock.@lock();
			}
			bool completed = false;
			JmsMapMessageImpl jmsMapMessageImpl;
			try
			{
				this.checkNotClosed();
				jmsMapMessageImpl = new JmsMapMessageImpl(this);
				completed = true;
			}
			finally
			{
				if (!completed)
				{
					if (this.sessionSyncLock.isHeldByCurrentThread())
					{
						this.sessionSyncLock.unlock();
					}
				}
			}
			if (this.sessionSyncLock.isHeldByCurrentThread())
			{
				this.sessionSyncLock.unlock();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createMapMessage()", jmsMapMessageImpl);
			}
			return jmsMapMessageImpl;
		}

		/// <summary>
		/// Builds a body-less base message under the same pattern; this is the last of the
		/// message-factory methods in this part of the class.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual Message createMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createMessage()");
			}
			checkSynchronousUsage("createMessage");
			if (!isAsync())
			{
				this.sessionSyncLock.@lock();
			}
			bool completed = false;
			JmsMessageImpl jmsMessageImpl;
			try
			{
				this.checkNotClosed();
				jmsMessageImpl = new JmsMessageImpl(this);
				completed = true;
			}
			finally
			{
				if (!completed)
				{
					if (this.sessionSyncLock.isHeldByCurrentThread())
					{
						this.sessionSyncLock.unlock();
					}
				}
			}
			if (this.sessionSyncLock.isHeldByCurrentThread())
			{
				this.sessionSyncLock.unlock();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "createMessage()", jmsMessageImpl);
			}
			return jmsMessageImpl;
		}
	}
}
