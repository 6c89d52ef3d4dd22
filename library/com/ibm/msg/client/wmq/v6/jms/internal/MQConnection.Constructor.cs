/*
 * Builds a connection from optional credentials and a property context. It first sets field
 * defaults, then reads tuning values from the context and from the global PropertyStore. It fills
 * mqProperties, a string-keyed map of connection settings, according to the connection mode:
 * bindings (0), client (1) or mode 3, and any other mode throws. After reading timeouts, sizes and
 * publish/subscribe options, it opens an initial queue manager. XA connections connect only to
 * resolve the queue manager name and then disconnect; other connections keep that queue manager
 * and may enforce RRS. Every JMSException thrown while building is traced and rethrown unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.mq;
using com.ibm.mq.constants;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using java.io;
using java.lang;
using java.net;
using java.security;
using java.util;
using javax.jms;
using javax.net.ssl;
using MQRRSQueueManager = com.ibm.msg.client.wmq.v6.@base.@internal.MQRRSQueueManager;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQConnection : WMQPropertyContext, ProviderConnection, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map, WMQCommonConnection
	{
		/// <summary>
		/// Credentials are not checked here; a null username or password is stored in mqProperties
		/// as an empty string, so later code always finds both keys present.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public MQConnection(string username, string password, JmsPropertyContext propContext) : base(propContext)
		{
			// Defaults are assigned before any property is read; several are overwritten below,
			// e.g. failIfQuiesce starts at 1 and is then replaced by the context value.
			this.brkOptLevel = 1;
			this.temporaryDestinations = new Hashtable();
			this.browsers = new Vector();
			this.cbBrokerSession = null;
			this.cbBrokerSessionLock = new object();
			this.connectionID = null;
			this.eoqTimeout = -1L;
			this.sweep_time = 30000L;
			this.headerDataSize = -1;
			this.qmConnectionBrokenEventRecieved = false;
			this.failIfQuiesce = 1;
			this.initialQm = null;
			this.mapNameStyle = true;
			this.mqProperties = new HashMap();
			this.optimisticPublication = false;
			this.outcomeNotification = true;
			this.processDuration = 0;
			this.psServices = null;
			this.qmName = null;
			this.qServices = null;
			this.receiveIsolation = 0;
			this.resolvedQMName = "";
			this.servicesMgr = null;
			this.sessions = new Vector();
			this.state = STATE_STOPPED;
			// Thread.MemoryBarrier is a full fence, so the write of state cannot be reordered with
			// the field writes that follow it on this thread.
			System.Threading.Thread.MemoryBarrier();
			this.supportsQAT2 = false;
			this.targetClientMatching = true;
			this.tempQqm = null;
			// Base open options for temporary queues; if failIfQuiesce is 1, 8192 is ORed in
			// later, giving 32 | 8192 = 8224.
			this.tmpQOpenOptions = 32;
			if (Trace.isOn)
			{
				// The trace passes a null password through as null and shows any non-null
				// password, even an empty one, as asterisks.
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)", new object[]
				{
					username,
					(password == null) ? password : "********",
					propContext
				});
			}
			try
			{
				this.failIfQuiesce = this.getIntProperty("failIfQuiesce");
				this.syncpointAllGets = this.getBooleanProperty("XMSC_WMQ_SYNCPOINT_ALL_GETS");
				this.msgBatchSize = this.getIntProperty("XMSC_WMQ_MSG_BATCH_SIZE");
				this.pollingInterval = this.getIntProperty("XMSC_WMQ_POLLING_INTERVAL");
				this.targetClientMatching = this.getBooleanProperty("XMSC_WMQ_TARGET_CLIENT_MATCHING");
				this.persistenceFromMD = false;
				// The key is registered with an empty default before it is read. Only the text
				// "ON" in any letter case enables persistenceFromMD, so "on" turns it on but
				// "true" leaves it false.
				string persistenceProperty = "com.ibm.mq.jms.tuning.usePersistenceFromMD";
				PropertyStore.register(persistenceProperty, "");
				string persistenceValue = PropertyStore.getStringProperty(persistenceProperty);
				this.persistenceFromMD = (persistenceValue != null && persistenceValue.Equals("ON", StringComparison.OrdinalIgnoreCase));
				if (Trace.isOn)
				{
					Trace.traceData(this, "persistenceFromMD = " + java.lang.String.valueOf(this.persistenceFromMD), null);
				}
				// Any non-null username, including an empty string, turns on bindings
				// authentication; only null turns it off.
				if (username != null)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Setting username = " + username, null);
					}
					this.mqProperties.put("userID", username);
					if (Trace.isOn)
					{
						Trace.traceData(this, "Setting AuthenticateBindings to true", null);
					}
					this.mqProperties.put("Bindings Authentication", java.lang.Boolean.valueOf(true));
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Setting username to blank", null);
					}
					this.mqProperties.put("userID", "");
					if (Trace.isOn)
					{
						Trace.traceData(this, "Setting AuthenticateBindings to false", null);
					}
					this.mqProperties.put("Bindings Authentication", java.lang.Boolean.valueOf(false));
				}
				if (password != null)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Setting password", null);
					}
					this.mqProperties.put("password", password);
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Setting password to blank", null);
					}
					this.mqProperties.put("password", "");
				}
				string ccdtUrl = this.getStringProperty("XMSC_WMQ_CCDTURL");
				string channel = this.getStringProperty("XMSC_WMQ_CHANNEL");
				// A CCDT URL together with a named channel other than SYSTEM.DEF.SVRCONN is
				// rejected with MQJMS2005, linked to an MQException with reason 2423. A null or
				// empty channel passes this check.
				if (ccdtUrl != null && channel != null && channel.Length > 0 && !channel.Equals("SYSTEM.DEF.SVRCONN"))
				{
					MQException channelException = new MQException(CMQC.MQCC_FAILED, 2423, this);
					JMSException configException = ConfigEnvironment.newException("MQJMS2005", this.getStringProperty("XMSC_WMQ_QUEUE_MANAGER"));
					configException.setLinkedException(channelException);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)", configException, 1);
					}
					throw configException;
				}
				// The mode selects the transport string and which other keys go into mqProperties;
				// a value outside 0, 1 and 3 ends construction with MQJMS1008.
				int connectionMode = this.getIntProperty("XMSC_WMQ_CONNECTION_MODE");
				switch (connectionMode)
				{
				// In bindings mode, the cipher suite is stored only when non-empty. The connection
				// tag is stored whenever it is non-null; the client branch also skips a tag equal
				// to CMQC.MQCT_NONE.
				case 0:
				{
					this.mqProperties.put("transport", "MQSeries Bindings");
					string bindingsCipherSuite = this.getStringProperty("XMSC_WMQ_SSL_CIPHER_SUITE");
					if (bindingsCipherSuite != null && bindingsCipherSuite.Length > 0)
					{
						this.mqProperties.put("SSL Cipher Suite", bindingsCipherSuite);
					}
					byte[] bindingsConnTag = this.getBytesProperty("XMSC_WMQ_CONNECTION_TAG");
					if (bindingsConnTag != null)
					{
						this.mqProperties.put("ConnTag Property", bindingsConnTag);
					}
					// Zero connect options leave the key absent rather than storing 0.
					int bindingsConnectOptions = this.getIntProperty("XMSC_WMQ_CONNECT_OPTIONS");
					if (bindingsConnectOptions != 0)
					{
						this.mqProperties.put("connectOptions", Integer.valueOf(bindingsConnectOptions));
					}
					break;
				}
				// Mode 3 sets only the transport and adds no other keys.
				case 3:
					this.mqProperties.put("transport", "MQJD");
					break;
				case 1:
				{
					this.mqProperties.put("transport", "MQSeries");
					this.mqProperties.put("CCSID", Integer.valueOf(this.getIntProperty("XMSC_WMQ_QMGR_CCSID")));
					// A malformed CCDT URL is only traced: the "CCDT URL" key is left out and
					// construction continues with the channel and host settings.
					if (this.getStringProperty("XMSC_WMQ_CCDTURL") != null)
					{
						try
						{
							this.mqProperties.put("CCDT URL", new URL(this.getStringProperty("XMSC_WMQ_CCDTURL")));
						}
						catch (MalformedURLException urlException)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)", urlException, 1);
							}
						}
					}
					this.mqProperties.put("channel", this.getStringProperty("XMSC_WMQ_CHANNEL"));
					// Only the first entry of the connection name list supplies hostname and port;
					// the cast and get(0) expect the list to be present and non-empty.
					WMQConnectionNameList wmqconnectionNameList = (WMQConnectionNameList)this.getObjectProperty("XMSC_WMQ_CONNECTION_NAME_LIST_INT");
					this.mqProperties.put("hostname", ((WMQConnectionName)wmqconnectionNameList.get(0)).getHostname());
					this.mqProperties.put("port", Integer.valueOf(((WMQConnectionName)wmqconnectionNameList.get(0)).getPort()));
					this.mqProperties.put("KeyResetCount", Integer.valueOf(this.getIntProperty("XMSC_WMQ_SSL_KEY_RESETCOUNT")));
					this.mqProperties.put("SSL Fips Required", java.lang.Boolean.valueOf(this.getBooleanProperty("XMSC_WMQ_SSL_FIPS_REQUIRED")));
					string cipherSuite = this.getStringProperty("XMSC_WMQ_SSL_CIPHER_SUITE");
					if (cipherSuite != null && cipherSuite.Length > 0)
					{
						this.mqProperties.put("SSL Cipher Suite", cipherSuite);
					}
					object peerName = this.getObjectProperty("XMSC_WMQ_SSL_PEER_NAME");
					if (peerName != null)
					{
						this.mqProperties.put("SSL Peer Name", peerName);
					}
					// Each helper collection (cert stores, header and message compression lists)
					// is stored only when it returns non-null, so an absent key means no setting.
					Collection sslcertStores = MQConnection.getSSLCertStores(this);
					if (sslcertStores != null)
					{
						this.mqProperties.put("SSL CertStores", sslcertStores);
					}
					object socketFactory = this.getObjectProperty("XMSC_WMQ_SSL_SOCKET_FACTORY");
					// A socket factory that is not an SSLSocketFactory aborts construction with
					// MQJMS1056; a null factory simply leaves the key out.
					if (socketFactory != null)
					{
						if (!(socketFactory is SSLSocketFactory))
						{
							JMSException factoryException = ConfigEnvironment.newException("MQJMS1056", "sslSocketFactory");
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)", factoryException, 2);
							}
							throw factoryException;
						}
						this.mqProperties.put("SSL Socket Factory", socketFactory);
					}
					string localAddress = this.getStringProperty("XMSC_WMQ_LOCAL_ADDRESS");
					// A null or empty local address is skipped.
					if (localAddress != null && !localAddress.Equals(""))
					{
						this.mqProperties.put("Local Address Property", localAddress);
					}
					Collection hdrCompList = getHdrCompList(this);
					if (hdrCompList != null)
					{
						this.mqProperties.put("Header Compression Property", hdrCompList);
					}
					Collection msgCompList = getMsgCompList(this);
					if (msgCompList != null)
					{
						this.mqProperties.put("ProviderMessage Compression Property", msgCompList);
					}
					byte[] connTag = this.getBytesProperty("XMSC_WMQ_CONNECTION_TAG");
					// byteArraysEqual compares the tag with CMQC.MQCT_NONE, so a tag equal to that
					// value is treated the same as no tag.
					if (connTag != null && !byteArraysEqual(connTag, CMQC.MQCT_NONE))
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "connTag is not null", null);
							Trace.traceData(this, "connTag contents = '" + Utils.bytesToHex(connTag) + "'", null);
						}
						this.mqProperties.put("ConnTag Property", connTag);
					}
					int connectOptions = this.getIntProperty("XMSC_WMQ_CONNECT_OPTIONS");
					if (connectOptions != 0)
					{
						this.mqProperties.put("connectOptions", Integer.valueOf(connectOptions));
					}
					this.supportThreeExits();
					break;
				}
				default:
				{
					// The rejected mode number is passed into the error message text.
					JMSException modeException = ConfigEnvironment.newException("MQJMS1008", java.lang.String.valueOf(connectionMode));
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)", modeException, 3);
					}
					throw modeException;
				}
				}
				// The EoqTimeoutPropertyAction result is read inside
				// AccessController.doPrivileged; a null result keeps the default of -1.
				Long eoqTimeoutValue = (Long)AccessController.doPrivileged(new EoqTimeoutPropertyAction(this));
				if (eoqTimeoutValue != null)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Setting eoqTimeout from System property = " + eoqTimeoutValue.longValue(), null);
					}
					this.eoqTimeout = eoqTimeoutValue.longValue();
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "cannot read eoqTimeout System property. Using default = -1", null);
					}
					this.eoqTimeout = -1L;
				}
				// The header size is registered with default -1 and range -1 to 2147483647. That
				// range fits in an int, so intValue() does not truncate.
				PropertyStore.register(HEADERSIZE_PROPERTY, -1L, new Long(-1L), new Long(2147483647L));
				this.setHeaderDataSize(PropertyStore.getLongPropertyObject(HEADERSIZE_PROPERTY).intValue());
				// The sweep time defaults to 30000 and must be 0 or more.
				PropertyStore.register(SWEEPTIME_PROPERTY, 30000L, new Long(0L), new Long(long.MaxValue));
				this.setSweepTime(PropertyStore.getLongPropertyObject(SWEEPTIME_PROPERTY).longValue());
				this.qmgrName = this.getStringProperty("XMSC_WMQ_QUEUE_MANAGER");
				this.temporaryModelQ = this.getStringProperty("XMSC_WMQ_TEMPORARY_MODEL");
				this.messageRetention = this.getIntProperty("XMSC_WMQ_MESSAGE_RETENTION");
				this.tempQPrefix = this.getStringProperty("XMSC_WMQ_TEMP_Q_PREFIX");
				this.brkVersion = this.getIntProperty("brokerVersion");
				this.messageSelection = this.getIntProperty("XMSC_WMQ_MESSAGE_SELECTION");
				this.pubAckInterval = this.getIntProperty("XMSC_WMQ_PUB_ACK_INTERVAL");
				this.sparseSubscriptions = this.getBooleanProperty("XMSC_WMQ_SPARSE_SUBSCRIPTIONS");
				this.mapNameStyle = this.getBooleanProperty("XMSC_WMQ_MAP_NAME_STYLE");
				// XA connections skip these four reads and keep the defaults from above:
				// receiveIsolation 0, outcomeNotification true, processDuration 0,
				// optimisticPublication false.
				if (!(this is MQXAConnection))
				{
					this.receiveIsolation = this.getIntProperty("XMSC_WMQ_RECEIVE_ISOLATION");
					this.outcomeNotification = this.getBooleanProperty("XMSC_WMQ_OUTCOME_NOTIFICATION");
					this.processDuration = this.getIntProperty("XMSC_WMQ_PROCESS_DURATION");
					this.optimisticPublication = this.getBooleanProperty("XMSC_WMQ_OPT_PUB");
				}
				// The context is read again here rather than using the failIfQuiesce field. Only
				// the exact value 1 adds 8192 to tmpQOpenOptions.
				int failIfQuiesceValue = this.getIntProperty("failIfQuiesce");
				if (failIfQuiesceValue == 1)
				{
					this.tmpQOpenOptions |= 8192;
				}
				string sparseSubsProperty = "MQJMS_SPARSE_SUBS";
				// The system property can only switch sparse subscriptions on. When it does, the
				// value is also written back into the property context so that later readers of
				// the context agree with the field.
				PropertyStore.register(sparseSubsProperty, false);
				if (PropertyStore.getBooleanPropertyObject(sparseSubsProperty).booleanValue())
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "sparseSubscriptions set by system property", null);
					}
					this.sparseSubscriptions = true;
					this.setBooleanProperty("XMSC_WMQ_SPARSE_SUBSCRIPTIONS", this.sparseSubscriptions);
				}
				// For XA, the queue manager exists only long enough for setResolvedQMName.
				// Disconnect errors are traced and ignored, and the finally block nulls initialQm,
				// so an XA connection holds no initial queue manager after construction.
				if (this is MQXAConnection)
				{
					this.initialQm = this.createQMXA();
					this.setResolvedQMName();
					try
					{
						this.initialQm.disconnect();
					}
					catch (java.lang.Exception disconnectException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)", disconnectException, 2);
						}
					}
					finally
					{
						if (Trace.isOn)
						{
							Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)");
						}
						this.initialQm = null;
					}
				}
				else
				{
					// Non-XA connections keep this queue manager in initialQm once the constructor
					// returns.
					this.initialQm = this.createQMNonXA();
					this.setResolvedQMName();
					int adminObjectType = this.jmsPropertyContext.getShortProperty("XMSC_ADMIN_OBJECT_TYPE");
					// Bit 256 of the admin object type requests RRS handling; e.g. types 256 and
					// 257 both take this path, while 255 does not.
					if ((adminObjectType & 256) != 0)
					{
						MQRRSQueueManager rrsQueueManager = new MQRRSQueueManager(this.initialQm);
						try
						{
							// If honourRRS fails, the MQException is linked into MQJMS2005. The
							// queue manager is disconnected, ignoring any disconnect failure, and
							// initialQm is nulled before the error is thrown, so a failed
							// constructor does not leave it connected through this field.
							rrsQueueManager.honourRRS();
						}
						catch (MQException rrsException)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)", rrsException, 3);
							}
							JMSException connectException = ConfigEnvironment.newException("MQJMS2005", this.qmgrName);
							connectException.setLinkedException(rrsException);
							try
							{
								this.initialQm.disconnect();
							}
							catch (MQException disconnectException)
							{
								if (Trace.isOn)
								{
									Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)", disconnectException, 4);
								}
							}
							finally
							{
								this.initialQm = null;
							}
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)", connectException, 4);
							}
							throw connectException;
						}
					}
				}
			}
			catch (JMSException jmsException)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)", jmsException, 5);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)", jmsException, 5);
				}
				throw;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "<init>(String,String,JmsPropertyContext)");
			}
		}
	}
}
