/*
 * Opens and owns one queue manager connection for the messaging provider. The constructor reads
 * the connection properties, builds the connect options (adding a client channel definition, or a
 * CCDT URL, in connection mode 1), then connects and optionally authenticates, and only then
 * creates the consumer-owner shadow that the browser-facing members delegate to. Sessions,
 * browsers and temporary destinations all issue MQI calls on the single hconn kept here. Temporary
 * queue handles are tracked in a map guarded by its own lock, so close can purge any still open
 * before disconnecting.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;
using ikvm.@internal;
using JMSException = javax.jms.JMSException;

namespace com.ibm.msg.client.wmq.@internal
{
	/// <summary>
	/// The provider's connection to a queue manager: connects in the constructor (bindings or
	/// client, the channel definition taken from the factory's properties), and hands its handle,
	/// connect options and MQI to the sessions, which connect as its children. It owns the
	/// connection browsers (as their consumer owner), the temporary queues opened on its handle,
	/// and the exception listener that failures on any of its handles are reported to.
	/// </summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Implements(new string[] { "com.ibm.msg.client.provider.ProviderConnection", "com.ibm.msg.client.wmq.common.internal.WMQCommonConnection", "com.ibm.msg.client.wmq.common.internal.WMQConsumerOwner" })]
	public class WMQConnection : WMQPropertyContext, WMQCommonConnection, ProviderConnection, WMQConsumerOwner, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		private const long serialVersionUID = 1L; // Value assigned here
		private const string CLASSNAME = "com.ibm.msg.client.wmq.internal.WMQConnection";

		// Fields marked NonSerialized are not filled in by the serialization constructor at the
		// end of the class, which only passes the data to the base class.
		[NonSerialized]
		private JmqiEnvironment jmqiEnvironment;
		[NonSerialized]
		private JmqiMQ jmqiMQ;
		// Key under which getThreadLocalStorage looks up this component's thread-local storage in
		// the environment.
		private int jmqiCompId;
		[NonSerialized]
		private JmqiConnectOptions jmqiConnectOptions;
		// Holds the client channel definition in connection mode 1 when no CCDT URL is given;
		// otherwise no client connection is set on it.
		[NonSerialized]
		private MQCNO connectOptions;
		// Assigned only when both the connect and any authenticate call succeed, so after a failed
		// connect it stays unset and the constructor throws.
		[NonSerialized]
		private Hconn hconn;
		// Empty string rather than null when the property is unset, so toString, the temporary
		// topic name and the inserts never see null.
		private string queueManagerName;
		[NonSerialized]
		private WMQConsumerOwnerShadow helper;
		// Created before connect so it exists even though the shadow built after connect is what
		// uses the connection.
		[NonSerialized]
		private WMQHobjCache hobjCache;
		[NonSerialized]
		private ProviderExceptionListener exceptionListener;
		// A separate lock from the one close takes on this, so setting or reading the listener
		// never waits on a close in progress.
		private readonly object exceptionListenerLock = new object();
		private bool closed;
		/// <summary>Temporary queues opened on this handle, by name, with their open object handle.</summary>
		[NonSerialized]
		private java.util.HashMap temporaryQueues = new java.util.HashMap();
		// Incremented under the temporaryQueues lock so concurrent temporary topic creations each
		// get a distinct suffix.
		private int temporaryTopicCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public WMQConnection(JmqiEnvironment jmqiEnvironment, JmqiMQ jmqiMQ, int jmqiCompId, JmsPropertyContext connectionProps) : base(connectionProps)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "<init>(JmqiEnvironment,JmqiMQ,int,JmsPropertyContext)", new object[] { jmqiEnvironment, jmqiMQ, java.lang.Integer.valueOf(jmqiCompId), connectionProps });
			}
			// The MQI objects are stored before connect, which uses them; the shadow is built only
			// after connect because it needs the resolved queue manager name.
			this.jmqiEnvironment = jmqiEnvironment;
			this.jmqiMQ = jmqiMQ;
			this.jmqiCompId = jmqiCompId;
			hobjCache = new WMQHobjCache();
			connect();
			helper = new WMQConsumerOwnerShadow(this, queueManagerName);
			// Registered for diagnostics only after a successful connect; close removes it again.
			WMQFFSTInfo.addConnection(this);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "<init>(JmqiEnvironment,JmqiMQ,int,JmsPropertyContext)");
			}
		}

		/// <summary>Builds the connect options from the properties and connects; the failure is thrown as JMSWMQ0018.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void connect()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "connect()");
			}
			queueManagerName = getStringProperty("XMSC_WMQ_QUEUE_MANAGER");
			if (queueManagerName == null)
			{
				queueManagerName = "";
			}
			jmqiConnectOptions = ((JmqiSystemEnvironment)jmqiEnvironment).newJmqiConnectOptions();
			string userId = getStringProperty("XMSC_USERID");
			// An empty user id or password is left off the options, so authentication is skipped
			// later.
			if (userId != null && java.lang.String.instancehelper_length(userId) > 0)
			{
				jmqiConnectOptions.setUserIdentifier(userId);
			}
			string password = getStringProperty("XMSC_PASSWORD");
			if (password != null && java.lang.String.instancehelper_length(password) > 0)
			{
				jmqiConnectOptions.setPassword(password);
			}
			jmqiConnectOptions.setApplicationName(getStringProperty("XMSC_WMQ_APPNAME"));
			string ccdtUrl = getStringProperty("XMSC_WMQ_CCDTURL");
			connectOptions = jmqiEnvironment.newMQCNO();
			// Only mode 1 configures a client connection; in any other mode the MQCNO is passed
			// with no channel definition.
			if (getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 1)
			{
				// A CCDT URL takes precedence, and the channel, host, port and local address
				// properties are then ignored. A malformed URL becomes a JMSException with the
				// parse error linked as its cause.
				if (ccdtUrl != null)
				{
					try
					{
						jmqiConnectOptions.setCcdtUrl(new java.net.URL(ccdtUrl));
					}
					catch (java.net.MalformedURLException e)
					{
						JMSException je = new JMSException(e.getMessage());
						je.setLinkedException(e);
						throw je;
					}
				}
				else
				{
					com.ibm.mq.exits.MQCD cd = jmqiEnvironment.newMQCD();
					cd.setTransportType(2);
					cd.setChannelName(getStringProperty("XMSC_WMQ_CHANNEL"));
					cd.setQMgrName(queueManagerName);
					// Yields "host(port)" entries separated by commas, built by
					// connectionNameList.
					cd.setConnectionName(connectionNameList());
					// 104857600 bytes is 100 MiB, the largest message the channel definition
					// allows.
					cd.setMaxMsgLength(104857600);
					string localAddress = getStringProperty("XMSC_WMQ_LOCAL_ADDRESS");
					if (localAddress != null)
					{
						cd.setLocalAddress(localAddress);
					}
					connectOptions.setClientConn(cd);
				}
			}
			connectToQueueManager(out int compCode, out int reason);
			if (compCode != com.ibm.mq.constants.CMQC.MQCC_OK)
			{
				// A reason/completion pair that should never occur also writes an FFST record with
				// the options used, but the same JMSWMQ0018 exception is still thrown afterwards.
				if (Reason.isImpossibleReason(reason, compCode))
				{
					java.util.HashMap ffst = new java.util.HashMap();
					ffst.put("reason", java.lang.Integer.valueOf(reason));
					ffst.put("compcode", java.lang.Integer.valueOf(compCode));
					ffst.put("queuemanager", queueManagerName);
					ffst.put("jmqiConnOpts", jmqiConnectOptions);
					ffst.put("connOpts", connectOptions);
					Trace.ffst(this, "<init>(JmqiEnvironment,JmqiMQ,int,JmsPropertyContext)", "XN001001", ffst, ClassLiteral<JMSException>.Value);
				}
				java.util.HashMap inserts = new java.util.HashMap();
				inserts.put("XMSC_INSERT_QUEUE_MANAGER", queueManagerName);
				// The connection mode goes into the inserts as a string here, while it was read as
				// an int above to pick the branch.
				inserts.put("XMSC_WMQ_CONNECTION_MODE", getStringProperty("XMSC_WMQ_CONNECTION_MODE"));
				inserts.put("XMSC_WMQ_HOST_NAME", connectionNameList());
				JMSException ex = Reason.createException("JMSWMQ0018", inserts, reason, compCode, jmqiEnvironment);
				if (Trace.isOn)
				{
					Trace.throwing(this, CLASSNAME, "connect()", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "connect()");
			}
		}

		/// <summary>The connect and, for a non-blank user id, the authenticate call; a handle left by a failure is disconnected.</summary>
		private void connectToQueueManager(out int compCode, out int reason)
		{
			// cc2/rc2 receive the disconnect results, so the connect or authenticate codes in
			// cc/rc are the ones reported to the caller.
			Phconn phconn = jmqiEnvironment.newPhconn();
			Pint cc = jmqiEnvironment.newPint();
			Pint rc = jmqiEnvironment.newPint();
			Pint cc2 = jmqiEnvironment.newPint();
			Pint rc2 = jmqiEnvironment.newPint();
			((JmqiSP)jmqiMQ).jmqiConnect(queueManagerName, jmqiConnectOptions, connectOptions, null, phconn, cc, rc);
			// A warning with reason 2267 is treated as full success, with codes reset to OK/NONE.
			// Any other warning disconnects the handle but leaves cc as a warning, so hconn is
			// never set and connect throws.
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_WARNING)
			{
				if (rc.x == 2267)
				{
					cc.x = com.ibm.mq.constants.CMQC.MQCC_OK;
					rc.x = com.ibm.mq.constants.CMQC.MQRC_NONE;
				}
				else
				{
					jmqiMQ.MQDISC(phconn, cc2, rc2);
				}
			}
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_OK)
			{
				string userId = jmqiConnectOptions.getUserIdentifier();
				// The user id is trimmed here, so one of only blanks passed the length check in
				// connect but still skips authenticate.
				if (userId != null && !"".Equals(userId.Trim()))
				{
					// authenticate writes into the same cc/rc, so when it fails its codes are what
					// connect reports, after the handle is disconnected.
					jmqiMQ.authenticate(phconn.getHconn(), userId, jmqiConnectOptions.getPassword(), cc, rc);
					if (cc.x != com.ibm.mq.constants.CMQC.MQCC_OK)
					{
						jmqiMQ.MQDISC(phconn, cc2, rc2);
					}
				}
			}
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_OK)
			{
				hconn = phconn.getHconn();
			}
			compCode = cc.x;
			reason = rc.x;
		}

		/// <summary>The connection names "host(port),..." of the canonical list, or of the host name and port.</summary>
		private string connectionNameList()
		{
			// A non-empty list wins; each element must be a WMQConnectionName. For entries
			// hostA/1414 and hostB/1415 the result is "hostA(1414),hostB(1415)".
			object list = getObjectProperty("XMSC_WMQ_CONNECTION_NAME_LIST_INT");
			java.lang.StringBuilder sb = new java.lang.StringBuilder();
			if (list is java.util.List && ((java.util.List)list).size() > 0)
			{
				java.util.Iterator it = ((java.util.List)list).iterator();
				while (it.hasNext())
				{
					WMQConnectionName name = (WMQConnectionName)it.next();
					if (sb.length() > 0)
					{
						sb.append(",");
					}
					sb.append(name.getHostname()).append("(").append(name.getPort()).append(")");
				}
				return sb.toString();
			}
			// Fallback: an unset or empty host name becomes localhost, so port 1414 gives
			// "localhost(1414)".
			string host = getStringProperty("XMSC_WMQ_HOST_NAME");
			if (host == null || java.lang.String.instancehelper_length(host) == 0)
			{
				host = "localhost";
			}
			int port = getIntProperty("XMSC_WMQ_PORT");
			return sb.append(host).append("(").append(port).append(")").toString();
		}

		// ------------------------------------------------------------------------
		// ProviderConnection
		// ------------------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ProviderSession createSession(JmsPropertyContext properties)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "createSession(JmsPropertyContext)", new object[] { properties });
			}
			// The acknowledge mode comes from the session's own properties, not the connection's.
			WMQSession session = new WMQSession(this, properties.getIntProperty("XMSC_ACKNOWLEDGE_MODE"), properties);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "createSession(JmsPropertyContext)", session);
			}
			return session;
		}

		public virtual void setExceptionListener(ProviderExceptionListener listener)
		{
			if (Trace.isOn)
			{
				Trace.data(this, CLASSNAME, "setExceptionListener(ProviderExceptionListener)", "setter", listener);
			}
			lock (exceptionListenerLock)
			{
				exceptionListener = listener;
			}
		}

		/// <summary>Reports the exception to the listener, if one is set; a broken connection is flagged as such.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void driveExceptionListener(JMSException exception, bool connectionBroken)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "driveExceptionListener(JMSException,boolean)", new object[] { exception, java.lang.Boolean.valueOf(connectionBroken) });
			}
			// The listener is read under the lock but called outside it, so a slow listener never
			// blocks setExceptionListener. A listener replaced meanwhile can still receive this
			// one exception.
			ProviderExceptionListener listener;
			lock (exceptionListenerLock)
			{
				listener = exceptionListener;
			}
			if (listener != null)
			{
				listener.onException(exception, connectionBroken);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "driveExceptionListener(JMSException,boolean)");
			}
		}

		public virtual void start()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "start()");
			}
			// Starts and stops delivery for the asynchronous consumers owned by this connection,
			// i.e. its connection browsers.
			helper.start();
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "start()");
			}
		}

		public virtual void stop()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "stop()");
			}
			helper.stop();
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "stop()");
			}
		}

		/// <summary>Deletes the temporary queues still open and disconnects; a second close does nothing.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "close()");
			}
			// Check-and-set under the lock lets only the first caller continue; any later close
			// returns at once.
			lock (this)
			{
				if (closed)
				{
					return;
				}
				closed = true;
			}
			java.util.ArrayList names;
			// The names are copied so closeTemporaryQueue can take the same lock and remove
			// entries while this loop runs.
			lock (temporaryQueues)
			{
				names = new java.util.ArrayList(temporaryQueues.keySet());
			}
			for (int i = 0; i < names.size(); i++)
			{
				// An exception from closing one queue leaves close before the disconnect, with
				// closed already true.
				closeTemporaryQueue((string)names.get(i));
			}
			Pint compCode = jmqiEnvironment.newPint();
			Pint reason = jmqiEnvironment.newPint();
			// MQDISC takes a pointer-style handle, so the stored hconn is wrapped.
			Phconn phconn = jmqiEnvironment.newPhconn();
			phconn.setHconn(hconn);
			jmqiMQ.MQDISC(phconn, compCode, reason);
			// Deregistration happens even when the disconnect fails, before JMSWMQ0019 is thrown.
			WMQFFSTInfo.removeConnection(this);
			if (compCode.x != com.ibm.mq.constants.CMQC.MQCC_OK)
			{
				java.util.HashMap inserts = new java.util.HashMap();
				inserts.put("XMSC_INSERT_QUEUE_MANAGER", queueManagerName);
				inserts.put("XMSC_WMQ_CONNECTION_MODE", getStringProperty("XMSC_WMQ_CONNECTION_MODE"));
				inserts.put("XMSC_WMQ_HOST_NAME", connectionNameList());
				JMSException ex = Reason.createException("JMSWMQ0019", inserts, reason.x, compCode.x, jmqiEnvironment);
				if (Trace.isOn)
				{
					Trace.throwing(this, CLASSNAME, "close()", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "close()");
			}
		}

		public virtual ProviderConnectionBrowser createConnectionBrowser(ProviderDestination destination, string selector, ProviderMessageReferenceHandler messageRefHandler, int quantityHint)
		{
			// No subscription name is passed, so the browser's subscription is not durable.
			return new WMQConnectionBrowser(this, destination, null, selector, messageRefHandler, quantityHint, false);
		}

		public virtual ProviderConnectionBrowser createDurableConnectionBrowser(ProviderDestination destination, string clientId, string subscriptionName, string selector, ProviderMessageReferenceHandler messageRefHandler, int quantityHint, bool noLocal)
		{
			// The full subscription name combines the client id, subscription name and queue
			// manager name.
			string fqSubName = WMQSession.createFullSubscriptionName(clientId, subscriptionName, queueManagerName, null);
			return new WMQConnectionBrowser(this, destination, fqSubName, selector, messageRefHandler, quantityHint, noLocal);
		}

		public virtual ProviderMetaData getMetaData()
		{
			return new WMQMetaData(getStringProperty("XMSC_WMQ_PROVIDER_VERSION"));
		}

		// ------------------------------------------------------------------------
		// WMQCommonConnection
		// ------------------------------------------------------------------------

		/// <summary>
		/// A temporary queue is a dynamic queue made from the model queue (XMSC_WMQ_TEMPORARY_MODEL)
		/// with the name prefix XMSC_WMQ_TEMP_Q_PREFIX, kept open on this handle until deleted; a
		/// temporary topic is a topic string unique to this connection under XMSC_WMQ_TEMP_TOPIC_PREFIX.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual WMQDestination createTemporaryDestination(int destType, JmsPropertyContext props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "createTemporaryDestination(int,JmsPropertyContext)", new object[] { java.lang.Integer.valueOf(destType), props });
			}
			WMQDestination result;
			if (destType == 1)
			{
				// Defaults apply when the property is null or empty: model
				// SYSTEM.DEFAULT.MODEL.QUEUE, name prefix AMQ.*.
				string model = getStringProperty("XMSC_WMQ_TEMPORARY_MODEL");
				if (model == null || java.lang.String.instancehelper_length(model) == 0)
				{
					model = "SYSTEM.DEFAULT.MODEL.QUEUE";
				}
				string prefix = getStringProperty("XMSC_WMQ_TEMP_Q_PREFIX");
				if (prefix == null || java.lang.String.instancehelper_length(prefix) == 0)
				{
					prefix = "AMQ.*";
				}
				MQOD od = jmqiEnvironment.newMQOD();
				od.setObjectName(model);
				od.setDynamicQName(prefix);
				Phobj phobj = jmqiEnvironment.newPhobj();
				Pint compCode = jmqiEnvironment.newPint();
				Pint reason = jmqiEnvironment.newPint();
				// MQOO_INPUT_SHARED | MQOO_INQUIRE | MQOO_FAIL_IF_QUIESCING
				jmqiMQ.MQOPEN(hconn, od, 0x2000 | 0x20 | 0x2, phobj, compCode, reason);
				// Only MQCC_FAILED aborts; a warning still records the queue. A broken-connection
				// reason also goes to the exception listener before the throw.
				if (compCode.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
				{
					java.util.HashMap inserts = new java.util.HashMap();
					inserts.put("XMSC_DESTINATION_NAME", model);
					JMSException ex = Reason.createException("JMSWMQ2022", inserts, reason.x, compCode.x, jmqiEnvironment);
					if (Reason.isConnectionBroken(reason.x))
					{
						driveExceptionListener(ex, true);
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, CLASSNAME, "createTemporaryDestination(int,JmsPropertyContext)", ex);
					}
					throw ex;
				}
				// The object descriptor now holds the generated dynamic queue name, which is
				// trimmed before being used as both the map key and the destination name.
				string name = od.getObjectName().Trim();
				lock (temporaryQueues)
				{
					// The open handle stays in the map until deleteTemporaryDestination or close
					// purges it.
					temporaryQueues.put(name, phobj.getHobj());
				}
				result = new WMQTemporaryQueue(name, this, props);
			}
			else
			{
				string prefix = getStringProperty("XMSC_WMQ_TEMP_TOPIC_PREFIX");
				int count;
				lock (temporaryQueues)
				{
					// For queue manager "QM1 ", prefix "APP/" and the third temporary topic, the
					// name is "TEMP/QM1/APP/" + connection id + ".3"; a null prefix adds nothing.
					count = ++temporaryTopicCount;
				}
				string name = "TEMP/" + queueManagerName.Trim() + "/" + ((prefix == null) ? "" : prefix) + hconn.getConnectionIdAsString() + "." + count;
				result = new WMQTemporaryTopic(name, this, props);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "createTemporaryDestination(int,JmsPropertyContext)", result);
			}
			return result;
		}

		/// <summary>Closes a temporary queue with MQCO_DELETE_PURGE; a temporary topic holds nothing on the queue manager.</summary>
		public virtual void deleteTemporaryDestination(WMQDestination destination)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "deleteTemporaryDestination(WMQDestination)", new object[] { destination });
			}
			// Only queues have anything to release; for a topic this method does nothing.
			if (destination.isQueue())
			{
				closeTemporaryQueue(destination.getName());
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "deleteTemporaryDestination(WMQDestination)");
			}
		}

		private void closeTemporaryQueue(string name)
		{
			Hobj hobj;
			lock (temporaryQueues)
			{
				// Removing the entry before the MQCLOSE means each handle is closed at most once:
				// a second delete, or close after a delete, finds null and returns.
				hobj = (Hobj)temporaryQueues.remove(name);
			}
			if (hobj == null)
			{
				return;
			}
			Phobj phobj = jmqiEnvironment.newPhobj();
			phobj.setHobj(hobj);
			Pint compCode = jmqiEnvironment.newPint();
			Pint reason = jmqiEnvironment.newPint();
			jmqiMQ.MQCLOSE(hconn, phobj, 2, compCode, reason);
			// The map entry is already gone, so a failed close is not retried by close.
			if (compCode.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				java.util.HashMap inserts = new java.util.HashMap();
				inserts.put("XMSC_DESTINATION_NAME", name);
				throw Reason.createException("JMSWMQ2000", inserts, reason.x, compCode.x, jmqiEnvironment);
			}
		}

		/// <summary>Whether a received message's persistence comes from its descriptor (XMSC_WMQ_PERSISTENCE_FROM_MD).</summary>
		public virtual bool getPersistenceFromMD()
		{
			return getBooleanProperty("XMSC_WMQ_PERSISTENCE_FROM_MD");
		}

		// ------------------------------------------------------------------------
		// Accessors the sessions, browsers and the factory use
		// ------------------------------------------------------------------------

		public virtual string getQueueManagerName()
		{
			return queueManagerName;
		}

		public virtual JmqiEnvironment getJmqiEnvironment()
		{
			return jmqiEnvironment;
		}

		public virtual int getJmqiCompId()
		{
			return jmqiCompId;
		}

		public virtual JmqiMQ getJmqiMQ()
		{
			return jmqiMQ;
		}

		public virtual JmqiConnectOptions getJmqiConnectOptions()
		{
			return jmqiConnectOptions;
		}

		public virtual MQCNO getConnectOptions()
		{
			return connectOptions;
		}

		public virtual Hconn getHconn()
		{
			return hconn;
		}

		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual int getCmdLevel()
		{
			return hconn.getCmdLevel();
		}

		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual int getSharingConversations()
		{
			return hconn.getNumberOfSharingConversations();
		}

		public virtual WMQThreadLocalStorage getThreadLocalStorage()
		{
			// The component's storage, stored under jmqiCompId, is expected to be a
			// WMQThreadLocalStorage.
			return (WMQThreadLocalStorage)((JmqiSystemEnvironment)jmqiEnvironment).getComponentTls(jmqiCompId);
		}

		// ------------------------------------------------------------------------
		// WMQConsumerOwner: the connection browsers consume on this handle
		// ------------------------------------------------------------------------

		public virtual WMQHobjCache getHobjCache()
		{
			return hobjCache;
		}

		// These consumer-owner operations all delegate to the shadow created in the constructor,
		// which holds the async-consumer and close-counter state.
		public virtual void addAsyncConsumer()
		{
			helper.addAsyncConsumer();
		}

		public virtual void removeAsyncConsumer()
		{
			helper.removeAsyncConsumer();
		}

		public virtual void incrementCloseCounter()
		{
			helper.incrementCloseCounter();
		}

		public virtual void decrementCloseCounter()
		{
			helper.decrementCloseCounter();
		}

		public virtual int getCloseCounter()
		{
			return helper.getCloseCounter();
		}

		/// <summary>Browsers on the connection acknowledge as an auto-acknowledge session does.</summary>
		public virtual int getAckMode()
		{
			return 1;
		}

		public virtual WMQCommonConnection getConnection()
		{
			return this;
		}

		public virtual object getHconnLock()
		{
			return helper.getHconnLock();
		}

		// Consumer shadows get under syncpoint only for a transacted owner or ack mode 2, so with
		// this value and ack mode 1 browser gets run outside syncpoint.
		public virtual bool getTransacted()
		{
			return false;
		}

		public virtual bool isAsyncRunning()
		{
			return helper.isAsyncRunning();
		}

		public virtual bool isSubscriptionInUse(string subscriptionName)
		{
			return helper.isSubscriptionInUse(subscriptionName);
		}

		public virtual void removeSubscription(string subscriptionName)
		{
			helper.removeSubscription(subscriptionName);
		}

		public virtual void resumeAsyncService()
		{
			helper.resumeAsyncService();
		}

		public virtual bool suspendAsyncService()
		{
			return helper.suspendAsyncService();
		}

		/// <summary>Outside syncpoint nothing is held on this handle; a rollback backs out what a browse under syncpoint got.</summary>
		public virtual void syncpoint(bool commit, bool forceTransactedCommit, WMQDestination destination)
		{
			Pint compCode = jmqiEnvironment.newPint();
			Pint reason = jmqiEnvironment.newPint();
			// Commit issues MQCMIT and rollback MQBACK on the connection handle; the exception's
			// key names whichever call failed.
			if (commit)
			{
				jmqiMQ.MQCMIT(hconn, compCode, reason);
			}
			else
			{
				jmqiMQ.MQBACK(hconn, compCode, reason);
			}
			if (compCode.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				JMSException ex = Reason.createException(commit ? "MQCMIT" : "MQBACK", reason.x, compCode.x, jmqiEnvironment);
				// A broken connection is also reported to the exception listener before the
				// exception is thrown.
				if (Reason.isConnectionBroken(reason.x))
				{
					driveExceptionListener(ex, true);
				}
				throw ex;
			}
		}

		public virtual void operationPerformed(WMQConsumerOwner.Operation operation, bool syncpoint)
		{
		}

		public override string toString()
		{
			// Shows the queue manager name and handle, e.g. "WMQConnection[QM1,<hconn>]".
			return "WMQConnection[" + queueManagerName + "," + hconn + "]";
		}

		// Used for deserialization; every NonSerialized field keeps its default value, so the
		// instance has no connection handle.
		[global::IKVM.Attributes.HideFromJava]
		protected WMQConnection(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
