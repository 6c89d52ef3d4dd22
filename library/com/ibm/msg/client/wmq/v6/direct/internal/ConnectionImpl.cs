/*
 * Sessions made through createSession(JmsPropertyContext) are kept in a private vector, started at
 * once unless the inherited stopped flag is set, and reached again by start, stop and close, each
 * of which walks a snapshot of that vector. Sessions report their own closing through closed,
 * which drops them from the vector. Exceptions raised by the inherited connection arrive in
 * onException, become JMSExceptions and go to whatever provider listener is set. All typed
 * property accessors and the Map methods delegate to one DHPropertyContext built in the
 * constructor.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using JmsPropertyContext = com.ibm.msg.client.jms.JmsPropertyContext;
	using ProviderConnection = com.ibm.msg.client.provider.ProviderConnection;
	using ProviderConnectionBrowser = com.ibm.msg.client.provider.ProviderConnectionBrowser;
	using ProviderDestination = com.ibm.msg.client.provider.ProviderDestination;
	using ProviderExceptionListener = com.ibm.msg.client.provider.ProviderExceptionListener;
	using ProviderMessageReferenceHandler = com.ibm.msg.client.provider.ProviderMessageReferenceHandler;
	using ProviderMetaData = com.ibm.msg.client.provider.ProviderMetaData;
	using ProviderSession = com.ibm.msg.client.provider.ProviderSession;

	/// <summary>
	/// The direct (broker) connection of the v6 provider: the transport, subscriptions, flow
	/// control and multicast of the disthub2 connection it extends, offered as a provider
	/// connection with its own property context, sessions of this package, and exceptions to the
	/// provider exception listener.
	/// </summary>
	public class ConnectionImpl : com.ibm.disthub2.impl.jms.ConnectionImpl, ProviderConnection
	{
		private const string CLASS = "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionImpl";

		/// <summary>
		/// Built once from the connection properties; every property and Map method below reads or
		/// writes through it.
		/// </summary>
		private readonly DHPropertyContext properties;
		/// <summary>
		/// Null until setExceptionListener is called; while null, deliverException drops
		/// exceptions.
		/// </summary>
		private ProviderExceptionListener providerExceptionListener;
		// The sessions of this connection, closed with it.
		private readonly java.util.Vector sessions = new java.util.Vector();
		// The map message naming style the sessions take over.
		internal bool mapNameStyle;

		/// <summary>
		/// The base constructor receives the transport arguments first; the property context is
		/// only created after it returns.
		/// </summary>
		public ConnectionImpl(string socketType, string hostname, int port, string user, string password, com.ibm.disthub2.impl.client.SessionConfig sessionConfig, JmsPropertyContext connectionProps)
			: base(socketType, hostname, port, user, password, sessionConfig)
		{
			if (Trace.isOn)
			{
				// The password is traced as asterisks, never as its value.
				Trace.entry(this, CLASS, "<init>(String,String,int,String,String,SessionConfig,JmsPropertyContext)", new object[] { socketType, hostname, java.lang.Integer.valueOf(port), user, "********", sessionConfig, connectionProps });
			}
			properties = new DHPropertyContext(connectionProps);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "<init>(String,String,int,String,String,SessionConfig,JmsPropertyContext)");
			}
		}

		/// <summary>
		/// The connection's multicast setting (the "multicast" property; 0, off, when not set),
		/// which a topic whose own setting is -1 takes over.
		/// </summary>
		internal virtual int getMulticast()
		{
			return properties.propertyExists(com.ibm.msg.client.wmq.common.CommonConstants.RTT_MULTICAST) ? properties.getIntProperty(com.ibm.msg.client.wmq.common.CommonConstants.RTT_MULTICAST) : 0;
		}

		/// <summary>Gives a queue of this package its node in the free space heap.</summary>
		public virtual FreeSpaceHeapNode addFreeSpaceHeapNode(int i, MessageQueue mq)
		{
			// The node records this connection and the index i; fsh is the heap inherited from the
			// base connection.
			FreeSpaceHeapNode node = new FreeSpaceHeapNode(this, i);
			// Into the heap first, so the queue never holds a node the heap lacks.
			fsh.put(node);
			// The queue is handed the heap, its own node and this connection together.
			mq.setFreeSpaceHeapStuff(fsh, node, this);
			return node;
		}

		/// <summary>Hands an exception to the provider exception listener (b as the listener takes it).</summary>
		internal virtual void deliverException(javax.jms.JMSException e, bool b)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "deliverException(JMSException,boolean)", new object[] { e, java.lang.Boolean.valueOf(b) });
			}
			// Read into a local once, so a setExceptionListener(null) from another thread between
			// the check and the call cannot cause a null dereference.
			ProviderExceptionListener listener = providerExceptionListener;
			if (listener != null)
			{
				listener.onException(e, b);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "deliverException(JMSException,boolean)");
			}
		}

		/// <summary>
		/// Every exception from the base connection is delivered with false. A JMSException passes
		/// through as is; anything else is wrapped, so an IOException with message "reset" becomes
		/// a JMSException "reset" with the IOException linked.
		/// </summary>
		public override void onException(java.lang.Exception e)
		{
			javax.jms.JMSException je = e as javax.jms.JMSException;
			if (je == null)
			{
				je = new javax.jms.JMSException(e.getMessage());
				je.setLinkedException(e);
			}
			deliverException(je, false);
		}

		/// <summary>
		/// Passing null removes the listener, after which exceptions are dropped.
		/// </summary>
		public virtual void setExceptionListener(ProviderExceptionListener listener)
		{
			if (Trace.isOn)
			{
				Trace.data(this, CLASS, "setExceptionListener(ProviderExceptionListener)", "setter", listener);
			}
			providerExceptionListener = listener;
		}

		public virtual ProviderSession createSession(JmsPropertyContext jpc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "createSession(JmsPropertyContext)", new object[] { jpc });
			}
			// Transacted only when jpc is non-null, has XMSC_TRANSACTED, and that property is
			// true; a null jpc gives a non-transacted session.
			bool transacted = jpc != null && jpc.propertyExists("XMSC_TRANSACTED") && jpc.getBooleanProperty("XMSC_TRANSACTED");
			// Without XMSC_ACKNOWLEDGE_MODE, or with a null jpc, the session uses
			// AUTO_ACKNOWLEDGE.
			int acknowledgeMode = jpc != null && jpc.propertyExists("XMSC_ACKNOWLEDGE_MODE") ? jpc.getIntProperty("XMSC_ACKNOWLEDGE_MODE") : javax.jms.Session.__Fields.AUTO_ACKNOWLEDGE;
			SessionImpl session = new SessionImpl(this, transacted, acknowledgeMode, jpc);
			// Recorded before it is started, so later stop and close calls reach it.
			sessions.addElement(session);
			// stopped is inherited; on a stopped connection the session stays unstarted until
			// start walks the vector.
			if (!stopped)
			{
				session.start();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "createSession(JmsPropertyContext)", session);
			}
			return session;
		}

		/// <summary>A session of this package has closed.</summary>
		internal virtual void closed(SessionImpl session)
		{
			// Removing a session that is not in the vector leaves it unchanged, so repeated close
			// reports are harmless.
			sessions.removeElement(session);
		}

		/// <summary>
		/// The same removal for a session typed as the base package's class.
		/// </summary>
		internal override void closed(com.ibm.disthub2.impl.jms.SessionImpl session)
		{
			sessions.removeElement(session);
		}

		public override void start()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "start()");
			}
			// Cleared before the sessions start, so any session created afterwards is started by
			// createSession itself.
			stopped = false;
			// A snapshot, so a session that calls closed while being started cannot disturb the
			// loop. The cast holds because only createSession adds to the vector, and it adds only
			// this package's SessionImpl.
			object[] current = sessions.toArray();
			for (int i = 0; i < current.Length; i++)
			{
				((SessionImpl)current[i]).start();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "start()");
			}
		}

		public override void stop()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "stop()");
			}
			// Set first, so sessions created while stopping are not started.
			stopped = true;
			object[] current = sessions.toArray();
			for (int i = 0; i < current.Length; i++)
			{
				((SessionImpl)current[i]).stop();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "stop()");
			}
		}

		public override void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "close()");
			}
			// A snapshot, because a closing session that calls back into closed shrinks the vector
			// during the loop.
			object[] current = sessions.toArray();
			for (int i = 0; i < current.Length; i++)
			{
				((SessionImpl)current[i]).close(true);
			}
			// Clears any session still listed after its close, so none outlives the connection.
			sessions.removeAllElements();
			// The base connection closes only after all its sessions have closed.
			base.close();
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "close()");
			}
		}

		/// <summary>
		/// A new metadata object is returned on each call.
		/// </summary>
		ProviderMetaData ProviderConnection.getMetaData()
		{
			return new com.ibm.msg.client.wmq.v6.jms.@internal.MQConnectionMetaData();
		}

		// The direct transport carries topics only: no sessions of the JMS interface, and no
		// connection consumers or connection browsers.
		public override javax.jms.Session createSession(bool transacted, int acknowledgeMode)
		{
			// Callers must use createSession(JmsPropertyContext) instead.
			throw notSupported("createSession(boolean,int)");
		}

		public override javax.jms.ConnectionConsumer createConnectionConsumer(javax.jms.Destination destination, string messageSelector, javax.jms.ServerSessionPool sessionPool, int maxMessages)
		{
			throw notSupported("createConnectionConsumer(Destination,String,ServerSessionPool,int)");
		}

		public override javax.jms.ConnectionConsumer createDurableConnectionConsumer(javax.jms.Topic topic, string subscriptionName, string messageSelector, javax.jms.ServerSessionPool sessionPool, int maxMessages)
		{
			throw notSupported("createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)");
		}

		public virtual ProviderConnectionBrowser createConnectionBrowser(ProviderDestination destination, string selector, ProviderMessageReferenceHandler handler, int quantity)
		{
			throw notSupported("createConnectionBrowser(ProviderDestination,String,ProviderMessageReferenceHandler,int)");
		}

		public virtual ProviderConnectionBrowser createDurableConnectionBrowser(ProviderDestination destination, string subscriptionName, string selector, string queueName, ProviderMessageReferenceHandler handler, int quantity, bool noLocal)
		{
			throw notSupported("createDurableConnectionBrowser(ProviderDestination,String,String,String,ProviderMessageReferenceHandler,int,boolean)");
		}

		/// <summary>
		/// Returned rather than thrown, so each caller writes throw notSupported(...) and the
		/// exception is traced first; the method signature becomes its message.
		/// </summary>
		private javax.jms.JMSException notSupported(string method)
		{
			com.ibm.mq.jms.JMSNotSupportedException e = new com.ibm.mq.jms.JMSNotSupportedException(method);
			if (Trace.isOn)
			{
				Trace.throwing(this, CLASS, method, e);
			}
			return e;
		}

		// Identity, as for any connection object (the Map view does not compare contents).
		public virtual bool equals(object o)
		{
			// Two connections with equal properties are still unequal.
			return object.ReferenceEquals(this, o);
		}

		public virtual int hashCode()
		{
			// The runtime identity hash, consistent with equals and independent of any hashCode
			// override.
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		// The connection's properties.
		public virtual void setCharProperty(string str, char ch)
		{
			properties.setCharProperty(str, ch);
		}

		public virtual void setBooleanProperty(string str, bool b)
		{
			properties.setBooleanProperty(str, b);
		}

		public virtual void setByteProperty(string str, byte b)
		{
			properties.setByteProperty(str, b);
		}

		public virtual void setShortProperty(string str, short s)
		{
			properties.setShortProperty(str, s);
		}

		public virtual void setIntProperty(string str, int i)
		{
			properties.setIntProperty(str, i);
		}

		public virtual void setLongProperty(string str, long l)
		{
			properties.setLongProperty(str, l);
		}

		public virtual void setFloatProperty(string str, float f)
		{
			properties.setFloatProperty(str, f);
		}

		public virtual void setDoubleProperty(string str, double d)
		{
			properties.setDoubleProperty(str, d);
		}

		public virtual void setStringProperty(string str1, string str2)
		{
			properties.setStringProperty(str1, str2);
		}

		public virtual void setObjectProperty(string str, object obj)
		{
			properties.setObjectProperty(str, obj);
		}

		public virtual void setBytesProperty(string str, byte[] barr)
		{
			properties.setBytesProperty(str, barr);
		}

		/// <summary>
		/// Each entry of the map goes to the same property context as the single setters.
		/// </summary>
		public virtual void setBatchProperties(java.util.Map map)
		{
			properties.setBatchProperties(map);
		}

		/// <summary>
		/// Tells a missing property apart from a default value, as getMulticast does.
		/// </summary>
		public virtual bool propertyExists(string str)
		{
			return properties.propertyExists(str);
		}

		public virtual char getCharProperty(string str)
		{
			return properties.getCharProperty(str);
		}

		public virtual bool getBooleanProperty(string str)
		{
			return properties.getBooleanProperty(str);
		}

		public virtual byte getByteProperty(string str)
		{
			return properties.getByteProperty(str);
		}

		public virtual short getShortProperty(string str)
		{
			return properties.getShortProperty(str);
		}

		public virtual int getIntProperty(string str)
		{
			return properties.getIntProperty(str);
		}

		public virtual long getLongProperty(string str)
		{
			return properties.getLongProperty(str);
		}

		public virtual float getFloatProperty(string str)
		{
			return properties.getFloatProperty(str);
		}

		public virtual double getDoubleProperty(string str)
		{
			return properties.getDoubleProperty(str);
		}

		public virtual string getStringProperty(string str)
		{
			return properties.getStringProperty(str);
		}

		public virtual object getObjectProperty(string str)
		{
			return properties.getObjectProperty(str);
		}

		public virtual byte[] getBytesProperty(string str)
		{
			return properties.getBytesProperty(str);
		}

		/// <summary>
		/// Names come from the property context, so they include properties set through the Map
		/// view.
		/// </summary>
		public virtual java.util.Enumeration getPropertyNames()
		{
			return properties.getPropertyNames();
		}

		/// <summary>
		/// The Map view counts the same properties the typed accessors see.
		/// </summary>
		public virtual int size()
		{
			return properties.size();
		}

		public virtual bool isEmpty()
		{
			return properties.isEmpty();
		}

		public virtual bool containsKey(object key)
		{
			return properties.containsKey(key);
		}

		public virtual bool containsValue(object value)
		{
			return properties.containsValue(value);
		}

		public virtual object get(object key)
		{
			return properties.get(key);
		}

		/// <summary>
		/// Puts through the Map view act on the same context as the typed setters.
		/// </summary>
		public virtual object put(object key, object value)
		{
			return properties.put(key, value);
		}

		public virtual object remove(object key)
		{
			return properties.remove(key);
		}

		public virtual void putAll(java.util.Map m)
		{
			properties.putAll(m);
		}

		public virtual void clear()
		{
			// Empties the connection's properties, including the one getMulticast reads, which
			// then gives 0.
			properties.clear();
		}

		public virtual java.util.Set keySet()
		{
			return properties.keySet();
		}

		public virtual java.util.Collection values()
		{
			return properties.values();
		}

		public virtual java.util.Set entrySet()
		{
			// Entries of the property context, as the last part of the Map view.
			return properties.entrySet();
		}
	}
}
