/*
 * Manages a messaging session's lifecycle, its registry of producers, consumers and browsers, and
 * when received messages are committed to the provider session. The constructor builds the
 * synchronized collections and session properties; a provider session must then be supplied
 * through setProviderSession before start, commit or rollback paths are used, since they all call
 * it. start() holds the shared state object's monitor while it starts the provider session and
 * every registered consumer, and isAsync reads that same state value. Consumers are moved between
 * the sync and async sets under consumerListsLock, so a consumer sits in at most one of them. The
 * notifyMessage methods count uncommitted receives and decide, from the acknowledge mode, when to
 * commit.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.jms.@internal
{
	public partial class JmsSessionImpl : JmsPropertyContextImpl, JmsSession, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, javax.jms.Session, java.lang.Runnable
	{
		[LineNumberTable(new byte[] { 166, 180, 103, 150, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setProviderSession(com.ibm.msg.client.provider.ProviderSession providerSession)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "setProviderSession(ProviderSession)", "setter", providerSession);
			}
			// Stored without checks; start, rollbackTransaction, notifyMessagePostConsume and
			// removeConsumer all call this field, so it must be set before any of them run.
			this.providerSession = providerSession;
		}

		[LineNumberTable(new byte[]
		{167, 9, 103, 176, 141, 235, 71, 226,
			75, 140, 212, 106, 247, 81, 252, 50,
			98, 103, 243, 70, 131, 240, 46, 244,
			91, 122, 201, 110, 247, 81, 245, 50,
			98, 103, 243, 70, 131, 227, 70, 208,
			131, 103, 145, 199, 140, 143, 103, 144
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void start()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "start()");
			}
			// The state object doubles as the lock, so only one start runs at a time on this
			// session.
			global::com.ibm.msg.client.jms.@internal.State state = this.state;
			global::System.Threading.Monitor.Enter(state);
			try
			{
				// The provider session starts first; if it throws, no consumer is started and the
				// state value is left unchanged.
				providerSession.start();
				// Holds only the first consumer failure, so one failing consumer does not stop the
				// others from being started.
				global::javax.jms.JMSException ex2 = null;
				// toArray takes a snapshot of the synchronized set, so the loop walks a fixed copy
				// rather than the live set.
				object[] array = syncConsumers.toArray();
				int num = 0;
				while (num < array.Length)
				{
					try
					{
						global::com.ibm.msg.client.jms.@internal.JmsMessageConsumerImpl obj = (global::com.ibm.msg.client.jms.@internal.JmsMessageConsumerImpl)array[num];
						obj.start();
					}
					catch (global::javax.jms.JMSException ex3)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "start()", ex3, 1);
						}
						// Later failures are traced but dropped; for example, if consumers A and C
						// both fail, A's exception is the one thrown.
						if (ex2 == null)
						{
							ex2 = ex3;
						}
					}
					num++;
				}
				// Async consumers are walked with a live iterator of the set, unlike the snapshot
				// used for sync consumers above.
				java.util.Iterator iterator = asyncConsumers.iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					try
					{
						global::com.ibm.msg.client.jms.@internal.JmsMessageConsumerImpl obj2 = (global::com.ibm.msg.client.jms.@internal.JmsMessageConsumerImpl)iterator.next();
						obj2.start();
					}
					catch (global::javax.jms.JMSException ex5)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "start()", ex5, 2);
						}
						if (ex2 == null)
						{
							ex2 = ex5;
						}
					}
				}
				// Thrown only after every consumer has been tried, so those that did start stay
				// started even though the caller sees an exception.
				if (ex2 != null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "start()", ex2);
					}
					throw ex2;
				}
				// Reached only when the provider session and all consumers started; isAsync treats
				// this value as a precondition for asynchronous delivery.
				this.state.setState(1);
			}
			finally
			{
				// Released in finally so a thrown consumer exception cannot leave the state
				// monitor held.
				global::System.Threading.Monitor.Exit(state);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "start()");
			}
		}

		[LineNumberTable(new byte[] { 167, 123, 103, 144, 103, 103, 146 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void stop()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "stop()");
			}
			// All stopping work is done by the one-argument overload, called here with true.
			stop(true);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "stop()");
			}
		}

		[LineNumberTable(new byte[] { 159, 81, 66, 234, 159, 145, 231, 91,
			231, 75, 236, 69, 235, 69, 235, 78,
			235, 73, 135, 231, 69, 231, 77, 231,
			85, 103, 255, 13, 69, 103, 103, 103,
			140, 140, 107, 112, 112, 112, 144, 108,
			204, 255, 5, 72, 226, 58, 97, 103,
			246, 71, 107, 149, 103, 191, 12, 103,
			144
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal JmsSessionImpl(bool transacted, int acknowledgeMode, JmsConnectionImpl connection)
			: base(connection, true)
		{
			// The flag is held as an int for tracing and converted back to a bool for the field.
			int num = (transacted ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "<init>(boolean,int,JmsConnectionImpl)", new object[] { java.lang.Boolean.valueOf(num != 0), java.lang.Integer.valueOf(acknowledgeMode), connection });
			}
			this.transacted = num != 0;
			this.acknowledgeMode = acknowledgeMode;
			this.connection = connection;
			providerFactory = connection.getProviderFactory();
			connectionTypeName = connection.getConnectionTypeName();
			// The DUPS_OK commit threshold starts at the connection's default;
			// notifyMessagePostConsume compares the uncommitted receive count against it.
			dupsCommitThreshold = JmsConnectionImpl.DEFAULT_DUPS_THRESHOLD;
			// Each registry is wrapped as synchronized, so single add, remove and contains calls
			// on it are thread safe.
			producers = java.util.Collections.synchronizedSet(new java.util.HashSet());
			syncConsumers = java.util.Collections.synchronizedSet(new java.util.HashSet());
			asyncConsumers = java.util.Collections.synchronizedSet(new java.util.HashSet());
			browsers = java.util.Collections.synchronizedList(new java.util.ArrayList());
			// The acknowledge mode and transacted flag are copied into the session's property map
			// so they can be read as properties as well as through fields.
			setIntProperty("XMSC_ACKNOWLEDGE_MODE", acknowledgeMode);
			setBooleanProperty("XMSC_TRANSACTED", transacted);
			try
			{
				// The JVM identity hash of this object serves as the session identity; a
				// JMSException from setting it is traced and otherwise ignored, so construction
				// still succeeds.
				setLongProperty("XMSC_OBJECT_IDENTITY", global::java.lang.System.identityHashCode(this));
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "<init>(boolean,int,JmsConnectionImpl)", "Caught expected exception", ex);
				}
			}
			// Registering with a default of false means the read on the next line yields false
			// unless the setting has been supplied elsewhere.
			com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(SUPPRESS_BROWSE_MARK_MSG, false);
			suppressBrowseWithMarkMsg = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getBooleanPropertyObject(SUPPRESS_BROWSE_MARK_MSG).booleanValue();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "<init>", new global::java.lang.StringBuilder().append((object)"com.ibm.msg.client.wmq.suppressBrowseMarkMessageWarning = ").append(suppressBrowseWithMarkMsg).toString(), null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "<init>(boolean,int,JmsConnectionImpl)");
			}
		}

		[LineNumberTable(new byte[] { 166, 218, 103, 155 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual global::java.util.concurrent.locks.ReentrantLock getOnMessageLock()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getOnMessageLock()", "getter", onMessageLock);
			}
			return onMessageLock;
		}

		[LineNumberTable(new byte[] { 166, 227, 103, 155 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual JmsConnection getConnection()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getConnection()", "getter", connection);
			}
			return connection;
		}

		[LineNumberTable(new byte[] { 157, 91, 162, 103, 255, 0, 69, 163,
			206, 103, 146
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void notifyMessagePreConsume(bool participatingInLocalTransaction)
		{
			int num = (participatingInLocalTransaction ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "notifyMessagePreConsume(boolean)", new object[] { java.lang.Boolean.valueOf(num != 0) });
			}
			// Receives inside a local transaction are not counted, since that transaction commits
			// them; only the others count toward the DUPS_OK threshold.
			if (num == 0)
			{
				uncommittedReceiveCount++;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "notifyMessagePreConsume(boolean)");
			}
		}

		[LineNumberTable(new byte[] { 168, 214, 103, 176, 107, 135, 103, 146 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void rollbackTransaction()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "rollbackTransaction()");
			}
			// The count is reset only after the provider rollback returns; if rollback throws, the
			// count keeps its old value.
			providerSession.rollback();
			uncommittedReceiveCount = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "rollbackTransaction()");
			}
		}

		[LineNumberTable(new byte[] { 168, 123, 103, 240, 70, 159, 22, 107,
			167, 103, 146
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void notifyMessagePostConsume()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "notifyMessagePostConsume()");
			}
			// XA sessions and sessions in a global transaction never commit here. Otherwise
			// AUTO_ACKNOWLEDGE (1) commits after every message, and DUPS_OK_ACKNOWLEDGE (3)
			// commits once the count reaches the threshold: with a threshold of 3, the first two
			// receives leave the count at 1 and 2, and the third commits and resets it to 0.
			if (!(this is JmsXASession) && !providerSession.isInGlobalTransaction() && ((acknowledgeMode == 3 && uncommittedReceiveCount >= dupsCommitThreshold) || acknowledgeMode == 1))
			{
				providerSession.commit();
				uncommittedReceiveCount = 0;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "notifyMessagePostConsume()");
			}
		}

		[LineNumberTable(new byte[] { 166, 204, 108, 103, 155 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int getState()
		{
			// The value comes from the shared state object, the same one start() locks and
			// updates.
			int num = state.getState();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getState()", "getter", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		[LineNumberTable(new byte[] { 168, 235, 127, 1, 103, 155 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool isAsync()
		{
			// True only when at least one async consumer is registered and the state holds the
			// value start() sets on success; an empty async set gives false in any state.
			int num = ((!asyncConsumers.isEmpty() && state.getState() == 1) ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "isAsync()", "getter", java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		[LineNumberTable(new byte[] { 168, 33, 103, 250, 70, 114, 171, 109,
			141, 103, 146
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void removeConsumer(JmsMessageConsumerImpl consumer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "removeConsumer(JmsMessageConsumerImpl)", new object[1] { consumer });
			}
			// Under DUPS_OK, receives still pending below the threshold are committed before the
			// consumer is dropped from the registries.
			if (acknowledgeMode == 3 && uncommittedReceiveCount > 0)
			{
				providerSession.commit();
			}
			// The consumer is removed from both sets since it may be in either; removing from a
			// set that lacks it has no effect.
			syncConsumers.remove(consumer);
			asyncConsumers.remove(consumer);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "removeConsumer(JmsMessageConsumerImpl)");
			}
		}

		[LineNumberTable(new byte[] { 169, 24, 103, 186, 173, 205, 110, 146,
			143, 103, 144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void registerSyncConsumer(javax.jms.MessageConsumer consumer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "registerSyncConsumer(MessageConsumer)", new object[1] { consumer });
			}
			// The same lock guards both sets in registerSyncConsumer and registerAsyncConsumer, so
			// moving a consumer between them is atomic with respect to the other method.
			object obj = consumerListsLock;
			global::System.Threading.Monitor.Enter(obj);
			try
			{
				// Removing from the async set first makes a consumer that switches to synchronous
				// receive leave the async set.
				asyncConsumers.remove(consumer);
				// The contains check keeps a repeated registration from adding a duplicate; the
				// cast throws if the consumer is not a JmsMessageConsumerImpl.
				if (!syncConsumers.contains(consumer))
				{
					syncConsumers.add((global::com.ibm.msg.client.jms.@internal.JmsMessageConsumerImpl)consumer);
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "registerSyncConsumer(MessageConsumer)");
			}
		}

		[LineNumberTable(new byte[] { 169, 55, 103, 218, 173, 205, 110, 178,
			143, 103, 144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void registerAsyncConsumer(javax.jms.MessageConsumer consumer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "registerAsyncConsumer(MessageConsumer)", new object[1] { consumer });
			}
			object obj = consumerListsLock;
			global::System.Threading.Monitor.Enter(obj);
			try
			{
				// Mirror of registerSyncConsumer: the consumer leaves the sync set before joining
				// the async one, so isAsync sees it.
				syncConsumers.remove(consumer);
				if (!asyncConsumers.contains(consumer))
				{
					asyncConsumers.add((global::com.ibm.msg.client.jms.@internal.JmsMessageConsumerImpl)consumer);
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "registerAsyncConsumer(MessageConsumer)");
			}
		}

		[LineNumberTable(new byte[] { 165, 162, 103, 208, 139, 102, 103, 150 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual javax.jms.MessageListener getMessageListener()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getMessageListener()");
			}
			// Both checks run before the listener is read, so calling this on a closed session, or
			// where checkSynchronousUsage rejects the call, throws instead of returning a
			// listener.
			checkSynchronousUsage("getMessageListener");
			checkNotClosed();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "getMessageListener()", messageListener);
			}
			return messageListener;
		}

		[LineNumberTable(new byte[] { 157, 75, 98, 103, 191, 0, 103, 134,
			103, 146
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void notifyMessageConsumed(bool participatingInLocalTransaction)
		{
			int num = (participatingInLocalTransaction ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "notifyMessageConsumed(boolean)", new object[] { java.lang.Boolean.valueOf(num != 0) });
			}
			// Counting and the commit decision run as one step; a receive inside a local
			// transaction is not counted, but under AUTO_ACKNOWLEDGE the post-consume step still
			// commits.
			notifyMessagePreConsume(num != 0);
			notifyMessagePostConsume();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "notifyMessageConsumed(boolean)");
			}
		}

		[LineNumberTable(new byte[] { 168, 13, 103, 154, 141, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void removeProducer(global::com.ibm.msg.client.jms.@internal.JmsMessageProducerImpl producer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "removeProducer(JmsMessageProducerImpl)", new object[1] { producer });
			}
			// Removing a producer that was never added, or was already removed, leaves the set
			// unchanged.
			producers.remove(producer);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "removeProducer(JmsMessageProducerImpl)");
			}
		}

		[LineNumberTable(new byte[] { 168, 61, 103, 186, 141, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void removeBrowser(global::com.ibm.msg.client.jms.@internal.JmsQueueBrowserImpl browser)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "removeBrowser(JmsQueueBrowserImpl)", new object[1] { browser });
			}
			// The browser registry is a list, so remove drops only the first matching entry.
			browsers.remove(browser);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsSessionImpl", "removeBrowser(JmsQueueBrowserImpl)");
			}
		}
	}
}
