/*
 * Contains four private members of MQConnection. createConnectionBrowser checks or prepares the
 * destination, then builds an MQConnectionBrowser and registers it on the connection. createQM
 * opens a queue manager from qmgrName and mqProperties and turns its MQException failures into JMS
 * exceptions. setSubscriptionStores either reuses the connection's open queue manager or creates
 * one without the CCDT URL. It uses that queue manager to set connectionID and resolvedQMName, and
 * then picks a subscription engine from the subscription store property. addSession keeps the
 * sessions vector and records a diagnostic entry at every 250th session. setSupportsQAT2 is a
 * traced setter for the supportsQAT2 field.
 */
using System;
using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQConnection : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, global::com.ibm.msg.client.provider.ProviderConnection, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, global::com.ibm.msg.client.wmq.common.@internal.WMQCommonConnection
	{
		/// <summary>
		/// Builds a browser for a queue or topic, registers it with this connection through
		/// addBrowser, and returns it. Any JMSException raised inside is traced and rethrown
		/// unchanged, so callers see the original exception type and message id.
		/// </summary>
		[Throws(new string[] {
			"javax.jms.JMSException"})]
		private com.ibm.msg.client.provider.ProviderConnectionBrowser createConnectionBrowser(com.ibm.msg.client.wmq.common.@internal.WMQDestination destination, string selector, com.ibm.msg.client.provider.ProviderMessageReferenceHandler handler, int quantityHint) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createConnectionBrowser(WMQDestination,String,ProviderMessageReferenceHandler,int)", new object[] {destination, selector, handler, global::java.lang.Integer.valueOf(quantityHint)});
			}
			// Starts as the caller's hint and is changed only when headerDataSize is set.
			int effectiveQuantityHint = quantityHint;
			try {
				// A null destination is rejected before any queue manager work, as an
				// InvalidDestinationException carrying message id MQJMS0003.
				if (destination == null) {
					string messageId = "MQJMS0003";
					string message = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(messageId);
					global::javax.jms.InvalidDestinationException invalidDestination = new global::javax.jms.InvalidDestinationException(message, messageId);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createConnectionBrowser(WMQDestination,String,ProviderMessageReferenceHandler,int)", invalidDestination, 1);
					}
					throw invalidDestination;
				} else {
					if (destination.isTopic()) {
						// The value is 0 when a services manager exists and already reports
						// pub/sub, and 1 otherwise. Services are added only in the second case.
						int needsPubSubServices = ((servicesMgr != null) && this.servicesMgr.isPubSub() ? 0 : 1);
						if (needsPubSubServices != 0) {
							// An existing session is used when there is one, so that element 0 of
							// sessions gets the pub/sub services. With no sessions, a short-lived
							// session is created only to add them and is then closed.
							if ((sessions != null) && (this.sessions.size() > 0)) {
								((com.ibm.msg.client.wmq.v6.jms.@internal.MQSession) this.sessions.elementAt(0)).addPubSubServices();
							}
							else {
								global::com.ibm.msg.client.provider.ProviderSession session = this.createSessionInternal(false, 1, 0);
								((com.ibm.msg.client.wmq.v6.jms.@internal.MQSession) session).addPubSubServices();
								session.close(true);
							}
						}
					} else {
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Checking queue is valid and could be accessed", null);
						}
						// Queues are checked for validity and access now, so a bad queue fails
						// here and not later when the browser is used.
						destination.checkAccess(this);
					}
					// Any headerDataSize other than -1 forces the hint to 1, whatever the caller
					// passed. Example: quantityHint 0 with headerDataSize 100 gives
					// effectiveQuantityHint 1.
					if (this.headerDataSize != -1) {
						effectiveQuantityHint = 1;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, ("quantityHint set to HEADER_DATA, as headerDataSize set to"), ((new global::java.lang.Integer(this.headerDataSize))));
						}
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Creating new ConnectionBrowser", null);
					}
					com.ibm.msg.client.wmq.v6.jms.@internal.MQConnectionBrowser browser = new com.ibm.msg.client.wmq.v6.jms.@internal.MQConnectionBrowser(this, destination, selector, handler, effectiveQuantityHint);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Adding Browser to connection's list", null);
					}
					// The browser is added to the connection's list before it is returned, so the
					// connection can track it from the moment it exists.
					this.addBrowser(browser);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createConnectionBrowser(WMQDestination,String,ProviderMessageReferenceHandler,int)", browser);
					}
					return browser;
				}
			}
			catch (global::javax.jms.JMSException jmsException) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createConnectionBrowser(WMQDestination,String,ProviderMessageReferenceHandler,int)", jmsException);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createConnectionBrowser(WMQDestination,String,ProviderMessageReferenceHandler,int)", jmsException, 2);
				}
				throw;
			}
		}
		
		/// <summary>
		/// Creates a queue manager from qmgrName and mqProperties and attaches an MQEventListener
		/// bound to this connection. MQException failures become JMS exceptions: an XA-specific
		/// error, a security error, or a generic connect error that names the target.
		/// </summary>
		[Throws(new string[] {
			"javax.jms.JMSException"})]
		private com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager createQM() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQM()");
			}
			try {
				// This whole block only writes trace output. It logs each property, masking the
				// value of the key "password" (the match is exact and case-sensitive), skips null
				// keys, and also logs the runningInWS flag.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("qmgrName = '").append(this.qmgrName).append("'").toString(), null);
					if (mqProperties != null) {
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "mqProperties:", null);
						global::java.util.Iterator keys = this.mqProperties.keySet().iterator();
						while (keys.hasNext()) {
							string key = (string) keys.next();
							if ((global::System.Object) key != null) {
								if (global::java.lang.String.instancehelper_equals(key, "password")) {
									global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append(key).append(" = '********'").toString(), null);
								}
								else {
									global::System.Object value = this.mqProperties.get(key);
									string valueText = global::java.lang.Object.instancehelper_toString(value);
									global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append(key).append(" = '").append(valueText).append("'").toString(), null);
								}
							}
						}
					}
					else {
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "mqProperties = null", null);
					}
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("runningInWS = ").append(global::com.ibm.msg.client.wmq.v6.@base.@internal.MQEnvironment.runningInWS()).toString(), null);
				}
				try {
					// The listener is set only after construction succeeds. If the constructor
					// throws, no listener is attached and control goes to the MQException handler.
					com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager queueManager = new com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager(this.qmgrName, this.mqProperties);
					global::com.ibm.msg.client.wmq.v6.jms.@internal.MQEventListener eventListener = new com.ibm.msg.client.wmq.v6.jms.@internal.MQEventListener(this);
					queueManager.setEventListener(eventListener);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQM()", queueManager);
					}
					return queueManager;
				}
				catch (global::com.ibm.mq.MQException mqException) {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQM()", mqException, 1);
					}
					int reasonCode = mqException.reasonCode;
					// Reason code 2012 gets the dedicated MQJMS2014 exception only when the XAReq
					// property is a Boolean true. A missing or non-Boolean XAReq counts as false,
					// and control then falls through to the generic MQJMS2005 error below.
					if (reasonCode == 2012) {
						global::System.Object xaRequested = this.mqProperties.get("XAReq");
						bool isXA = false;
						if ((xaRequested != null) && (xaRequested is global::java.lang.Boolean)) {
							isXA = ((global::java.lang.Boolean) xaRequested).booleanValue();
						}
						if (isXA) {
							global::javax.jms.JMSException xaException = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS2014");
							xaException.setLinkedException(mqException);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQM()", xaException, 3);
							}
							throw xaException;
						}
					}
					else if (reasonCode == com.ibm.mq.constants.CMQC.MQRC_NOT_AUTHORIZED) {
						string messageId = "MQJMS2013";
						string message = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(messageId);
						global::javax.jms.JMSSecurityException securityException = new global::javax.jms.JMSSecurityException(message, messageId);
						securityException.setLinkedException(mqException);
						global::java.lang.Throwable.instancehelper_initCause(securityException, mqException);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQM()", securityException, 1);
						}
						throw securityException;
					}
					else if (reasonCode == com.ibm.mq.constants.CMQC.MQRC_SECURITY_ERROR) {
						string messageId = "MQJMS2013";
						string message = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(messageId);
						global::javax.jms.JMSSecurityException securityException = new global::javax.jms.JMSSecurityException(message, messageId);
						securityException.setLinkedException(mqException);
						global::java.lang.Throwable.instancehelper_initCause(securityException, mqException);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQM()", securityException, 2);
						}
						throw securityException;
					}
					// Builds the name reported in MQJMS2005. Example: with transport "MQSeries",
					// hostname "host1" and qmgrName "QM1" it gives "host1:QM1". With no hostname
					// it gives "<null>:QM1". Any other transport gives just "QM1".
					string transport = (string) this.mqProperties.get("transport");
					string hostname = (string) this.mqProperties.get("hostname");
					string connectionName;
					if (((global::System.Object) transport != null) && global::java.lang.String.instancehelper_equals(transport, "MQSeries")) {
						if ((global::System.Object) hostname != null) {
							connectionName = new global::java.lang.StringBuilder().append(hostname).append(":").append(this.qmgrName).toString();
						}
						else {
							connectionName = new global::java.lang.StringBuilder().append("<null>").append(":").append(this.qmgrName).toString();
						}
					}
					else {
						connectionName = this.qmgrName;
					}
					global::javax.jms.JMSException connectException = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS2005", connectionName);
					connectException.setLinkedException(mqException);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQM()", connectException, 4);
					}
					throw connectException;
				}
			}
			catch (global::javax.jms.JMSException jmsException) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQM()", jmsException, 2);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQM()", jmsException, 5);
				}
				throw;
			}
		}
		
		/// <summary>
		/// Plain setter that traces the new value before storing it.
		/// </summary>
		private void setSupportsQAT2(bool supportsQAT2) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSupportsQAT2(boolean)", "setter", global::java.lang.Boolean.valueOf(supportsQAT2));
			}
			this.supportsQAT2 = supportsQAT2;
		}
		
		/// <summary>
		/// Appends the session to the sessions vector, then may write a first-failure data capture
		/// entry with probe XO00800B. The entry records the vector size and the current thread
		/// name.
		/// </summary>
		private void addSession(com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "addSession(MQSession)", new object[] {session});
			}
			this.sessions.addElement(session);
			int sessionCount = this.sessions.size();
			int reportInterval = 250;
			int remainder;
			// With an interval of 250, the remainder is 0 only at counts 250, 500, 750 and so on.
			// Example: the 249th session leaves a remainder of 249 and nothing is reported, while
			// the 250th leaves 0 and triggers the capture.
			if (reportInterval == -1) {
				remainder = 0;
			}
			else {
				remainder = sessionCount % reportInterval;
			}
			if (remainder == 0) {
				global::java.util.HashMap data = new global::java.util.HashMap();
				data.put("sessions Vector size", global::java.lang.Integer.toString(this.sessions.size()));
				data.put("current thread", global::java.lang.Thread.currentThread().getName());
				global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "addSession()", "XO00800B", data, null);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "addSession(MQSession)");
			}
		}
		
		/// <summary>
		/// Prepares the state that subscriptions need. It gets a usable queue manager, derives
		/// connectionID and resolvedQMName from it, and creates the subscription engine if none is
		/// registered.
		/// </summary>
		[Throws(new string[] {
			"javax.jms.JMSException"})]
		private void setSubscriptionStores() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSubscriptionStores()");
			}
			com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager queueManager = null;
			// The connection's own qm is reused only when it is both connected and open. Otherwise
			// a separate non-XA queue manager is created.
			if (((qm != null) && this.qm.isConnected()) && this.qm.isOpen()) {
				queueManager = this.qm;
			}
			else {
				try {
					// The URL is parsed before the property is changed. A malformed URL is
					// therefore only traced, and the property keeps its original text.
					string ccdtUrlText = this.getStringProperty("XMSC_WMQ_CCDTURL");
					global::java.net.URL parsedUrl;
					if ((global::System.Object) ccdtUrlText != null) {
						parsedUrl = new global::java.net.URL(ccdtUrlText);
					}
					else {
						parsedUrl = null;
					}
					global::java.net.URL ccdtUrl = parsedUrl;
					// The CCDT URL property is cleared, only when it holds a non-empty URL, so
					// that createQMNonXA runs without it. The lines after the call write it back,
					// or write null when there was none.
					if ((ccdtUrl != null) && (global::java.lang.String.instancehelper_length(ccdtUrl.toString()) > 0)) {
						this.setStringProperty("XMSC_WMQ_CCDTURL", null);
					}
					queueManager = this.createQMNonXA();
					string restoredUrl;
					if (ccdtUrl != null) {
						restoredUrl = ccdtUrl.toString();
					}
					else {
						restoredUrl = null;
					}
					this.setStringProperty("XMSC_WMQ_CCDTURL", restoredUrl);
				}
				catch (global::java.net.MalformedURLException urlException) {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSubscriptionStores()", urlException, 1);
					}
				}
			}
			try {
				// If createUniqueID fails, the queue manager in use is disconnected first, whether
				// it was reused or created here. A failed disconnect is only traced.
				this.connectionID = this.createUniqueID(queueManager);
			}
			catch (global::javax.jms.JMSException jmsException) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSubscriptionStores()", jmsException, 2);
				}
				try {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setSubScriptionStores()", "Disconnecting queue manager after exception", null);
					}
					queueManager.disconnect();
				}
				catch (global::com.ibm.mq.MQException disconnectException) {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSubscriptionStores()", disconnectException, 3);
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setSubScriptionStores()", "queue manager disconnect failed", null);
					}
				}
				global::java.lang.Exception linkedException = jmsException.getLinkedException();
				// A linked MQException with reason code 2085 is rewrapped as MQJMS1111, but only
				// when psServices is null. Any other failure is rethrown as it was.
				if ((linkedException != null) && (psServices == null)) {
					if (linkedException is global::com.ibm.mq.MQException) {
						global::com.ibm.mq.MQException linkedMQException = (global::com.ibm.mq.MQException) jmsException.getLinkedException();
						if (linkedMQException.reasonCode == 2085) {
							global::javax.jms.JMSException missingQueueException = new global::javax.jms.JMSException(global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage("MQJMS1111"));
							missingQueueException.setLinkedException(jmsException);
							global::java.lang.Throwable.instancehelper_initCause(missingQueueException, jmsException);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSubscriptionStores()", missingQueueException, 1);
							}
							throw missingQueueException;
						}
					}
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSubscriptionStores()", jmsException, 2);
				}
				throw;
			}
			// A null or blank queue manager name is replaced by a value looked up with
			// Utils.inquireString using selector 2015.
			if (((global::System.Object) queueManager.name == null) || global::java.lang.String.instancehelper_equals(global::java.lang.String.instancehelper_trim(queueManager.name), "")) {
				this.resolvedQMName = global::com.ibm.msg.client.wmq.v6.jms.@internal.Utils.inquireString(queueManager, 2015);
			}
			else {
				this.resolvedQMName = queueManager.name;
			}
			// A null result becomes the empty string and any other result is trimmed. Example: the
			// name "  " triggers the lookup, and a lookup result of " QM1 " is stored as "QM1".
			if ((global::System.Object) this.resolvedQMName == null) {
				this.resolvedQMName = "";
			}
			else {
				this.resolvedQMName = global::java.lang.String.instancehelper_trim(this.resolvedQMName);
			}
			// An engine that is already set is kept, so repeated calls do not replace it.
			if (subscriptionEngine == null) {
				switch (this.getIntProperty("XMSC_WMQ_SUBSCRIPTION_STORE")) {
				// Store value 0 selects the queue-based engine, but not together with clone
				// support value 1, which raises MQJMS4125.
				case 0:
					if (this.getIntProperty("XMSC_WMQ_CLONE_SUPPORT") == 1) {
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Cannot have clone support enabled for a queueSubscriptionEngine.", null);
						}
						global::javax.jms.JMSException cloneSupportException = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS4125", "SUBSTORE(QUEUE)", "CLONESUPP(ENABLED)");
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSubscriptionStores()", cloneSupportException, 3);
						}
						throw cloneSupportException;
					}
					else {
						this.subscriptionEngine = new com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueSubscriptionEngine(this, queueManager);
					}
					break;
				// Store value 1 selects the broker engine, which is given only the resolved name
				// and not the queue manager.
				case 1:
					this.subscriptionEngine = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerSubscriptionEngine(this, this.resolvedQMName);
					break;
				// Store value 2 selects the migrate engine, which is given both the queue manager
				// and the resolved name.
				case 2:
					this.subscriptionEngine = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQMigrateSubscriptionEngine(this, queueManager, this.resolvedQMName);
					break;
				// Any other store value is rejected with MQJMS1016 before an engine is assigned.
				default:
					global::javax.jms.JMSException storeException = new global::javax.jms.JMSException(global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getMessage("MQJMS1016"));
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSubscriptionStores()", storeException, 4);
					}
					throw storeException;
				}
			}
			else {
				global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Sub Engine already registered with this connection", null);
			}
			// With the broker store, a queue manager created here is not held by the engine, so it
			// is disconnected here. A failed disconnect is only traced.
			if ((this.getIntProperty("XMSC_WMQ_SUBSCRIPTION_STORE") == 1) && (queueManager != qm)) {
				try {
					queueManager.disconnect();
				}
				catch (global::com.ibm.mq.MQException disconnectException) {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSubscriptionStores()", disconnectException, 4);
					}
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setSubscriptionStores()");
			}
		}
	}
}
