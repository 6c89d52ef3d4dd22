/*
 * Keeps every factory setting as a named entry in the inherited property store and builds
 * connections from those entries. The constructor seeds defaults through
 * initialiseMQConnectionFactory. The public accessors then go through the private read and write
 * helpers, which add tracing; on a failed read they fall back to the type's default value.
 * createConnection asks the common layer for a connection and wraps it in a new MQConnection via
 * setDelegate. getReference and setFromReference turn the same entries into naming addresses and
 * back, so a factory stored in a naming service comes back with its settings.
 */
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
		// Checked by Java serialization when a stored factory is read back. A different value
		// would make earlier serialized factories unreadable.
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
			// A CSIException is swallowed, so class initialisation never fails because of tracing.
			try
			{
				Trace.initialize();
			}
			catch (com.ibm.msg.client.commonservices.CSIException)
			{
			}
		}

		// The string handed to the base is the same provider name that
		// initialiseMQConnectionFactory stores as the connection type name.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public MQConnectionFactory() : base("com.ibm.msg.client.wmq")
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactory", "<init>()");
			// Because the method is virtual, a subclass override runs here, before that subclass's
			// own constructor body.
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
				// These three identify the provider and the object type. They are written before
				// the long list of defaults.
				setStringProperty("XMSC_CONNECTION_TYPE_NAME", "com.ibm.msg.client.wmq");
				setIntProperty("XMSC_CONNECTION_TYPE", 1);
				setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 20);
				// Every setting the getters read starts at its default (admin tools display them,
				// CFBAO "includes the default values"); the numbers come from CommonConstants.
				setIntProperty("version", 7);
				// setTransportType and getTransportType use this entry, so the transport type
				// starts at 0.
				setIntProperty("XMSC_WMQ_CONNECTION_MODE", 0);
				setStringProperty("XMSC_WMQ_QUEUE_MANAGER", "");
				// Host and port start at localhost and 1414, the same port RemoteTCPConnection
				// uses for a connection-name entry that gives none.
				setStringProperty("XMSC_WMQ_HOST_NAME", "localhost");
				setIntProperty("XMSC_WMQ_PORT", 1414);
				setStringProperty("XMSC_WMQ_CHANNEL", "SYSTEM.DEF.SVRCONN");
				// Read by getCCSID and changed by setCCSID. 819 is also the codepage CCDT reads
				// channel tables in.
				setIntProperty("XMSC_WMQ_QMGR_CCSID", 819);
				// getMQConnectionOptions and setMQConnectionOptions use this entry.
				setIntProperty("XMSC_WMQ_CONNECT_OPTIONS", 0);
				// getProviderVersion returns "unspecified" until a setter or reference changes it.
				setStringProperty("XMSC_WMQ_PROVIDER_VERSION", "unspecified");
				setStringProperty("XMSC_WMQ_TEMPORARY_MODEL", "SYSTEM.DEFAULT.MODEL.QUEUE");
				setStringProperty("XMSC_WMQ_TEMP_Q_PREFIX", "");
				setStringProperty("XMSC_WMQ_TEMP_TOPIC_PREFIX", "");
				setIntProperty("failIfQuiesce", 1);
				// Batch size 10 and polling and rescan intervals of 5000 each are what their
				// getters return on a new factory.
				setIntProperty("XMSC_WMQ_MSG_BATCH_SIZE", 10);
				setIntProperty("XMSC_WMQ_POLLING_INTERVAL", 5000);
				setIntProperty("XMSC_WMQ_RESCAN_INTERVAL", 5000);
				setBooleanProperty("XMSC_WMQ_USE_CONNECTION_POOLING", true);
				// setSSLResetCount stores under this name, so the reset count starts at 0.
				setIntProperty("XMSC_WMQ_SSL_KEY_RESETCOUNT", 0);
				setBooleanProperty("XMSC_WMQ_SSL_FIPS_REQUIRED", false);
				// getShareConvAllowed reports 1 on a new factory.
				setIntProperty("XMSC_WMQ_SHARE_CONV_ALLOWED", 1);
				setBooleanProperty("XMSC_WMQ_SYNCPOINT_ALL_GETS", false);
				setBooleanProperty("XMSC_WMQ_TARGET_CLIENT_MATCHING", true);
				setBooleanProperty("XMSC_WMQ_MAP_NAME_STYLE", true);
				setIntProperty("wildcardFormat", 0);
				setIntProperty("XMSC_ASYNC_EXCEPTIONS", -1);
				setIntProperty("XMSC_WMQ_CLIENT_RECONNECT_OPTIONS", 0);
				// getClientReconnectTimeout returns 1800 until a setter changes it.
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
				// getSubscriptionStore reports 2 on a new factory.
				setIntProperty("XMSC_WMQ_SUBSCRIPTION_STORE", 2);
				setIntProperty("multicast", 0);
				setIntProperty("XMSC_RTT_DIRECT_AUTH", 0);
				setIntProperty("XMSC_RTT_PROXY_PORT", 443);
				setIntProperty("XMSC_WMQ_CLONE_SUPPORT", 0);
				// Stored as a long, so getCleanupInterval, which reads it with getLongProperty,
				// finds the type it expects.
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
				// The tag starts as a zero-length array rather than null.
				setBytesProperty("XMSC_WMQ_CONNECTION_TAG", new byte[0]);
			}
			catch (JMSException e)
			{
				// A JMSException from any one setter skips all the defaults that come after it in
				// the list.
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionFactory", "initialiseMQConnectionFactory()", e);
				// The failure is recorded as an FFST with probe XF001001 and not rethrown, so the
				// constructor still completes.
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
			// A non-null password appears in trace only as "********".
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactory", "createCommonConnection(String,String)", new object[] { userid, password != null ? "********" : password });
			// The cast throws InvalidCastException if the base returns something that is not a
			// JmsConnection.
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
			// The wrapper is built first. If createCommonConnection throws, the wrapper is
			// discarded and the exception reaches the caller.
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
			// Same sequence as createConnection(), with the caller's user and password passed
			// through unchanged.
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
			// Only traces, so the XA factories never get an exception from this check.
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
			// Each address's type is used as the property name, so a later address of a type
			// already seen overwrites the earlier value. A BinaryRefAddr written by getReference
			// gives back its byte array here.
			java.util.Enumeration all = @ref.getAll();
			while (all.hasMoreElements())
			{
				RefAddr addr = (RefAddr)all.nextElement();
				object content = addr.getContent();
				// Addresses with null content are skipped, so that property keeps its current
				// value, for example its seeded default.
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
			// Using the runtime class makes a subclass's reference name the subclass. The factory
			// location is null.
			Reference reference = new Reference(java.lang.Object.instancehelper_getClass(this).getName(), ikvm.@internal.ClassLiteral<MQConnectionFactoryFactory>.Value.getName(), null);
			java.util.Enumeration all = base.getReference().getAll();
			while (all.hasMoreElements())
			{
				// Byte settings (the connection tag) keep their bytes: a string form could not be read back.
				RefAddr addr = (RefAddr)all.nextElement();
				// Each property is read again by its address type to decide whether it holds
				// bytes. All other addresses are copied as they are.
				byte[] bytes = getObjectProperty(addr.getType()) as byte[];
				reference.add(bytes != null ? new BinaryRefAddr(addr.getType(), bytes) : addr);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQConnectionFactory", "getReference()", reference);
			return reference;
		}

		// The class name under which the helpers below write their trace.
		private const string CLASSNAME = "com.ibm.mq.jms.MQConnectionFactory";

		// Each accessor below names one property. A getter whose read fails traces the exception
		// and returns the type's default; the typed getters also trace the value they return.
		private T read<T>(string method, System.Func<T> reader)
		{
			// default(T) is 0, false or null, so getPort, for example, returns 0 when the read
			// fails. Only JMSException is caught, so a failed cast inside a reader lambda still
			// propagates.
			T value = default(T);
			try
			{
				value = reader();
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, CLASSNAME, method, e);
			}
			return value;
		}

		private T readTraced<T>(string method, System.Func<T> reader, System.Func<T, object> shown)
		{
			// The value is traced after the read, so a fallback default shows up in trace as well.
			T value = read(method, reader);
			if (Trace.isOn)
				Trace.data(this, CLASSNAME, method, "getter", shown(value));
			return value;
		}

		// The primitive results are boxed into java.lang types only for the trace output.
		private int readInt(string method, string name) => readTraced(method, () => getIntProperty(name), v => java.lang.Integer.valueOf(v));
		private long readLong(string method, string name) => readTraced(method, () => getLongProperty(name), v => java.lang.Long.valueOf(v));
		private bool readBoolean(string method, string name) => readTraced(method, () => getBooleanProperty(name), v => java.lang.Boolean.valueOf(v));
		private string readString(string method, string name) => readTraced(method, () => getStringProperty(name), v => v);
		private byte[] readBytes(string method, string name) => readTraced(method, () => getBytesProperty(name), v => v);

		// A setter traces the value it is given, then stores it under its property.
		private void traceSetter(string method, object value)
		{
			if (Trace.isOn)
				Trace.data(this, CLASSNAME, method, "setter", value);
		}

		// The overload is chosen by the static type of the value. The setter traces first, so a
		// value the store rejects with JMSException still shows in trace before the exception
		// reaches the caller.
		private void write(string method, string name, int value) { traceSetter(method, java.lang.Integer.valueOf(value)); setIntProperty(name, value); }
		private void write(string method, string name, long value) { traceSetter(method, java.lang.Long.valueOf(value)); setLongProperty(name, value); }
		private void write(string method, string name, bool value) { traceSetter(method, java.lang.Boolean.valueOf(value)); setBooleanProperty(name, value); }
		private void write(string method, string name, string value) { traceSetter(method, value); setStringProperty(name, value); }
		private void write(string method, string name, byte[] value) { traceSetter(method, value); setBytesProperty(name, value); }

		// A compression list as its admin text: text stays as it is; a collection of MQCOMPRESS_*
		// numbers becomes their names (a number without one as itself), separated by spaces.
		private static string compressionText(object value, int[] codes, string[] names)
		{
			// Anything that is not a collection goes through "as string": text comes back
			// unchanged, while null or any other object gives null.
			if (!(value is java.util.Collection))
				return value as string;
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			java.util.Iterator iterator = ((java.util.Collection)value).iterator();
			while (iterator.hasNext())
			{
				object item = iterator.next();
				// Array.IndexOf gives the first matching position or -1. An item that is not an
				// Integer counts as unmatched.
				int index = item is java.lang.Integer ? System.Array.IndexOf(codes, ((java.lang.Integer)item).intValue()) : -1;
				if (buffer.length() > 0)
					buffer.append(" ");
				// With the header codes {0, 8}, a collection [0, 8, 5] becomes "NONE SYSTEM 5". An
				// empty collection gives "".
				buffer.append(index >= 0 ? names[index] : java.lang.String.valueOf(item));
			}
			return buffer.toString();
		}

		// The CCDT location is held as a java.net.URL.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setCCDTURL(java.net.URL url)
		{
			traceSetter("setCCDTURL(URL)", url);
			// Stored as the URL object itself, not as text, and read back by a cast in getCCDTURL.
			setObjectProperty("XMSC_WMQ_CCDTURL", url);
		}

		// The value is not traced on read. An entry that is not a URL makes the cast throw
		// InvalidCastException, which read does not catch.
		public virtual java.net.URL getCCDTURL() => read("getCCDTURL()", () => (java.net.URL)getObjectProperty("XMSC_WMQ_CCDTURL"));

		// The header compression list as its admin text, e.g. "NONE SYSTEM"; the connection
		// reads the same property as text or as a collection of MQCOMPRESS_* numbers.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setHdrCompList(string list)
		{
			traceSetter("setHdrCompList(String)", list);
			// The text is stored as it is; it is not checked against the known names here.
			setObjectProperty("XMSC_WMQ_HEADER_COMP", list);
		}

		// Header compression knows only 0 as NONE and 8 as SYSTEM; any other number is shown as
		// itself.
		public virtual string getHdrCompListAsString() => compressionText(read("getHdrCompListAsString()", () => getObjectProperty("XMSC_WMQ_HEADER_COMP")), new int[] { 0, 8 }, new string[] { "NONE", "SYSTEM" });

		// The certificate revocation stores as their LDAP address list in text.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSSLCertStores(string stores) => write("setSSLCertStores(String)", "XMSC_WMQ_SSL_CERT_STORES_STR", stores);
		// Read through read rather than readString, so the value is not traced.
		public virtual string getSSLCertStoresAsString() => read("getSSLCertStoresAsString()", () => getStringProperty("XMSC_WMQ_SSL_CERT_STORES_STR"));

		// From here on the accessors follow one pattern: the setter traces and stores through
		// write, and the getter reads through readString, readInt, readLong or readBoolean. The
		// application name is not seeded by the defaults.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setAppName(string value) => write("setAppName(String)", "XMSC_WMQ_APPNAME", value);
		public virtual string getAppName() => readString("getAppName()", "XMSC_WMQ_APPNAME");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setAsyncExceptions(int value) => write("setAsyncExceptions(int)", "XMSC_ASYNC_EXCEPTIONS", value);
		public virtual int getAsyncExceptions() => readInt("getAsyncExceptions()", "XMSC_ASYNC_EXCEPTIONS");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerCCSubQueue(string value) => write("setBrokerCCSubQueue(String)", "XMSC_WMQ_BROKER_CC_SUBQ", value);
		public virtual string getBrokerCCSubQueue() => readString("getBrokerCCSubQueue()", "XMSC_WMQ_BROKER_CC_SUBQ");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerControlQueue(string value) => write("setBrokerControlQueue(String)", "XMSC_WMQ_BROKER_CONTROLQ", value);
		public virtual string getBrokerControlQueue() => readString("getBrokerControlQueue()", "XMSC_WMQ_BROKER_CONTROLQ");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerPubQueue(string value) => write("setBrokerPubQueue(String)", "XMSC_WMQ_BROKER_PUBQ", value);
		// Seeded as SYSTEM.BROKER.DEFAULT.STREAM.
		public virtual string getBrokerPubQueue() => readString("getBrokerPubQueue()", "XMSC_WMQ_BROKER_PUBQ");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerVersion(int value) => write("setBrokerVersion(int)", "brokerVersion", value);
		public virtual int getBrokerVersion() => readInt("getBrokerVersion()", "brokerVersion");
		// The CCSID is kept under XMSC_WMQ_QMGR_CCSID, not under a name of its own.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setCCSID(int value) => write("setCCSID(int)", "XMSC_WMQ_QMGR_CCSID", value);
		public virtual int getCCSID() => readInt("getCCSID()", "XMSC_WMQ_QMGR_CCSID");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setChannel(string value) => write("setChannel(String)", "XMSC_WMQ_CHANNEL", value);
		public virtual string getChannel() => readString("getChannel()", "XMSC_WMQ_CHANNEL");
		// The long overload of write stores this with setLongProperty, matching the seeded long.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setCleanupInterval(long value) => write("setCleanupInterval(long)", "XMSC_WMQ_CLEANUP_INTERVAL", value);
		public virtual long getCleanupInterval() => readLong("getCleanupInterval()", "XMSC_WMQ_CLEANUP_INTERVAL");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setCleanupLevel(int value) => write("setCleanupLevel(int)", "XMSC_WMQ_CLEANUP_LEVEL", value);
		public virtual int getCleanupLevel() => readInt("getCleanupLevel()", "XMSC_WMQ_CLEANUP_LEVEL");
		// No client ID is seeded by the defaults.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setClientID(string value) => write("setClientID(String)", "XMSC_CLIENT_ID", value);
		public virtual string getClientID() => readString("getClientID()", "XMSC_CLIENT_ID");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setClientReconnectOptions(int value) => write("setClientReconnectOptions(int)", "XMSC_WMQ_CLIENT_RECONNECT_OPTIONS", value);
		public virtual int getClientReconnectOptions() => readInt("getClientReconnectOptions()", "XMSC_WMQ_CLIENT_RECONNECT_OPTIONS");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setCloneSupport(int value) => write("setCloneSupport(int)", "XMSC_WMQ_CLONE_SUPPORT", value);
		public virtual int getCloneSupport() => readInt("getCloneSupport()", "XMSC_WMQ_CLONE_SUPPORT");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setConnTag(byte[] value) => write("setConnTag(byte[])", "XMSC_WMQ_CONNECTION_TAG", value);
		public virtual byte[] getConnTag() => readBytes("getConnTag()", "XMSC_WMQ_CONNECTION_TAG");
		// Not seeded. It is a separate entry from the host and port ones.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setConnectionNameList(string value) => write("setConnectionNameList(String)", "XMSC_WMQ_CONNECTION_NAME_LIST", value);
		public virtual string getConnectionNameList() => readString("getConnectionNameList()", "XMSC_WMQ_CONNECTION_NAME_LIST");
		// The description is kept under XMSC_WMQ_CF_DESCRIPTION.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setDescription(string value) => write("setDescription(String)", "XMSC_WMQ_CF_DESCRIPTION", value);
		public virtual string getDescription() => readString("getDescription()", "XMSC_WMQ_CF_DESCRIPTION");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setDirectAuth(int value) => write("setDirectAuth(int)", "XMSC_RTT_DIRECT_AUTH", value);
		public virtual int getDirectAuth() => readInt("getDirectAuth()", "XMSC_RTT_DIRECT_AUTH");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setFailIfQuiesce(int value) => write("setFailIfQuiesce(int)", "failIfQuiesce", value);
		public virtual int getFailIfQuiesce() => readInt("getFailIfQuiesce()", "failIfQuiesce");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setHostName(string value) => write("setHostName(String)", "XMSC_WMQ_HOST_NAME", value);
		public virtual string getHostName() => readString("getHostName()", "XMSC_WMQ_HOST_NAME");
		// The local address is not seeded by the defaults.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setLocalAddress(string value) => write("setLocalAddress(String)", "XMSC_WMQ_LOCAL_ADDRESS", value);
		public virtual string getLocalAddress() => readString("getLocalAddress()", "XMSC_WMQ_LOCAL_ADDRESS");
		// Kept under XMSC_WMQ_CONNECT_OPTIONS, which is seeded at 0.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMQConnectionOptions(int value) => write("setMQConnectionOptions(int)", "XMSC_WMQ_CONNECT_OPTIONS", value);
		public virtual int getMQConnectionOptions() => readInt("getMQConnectionOptions()", "XMSC_WMQ_CONNECT_OPTIONS");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMapNameStyle(bool value) => write("setMapNameStyle(boolean)", "XMSC_WMQ_MAP_NAME_STYLE", value);
		public virtual bool getMapNameStyle() => readBoolean("getMapNameStyle()", "XMSC_WMQ_MAP_NAME_STYLE");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMaxBufferSize(int value) => write("setMaxBufferSize(int)", "XMSC_WMQ_MAX_BUFFER_SIZE", value);
		public virtual int getMaxBufferSize() => readInt("getMaxBufferSize()", "XMSC_WMQ_MAX_BUFFER_SIZE");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMessageRetention(int value) => write("setMessageRetention(int)", "XMSC_WMQ_MESSAGE_RETENTION", value);
		public virtual int getMessageRetention() => readInt("getMessageRetention()", "XMSC_WMQ_MESSAGE_RETENTION");
		// This setter writes only XMSC_WMQ_MESSAGE_SELECTION; it does not touch mselSet.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMessageSelection(int value) => write("setMessageSelection(int)", "XMSC_WMQ_MESSAGE_SELECTION", value);
		public virtual int getMessageSelection() => readInt("getMessageSelection()", "XMSC_WMQ_MESSAGE_SELECTION");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMsgBatchSize(int value) => write("setMsgBatchSize(int)", "XMSC_WMQ_MSG_BATCH_SIZE", value);
		public virtual int getMsgBatchSize() => readInt("getMsgBatchSize()", "XMSC_WMQ_MSG_BATCH_SIZE");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMulticast(int value) => write("setMulticast(int)", "multicast", value);
		public virtual int getMulticast() => readInt("getMulticast()", "multicast");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setOptimisticPublication(bool value) => write("setOptimisticPublication(boolean)", "XMSC_WMQ_OPT_PUB", value);
		public virtual bool getOptimisticPublication() => readBoolean("getOptimisticPublication()", "XMSC_WMQ_OPT_PUB");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setOutcomeNotification(bool value) => write("setOutcomeNotification(boolean)", "XMSC_WMQ_OUTCOME_NOTIFICATION", value);
		public virtual bool getOutcomeNotification() => readBoolean("getOutcomeNotification()", "XMSC_WMQ_OUTCOME_NOTIFICATION");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setPollingInterval(int value) => write("setPollingInterval(int)", "XMSC_WMQ_POLLING_INTERVAL", value);
		public virtual int getPollingInterval() => readInt("getPollingInterval()", "XMSC_WMQ_POLLING_INTERVAL");
		// This setter writes only XMSC_WMQ_PORT; it does not touch portSet.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setPort(int value) => write("setPort(int)", "XMSC_WMQ_PORT", value);
		public virtual int getPort() => readInt("getPort()", "XMSC_WMQ_PORT");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setProviderVersion(string value) => write("setProviderVersion(String)", "XMSC_WMQ_PROVIDER_VERSION", value);
		public virtual string getProviderVersion() => readString("getProviderVersion()", "XMSC_WMQ_PROVIDER_VERSION");
		// The proxy host name is not seeded, while the proxy port is seeded at 443.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setProxyHostName(string value) => write("setProxyHostName(String)", "XMSC_RTT_PROXY_HOSTNAME", value);
		public virtual string getProxyHostName() => readString("getProxyHostName()", "XMSC_RTT_PROXY_HOSTNAME");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setProxyPort(int value) => write("setProxyPort(int)", "XMSC_RTT_PROXY_PORT", value);
		public virtual int getProxyPort() => readInt("getProxyPort()", "XMSC_RTT_PROXY_PORT");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setPubAckInterval(int value) => write("setPubAckInterval(int)", "XMSC_WMQ_PUB_ACK_INTERVAL", value);
		public virtual int getPubAckInterval() => readInt("getPubAckInterval()", "XMSC_WMQ_PUB_ACK_INTERVAL");
		// The receive exit and its init string are separate entries, and neither is seeded.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setReceiveExit(string value) => write("setReceiveExit(String)", "XMSC_WMQ_RECEIVE_EXIT", value);
		public virtual string getReceiveExit() => readString("getReceiveExit()", "XMSC_WMQ_RECEIVE_EXIT");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setReceiveExitInit(string value) => write("setReceiveExitInit(String)", "XMSC_WMQ_RECEIVE_EXIT_INIT", value);
		public virtual string getReceiveExitInit() => readString("getReceiveExitInit()", "XMSC_WMQ_RECEIVE_EXIT_INIT");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setReceiveIsolation(int value) => write("setReceiveIsolation(int)", "XMSC_WMQ_RECEIVE_ISOLATION", value);
		public virtual int getReceiveIsolation() => readInt("getReceiveIsolation()", "XMSC_WMQ_RECEIVE_ISOLATION");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setRescanInterval(int value) => write("setRescanInterval(int)", "XMSC_WMQ_RESCAN_INTERVAL", value);
		public virtual int getRescanInterval() => readInt("getRescanInterval()", "XMSC_WMQ_RESCAN_INTERVAL");
		// The cipher suite is not seeded by the defaults.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSSLCipherSuite(string value) => write("setSSLCipherSuite(String)", "XMSC_WMQ_SSL_CIPHER_SUITE", value);
		public virtual string getSSLCipherSuite() => readString("getSSLCipherSuite()", "XMSC_WMQ_SSL_CIPHER_SUITE");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSSLFipsRequired(bool value) => write("setSSLFipsRequired(boolean)", "XMSC_WMQ_SSL_FIPS_REQUIRED", value);
		public virtual bool getSSLFipsRequired() => readBoolean("getSSLFipsRequired()", "XMSC_WMQ_SSL_FIPS_REQUIRED");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSSLPeerName(string value) => write("setSSLPeerName(String)", "XMSC_WMQ_SSL_PEER_NAME", value);
		public virtual string getSSLPeerName() => readString("getSSLPeerName()", "XMSC_WMQ_SSL_PEER_NAME");
		// Kept under XMSC_WMQ_SSL_KEY_RESETCOUNT.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSSLResetCount(int value) => write("setSSLResetCount(int)", "XMSC_WMQ_SSL_KEY_RESETCOUNT", value);
		public virtual int getSSLResetCount() => readInt("getSSLResetCount()", "XMSC_WMQ_SSL_KEY_RESETCOUNT");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSecurityExit(string value) => write("setSecurityExit(String)", "XMSC_WMQ_SECURITY_EXIT", value);
		public virtual string getSecurityExit() => readString("getSecurityExit()", "XMSC_WMQ_SECURITY_EXIT");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSecurityExitInit(string value) => write("setSecurityExitInit(String)", "XMSC_WMQ_SECURITY_EXIT_INIT", value);
		public virtual string getSecurityExitInit() => readString("getSecurityExitInit()", "XMSC_WMQ_SECURITY_EXIT_INIT");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSendCheckCount(int value) => write("setSendCheckCount(int)", "XMSC_WMQ_SEND_CHECK_COUNT", value);
		public virtual int getSendCheckCount() => readInt("getSendCheckCount()", "XMSC_WMQ_SEND_CHECK_COUNT");
		// The send exit and its init string, like the security exit pair above, are separate
		// unseeded entries.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSendExit(string value) => write("setSendExit(String)", "XMSC_WMQ_SEND_EXIT", value);
		public virtual string getSendExit() => readString("getSendExit()", "XMSC_WMQ_SEND_EXIT");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSendExitInit(string value) => write("setSendExitInit(String)", "XMSC_WMQ_SEND_EXIT_INIT", value);
		public virtual string getSendExitInit() => readString("getSendExitInit()", "XMSC_WMQ_SEND_EXIT_INIT");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setShareConvAllowed(int value) => write("setShareConvAllowed(int)", "XMSC_WMQ_SHARE_CONV_ALLOWED", value);
		public virtual int getShareConvAllowed() => readInt("getShareConvAllowed()", "XMSC_WMQ_SHARE_CONV_ALLOWED");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSparseSubscriptions(bool value) => write("setSparseSubscriptions(boolean)", "XMSC_WMQ_SPARSE_SUBSCRIPTIONS", value);
		public virtual bool getSparseSubscriptions() => readBoolean("getSparseSubscriptions()", "XMSC_WMQ_SPARSE_SUBSCRIPTIONS");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setStatusRefreshInterval(int value) => write("setStatusRefreshInterval(int)", "XMSC_WMQ_STATUS_REFRESH_INTERVAL", value);
		public virtual int getStatusRefreshInterval() => readInt("getStatusRefreshInterval()", "XMSC_WMQ_STATUS_REFRESH_INTERVAL");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSubscriptionStore(int value) => write("setSubscriptionStore(int)", "XMSC_WMQ_SUBSCRIPTION_STORE", value);
		public virtual int getSubscriptionStore() => readInt("getSubscriptionStore()", "XMSC_WMQ_SUBSCRIPTION_STORE");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setSyncpointAllGets(bool value) => write("setSyncpointAllGets(boolean)", "XMSC_WMQ_SYNCPOINT_ALL_GETS", value);
		public virtual bool getSyncpointAllGets() => readBoolean("getSyncpointAllGets()", "XMSC_WMQ_SYNCPOINT_ALL_GETS");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setTargetClientMatching(bool value) => write("setTargetClientMatching(boolean)", "XMSC_WMQ_TARGET_CLIENT_MATCHING", value);
		public virtual bool getTargetClientMatching() => readBoolean("getTargetClientMatching()", "XMSC_WMQ_TARGET_CLIENT_MATCHING");
		// Both temporary prefixes are seeded by the defaults.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setTempQPrefix(string value) => write("setTempQPrefix(String)", "XMSC_WMQ_TEMP_Q_PREFIX", value);
		public virtual string getTempQPrefix() => readString("getTempQPrefix()", "XMSC_WMQ_TEMP_Q_PREFIX");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setTempTopicPrefix(string value) => write("setTempTopicPrefix(String)", "XMSC_WMQ_TEMP_TOPIC_PREFIX", value);
		public virtual string getTempTopicPrefix() => readString("getTempTopicPrefix()", "XMSC_WMQ_TEMP_TOPIC_PREFIX");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setTemporaryModel(string value) => write("setTemporaryModel(String)", "XMSC_WMQ_TEMPORARY_MODEL", value);
		public virtual string getTemporaryModel() => readString("getTemporaryModel()", "XMSC_WMQ_TEMPORARY_MODEL");
		// The transport type is kept under XMSC_WMQ_CONNECTION_MODE.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setTransportType(int value) => write("setTransportType(int)", "XMSC_WMQ_CONNECTION_MODE", value);
		public virtual int getTransportType() => readInt("getTransportType()", "XMSC_WMQ_CONNECTION_MODE");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setUseConnectionPooling(bool value) => write("setUseConnectionPooling(boolean)", "XMSC_WMQ_USE_CONNECTION_POOLING", value);
		public virtual bool getUseConnectionPooling() => readBoolean("getUseConnectionPooling()", "XMSC_WMQ_USE_CONNECTION_POOLING");
		// There is no setter. The value is the seeded 7 unless a reference or a direct property
		// call replaces it.
		public virtual int getVersion() => readInt("getVersion()", "version");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setWildcardFormat(int value) => write("setWildcardFormat(int)", "wildcardFormat", value);
		public virtual int getWildcardFormat() => readInt("getWildcardFormat()", "wildcardFormat");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setQueueManager(string value) => write("setQueueManager(String)", "XMSC_WMQ_QUEUE_MANAGER", value);
		public virtual string getQueueManager() => readString("getQueueManager()", "XMSC_WMQ_QUEUE_MANAGER");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerQueueManager(string value) => write("setBrokerQueueManager(String)", "XMSC_WMQ_BROKER_QMGR", value);
		public virtual string getBrokerQueueManager() => readString("getBrokerQueueManager()", "XMSC_WMQ_BROKER_QMGR");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBrokerSubQueue(string value) => write("setBrokerSubQueue(String)", "XMSC_WMQ_BROKER_SUBQ", value);
		public virtual string getBrokerSubQueue() => readString("getBrokerSubQueue()", "XMSC_WMQ_BROKER_SUBQ");
		// Seeded at 1800.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setClientReconnectTimeout(int value) => write("setClientReconnectTimeout(int)", "XMSC_WMQ_CLIENT_RECONNECT_TIMEOUT", value);
		public virtual int getClientReconnectTimeout() => readInt("getClientReconnectTimeout()", "XMSC_WMQ_CLIENT_RECONNECT_TIMEOUT");
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setProcessDuration(int value) => write("setProcessDuration(int)", "XMSC_WMQ_PROCESS_DURATION", value);
		// Unlike its neighbours, this getter uses read, so the duration is not traced.
		public virtual int getProcessDuration() => read("getProcessDuration()", () => getIntProperty("XMSC_WMQ_PROCESS_DURATION"));

		// The message compression list as its admin text, e.g. "ZLIBFAST RLE"; the connection
		// reads the same property as text or as a collection of MQCOMPRESS_* numbers.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setMsgCompList(string list)
		{
			traceSetter("setMsgCompList(String)", list);
			// Same scheme as setHdrCompList, but under XMSC_WMQ_MSG_COMP.
			setObjectProperty("XMSC_WMQ_MSG_COMP", list);
		}

		// The codes 0, 1, 2 and 4 map to NONE, RLE, ZLIBFAST and ZLIBHIGH, so [2, 1] becomes
		// "ZLIBFAST RLE".
		public virtual string getMsgCompListAsString() => compressionText(read("getMsgCompListAsString()", () => getObjectProperty("XMSC_WMQ_MSG_COMP")), new int[] { 0, 1, 2, 4 }, new string[] { "NONE", "RLE", "ZLIBFAST", "ZLIBHIGH" });

		// Lets a factory be passed where IKVM's java.io.Serializable value type is expected, by
		// storing the factory in that wrapper.
		[HideFromJava]
		public static implicit operator java.io.Serializable(MQConnectionFactory factory)
		{
			java.io.Serializable serializable;
			serializable.__n419d09ce27d40ccf8a2fb2a7 = factory;
			return serializable;
		}

		// Runs once when the type is initialised and writes the source identifier to trace only if
		// tracing is on at that moment.
		static MQConnectionFactory()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.MQConnectionFactory", "static", "SCCS id", "com.ibm.mq.jms/src/com/ibm/mq/jms/MQConnectionFactory.java");
		}

		// Called by .NET serialization. It hands the data to the base class and adds nothing of
		// its own.
		[HideFromJava]
		protected MQConnectionFactory(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
