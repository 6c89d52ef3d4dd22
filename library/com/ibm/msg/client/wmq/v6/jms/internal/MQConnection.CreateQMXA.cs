/*
 * Builds an XA-enabled queue manager connection, records the resolved queue manager name, and
 * passes connection state changes on to registered browsers. createQMXA writes XA-related entries
 * into the shared mqProperties map and then calls createQM while still holding that map's lock.
 * setResolvedQMName reads the name from initialQm's Hconn, trims it and stores it as the
 * XMSC_WMQ_RESOLVED_QUEUE_MANAGER string property. A JmqiException raised there is reported
 * through Trace.ffst and not thrown. notifyBrowsers maps state 0, 1 or 2 to stopping, starting or
 * closing each browser in the browsers collection, and any other state value raises
 * IntErrorException.
 */
using System;
using java.io;
using java.lang;
using java.util;
using java.text;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.compat.common;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;

namespace com.ibm.msg.client.wmq.v6.jms.@internal {
	
	public partial class MQConnection : WMQPropertyContext, ProviderConnection, WMQCommonConnection {
		
		// MethodImpl[NoInlining]
		
		private com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager createQMXA() {
			// Trace.isOn is read again before each trace call, so a trace setting changed during
			// the method takes effect at the next trace point.
			bool flag = Trace.isOn;
			if (flag) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQMXA()");
			}
			try {
				Map map = this.mqProperties;
				com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager mQQueueManager;
				// The lock is held across both the puts and the createQM call, so no other thread
				// that also locks this map can change these entries before createQM returns.
				lock (map) {
					// These entries are not removed afterwards, so they stay in mqProperties after
					// this method returns.
					this.mqProperties.put("Group", MQConnection.xaConnectionGroup);
					this.mqProperties.put("XAReq", java.lang.Boolean.valueOf(true));
					this.mqProperties.put("Thread affinity", java.lang.Boolean.valueOf(true));
					this.mqProperties.put("SPI", "SPI_ENABLE");
					this.mqProperties.put("Use QM CCSID", java.lang.Boolean.valueOf(true));
					// A JMSException from createQM is traced by the catch below and rethrown
					// unchanged.
					mQQueueManager = this.createQM();
				}
				flag = Trace.isOn;
				if (flag) {
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQMXA()", mQQueueManager);
				}
				return mQQueueManager;
			}
			catch (JMSException ex) {
				flag = Trace.isOn;
				if (flag) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQMXA()", ex);
				}
				flag = Trace.isOn;
				if (flag) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createQMXA()", ex);
				}
				throw ex;
			}
		}
		
		// MethodImpl[NoInlining]
		
		private void setResolvedQMName() {
			bool flag = Trace.isOn;
			if (flag) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setResolvedQMName()");
			}
			try {
				// When initialQm is null nothing is set, and the resolved-name property keeps
				// whatever value it already had.
				bool flag2 = this.initialQm != null;
				if (flag2) {
					Hconn hconn = this.initialQm.getHconn();
					// The check is skipped whenever assertionsDisabled is set. In that case a null Hconn fails on
					// the next line instead.
					bool flag3 = MQConnection.assertionsDisabled || hconn != null;
					if (!flag3) {
						throw new AssertionError();
					}
					// A JmqiException from getHconn or getName goes to the catch below, and the
					// property is then not updated.
					this.qmName = hconn.getName();
					bool flag4 = this.qmName != null;
					if (flag4) {
						// A null name skips the trim and is stored as null. Otherwise leading and
						// trailing whitespace is removed, so " QM1 " is stored as "QM1".
						this.qmName = java.lang.String.instancehelper_trim(this.qmName);
					}
					this.setStringProperty("XMSC_WMQ_RESOLVED_QUEUE_MANAGER", this.qmName);
				}
			}
			catch (JmqiException ex) {
				flag = Trace.isOn;
				if (flag) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setResolvedQMName()", ex);
				}
				// The failure is recorded through ffst with its reason and completion code and is
				// not rethrown, so the caller carries on normally.
				HashMap hashMap = new HashMap();
				hashMap.put("reason", java.lang.Integer.valueOf(ex.getReason()));
				hashMap.put("compcode", java.lang.Integer.valueOf(ex.getCompCode()));
				hashMap.put("hconn", this.initialQm.getHconn());
				Trace.ffst(this, "<init>", "XO008002", hashMap, ikvm.runtime.Util.getClassFromTypeHandle(typeof(JMSException).TypeHandle));
			}
			flag = Trace.isOn;
			if (flag) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "setResolvedQMName()");
			}
		}
		
		// MethodImpl[NoInlining]
		
		private void notifyBrowsers() {
			bool flag = Trace.isOn;
			if (flag) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifyBrowsers()");
			}
			try {
				// The state name is built only for the trace message and has no effect on which
				// branch runs below.
				bool flag2 = Trace.isOn;
				if (flag2) {
					string text;
					switch (this.state) {
						case 0:
						text = "STOPPED";
						break;

						case 1:
						text = "STARTED";
						break;

						case 2:
						text = "CLOSED";
						break;

						default:
						text = "UNKNOWN ("+this.state+")";
						break;
					}
					Trace.traceData(this, "notifying "+this.browsers.size()+" browsers of state "+text, null);
				}
				Enumeration enumerator;
				// State 0 (stopped) makes two separate passes, so every queue agent is deactivated
				// before any browser is stopped.
				switch (this.state) {
					case 0:
					enumerator = this.browsers.elements();
					while (enumerator.hasMoreElements()) {
						MQConnectionBrowser mQConnectionBrowser = (MQConnectionBrowser)enumerator.nextElement();
						// Each browser's JMSException is caught and only traced, so one failing
						// browser does not keep the remaining ones from being notified.
						try {
							mQConnectionBrowser.deactivateQueueAgent();
						}
						catch (JMSException ex) {
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifyBrowsers()", ex, 1);
							}
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.traceData(this, "ignoring following exception from browser.deactivateQueueAgent:", null);
							}
						}
					}
					enumerator = this.browsers.elements();
					while (enumerator.hasMoreElements()) {
						MQConnectionBrowser mQConnectionBrowser = (MQConnectionBrowser)enumerator.nextElement();
						try {
							mQConnectionBrowser.stop();
						}
						catch (JMSException ex2) {
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifyBrowsers()", ex2, 2);
							}
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.traceData(this, "ignoring exception from browser.stop", null);
							}
						}
					}
					break;

					// State 1 (started) reverses the stop order: every browser is started first,
					// and only then is each queue agent activated.
					case 1:
					enumerator = this.browsers.elements();
					while (enumerator.hasMoreElements()) {
						MQConnectionBrowser mQConnectionBrowser = (MQConnectionBrowser)enumerator.nextElement();
						try {
							mQConnectionBrowser.startInternal();
						}
						catch (JMSException ex3) {
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifyBrowsers()", ex3, 3);
							}
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.traceData(this, "ignoring exception from browser.start", null);
							}
						}
					}
					enumerator = this.browsers.elements();
					while (enumerator.hasMoreElements()) {
						MQConnectionBrowser mQConnectionBrowser = (MQConnectionBrowser)enumerator.nextElement();
						try {
							mQConnectionBrowser.activateQueueAgent();
						}
						catch (JMSException ex4) {
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifyBrowsers()", ex4, 4);
							}
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.traceData(this, "ignoring exception from browser.activateQueueAgent", null);
							}
						}
					}
					break;

					case 2:
					// The closed state works on a clone of browsers, so both loops see a fixed
					// snapshot even if the browsers vector changes while they run.
					Vector vector = (Vector)this.browsers.clone();
					enumerator = vector.elements();
					while (enumerator.hasMoreElements()) {
						MQConnectionBrowser mQConnectionBrowser = (MQConnectionBrowser)enumerator.nextElement();
						try {
							mQConnectionBrowser.deactivateQueueAgent();
						}
						catch (JMSException ex5) {
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifyBrowsers()", ex5, 5);
							}
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.traceData(this, "ignoring exception from browser.deactivateQueueAgent", null);
							}
						}
					}
					enumerator = vector.elements();
					while (enumerator.hasMoreElements()) {
						MQConnectionBrowser mQConnectionBrowser = (MQConnectionBrowser)enumerator.nextElement();
						try {
							// The browsers are closed only after every queue agent in the snapshot
							// has been deactivated.
							mQConnectionBrowser.close(true);
						}
						catch (JMSException ex6) {
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifyBrowsers()", ex6, 6);
							}
							flag2 = Trace.isOn;
							if (flag2) {
								Trace.traceData(this, "ignoring  exception from browser.close", null);
							}
						}
					}
					break;

					// Any other state is treated as an internal error. For state 3, MQJMS1006 is
					// filled with "state" and "3", that text goes to ffst under XO008007, and then
					// it is wrapped in an IntErrorException with key MQJMS1016.
					default:
					string text4 = ConfigEnvironment.getMessage("MQJMS1006", "state", java.lang.String.valueOf(this.state));
					HashMap hashMap = new HashMap();
					hashMap.put("Message", "MQJMS1016");
					hashMap.put("Comment", text4);
					Trace.ffst(this, "notifyBrowsers()", "XO008007", hashMap, ikvm.runtime.Util.getClassFromTypeHandle(typeof(JMSException).TypeHandle));
					string key = "MQJMS1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(key, text4);
					IntErrorException ex7 = new IntErrorException(errorMessage, key);
					flag = Trace.isOn;
					if (flag) {
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifyBrowsers()", ex7, 1);
					}
					throw ex7;
				}
			}
			catch (JMSException ex8) {
				flag = Trace.isOn;
				if (flag) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifyBrowsers()", ex8, 7);
				}
				flag = Trace.isOn;
				if (flag) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifyBrowsers()", ex8, 2);
				}
				throw ex8;
			}
			flag = Trace.isOn;
			if (flag) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifyBrowsers()");
			}
		}
	}
}
