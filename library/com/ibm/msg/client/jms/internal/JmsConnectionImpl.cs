/*
 * Implements a messaging connection that wraps a provider-level connection and tracks the
 * sessions, connection browsers and temporary destinations made through it. The constructor
 * resolves the provider factories from the connection-type property, but a provider connection
 * must be attached with setProviderConnection before createSession, start, stop,
 * setExceptionListener or the browser factories run, since each calls straight into it. The shared
 * State object holds the lifecycle value (2 at construction and after stop, 1 after start) and is
 * also the lock that guards the session and browser lists. As a result, start, stop, close and the
 * create methods see one consistent set of children. Most public operations first reject a closed
 * connection and then fix the client ID, after which it can no longer be changed.
 */
using System.Threading;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using java.lang;
using java.util;
using JMSException = global::javax.jms.JMSException;

namespace com.ibm.msg.client.jms.@internal
{
	public class JmsConnectionImpl : JmsPropertyContextImpl, com.ibm.msg.client.jms.JmsConnection
	{
		private const long serialVersionUID = -1683009756330801802L;

		/// <summary>
		/// Set to 20 by the static constructor; nothing in this class reads it.
		/// </summary>
		protected internal static int DEFAULT_DUPS_THRESHOLD;

		/// <summary>
		/// Resolved once in the constructor from the connection-type name. setProviderFactory can
		/// replace it later, but the message and JMS factories taken from the first one stay as
		/// they are.
		/// </summary>
		private ProviderFactoryFactory providerFactory;

		private ProviderMessageFactory providerMessageFactory;

		private ProviderJmsFactory providerJmsFactory;

		/// <summary>
		/// Null until setProviderConnection is called. close() checks for null, but most other
		/// methods call it directly.
		/// </summary>
		private ProviderConnection providerConnection;

		/// <summary>
		/// Built lazily by getMetaData on first use and then reused.
		/// </summary>
		private javax.jms.ConnectionMetaData metaData;

		/// <summary>
		/// Stands between the provider and the application's listener. The provider only ever gets
		/// this proxy, so reportException and provider errors both reach whatever listener the
		/// proxy currently holds.
		/// </summary>
		private JmsProviderExceptionListener exceptionListenerProxy;

		/// <summary>
		/// Once true it never goes back to false. setClientID and validateProperty reject any
		/// client ID change after that. It is volatile because many threads can set it through
		/// fixClientID without taking a lock.
		/// </summary>
		private volatile bool clientIDFixed;

		/// <summary>
		/// Open sessions created by createSession. Reads and changes happen under the state lock.
		/// </summary>
		protected internal ArrayList sessions;

		/// <summary>
		/// Open connection browsers, guarded by the state lock just like sessions.
		/// </summary>
		private ArrayList browsers;

		/// <summary>
		/// Guarded by locking the list itself, not the state object.
		/// </summary>
		private ArrayList temporaryDestinations;

		/// <summary>
		/// Lifecycle value and monitor in one: value 1 is what start() sets, value 2 is what the
		/// constructor and stop() set.
		/// </summary>
		protected internal State state;

		private string connectionTypeName;

		/// <summary>
		/// One-shot flag for the JMSCC0004 log entry; always read and written under
		/// receiveStoppedConnMsgLoggedLock.
		/// </summary>
		private bool receiveStoppedConnMsgLogged;

		private object receiveStoppedConnMsgLoggedLock;

		/// <summary>
		/// True when assertions are not wanted for this class; set once in the static constructor.
		/// It gates the list-empty checks in close().
		/// </summary>
		internal static bool assertionsDisabled;

		public JmsConnectionImpl(com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl connectionFactory)
			: base(connectionFactory, true)
		{
			clientIDFixed = false;
			// The state object must exist before anything that locks on it or checks it. It starts
			// at 2, the same value stop() leaves.
			state = new State(2);
			receiveStoppedConnMsgLogged = false;
			receiveStoppedConnMsgLoggedLock = new object();
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "<init>(JmsConnectionFactoryImpl)", new object[1] { connectionFactory });
			}
			sessions = new ArrayList();
			browsers = new ArrayList();
			// The proxy's behaviour is configured by the integer XMSC_ASYNC_EXCEPTIONS property,
			// read from the properties set up by the base constructor.
			exceptionListenerProxy = new JmsProviderExceptionListener(getIntProperty("XMSC_ASYNC_EXCEPTIONS"));
			temporaryDestinations = new ArrayList();
			state.setState(2);
			connectionTypeName = getStringProperty("XMSC_CONNECTION_TYPE_NAME");
			// The connection-type name picks the factory-factory. The message and JMS factories
			// are then taken from that one provider, so all three always match.
			providerFactory = ((JmsFactoryFactoryImpl)JmsFactoryFactoryImpl.getInstance(connectionTypeName)).getProviderFactoryFactory();
			providerMessageFactory = providerFactory.getMessageFactory();
			providerJmsFactory = providerFactory.getJmsFactory();
			try
			{
				// Records this object's identity hash as a property. A JMSException here is only
				// traced and construction goes on, so the property may be absent.
				setLongProperty("XMSC_OBJECT_IDENTITY", java.lang.System.identityHashCode(this));
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "<init>(JmsConnectionFactoryImpl)", "Caught expected exception", ex);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "<init>(JmsConnectionFactoryImpl)");
			}
		}

		public virtual void setProviderConnection(ProviderConnection providerConnection)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "setProviderConnection(ProviderConnection)", "setter", providerConnection);
			}
			this.providerConnection = providerConnection;
		}

		public virtual ProviderConnection getProviderConnection()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getProviderConnection()", "getter", providerConnection);
			}
			return providerConnection;
		}

		/// <summary>
		/// Called as a browser leaves. It takes the same state lock as close(), so a removal cannot
		/// interleave with close's loops from another thread. On the closing thread itself, the
		/// reentrant Monitor lets the removal go through.
		/// </summary>
		internal virtual void removeConnectionBrowser(JmsConnectionBrowserImpl jmsConnectionBrowser)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "removeConnectionBrowser(JmsConnectionBrowserImpl)", new object[1] { jmsConnectionBrowser });
			}
			Monitor.Enter(state);
			try
			{
				browsers.remove(jmsConnectionBrowser);
			}
			finally
			{
				Monitor.Exit(state);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "removeConnectionBrowser(JmsConnectionBrowserImpl)");
			}
		}

		protected internal virtual string getConnectionTypeName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getConnectionTypeName()", "getter", connectionTypeName);
			}
			return connectionTypeName;
		}

		public virtual void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "close()");
			}
			// state.close() is asked first. A true result ends the method at once, before any
			// browser, session or provider work is done.
			if (state.close())
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "close()", 1);
				}
				return;
			}
			// Fixing the ID and dropping the listener happen before the children close, so errors
			// raised while closing are not passed to the application listener.
			fixClientID();
			exceptionListenerProxy.setExceptionListener(null);
			try
			{
				Monitor.Enter(state);
				try
				{
					// Browsers are closed from a copy of the list. Any removal from the live list
					// during a close therefore cannot disturb the loop. Browsers close before
					// sessions.
					ArrayList arrayList = (ArrayList)browsers.clone();
					Iterator iterator = arrayList.iterator();
					while (iterator.hasNext())
					{
						((JmsConnectionBrowserImpl)iterator.next()).close(true);
					}
					arrayList.clear();
					// When assertions are enabled, every browser closed above must have left the
					// live list. A leftover entry raises an FFST-style assertion error.
					if (!assertionsDisabled && browsers.size() != 0)
					{
						string text = Trace.ffstAssertion(this, "close()", "XJ006002", new object[2] { "assertion=>browsers.size()==0", browsers });
						throw new AssertionError(text);
					}
					// Sessions are closed the same way, from a copy, and the live list must then
					// be empty.
					ArrayList arrayList2 = (ArrayList)sessions.clone();
					Iterator iterator2 = arrayList2.iterator();
					while (iterator2.hasNext())
					{
						((JmsSessionImpl)iterator2.next()).close(true);
					}
					arrayList2.clear();
					if (!assertionsDisabled && sessions.size() != 0)
					{
						string text2 = Trace.ffstAssertion(this, "close()", "XJ006001", new object[2] { "assertion=>sessions.size()==0", sessions });
						throw new AssertionError(text2);
					}
				}
				finally
				{
					Monitor.Exit(state);
				}
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "close()", ex);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "close()", ex);
				}
				throw;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "close()");
				}
				// The provider connection is closed last and in a finally, so it is released even
				// when closing a browser or session threw.
				if (providerConnection != null)
				{
					providerConnection.close();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "close()", 2);
			}
		}

		/// <summary>
		/// Called by almost every operation that uses the connection. After the first such call,
		/// setClientID and a client-ID property change both fail with JMSCC3031.
		/// </summary>
		protected internal virtual void fixClientID()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "fixClientID()");
			}
			clientIDFixed = true;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "fixClientID()");
			}
		}

		/// <summary>
		/// Unlike the create and start methods, reading the ID does not fix it. The property is
		/// read under the state lock, so it lines up with other locked work.
		/// </summary>
		public virtual string getClientID()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getClientID()");
			}
			state.checkNotClosed("JMSCC0008");
			string stringProperty;
			Monitor.Enter(state);
			try
			{
				stringProperty = getStringProperty("XMSC_CLIENT_ID");
			}
			finally
			{
				Monitor.Exit(state);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getClientID()", stringProperty);
			}
			return stringProperty;
		}

		/// <summary>
		/// Overridable factory hook. createSession calls it with the already-adjusted acknowledge
		/// mode, so subclasses can return their own session type.
		/// </summary>
		protected internal virtual JmsSessionImpl instantiateSession(bool transacted, int acknowledgeMode)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "instantiateSession(boolean,int)", new object[2]
				{
					java.lang.Boolean.valueOf(transacted),
					Integer.valueOf(acknowledgeMode)
				});
			}
			JmsSessionImpl jmsSessionImpl = new JmsSessionImpl(transacted, acknowledgeMode, this);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "instantiateSession(boolean,int)", jmsSessionImpl);
			}
			return jmsSessionImpl;
		}

		/// <summary>
		/// Garbage-collection cleanup: close() runs, and a JMSException from it is only traced so
		/// that base finalisation still happens.
		/// </summary>
		public override void finalize()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "finalize()");
			}
			try
			{
				close();
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "finalize()", ex);
				}
			}
			base.finalize();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "finalize()");
			}
		}

		/// <summary>
		/// Validation order is closed check, then destination, then session pool, then maxMessages,
		/// and the first failure decides the error code. For example, a null destination with
		/// maxMessages 0 reports JMSCC0085, not JMSCC1083.
		/// </summary>
		public virtual javax.jms.ConnectionConsumer createConnectionConsumer(javax.jms.Destination destination, string messageSelector, javax.jms.ServerSessionPool sessionPool, int maxMessages)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createConnectionConsumer(Destination,String,ServerSessionPool,int)", new object[4]
				{
					destination,
					messageSelector,
					sessionPool,
					Integer.valueOf(maxMessages)
				});
			}
			state.checkNotClosed("JMSCC0008");
			// Only queue or topic destinations are accepted; null or any other Destination gives
			// JMSCC0085.
			if (destination == null || (!(destination is JmsQueue) && !(destination is JmsTopic)))
			{
				JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0085", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createConnectionConsumer(Destination,String,ServerSessionPool,int)", ex, 1);
				}
				throw ex;
			}
			if (null == sessionPool)
			{
				JMSException ex2 = (JMSException)JmsErrorUtils.createException("JMSCC1084", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createConnectionConsumer(Destination,String,ServerSessionPool,int)", ex2, 2);
				}
				throw ex2;
			}
			// maxMessages must be at least 1. Both 0 and negative values give JMSCC1083.
			if (maxMessages <= 0)
			{
				JMSException ex3 = (JMSException)JmsErrorUtils.createException("JMSCC1083", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createConnectionConsumer(Destination,String,ServerSessionPool,int)", ex3, 3);
				}
				throw ex3;
			}
			fixClientID();
			// The consumer is built without registering it in the sessions or browsers lists, so
			// close() on this connection does not reach it.
			JmsConnectionConsumerImpl jmsConnectionConsumerImpl = new JmsConnectionConsumerImpl(this, (JmsDestination)destination, messageSelector, sessionPool, maxMessages);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createConnectionConsumer(Destination,String,ServerSessionPool,int)", jmsConnectionConsumerImpl);
			}
			return jmsConnectionConsumerImpl;
		}

		public virtual javax.jms.ConnectionConsumer createDurableConnectionConsumer(javax.jms.Topic destination, string subscriptionName, string messageSelector, javax.jms.ServerSessionPool sessionPool, int maxMessages)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", new object[5]
				{
					destination,
					subscriptionName,
					messageSelector,
					sessionPool,
					Integer.valueOf(maxMessages)
				});
			}
			state.checkNotClosed("JMSCC0008");
			// A durable consumer needs a topic, so a queue or null topic fails with JMSCC0085
			// before any provider lookup.
			if (destination == null || !(destination is JmsTopic))
			{
				JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0085", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", ex, 1);
				}
				throw ex;
			}
			com.ibm.msg.client.jms.admin.JmsDestinationImpl jmsDestinationImpl = (com.ibm.msg.client.jms.admin.JmsDestinationImpl)destination;
			ProviderDestination providerDestination = JmsDestinationImplProxy.getProviderDestination(jmsDestinationImpl);
			// Durable subscriptions on temporary topics are refused. The error carries the insert
			// type "Topic" and the topic name.
			if (providerDestination.isTemporary())
			{
				HashMap hashMap = new HashMap();
				hashMap.put("XMSC_INSERT_TYPE", "Topic");
				hashMap.put("XMSC_DESTINATION_NAME", jmsDestinationImpl.getTopicName());
				JMSException ex2 = (JMSException)JmsErrorUtils.createException("JMSCC0093", hashMap);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", ex2, 2);
				}
				throw ex2;
			}
			if (null == sessionPool)
			{
				JMSException ex3 = (JMSException)JmsErrorUtils.createException("JMSCC1084", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", ex3, 3);
				}
				throw ex3;
			}
			if (maxMessages <= 0)
			{
				JMSException ex4 = (JMSException)JmsErrorUtils.createException("JMSCC1083", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", ex4, 4);
				}
				throw ex4;
			}
			// A null or zero-length subscription name gives JMSCC3039. This check runs after the
			// session-pool and maxMessages checks.
			if (null == subscriptionName || subscriptionName.Length == 0)
			{
				JMSException ex5 = (JMSException)JmsErrorUtils.createException("JMSCC3039", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", ex5, 5);
				}
				throw ex5;
			}
			// The client ID is fixed before it is read. The one checked here is therefore the one
			// that stays in force for this subscription.
			fixClientID();
			string clientID = getClientID();
			// A durable consumer needs a client ID; null or the empty string gives JMSCC0101.
			if (clientID == null || clientID == "")
			{
				JMSException ex6 = (JMSException)JmsErrorUtils.createException("JMSCC0101", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", ex6, 6);
				}
				throw ex6;
			}
			JmsConnectionConsumerImpl jmsConnectionConsumerImpl = new JmsConnectionConsumerImpl(this, (JmsTopic)destination, subscriptionName, messageSelector, sessionPool, maxMessages);
			// The topic's use count goes up only after the consumer has been built, so a failed
			// validation leaves the count as it was.
			JmsDestinationImplProxy.incrementUseCount((com.ibm.msg.client.jms.admin.JmsDestinationImpl)destination);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", jmsConnectionConsumerImpl);
			}
			return jmsConnectionConsumerImpl;
		}

		public virtual javax.jms.Session createSession(bool transacted, int ackModeParam)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createSession(boolean,int)", new object[2]
				{
					java.lang.Boolean.valueOf(transacted),
					Integer.valueOf(ackModeParam)
				});
			}
			// The parameter is copied because a transacted session replaces the mode with 0 below.
			int num = ackModeParam;
			state.checkNotClosed("JMSCC0008");
			// A non-transacted session must use mode 1, 2 or 3. For example, transacted=false with
			// mode 4 gives JMSCC0097, while transacted=true with mode 4 passes and becomes mode 0.
			if (!transacted && 1 != num && 2 != num && 3 != num)
			{
				HashMap hashMap = new HashMap();
				hashMap.put("XMSC_ACKNOWLEDGE_MODE", Integer.valueOf(num));
				JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0097", hashMap);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createSession(boolean,int)", ex);
				}
				throw ex;
			}
			fixClientID();
			if (transacted)
			{
				num = 0;
			}
			JmsSessionImpl jmsSessionImpl = instantiateSession(transacted, num);
			jmsSessionImpl.setIntProperty("XMSC_ACKNOWLEDGE_MODE", num);
			// XMSC_TRANSACTED follows from the final mode: 0 (only reached when transacted) gives
			// true, 1 to 3 give false.
			jmsSessionImpl.setBooleanProperty("XMSC_TRANSACTED", num == 0);
			// For XA connection types, bit 64 of the session's admin object type is cleared. For
			// example, a value of 65 becomes 1, and a value without that bit is left as it is.
			if (this is javax.jms.XAConnection || this is javax.jms.XAQueueConnection || this is javax.jms.XATopicConnection)
			{
				short num2 = (short)(jmsSessionImpl.getShortProperty("XMSC_ADMIN_OBJECT_TYPE") & ~64);
				jmsSessionImpl.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", num2);
			}
			// The provider session is created and attached before the session is published in the
			// list, so any later start or stop finds a fully wired session.
			ProviderSession providerSession = providerConnection.createSession(jmsSessionImpl);
			jmsSessionImpl.setProviderSession(providerSession);
			Monitor.Enter(state);
			try
			{
				// Checking the state and adding to the list happen under one lock. A concurrent
				// start() therefore either starts this session in its loop or has already set
				// state 1, so that this branch starts it here.
				if (state.equals(1))
				{
					jmsSessionImpl.start();
				}
				sessions.add(jmsSessionImpl);
			}
			finally
			{
				Monitor.Exit(state);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createSession(boolean,int)", jmsSessionImpl);
			}
			return jmsSessionImpl;
		}

		public virtual javax.jms.ExceptionListener getExceptionListener()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getExceptionListener()");
			}
			state.checkNotClosed("JMSCC0008");
			// Returns the listener held by the proxy, not the proxy itself. After close this check
			// throws before the proxy is read.
			javax.jms.ExceptionListener exceptionListener = exceptionListenerProxy.getExceptionListener();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getExceptionListener()", exceptionListener);
			}
			return exceptionListener;
		}

		public virtual javax.jms.ConnectionMetaData getMetaData()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getMetaData()");
			}
			state.checkNotClosed("JMSCC0008");
			// Lazily built from the current provider connection. Two threads arriving together may
			// each build one, and the last write wins.
			if (metaData == null)
			{
				metaData = new JmsConnectionMetaDataImpl(providerConnection);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getMetaData()", metaData);
			}
			return metaData;
		}

		public virtual void setClientID(string clientID)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "setClientID(String)", new object[1] { clientID });
			}
			// Three checks in order: the ID must not be fixed yet (JMSCC3031), the new ID must be
			// non-empty (JMSCC0002), and no non-blank ID may already be set (JMSCC3032). For
			// example, an existing ID of "  " trims to empty, so it can still be replaced.
			if (clientIDFixed)
			{
				JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC3031", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "setClientID(String)", ex, 1);
				}
				throw ex;
			}
			if (clientID == null || clientID.Length == 0)
			{
				JMSException ex2 = (JMSException)JmsErrorUtils.createException("JMSCC0002", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "setClientID(String)", ex2, 2);
				}
				throw ex2;
			}
			if (propertyExists("XMSC_CLIENT_ID") && getStringProperty("XMSC_CLIENT_ID") != null && java.lang.String.instancehelper_trim(getStringProperty("XMSC_CLIENT_ID")).Length > 0)
			{
				JMSException ex3 = (JMSException)JmsErrorUtils.createException("JMSCC3032", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "setClientID(String)", ex3, 3);
				}
				throw ex3;
			}
			// Setting the ID does not fix it here; a later fixClientID call by another operation
			// does that.
			setStringProperty("XMSC_CLIENT_ID", clientID);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "setClientID(String)");
			}
		}

		public virtual void setExceptionListener(javax.jms.ExceptionListener exceptionListener)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "setExceptionListener(ExceptionListener)", new object[1] { exceptionListener });
			}
			state.checkNotClosed("JMSCC0008");
			fixClientID();
			// The provider is only touched when the listener really changes. Passing the same
			// listener again does nothing, even on the provider side.
			if (exceptionListenerProxy.getExceptionListener() != exceptionListener)
			{
				exceptionListenerProxy.setExceptionListener(exceptionListener);
				// Null deregisters from the provider. Any other listener registers the proxy, so
				// the provider never holds the application's object directly.
				if (exceptionListener == null)
				{
					providerConnection.setExceptionListener(null);
				}
				else
				{
					providerConnection.setExceptionListener(exceptionListenerProxy);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "setExceptionListener(ExceptionListener)");
			}
		}

		public virtual void start()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "start()");
			}
			// The provider connection is started before the lock is taken and before the closed
			// check. A closed connection therefore still reaches the provider's start before
			// JMSCC0008 is thrown.
			providerConnection.start();
			fixClientID();
			Monitor.Enter(state);
			try
			{
				state.checkNotClosed("JMSCC0008");
				// Children are only started on the 2-to-1 transition. Calling start() when the
				// state is already 1 leaves the sessions and browsers alone.
				if (state.equals(2))
				{
					for (int i = 0; i < sessions.size(); i++)
					{
						((JmsSessionImpl)sessions.get(i)).start();
					}
					for (int j = 0; j < browsers.size(); j++)
					{
						((JmsConnectionBrowserImpl)browsers.get(j)).start();
					}
					state.setState(1);
				}
			}
			finally
			{
				Monitor.Exit(state);
			}
			Monitor.Enter(receiveStoppedConnMsgLoggedLock);
			try
			{
				receiveStoppedConnMsgLogged = true;
			}
			finally
			{
				Monitor.Exit(receiveStoppedConnMsgLoggedLock);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "start()");
			}
		}

		public virtual void stop()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "stop()");
			}
			fixClientID();
			Monitor.Enter(state);
			try
			{
				state.checkNotClosed("JMSCC0008");
				// Stop runs the child loops when the state is 1 or 2 and always leaves the state
				// at 2. Unlike start, the provider connection is stopped last and inside the state
				// lock.
				if (state.equals(1) || state.equals(2))
				{
					for (int i = 0; i < sessions.size(); i++)
					{
						((JmsSessionImpl)sessions.get(i)).stop();
					}
					for (int j = 0; j < browsers.size(); j++)
					{
						((JmsConnectionBrowserImpl)browsers.get(j)).stop();
					}
					state.setState(2);
				}
				providerConnection.stop();
			}
			finally
			{
				Monitor.Exit(state);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "stop()");
			}
		}

		public virtual JmsConnectionBrowser createConnectionBrowser(JmsDestination destination, string selector, JmsMessageReferenceHandler messageRefHandler, int quantityHint)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createConnectionBrowser(JmsDestination,String,JmsMessageReferenceHandler,int)", new object[4]
				{
					destination,
					selector,
					messageRefHandler,
					Integer.valueOf(quantityHint)
				});
			}
			state.checkNotClosed("JMSCC0008");
			// Only quantity hints 0, 1 and 2 are accepted. Any other value fails with an
			// IllegalArgumentException (JMSCC1094) rather than a JMSException, before the
			// destination is even checked.
			if (quantityHint != 0 && quantityHint != 1 && quantityHint != 2)
			{
				IllegalArgumentException ex = (IllegalArgumentException)JmsErrorUtils.createException("JMSCC1094", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createConnectionBrowser(JmsDestination,String,JmsMessageReferenceHandler,int)", ex, 1);
				}
				throw ex;
			}
			if (destination == null || (!(destination is JmsQueue) && !(destination is JmsTopic)))
			{
				JMSException ex2 = (JMSException)JmsErrorUtils.createException("JMSCC0085", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createConnectionBrowser(JmsDestination,String,JmsMessageReferenceHandler,int)", ex2, 2);
				}
				throw ex2;
			}
			if (null == messageRefHandler)
			{
				JMSException ex3 = (JMSException)JmsErrorUtils.createException("JMSCC1093", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createConnectionBrowser(JmsDestination,String,JmsMessageReferenceHandler,int)", ex3, 3);
				}
				throw ex3;
			}
			fixClientID();
			// The browser object is built first, then its provider counterpart. The application
			// handler is wrapped so that provider message references are turned into
			// JmsMessageReferenceImpl objects before the handler sees them.
			JmsConnectionBrowserImpl jmsConnectionBrowserImpl = new JmsConnectionBrowserImpl(this, destination, selector, messageRefHandler, quantityHint);
			ProviderDestination providerDestination = JmsDestinationImplProxy.getProviderDestination((com.ibm.msg.client.jms.admin.JmsDestinationImpl)destination);
			JmsProviderMessageRefHandler refHandler = new JmsProviderMessageRefHandler(this, messageRefHandler);
			ProviderConnectionBrowser providerConnectionBrowser = providerConnection.createConnectionBrowser(providerDestination, selector, refHandler, quantityHint);
			jmsConnectionBrowserImpl.setProviderConnectionBrowser(providerConnectionBrowser);
			Monitor.Enter(state);
			try
			{
				// As in createSession, the started check and the list add share one lock, so a
				// concurrent start() cannot miss this browser.
				if (state.equals(1))
				{
					jmsConnectionBrowserImpl.start();
				}
				browsers.add(jmsConnectionBrowserImpl);
			}
			finally
			{
				Monitor.Exit(state);
			}
			// The destination's use count rises only once the browser is registered. Failures in
			// validation or in the provider call leave it unchanged.
			JmsDestinationImplProxy.incrementUseCount((com.ibm.msg.client.jms.admin.JmsDestinationImpl)destination);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createConnectionBrowser(JmsDestination,String,JmsMessageReferenceHandler,int)", jmsConnectionBrowserImpl);
			}
			return jmsConnectionBrowserImpl;
		}

		public virtual JmsConnectionBrowser createDurableConnectionBrowser(JmsTopic topic, string subName, string selector, JmsMessageReferenceHandler messageRefHandler, int quantityHint, bool noLocal)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionBrowser(JmsTopic,String,String,JmsMessageReferenceHandler,int,boolean)", new object[6]
				{
					topic,
					subName,
					selector,
					messageRefHandler,
					Integer.valueOf(quantityHint),
					java.lang.Boolean.valueOf(noLocal)
				});
			}
			state.checkNotClosed("JMSCC0008");
			// Same hint rule as createConnectionBrowser: values other than 0, 1 or 2 give
			// JMSCC1094 as an IllegalArgumentException.
			if (quantityHint != 0 && quantityHint != 1 && quantityHint != 2)
			{
				IllegalArgumentException ex = (IllegalArgumentException)JmsErrorUtils.createException("JMSCC1094", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionBrowser(JmsTopic,String,String,JmsMessageReferenceHandler,int,boolean)", ex, 1);
				}
				throw ex;
			}
			if (topic == null)
			{
				JMSException ex2 = (JMSException)JmsErrorUtils.createException("JMSCC0085", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionBrowser(JmsTopic,String,String,JmsMessageReferenceHandler,int,boolean)", ex2, 2);
				}
				throw ex2;
			}
			com.ibm.msg.client.jms.admin.JmsDestinationImpl jmsDestinationImpl = (com.ibm.msg.client.jms.admin.JmsDestinationImpl)topic;
			ProviderDestination providerDestination = JmsDestinationImplProxy.getProviderDestination(jmsDestinationImpl);
			// Durable browsing of a temporary topic is refused with JMSCC0093, with the topic name
			// as an insert.
			if (providerDestination.isTemporary())
			{
				HashMap hashMap = new HashMap();
				hashMap.put("XMSC_INSERT_TYPE", "Topic");
				hashMap.put("XMSC_DESTINATION_NAME", jmsDestinationImpl.getTopicName());
				JMSException ex3 = (JMSException)JmsErrorUtils.createException("JMSCC0093", hashMap);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionBrowser(JmsTopic,String,String,JmsMessageReferenceHandler,int,boolean)", ex3, 3);
				}
				throw ex3;
			}
			if (null == messageRefHandler)
			{
				JMSException ex4 = (JMSException)JmsErrorUtils.createException("JMSCC1093", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionBrowser(JmsTopic,String,String,JmsMessageReferenceHandler,int,boolean)", ex4, 4);
				}
				throw ex4;
			}
			if (null == subName || subName.Length == 0)
			{
				JMSException ex5 = (JMSException)JmsErrorUtils.createException("JMSCC3039", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionBrowser(JmsTopic,String,String,JmsMessageReferenceHandler,int,boolean)", ex5, 5);
				}
				throw ex5;
			}
			fixClientID();
			string clientID = getClientID();
			// The client ID is trimmed before the check. For example, "  " becomes "" and fails
			// with JMSCC0101.
			if (clientID == null || java.lang.String.instancehelper_trim(clientID) == "")
			{
				JMSException ex6 = (JMSException)JmsErrorUtils.createException("JMSCC0101", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionBrowser(JmsTopic,String,String,JmsMessageReferenceHandler,int,boolean)", ex6, 6);
				}
				throw ex6;
			}
			JmsConnectionBrowserImpl jmsConnectionBrowserImpl = new JmsConnectionBrowserImpl(this, topic, subName, selector, messageRefHandler, quantityHint, noLocal);
			ProviderDestination providerDestination2 = JmsDestinationImplProxy.getProviderDestination((com.ibm.msg.client.jms.admin.JmsDestinationImpl)topic);
			JmsProviderMessageRefHandler refHandler = new JmsProviderMessageRefHandler(this, messageRefHandler);
			// The provider gets the client ID straight from the property, read after it was fixed
			// above, together with the subscription name, to identify the durable subscription.
			string stringProperty = getStringProperty("XMSC_CLIENT_ID");
			ProviderConnectionBrowser providerConnectionBrowser = providerConnection.createDurableConnectionBrowser(providerDestination2, stringProperty, subName, selector, refHandler, quantityHint, noLocal);
			jmsConnectionBrowserImpl.setProviderConnectionBrowser(providerConnectionBrowser);
			Monitor.Enter(state);
			try
			{
				if (state.equals(1))
				{
					jmsConnectionBrowserImpl.start();
				}
				browsers.add(jmsConnectionBrowserImpl);
			}
			finally
			{
				Monitor.Exit(state);
			}
			JmsDestinationImplProxy.incrementUseCount((com.ibm.msg.client.jms.admin.JmsDestinationImpl)topic);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "createDurableConnectionBrowser(JmsTopic,String,String,JmsMessageReferenceHandler,int,boolean)", jmsConnectionBrowserImpl);
			}
			return jmsConnectionBrowserImpl;
		}

		public virtual ProviderFactoryFactory getProviderFactory()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getProviderFactory()", "getter", providerFactory);
			}
			return providerFactory;
		}

		public virtual ProviderMessageFactory getMessageFactory()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getMessageFactory()", "getter", providerMessageFactory);
			}
			return providerMessageFactory;
		}

		public virtual ProviderJmsFactory getJmsFactory()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getJmsFactory()", "getter", providerJmsFactory);
			}
			return providerJmsFactory;
		}

		public virtual void setProviderFactory(ProviderFactoryFactory providerFactory)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "setProviderFactory(ProviderFactoryFactory)", "setter", providerFactory);
			}
			this.providerFactory = providerFactory;
		}

		/// <summary>
		/// Passes the exception and the broken-connection flag to the proxy. The proxy decides,
		/// using its configured XMSC_ASYNC_EXCEPTIONS value and current listener, what reaches the
		/// application.
		/// </summary>
		public virtual void reportException(JMSException e, bool connectionBroken)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "reportException(JMSException,boolean)", new object[2] { e, java.lang.Boolean.valueOf(connectionBroken) });
			}
			exceptionListenerProxy.onException(e, connectionBroken);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "reportException(JMSException,boolean)");
			}
		}

		/// <summary>
		/// Called as a session leaves. It takes the state lock, the same lock that guards close's
		/// loops and the start and stop loops.
		/// </summary>
		protected internal virtual void removeSession(JmsSessionImpl sess)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "removeSession(JmsSessionImpl)", new object[1] { sess });
			}
			Monitor.Enter(state);
			try
			{
				sessions.remove(sess);
			}
			finally
			{
				Monitor.Exit(state);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "removeSession(JmsSessionImpl)");
			}
		}

		/// <summary>
		/// The lock only covers the trace call. The caller receives the shared State object itself
		/// and must lock it again for any compound check.
		/// </summary>
		protected internal virtual State getState()
		{
			Monitor.Enter(state);
			try
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "getState()", "getter", state);
				}
				return state;
			}
			finally
			{
				Monitor.Exit(state);
			}
		}

		/// <summary>
		/// Registering a temporary destination also fixes the client ID. The list is locked on
		/// itself, so this does not contend with session or browser work.
		/// </summary>
		protected internal virtual void addTemporaryDestination(JmsDestination tempDest)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "addTemporaryDestination(JmsDestination)", new object[1] { tempDest });
			}
			fixClientID();
			Monitor.Enter(temporaryDestinations);
			try
			{
				temporaryDestinations.add(tempDest);
			}
			finally
			{
				Monitor.Exit(temporaryDestinations);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "addTemporaryDestination(JmsDestination)");
			}
		}

		protected internal virtual void removeTemporaryDestination(JmsDestination tempDest)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "removeTemporaryDestination(JmsDestination)", new object[1] { tempDest });
			}
			Monitor.Enter(temporaryDestinations);
			try
			{
				temporaryDestinations.remove(tempDest);
			}
			finally
			{
				Monitor.Exit(temporaryDestinations);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "removeTemporaryDestination(JmsDestination)");
			}
		}

		/// <summary>
		/// Runs a closed check for every property name. Only XMSC_CLIENT_ID gets more: it is
		/// refused once fixed (JMSCC3031), and otherwise this first change fixes it. Passwords are
		/// masked in the trace entry.
		/// </summary>
		protected internal override void validateProperty(string name, object value)
		{
			if (Trace.isOn)
			{
				if ("XMSC_PASSWORD" == name)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "validateProperty(String,Object)", new object[2] { name, "********" });
				}
				else
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "validateProperty(String,Object)", new object[2] { name, value });
				}
			}
			state.checkNotClosed("JMSCC0008");
			if (name == "XMSC_CLIENT_ID")
			{
				if (clientIDFixed)
				{
					JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC3031", null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "setClientID(String)", ex, 1);
					}
					throw ex;
				}
				fixClientID();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "validateProperty(String,Object)");
			}
		}

		/// <summary>
		/// Logs JMSCC0004 at most once for as long as the flag stays true. The flag is read and set
		/// in one locked step, so only the thread that saw false writes the log entry.
		/// </summary>
		internal virtual void logReceiveStoppedConnMsg()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "logReceiveStoppedConnMsg()");
			}
			bool alreadyLogged;
			Monitor.Enter(receiveStoppedConnMsgLoggedLock);
			try
			{
				alreadyLogged = receiveStoppedConnMsgLogged;
				receiveStoppedConnMsgLogged = true;
			}
			finally
			{
				Monitor.Exit(receiveStoppedConnMsgLoggedLock);
			}
			// Logging is done outside the lock so that the log call never holds up other threads
			// checking the flag.
			if (!alreadyLogged)
			{
				JmsErrorUtils.log(this, "logReceiveStoppedConnMsg", "JMSCC0004", null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "logReceiveStoppedConnMsg()");
			}
		}

		/// <summary>
		/// A connection cannot be serialized: writing always throws NotSerializableException.
		/// </summary>
		private void writeObject(java.io.ObjectOutputStream stream)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "writeObject(ObjectOutputStream)", new object[1] { stream });
			}
			java.io.NotSerializableException ex = new java.io.NotSerializableException("com.ibm.msg.client.jms.JmsConnection");
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "writeObject(ObjectOutputStream)", ex);
			}
			throw ex;
		}

		/// <summary>
		/// Deserializing always throws NotSerializableException as well, so no connection can be
		/// rebuilt from a stream.
		/// </summary>
		private void readObject(java.io.ObjectInputStream stream)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "readObject(ObjectInputStream)", new object[1] { stream });
			}
			java.io.NotSerializableException ex = new java.io.NotSerializableException("com.ibm.msg.client.jms.JmsConnection");
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionImpl", "readObject(ObjectInputStream)", ex);
			}
			throw ex;
		}

		// Class set-up hook that callers run first; the static constructor does the work.
		public static void st() { }

		/// <summary>
		/// Serialization constructor that only forwards to the base. None of the fields set by the
		/// public constructor are assigned here.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected JmsConnectionImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		static JmsConnectionImpl()
		{
			// Reads the class's desired assertion status once, so the close() checks cost only a
			// boolean test afterwards.
			assertionsDisabled = !ikvm.@internal.ClassLiteral<JmsConnectionImpl>.Value.desiredAssertionStatus();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsConnectionImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsConnectionImpl.java");
			}
			DEFAULT_DUPS_THRESHOLD = 20;
		}

		/// <summary>
		/// Adapter between the provider's callback interface and the application's handler. It
		/// turns each provider message reference into a JmsMessageReferenceImpl tagged with the
		/// owning connection's type name.
		/// </summary>
		internal sealed class JmsProviderMessageRefHandler : ProviderMessageReferenceHandler
		{
			private JmsMessageReferenceHandler refHandler;

			internal JmsConnectionImpl connection;

			internal JmsProviderMessageRefHandler(JmsConnectionImpl connection, JmsMessageReferenceHandler refHandler)
			{
				this.connection = connection;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageRefHandler", "<init>(JmsMessageReferenceHandler)", new object[1] { refHandler });
				}
				this.refHandler = refHandler;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageRefHandler", "<init>(JmsMessageReferenceHandler)");
				}
			}

			public void endDeliver()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageRefHandler", "endDeliver()");
				}
				// Passes the end-of-delivery signal straight through with no extra work.
				refHandler.endDeliver();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageRefHandler", "endDeliver()");
				}
			}

			public void handleMessageReference(ProviderMessageReference providerMessageReference)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageRefHandler", "handleMessageReference(ProviderMessageReference)", new object[1] { providerMessageReference });
				}
				// The connection-type name is read from the owning connection on every call, so
				// each reference carries the same type as the connection that made the browser.
				JmsMessageReferenceImpl jmsMessageReference = new JmsMessageReferenceImpl(connection.connectionTypeName, providerMessageReference);
				refHandler.handleMessageReference(jmsMessageReference);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageRefHandler", "handleMessageReference(ProviderMessageReference)");
				}
			}
		}
	}
}
