using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using IKVM.Attributes;
using javax.jms;
using javax.naming;

namespace com.ibm.mq.jms
{
	/// <summary>
	/// The WebSphere MQ connection factory: its settings live in the property context it inherits
	/// (each setter and getter names one property), connections are built by the common layer and
	/// handed back wrapped in MQConnection. The queue, topic, XA and RRS factories derive from it.
	/// </summary>
	[Serializable]
	[Implements(new string[] { "javax.jms.ConnectionFactory", "javax.naming.Referenceable", "java.io.Serializable", "com.ibm.msg.client.jms.JmsConnectionFactory" })]
	public class MQConnectionFactory : com.ibm.msg.client.jms.admin.JmsJndiConnectionFactoryImpl, ConnectionFactory, Referenceable, java.io.Serializable.__Interface, JmsConnectionFactory, JmsPropertyContext, JmsReadablePropertyContext, java.util.Map
	{
		internal const long serialVersionUID = 1L; // Value assigned here

		// Whether the port / message selection were set explicitly (JMSCInternal portSet, mselSet); set by the provider's validators.
		internal bool portSet;

		internal bool mselSet;

		// Runs the class initialiser; the subclasses' static constructors call it first.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ev()
		{
		}

		// Called by the destination classes' static constructors: makes sure the tracer is taken from
		// common services; if they are not up yet, Trace keeps a listener that repeats this later.
		internal static void checkTracing()
		{
			try
			{
				Trace.initialize();
			}
			catch (com.ibm.msg.client.commonservices.CSIException)
			{
			}
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public MQConnectionFactory() : base("com.ibm.msg.client.wmq")
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactory", "<init>()");
			initialiseMQConnectionFactory();
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQConnectionFactory", "<init>()");
		}

		// The defaults every WebSphere MQ factory starts from: the provider's connection type and
		// the admin object type of a plain connection factory (subclasses set their own after it).
		protected internal virtual void initialiseMQConnectionFactory()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactory", "initialiseMQConnectionFactory()");
			try
			{
				setStringProperty("XMSC_CONNECTION_TYPE_NAME", "com.ibm.msg.client.wmq");
				setIntProperty("XMSC_CONNECTION_TYPE", 1);
				setShortProperty("XMSC_ADMIN_OBJECT_TYPE", (short)20);
				// Every setting the getters read starts at its default (admin tools display them,
				// CFBAO "includes the default values"); the numbers come from CommonConstants.
				setIntProperty("version", 7);
				setIntProperty("XMSC_WMQ_CONNECTION_MODE", 0);
				setStringProperty("XMSC_WMQ_QUEUE_MANAGER", "");
				setStringProperty("XMSC_WMQ_HOST_NAME", "localhost");
				setIntProperty("XMSC_WMQ_PORT", 1414);
				setStringProperty("XMSC_WMQ_CHANNEL", "SYSTEM.DEF.SVRCONN");
				setIntProperty("XMSC_WMQ_QMGR_CCSID", 819);
				setIntProperty("XMSC_WMQ_CONNECT_OPTIONS", 0);
				setStringProperty("XMSC_WMQ_PROVIDER_VERSION", "unspecified");
				setStringProperty("XMSC_WMQ_TEMPORARY_MODEL", "SYSTEM.DEFAULT.MODEL.QUEUE");
				setStringProperty("XMSC_WMQ_TEMP_Q_PREFIX", "");
				setStringProperty("XMSC_WMQ_TEMP_TOPIC_PREFIX", "");
				setIntProperty("failIfQuiesce", 1);
				setIntProperty("XMSC_WMQ_MSG_BATCH_SIZE", 10);
				setIntProperty("XMSC_WMQ_POLLING_INTERVAL", 5000);
				setIntProperty("XMSC_WMQ_RESCAN_INTERVAL", 5000);
				setBooleanProperty("XMSC_WMQ_USE_CONNECTION_POOLING", true);
				setIntProperty("XMSC_WMQ_SSL_KEY_RESETCOUNT", 0);
				setBooleanProperty("XMSC_WMQ_SSL_FIPS_REQUIRED", false);
				setIntProperty("XMSC_WMQ_SHARE_CONV_ALLOWED", 1);
				setBooleanProperty("XMSC_WMQ_SYNCPOINT_ALL_GETS", false);
				setBooleanProperty("XMSC_WMQ_TARGET_CLIENT_MATCHING", true);
				setBooleanProperty("XMSC_WMQ_MAP_NAME_STYLE", true);
				setIntProperty("wildcardFormat", 0);
				setIntProperty("XMSC_ASYNC_EXCEPTIONS", -1);
				setIntProperty("XMSC_WMQ_CLIENT_RECONNECT_OPTIONS", 0);
				setIntProperty("XMSC_WMQ_CLIENT_RECONNECT_TIMEOUT", 1800);
				setIntProperty("brokerVersion", 0);
				setStringProperty("XMSC_WMQ_BROKER_CONTROLQ", "SYSTEM.BROKER.CONTROL.QUEUE");
				setStringProperty("XMSC_WMQ_BROKER_PUBQ", "SYSTEM.BROKER.DEFAULT.STREAM");
				setStringProperty("XMSC_WMQ_BROKER_SUBQ", "SYSTEM.JMS.ND.SUBSCRIBER.QUEUE");
				setStringProperty("XMSC_WMQ_BROKER_CC_SUBQ", "SYSTEM.JMS.ND.CC.SUBSCRIBER.QUEUE");
				setStringProperty("XMSC_WMQ_BROKER_QMGR", "");
				setIntProperty("XMSC_WMQ_MESSAGE_SELECTION", 0);
				setIntProperty("XMSC_WMQ_PUB_ACK_INTERVAL", 25);
				setIntProperty("XMSC_WMQ_STATUS_REFRESH_INTERVAL", 60000);
				setIntProperty("XMSC_WMQ_SUBSCRIPTION_STORE", 2);
				setIntProperty("multicast", 0);
				setIntProperty("XMSC_RTT_DIRECT_AUTH", 0);
				setIntProperty("XMSC_RTT_PROXY_PORT", 443);
				setIntProperty("XMSC_WMQ_CLONE_SUPPORT", 0);
				setLongProperty("XMSC_WMQ_CLEANUP_INTERVAL", 3600000L);
				setIntProperty("XMSC_WMQ_CLEANUP_LEVEL", 1);
				setIntProperty("XMSC_WMQ_RECEIVE_ISOLATION", 0);
				setIntProperty("XMSC_WMQ_PROCESS_DURATION", 0);
				setBooleanProperty("XMSC_WMQ_OUTCOME_NOTIFICATION", true);
				setBooleanProperty("XMSC_WMQ_OPT_PUB", false);
				setIntProperty("XMSC_WMQ_MAX_BUFFER_SIZE", 1000);
				setBooleanProperty("XMSC_WMQ_SPARSE_SUBSCRIPTIONS", false);
				setIntProperty("XMSC_WMQ_MESSAGE_RETENTION", 1);
				setIntProperty("XMSC_WMQ_SEND_CHECK_COUNT", 0);
				setBytesProperty("XMSC_WMQ_CONNECTION_TAG", new byte[0]);
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "initialiseMQConnectionFactory()", e);
				Trace.ffst(this, "initialiseMQConnectionFactory()", "XF001001", null, null);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQConnectionFactory", "initialiseMQConnectionFactory()");
		}

		// Builds the common layer's connection for this factory's settings; the subclasses wrap it.
		// The common factory's own createConnection is called, not the wrapping override.
		[Throws(new string[] { "javax.jms.JMSException" })]
		protected internal virtual JmsConnection createCommonConnection(string userid, string password)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactory", "createCommonConnection(String,String)", new object[] { userid, password != null ? "********" : password });
			JmsConnection connection = (JmsConnection)base.createConnection(userid, password);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQConnectionFactory", "createCommonConnection(String,String)", connection);
			return connection;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public override Connection createConnection()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactory", "createConnection()");
			MQConnection connection = new MQConnection();
			connection.setDelegate(createCommonConnection(null, null));
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQConnectionFactory", "createConnection()", connection);
			return connection;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public override Connection createConnection(string userID, string password)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactory", "createConnection(String,String)", new object[] { userID, password != null ? "********" : password });
			MQConnection connection = new MQConnection();
			connection.setDelegate(createCommonConnection(userID, password));
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQConnectionFactory", "createConnection(String,String)", connection);
			return connection;
		}

		// Called by the XA factories before they build a connection; every environment this
		// library runs in takes XA connections, so there is nothing to refuse.
		[Throws(new string[] { "javax.jms.JMSException" })]
		protected internal virtual void checkXASupported()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactory", "checkXASupported()");
				Trace.exit(this, "com.ibm.mq.jms.MQConnectionFactory", "checkXASupported()");
			}
		}

		// Rebuilds the settings from a naming reference: every address is one property, its
		// content the value as text (the object factories call this).
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setFromReference(Reference @ref)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactory", "setFromReference(Reference)", new object[] { @ref });
			java.util.Enumeration all = @ref.getAll();
			while (all.hasMoreElements())
			{
				RefAddr addr = (RefAddr)all.nextElement();
				object content = addr.getContent();
				if (content != null)
					setObjectProperty(addr.getType(), content);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQConnectionFactory", "setFromReference(Reference)");
		}

		// The reference names MQConnectionFactoryFactory, which rebuilds this class from it.
		[Throws(new string[] { "javax.naming.NamingException" })]
		public override Reference getReference()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactory", "getReference()");
			Reference reference = new Reference(java.lang.Object.instancehelper_getClass(this).getName(), ikvm.@internal.ClassLiteral<MQConnectionFactoryFactory>.Value.getName(), null);
			java.util.Enumeration all = base.getReference().getAll();
			while (all.hasMoreElements())
			{
				// Byte settings (the connection tag) keep their bytes: a string form could not be read back.
				RefAddr addr = (RefAddr)all.nextElement();
				byte[] bytes = getObjectProperty(addr.getType()) as byte[];
				reference.add(bytes != null ? new BinaryRefAddr(addr.getType(), bytes) : addr);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQConnectionFactory", "getReference()", reference);
			return reference;
		}

		// The CCDT location is held as a java.net.URL.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setCCDTURL(java.net.URL url)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setCCDTURL(URL)", "setter", url);
			setObjectProperty("XMSC_WMQ_CCDTURL", url);
		}

		public virtual java.net.URL getCCDTURL()
		{
			java.net.URL url = null;
			try
			{
				url = (java.net.URL)getObjectProperty("XMSC_WMQ_CCDTURL");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getCCDTURL()", e);
			}
			return url;
		}

		// The header compression list as its admin text, e.g. "NONE SYSTEM"; the connection
		// reads the same property as text or as a collection of MQCOMPRESS_* numbers.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setHdrCompList(string list)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setHdrCompList(String)", "setter", list);
			setObjectProperty("XMSC_WMQ_HEADER_COMP", list);
		}

		public virtual string getHdrCompListAsString()
		{
			string result = null;
			try
			{
				object value = getObjectProperty("XMSC_WMQ_HEADER_COMP");
				if (value is string)
				{
					result = (string)value;
				}
				else if (value is java.util.Collection)
				{
					java.lang.StringBuffer buffer = new java.lang.StringBuffer();
					java.util.Iterator iterator = ((java.util.Collection)value).iterator();
					while (iterator.hasNext())
					{
						object item = iterator.next();
						if (buffer.length() > 0)
							buffer.append(" ");
						if (item is java.lang.Integer && ((java.lang.Integer)item).intValue() == 0)
							buffer.append("NONE");
						else if (item is java.lang.Integer && ((java.lang.Integer)item).intValue() == 8)
							buffer.append("SYSTEM");
						else
							buffer.append(java.lang.String.valueOf(item));
					}
					result = buffer.toString();
				}
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getHdrCompListAsString()", e);
			}
			return result;
		}

		// The certificate revocation stores as their LDAP address list in text.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSSLCertStores(string stores)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSSLCertStores(String)", "setter", stores);
			setStringProperty("XMSC_WMQ_SSL_CERT_STORES_STR", stores);
		}

		public virtual string getSSLCertStoresAsString()
		{
			string stores = null;
			try
			{
				stores = getStringProperty("XMSC_WMQ_SSL_CERT_STORES_STR");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSSLCertStoresAsString()", e);
			}
			return stores;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setAppName(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setAppName(String)", "setter", value);
			setStringProperty("XMSC_WMQ_APPNAME", value);
		}

		public virtual string getAppName()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_APPNAME");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getAppName()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getAppName()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setAsyncExceptions(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setAsyncExceptions(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_ASYNC_EXCEPTIONS", value);
		}

		public virtual int getAsyncExceptions()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_ASYNC_EXCEPTIONS");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getAsyncExceptions()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getAsyncExceptions()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerCCSubQueue(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setBrokerCCSubQueue(String)", "setter", value);
			setStringProperty("XMSC_WMQ_BROKER_CC_SUBQ", value);
		}

		public virtual string getBrokerCCSubQueue()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_BROKER_CC_SUBQ");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerCCSubQueue()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerCCSubQueue()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerControlQueue(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setBrokerControlQueue(String)", "setter", value);
			setStringProperty("XMSC_WMQ_BROKER_CONTROLQ", value);
		}

		public virtual string getBrokerControlQueue()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_BROKER_CONTROLQ");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerControlQueue()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerControlQueue()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerPubQueue(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setBrokerPubQueue(String)", "setter", value);
			setStringProperty("XMSC_WMQ_BROKER_PUBQ", value);
		}

		public virtual string getBrokerPubQueue()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_BROKER_PUBQ");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerPubQueue()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerPubQueue()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerVersion(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setBrokerVersion(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("brokerVersion", value);
		}

		public virtual int getBrokerVersion()
		{
			int value = 0;
			try
			{
				value = getIntProperty("brokerVersion");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerVersion()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerVersion()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setCCSID(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setCCSID(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_QMGR_CCSID", value);
		}

		public virtual int getCCSID()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_QMGR_CCSID");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getCCSID()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getCCSID()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setChannel(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setChannel(String)", "setter", value);
			setStringProperty("XMSC_WMQ_CHANNEL", value);
		}

		public virtual string getChannel()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_CHANNEL");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getChannel()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getChannel()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setCleanupInterval(long value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setCleanupInterval(long)", "setter", java.lang.Long.valueOf(value));
			setLongProperty("XMSC_WMQ_CLEANUP_INTERVAL", value);
		}

		public virtual long getCleanupInterval()
		{
			long value = 0L;
			try
			{
				value = getLongProperty("XMSC_WMQ_CLEANUP_INTERVAL");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getCleanupInterval()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getCleanupInterval()", "getter", java.lang.Long.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setCleanupLevel(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setCleanupLevel(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_CLEANUP_LEVEL", value);
		}

		public virtual int getCleanupLevel()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_CLEANUP_LEVEL");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getCleanupLevel()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getCleanupLevel()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setClientID(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setClientID(String)", "setter", value);
			setStringProperty("XMSC_CLIENT_ID", value);
		}

		public virtual string getClientID()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_CLIENT_ID");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getClientID()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getClientID()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setClientReconnectOptions(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setClientReconnectOptions(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_CLIENT_RECONNECT_OPTIONS", value);
		}

		public virtual int getClientReconnectOptions()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_CLIENT_RECONNECT_OPTIONS");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getClientReconnectOptions()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getClientReconnectOptions()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setCloneSupport(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setCloneSupport(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_CLONE_SUPPORT", value);
		}

		public virtual int getCloneSupport()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_CLONE_SUPPORT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getCloneSupport()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getCloneSupport()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setConnTag(byte[] value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setConnTag(byte[])", "setter", value);
			setBytesProperty("XMSC_WMQ_CONNECTION_TAG", value);
		}

		public virtual byte[] getConnTag()
		{
			byte[] value = null;
			try
			{
				value = getBytesProperty("XMSC_WMQ_CONNECTION_TAG");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getConnTag()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getConnTag()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setConnectionNameList(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setConnectionNameList(String)", "setter", value);
			setStringProperty("XMSC_WMQ_CONNECTION_NAME_LIST", value);
		}

		public virtual string getConnectionNameList()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_CONNECTION_NAME_LIST");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getConnectionNameList()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getConnectionNameList()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setDescription(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setDescription(String)", "setter", value);
			setStringProperty("XMSC_WMQ_CF_DESCRIPTION", value);
		}

		public virtual string getDescription()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_CF_DESCRIPTION");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getDescription()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getDescription()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setDirectAuth(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setDirectAuth(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_RTT_DIRECT_AUTH", value);
		}

		public virtual int getDirectAuth()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_RTT_DIRECT_AUTH");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getDirectAuth()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getDirectAuth()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setFailIfQuiesce(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setFailIfQuiesce(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("failIfQuiesce", value);
		}

		public virtual int getFailIfQuiesce()
		{
			int value = 0;
			try
			{
				value = getIntProperty("failIfQuiesce");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getFailIfQuiesce()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getFailIfQuiesce()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setHostName(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setHostName(String)", "setter", value);
			setStringProperty("XMSC_WMQ_HOST_NAME", value);
		}

		public virtual string getHostName()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_HOST_NAME");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getHostName()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getHostName()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setLocalAddress(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setLocalAddress(String)", "setter", value);
			setStringProperty("XMSC_WMQ_LOCAL_ADDRESS", value);
		}

		public virtual string getLocalAddress()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_LOCAL_ADDRESS");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getLocalAddress()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getLocalAddress()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMQConnectionOptions(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setMQConnectionOptions(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_CONNECT_OPTIONS", value);
		}

		public virtual int getMQConnectionOptions()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_CONNECT_OPTIONS");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getMQConnectionOptions()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getMQConnectionOptions()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMapNameStyle(bool value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setMapNameStyle(boolean)", "setter", java.lang.Boolean.valueOf(value));
			setBooleanProperty("XMSC_WMQ_MAP_NAME_STYLE", value);
		}

		public virtual bool getMapNameStyle()
		{
			bool value = false;
			try
			{
				value = getBooleanProperty("XMSC_WMQ_MAP_NAME_STYLE");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getMapNameStyle()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getMapNameStyle()", "getter", java.lang.Boolean.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMaxBufferSize(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setMaxBufferSize(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_MAX_BUFFER_SIZE", value);
		}

		public virtual int getMaxBufferSize()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_MAX_BUFFER_SIZE");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getMaxBufferSize()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getMaxBufferSize()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMessageRetention(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setMessageRetention(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_MESSAGE_RETENTION", value);
		}

		public virtual int getMessageRetention()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_MESSAGE_RETENTION");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getMessageRetention()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getMessageRetention()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMessageSelection(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setMessageSelection(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_MESSAGE_SELECTION", value);
		}

		public virtual int getMessageSelection()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_MESSAGE_SELECTION");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getMessageSelection()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getMessageSelection()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMsgBatchSize(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setMsgBatchSize(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_MSG_BATCH_SIZE", value);
		}

		public virtual int getMsgBatchSize()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_MSG_BATCH_SIZE");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getMsgBatchSize()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getMsgBatchSize()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMulticast(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setMulticast(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("multicast", value);
		}

		public virtual int getMulticast()
		{
			int value = 0;
			try
			{
				value = getIntProperty("multicast");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getMulticast()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getMulticast()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setOptimisticPublication(bool value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setOptimisticPublication(boolean)", "setter", java.lang.Boolean.valueOf(value));
			setBooleanProperty("XMSC_WMQ_OPT_PUB", value);
		}

		public virtual bool getOptimisticPublication()
		{
			bool value = false;
			try
			{
				value = getBooleanProperty("XMSC_WMQ_OPT_PUB");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getOptimisticPublication()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getOptimisticPublication()", "getter", java.lang.Boolean.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setOutcomeNotification(bool value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setOutcomeNotification(boolean)", "setter", java.lang.Boolean.valueOf(value));
			setBooleanProperty("XMSC_WMQ_OUTCOME_NOTIFICATION", value);
		}

		public virtual bool getOutcomeNotification()
		{
			bool value = false;
			try
			{
				value = getBooleanProperty("XMSC_WMQ_OUTCOME_NOTIFICATION");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getOutcomeNotification()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getOutcomeNotification()", "getter", java.lang.Boolean.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setPollingInterval(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setPollingInterval(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_POLLING_INTERVAL", value);
		}

		public virtual int getPollingInterval()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_POLLING_INTERVAL");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getPollingInterval()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getPollingInterval()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setPort(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setPort(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_PORT", value);
		}

		public virtual int getPort()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_PORT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getPort()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getPort()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setProviderVersion(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setProviderVersion(String)", "setter", value);
			setStringProperty("XMSC_WMQ_PROVIDER_VERSION", value);
		}

		public virtual string getProviderVersion()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_PROVIDER_VERSION");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getProviderVersion()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getProviderVersion()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setProxyHostName(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setProxyHostName(String)", "setter", value);
			setStringProperty("XMSC_RTT_PROXY_HOSTNAME", value);
		}

		public virtual string getProxyHostName()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_RTT_PROXY_HOSTNAME");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getProxyHostName()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getProxyHostName()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setProxyPort(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setProxyPort(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_RTT_PROXY_PORT", value);
		}

		public virtual int getProxyPort()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_RTT_PROXY_PORT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getProxyPort()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getProxyPort()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setPubAckInterval(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setPubAckInterval(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_PUB_ACK_INTERVAL", value);
		}

		public virtual int getPubAckInterval()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_PUB_ACK_INTERVAL");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getPubAckInterval()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getPubAckInterval()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setReceiveExit(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setReceiveExit(String)", "setter", value);
			setStringProperty("XMSC_WMQ_RECEIVE_EXIT", value);
		}

		public virtual string getReceiveExit()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_RECEIVE_EXIT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getReceiveExit()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getReceiveExit()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setReceiveExitInit(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setReceiveExitInit(String)", "setter", value);
			setStringProperty("XMSC_WMQ_RECEIVE_EXIT_INIT", value);
		}

		public virtual string getReceiveExitInit()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_RECEIVE_EXIT_INIT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getReceiveExitInit()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getReceiveExitInit()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setReceiveIsolation(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setReceiveIsolation(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_RECEIVE_ISOLATION", value);
		}

		public virtual int getReceiveIsolation()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_RECEIVE_ISOLATION");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getReceiveIsolation()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getReceiveIsolation()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setRescanInterval(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setRescanInterval(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_RESCAN_INTERVAL", value);
		}

		public virtual int getRescanInterval()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_RESCAN_INTERVAL");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getRescanInterval()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getRescanInterval()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSSLCipherSuite(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSSLCipherSuite(String)", "setter", value);
			setStringProperty("XMSC_WMQ_SSL_CIPHER_SUITE", value);
		}

		public virtual string getSSLCipherSuite()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_SSL_CIPHER_SUITE");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSSLCipherSuite()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSSLCipherSuite()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSSLFipsRequired(bool value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSSLFipsRequired(boolean)", "setter", java.lang.Boolean.valueOf(value));
			setBooleanProperty("XMSC_WMQ_SSL_FIPS_REQUIRED", value);
		}

		public virtual bool getSSLFipsRequired()
		{
			bool value = false;
			try
			{
				value = getBooleanProperty("XMSC_WMQ_SSL_FIPS_REQUIRED");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSSLFipsRequired()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSSLFipsRequired()", "getter", java.lang.Boolean.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSSLPeerName(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSSLPeerName(String)", "setter", value);
			setStringProperty("XMSC_WMQ_SSL_PEER_NAME", value);
		}

		public virtual string getSSLPeerName()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_SSL_PEER_NAME");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSSLPeerName()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSSLPeerName()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSSLResetCount(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSSLResetCount(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_SSL_KEY_RESETCOUNT", value);
		}

		public virtual int getSSLResetCount()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_SSL_KEY_RESETCOUNT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSSLResetCount()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSSLResetCount()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSecurityExit(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSecurityExit(String)", "setter", value);
			setStringProperty("XMSC_WMQ_SECURITY_EXIT", value);
		}

		public virtual string getSecurityExit()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_SECURITY_EXIT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSecurityExit()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSecurityExit()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSecurityExitInit(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSecurityExitInit(String)", "setter", value);
			setStringProperty("XMSC_WMQ_SECURITY_EXIT_INIT", value);
		}

		public virtual string getSecurityExitInit()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_SECURITY_EXIT_INIT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSecurityExitInit()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSecurityExitInit()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSendCheckCount(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSendCheckCount(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_SEND_CHECK_COUNT", value);
		}

		public virtual int getSendCheckCount()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_SEND_CHECK_COUNT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSendCheckCount()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSendCheckCount()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSendExit(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSendExit(String)", "setter", value);
			setStringProperty("XMSC_WMQ_SEND_EXIT", value);
		}

		public virtual string getSendExit()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_SEND_EXIT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSendExit()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSendExit()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSendExitInit(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSendExitInit(String)", "setter", value);
			setStringProperty("XMSC_WMQ_SEND_EXIT_INIT", value);
		}

		public virtual string getSendExitInit()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_SEND_EXIT_INIT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSendExitInit()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSendExitInit()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setShareConvAllowed(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setShareConvAllowed(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_SHARE_CONV_ALLOWED", value);
		}

		public virtual int getShareConvAllowed()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_SHARE_CONV_ALLOWED");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getShareConvAllowed()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getShareConvAllowed()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSparseSubscriptions(bool value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSparseSubscriptions(boolean)", "setter", java.lang.Boolean.valueOf(value));
			setBooleanProperty("XMSC_WMQ_SPARSE_SUBSCRIPTIONS", value);
		}

		public virtual bool getSparseSubscriptions()
		{
			bool value = false;
			try
			{
				value = getBooleanProperty("XMSC_WMQ_SPARSE_SUBSCRIPTIONS");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSparseSubscriptions()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSparseSubscriptions()", "getter", java.lang.Boolean.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setStatusRefreshInterval(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setStatusRefreshInterval(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_STATUS_REFRESH_INTERVAL", value);
		}

		public virtual int getStatusRefreshInterval()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_STATUS_REFRESH_INTERVAL");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getStatusRefreshInterval()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getStatusRefreshInterval()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSubscriptionStore(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSubscriptionStore(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_SUBSCRIPTION_STORE", value);
		}

		public virtual int getSubscriptionStore()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_SUBSCRIPTION_STORE");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSubscriptionStore()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSubscriptionStore()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSyncpointAllGets(bool value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setSyncpointAllGets(boolean)", "setter", java.lang.Boolean.valueOf(value));
			setBooleanProperty("XMSC_WMQ_SYNCPOINT_ALL_GETS", value);
		}

		public virtual bool getSyncpointAllGets()
		{
			bool value = false;
			try
			{
				value = getBooleanProperty("XMSC_WMQ_SYNCPOINT_ALL_GETS");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getSyncpointAllGets()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getSyncpointAllGets()", "getter", java.lang.Boolean.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setTargetClientMatching(bool value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setTargetClientMatching(boolean)", "setter", java.lang.Boolean.valueOf(value));
			setBooleanProperty("XMSC_WMQ_TARGET_CLIENT_MATCHING", value);
		}

		public virtual bool getTargetClientMatching()
		{
			bool value = false;
			try
			{
				value = getBooleanProperty("XMSC_WMQ_TARGET_CLIENT_MATCHING");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getTargetClientMatching()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getTargetClientMatching()", "getter", java.lang.Boolean.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setTempQPrefix(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setTempQPrefix(String)", "setter", value);
			setStringProperty("XMSC_WMQ_TEMP_Q_PREFIX", value);
		}

		public virtual string getTempQPrefix()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_TEMP_Q_PREFIX");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getTempQPrefix()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getTempQPrefix()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setTempTopicPrefix(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setTempTopicPrefix(String)", "setter", value);
			setStringProperty("XMSC_WMQ_TEMP_TOPIC_PREFIX", value);
		}

		public virtual string getTempTopicPrefix()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_TEMP_TOPIC_PREFIX");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getTempTopicPrefix()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getTempTopicPrefix()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setTemporaryModel(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setTemporaryModel(String)", "setter", value);
			setStringProperty("XMSC_WMQ_TEMPORARY_MODEL", value);
		}

		public virtual string getTemporaryModel()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_TEMPORARY_MODEL");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getTemporaryModel()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getTemporaryModel()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setTransportType(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setTransportType(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_CONNECTION_MODE", value);
		}

		public virtual int getTransportType()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_CONNECTION_MODE");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getTransportType()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getTransportType()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setUseConnectionPooling(bool value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setUseConnectionPooling(boolean)", "setter", java.lang.Boolean.valueOf(value));
			setBooleanProperty("XMSC_WMQ_USE_CONNECTION_POOLING", value);
		}

		public virtual bool getUseConnectionPooling()
		{
			bool value = false;
			try
			{
				value = getBooleanProperty("XMSC_WMQ_USE_CONNECTION_POOLING");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getUseConnectionPooling()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getUseConnectionPooling()", "getter", java.lang.Boolean.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setVersion(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setVersion(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("version", value);
		}

		public virtual int getVersion()
		{
			int value = 0;
			try
			{
				value = getIntProperty("version");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getVersion()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getVersion()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setWildcardFormat(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setWildcardFormat(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("wildcardFormat", value);
		}

		public virtual int getWildcardFormat()
		{
			int value = 0;
			try
			{
				value = getIntProperty("wildcardFormat");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getWildcardFormat()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getWildcardFormat()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setQueueManager(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setQueueManager(String)", "setter", value);
			setStringProperty("XMSC_WMQ_QUEUE_MANAGER", value);
		}

		public virtual string getQueueManager()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_QUEUE_MANAGER");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getQueueManager()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getQueueManager()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerQueueManager(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setBrokerQueueManager(String)", "setter", value);
			setStringProperty("XMSC_WMQ_BROKER_QMGR", value);
		}

		public virtual string getBrokerQueueManager()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_BROKER_QMGR");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerQueueManager()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerQueueManager()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerSubQueue(string value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setBrokerSubQueue(String)", "setter", value);
			setStringProperty("XMSC_WMQ_BROKER_SUBQ", value);
		}

		public virtual string getBrokerSubQueue()
		{
			string value = null;
			try
			{
				value = getStringProperty("XMSC_WMQ_BROKER_SUBQ");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerSubQueue()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getBrokerSubQueue()", "getter", value);
			return value;
		}
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setClientReconnectTimeout(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setClientReconnectTimeout(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_CLIENT_RECONNECT_TIMEOUT", value);
		}

		public virtual int getClientReconnectTimeout()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_CLIENT_RECONNECT_TIMEOUT");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getClientReconnectTimeout()", e);
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "getClientReconnectTimeout()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setProcessDuration(int value)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setProcessDuration(int)", "setter", java.lang.Integer.valueOf(value));
			setIntProperty("XMSC_WMQ_PROCESS_DURATION", value);
		}

		public virtual int getProcessDuration()
		{
			int value = 0;
			try
			{
				value = getIntProperty("XMSC_WMQ_PROCESS_DURATION");
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getProcessDuration()", e);
			}
			return value;
		}

		// The message compression list as its admin text, e.g. "ZLIBFAST RLE"; the connection
		// reads the same property as text or as a collection of MQCOMPRESS_* numbers.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMsgCompList(string list)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQConnectionFactory", "setMsgCompList(String)", "setter", list);
			setObjectProperty("XMSC_WMQ_MSG_COMP", list);
		}

		public virtual string getMsgCompListAsString()
		{
			string result = null;
			try
			{
				object value = getObjectProperty("XMSC_WMQ_MSG_COMP");
				if (value is string)
				{
					result = (string)value;
				}
				else if (value is java.util.Collection)
				{
					java.lang.StringBuffer buffer = new java.lang.StringBuffer();
					java.util.Iterator iterator = ((java.util.Collection)value).iterator();
					while (iterator.hasNext())
					{
						object item = iterator.next();
						int code = (item is java.lang.Integer) ? ((java.lang.Integer)item).intValue() : -1;
						if (buffer.length() > 0)
							buffer.append(" ");
						buffer.append(code == 0 ? "NONE" : code == 1 ? "RLE" : code == 2 ? "ZLIBFAST" : code == 4 ? "ZLIBHIGH" : java.lang.String.valueOf(item));
					}
					result = buffer.toString();
				}
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "getMsgCompListAsString()", e);
			}
			return result;
		}

		[HideFromJava]
		public static implicit operator java.io.Serializable(MQConnectionFactory factory)
		{
			java.io.Serializable serializable;
			serializable.__n419d09ce27d40ccf8a2fb2a7 = factory;
			return serializable;
		}

		static MQConnectionFactory()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.MQConnectionFactory", "static", "SCCS id", "com.ibm.mq.jms/src/com/ibm/mq/jms/MQConnectionFactory.java");
		}

		[HideFromJava]
		protected MQConnectionFactory(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
