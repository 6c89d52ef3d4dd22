/*
 * Exposes this connection's settings through getters that trace each value when tracing is on, and
 * lazily builds the helper objects that the connection shares between its sessions.
 * getCBBrokerSession creates one broker session under cbBrokerSessionLock. getMQPubSubServices and
 * getMQQueueServices each build their services object on first use and register it on a single
 * JMSServicesMgr, which getServicesMgr also creates on demand, so all three hand out the same
 * manager. A few values are read from the property context on every call instead of from fields.
 * The remove methods take entries out of the connection's browser and session vectors, and the
 * setters store their argument after tracing it.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using Trace = com.ibm.msg.client.commonservices.trace.Trace;
using MQQueueManager = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager;
using WMQPropertyContext = com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext;
using ProviderExceptionListener = com.ibm.msg.client.provider.ProviderExceptionListener;
using JMSException = javax.jms.JMSException;

namespace com.ibm.msg.client.wmq.v6.jms.@internal {

	public partial class MQConnection : WMQPropertyContext {
		[LineNumberTable(new byte[] { 167, 117, 108, 103, 150 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string getBrkSubQueue() {
			// The value is read from the property context on each call rather than cached in a
			// field, so a later change to XMSC_WMQ_BROKER_SUBQ is seen by the next caller.
			string text = this.getStringProperty("XMSC_WMQ_BROKER_SUBQ");
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getBrkSubQueue()", "getter", text);
			}
			return text;
		}

		[LineNumberTable(new byte[] { 167, 146, 109, 104, 103, 172, 121, 139, 143, 103, 155 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual MQSession getCBBrokerSession() {
			// Every caller enters this lock before the null check, so two threads cannot both see
			// null and create two broker sessions, one of which would be lost.
			lock (cbBrokerSessionLock) {
				if (cbBrokerSession == null) {
					if (Trace.isOn) {
						Trace.traceData(this, "Creating cbBrokerSession", null);
					}
					// Creation and the pub/sub setup on the next line both happen while the lock
					// is held, so a caller waiting on the lock gets the session only after
					// addPubSubServices has returned.
					cbBrokerSession = (MQSession)createSessionInternal(false, 1, 0);
					cbBrokerSession.addPubSubServices();
				}
			}
			// The trace and the return read the field outside the lock; by this point the field
			// has been set, either by this call or by an earlier one.
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getCBBrokerSession()", "getter", cbBrokerSession);
			}
			return cbBrokerSession;
		}

		[LineNumberTable(new byte[] { 167, 186, 103, 155 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string getConnectionID() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getConnectionID()", "getter", connectionID);
			}
			return connectionID;
		}

		[LineNumberTable(new byte[] { 167, 198, 103, 159, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual long getEoqTimeout() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getEoqTimeout()", "getter", java.lang.Long.valueOf(eoqTimeout));
			}
			return eoqTimeout;
		}

		[LineNumberTable(new byte[] { 167, 225, 103, 159, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool getMapNameStyle() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMapNameStyle()", "getter", java.lang.Boolean.valueOf(mapNameStyle));
			}
			return mapNameStyle;
		}

		[LineNumberTable(new byte[] { 167, 239, 103, 159, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		protected internal virtual int getMessageRetention() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMessageRetention()", "getter", java.lang.Integer.valueOf(messageRetention));
			}
			return messageRetention;
		}

		[LineNumberTable(new byte[] { 157, 116, 162, 103, 223, 13, 104, 102, 207, 104, 139, 209, 136, 174, 103, 150, 156, 97, 103, 145, 103, 145 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual JMSServicesMgr getMQPubSubServices(bool transacted, int acknowledgeMode, MQSession session) {
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMQPubSubServices(boolean,int,MQSession)", new object[3]
				{
				java.lang.Boolean.valueOf(transacted),
				java.lang.Integer.valueOf(acknowledgeMode),
				session
				});
			}
			try {
				// psServices is built only on the first call. The transacted and acknowledgeMode
				// values passed then are fixed into it. For example, a first call with (true, 0,
				// s1) followed by (false, 1, s2) leaves psServices built from true and 0, and the
				// second call's values reach only initialisePubSub.
				if (psServices == null) {
					// Subscription stores are set up before the MQPubSubServices constructor runs,
					// and only on this first-creation path, so they are not reset on later calls.
					setSubscriptionStores();
					psServices = new MQPubSubServices(this, transacted, acknowledgeMode, session);
				}
				// This uses the same lazy creation as getMQQueueServices and getServicesMgr, so
				// whichever of them runs first creates the manager that the others reuse.
				if (servicesMgr == null) {
					servicesMgr = new JMSServicesMgr();
				}
				// The services are registered again on every call; this passes the same psServices
				// object each time once it exists.
				servicesMgr.setPubSubServices(psServices);
				// Per-session setup is skipped when the session's pubsubInit flag is already true,
				// so a session passed in twice is initialised only while that flag is false.
				if (!session.pubsubInit) {
					servicesMgr.initialisePubSub(session, transacted, acknowledgeMode);
				}
				if (Trace.isOn) {
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMQPubSubServices(boolean,int,MQSession)", servicesMgr);
				}
				return servicesMgr;
			} catch (JMSException ex) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMQPubSubServices(boolean,int,MQSession)", ex);
				}
				if (Trace.isOn) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMQPubSubServices(boolean,int,MQSession)", ex);
				}
				throw;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 157, 104, 98, 103, 223, 13, 104, 139, 104, 175, 113, 103, 150, 156, 97, 103, 177, 103, 145 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		protected internal virtual JMSServicesMgr getMQQueueServices(MQQueueManager qm1, bool transacted, int acknowledgeMode) {
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMQQueueServices(MQQueueManager,boolean,int)", new object[3] { qm1, java.lang.Boolean.valueOf(transacted), java.lang.Integer.valueOf(acknowledgeMode) });
			}
			try {
				// Unlike getMQPubSubServices, the manager is created before the services object
				// here; the two are independent, so the order has no effect on the result.
				if (servicesMgr == null) {
					servicesMgr = new JMSServicesMgr();
				}
				// qm1, transacted and acknowledgeMode are used only when qServices is first built.
				// Later calls that pass a different queue manager still receive services tied to
				// the first one.
				if (qServices == null) {
					qServices = new MQQueueServices(this, qm1, transacted, acknowledgeMode);
				}
				// This registers the queue services on the shared manager. After both service
				// getters have run, the one manager holds both the queue services and the pub/sub
				// services.
				servicesMgr.setQueueServices(qServices);
				if (Trace.isOn) {
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMQQueueServices(MQQueueManager,boolean,int)", servicesMgr);
				}
				return servicesMgr;
			} catch (JMSException ex) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMQQueueServices(MQQueueManager,boolean,int)", ex);
				}
				if (Trace.isOn) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMQQueueServices(MQQueueManager,boolean,int)", ex);
				}
				throw;
			}
		}

		[LineNumberTable(new byte[] { 168, 72, 103, 159, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int getMsgBatchSize() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMsgBatchSize()", "getter", java.lang.Integer.valueOf(msgBatchSize));
			}
			return msgBatchSize;
		}

		[LineNumberTable(new byte[] { 168, 83, 103, 159, 1 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int getMsgSelection() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getMsgSelection()", "getter", java.lang.Integer.valueOf(messageSelection));
			}
			return messageSelection;
		}

		[LineNumberTable(new byte[] { 168, 97, 103, 159, 7, 103, 159, 1 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool getOptimisticPublication() {
			// When tracing is on, this getter writes the value twice: once as a readable
			// "true"/"false" line and once through the standard getter trace.
			if (Trace.isOn) {
				Trace.traceData(this, "getOptimisticPublication = " + (optimisticPublication ? "true" : "false"), null);
			}
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getOptimisticPublication()", "getter", java.lang.Boolean.valueOf(optimisticPublication));
			}
			return optimisticPublication;
		}

		[LineNumberTable(new byte[] { 168, 114, 103, 159, 7, 103, 159, 1 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool getOutcomeNotification() {
			// This follows the same two-step trace as getOptimisticPublication, and the field is
			// returned without change.
			if (Trace.isOn) {
				Trace.traceData(this, "outcomeNotification = " + (outcomeNotification ? "true" : "false"), null);
			}
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getOutcomeNotification()", "getter", java.lang.Boolean.valueOf(outcomeNotification));
			}
			return outcomeNotification;
		}

		[LineNumberTable(new byte[] { 168, 128, 103, 159, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getPersistenceFromMD() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getPersistenceFromMD()", "getter", java.lang.Boolean.valueOf(persistenceFromMD));
			}
			return persistenceFromMD;
		}

		[LineNumberTable(new byte[] { 168, 139, 103, 159, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int getPollingInterval() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getPollingInterval()", "getter", java.lang.Integer.valueOf(pollingInterval));
			}
			return pollingInterval;
		}

		[LineNumberTable(new byte[] { 168, 153, 103, 159, 7, 103, 159, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		protected internal virtual int getProcessDuration() {
			// The value is concatenated into the message here and also boxed for the getter trace
			// below, so it appears twice in the trace output.
			if (Trace.isOn) {
				Trace.traceData(this, "processDuration = " + processDuration, null);
			}
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getProcessDuration()", "getter", java.lang.Integer.valueOf(processDuration));
			}
			return processDuration;
		}

		[LineNumberTable(new byte[] { 168, 167, 103, 159, 1 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int getPubAckInterval() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getPubAckInterval()", "getter", java.lang.Integer.valueOf(pubAckInterval));
			}
			return pubAckInterval;
		}

		[LineNumberTable(new byte[] { 168, 181, 103, 159, 7, 103, 159, 1 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int getReceiveIsolation() {
			// Like processDuration, the value is traced twice and returned as stored, with no
			// range check.
			if (Trace.isOn) {
				Trace.traceData(this, "receiveIsolation = " + receiveIsolation, null);
			}
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getReceiveIsolation()", "getter", java.lang.Integer.valueOf(receiveIsolation));
			}
			return receiveIsolation;
		}

		[LineNumberTable(new byte[] { 168, 195, 108, 103, 155 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int getRescanInterval() {
			// The value is looked up in the property context on every call, so it reflects the
			// current XMSC_WMQ_RESCAN_INTERVAL setting rather than a copy taken earlier.
			int intProperty = getIntProperty("XMSC_WMQ_RESCAN_INTERVAL");
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getRescanInterval()", "getter", java.lang.Integer.valueOf(intProperty));
			}
			return intProperty;
		}

		[LineNumberTable(new byte[] { 168, 205, 104, 139, 103, 155 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual JMSServicesMgr getServicesMgr() {
			// This creates the manager if neither service getter has created it yet. Callers
			// therefore never receive null, and any services registered later land on this same
			// instance.
			if (servicesMgr == null) {
				servicesMgr = new JMSServicesMgr();
			}
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getServicesMgr()", "getter", servicesMgr);
			}
			return servicesMgr;
		}

		[LineNumberTable(new byte[] { 168, 227, 108, 103, 155 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		protected internal virtual int getStatusRefreshInterval() {
			// Like getRescanInterval, the value is read fresh from the property context instead of
			// from a field.
			int intProperty = getIntProperty("XMSC_WMQ_STATUS_REFRESH_INTERVAL");
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getStatusRefreshInterval()", "getter", java.lang.Integer.valueOf(intProperty));
			}
			return intProperty;
		}

		[LineNumberTable(new byte[] { 168, 239, 103, 155 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		protected internal virtual MQSubscriptionEngine getSubscriptionEngine() {
			// The field is returned as it stands; this getter does not create an engine, so the
			// result is whatever value the field holds at the time of the call.
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getSubscriptionEngine()", "getter", subscriptionEngine);
			}
			return subscriptionEngine;
		}

		[LineNumberTable(new byte[] { 168, 255, 103, 159, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool getSupportsQAT2() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getSupportsQAT2()", "getter", java.lang.Boolean.valueOf(supportsQAT2));
			}
			return supportsQAT2;
		}

		[LineNumberTable(new byte[] { 169, 8, 103, 159, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool getSyncpointAllGets() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getSyncpointAllGets()", "getter", java.lang.Boolean.valueOf(syncpointAllGets));
			}
			return syncpointAllGets;
		}

		[LineNumberTable(new byte[] { 170, 32, 103, 218, 109, 103, 99, 108, 130, 204, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void removeBrowser(MQConnectionBrowser browser) {
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "removeBrowser(MQConnectionBrowser)", new object[1] { browser });
			}
			// removeElement takes out the first matching entry and reports whether one was found.
			// The result is used only for tracing, so removing a browser that is not in the vector
			// is not treated as an error.
			bool flag = browsers.removeElement(browser);
			if (Trace.isOn) {
				if (flag) {
					Trace.traceData(this, "browser removed from vector", null);
				} else {
					Trace.traceData(this, "browser was not found in vector", null);
				}
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "removeBrowser(MQConnectionBrowser)");
			}
		}

		[LineNumberTable(new byte[] { 170, 56, 103, 218, 109, 103, 99, 108, 130, 172, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void removeSession(MQSession session) {
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "removeSession(MQSession)", new object[1] { session });
			}
			// This works the same way as removeBrowser: a session that was never added, or was
			// already removed, simply logs "not found" and the method returns normally.
			bool flag = sessions.removeElement(session);
			if (Trace.isOn) {
				if (flag) {
					Trace.traceData(this, "session removed from vector", null);
				} else {
					Trace.traceData(this, "session was not found in vector", null);
				}
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "removeSession(MQSession)");
			}
		}

		[LineNumberTable(new byte[] { 170, 81, 103, 155, 103 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setBrkOptLevel(int brkOptLevel) {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setBrkOptLevel(int)", "setter", java.lang.Integer.valueOf(brkOptLevel));
			}
			// The value is stored without validation, so any int, including zero or a negative
			// number, is accepted.
			this.brkOptLevel = brkOptLevel;
		}

		[LineNumberTable(new byte[] { 170, 102, 103, 246, 77, 135 })]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setExceptionListener(ProviderExceptionListener listener) {
			// The listener is traced and then stored as given. No null check is done, so passing
			// null replaces any earlier listener with null.
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setExceptionListener(ProviderExceptionListener)", "setter", listener);
			}
			exceptionListener = listener;
		}
	}
}
