/*
 * Keeps an MQConnection's sessions and connection browsers in line with the connection's state.
 * notifySessions walks a copy of the session list and stops, starts or closes each session to
 * match the current state, dropping sessions that report they are already closed.
 * createSessionInternal checks the transaction and acknowledgement arguments and refuses a closed
 * connection. It then reuses or creates a queue manager suited to the distributed transaction
 * mode, registers the new session, and starts it if the connection is already started. addBrowser
 * registers a browser under the connection's lock, starts it only when the state is 1, and removes
 * it again if starting fails.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQConnection : global::com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, com.ibm.msg.client.provider.ProviderConnection, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, global::com.ibm.msg.client.wmq.common.@internal.WMQCommonConnection
	{
		/// <summary>
		/// Pushes the current state to every registered session: 0 stops it, 1 starts it, 2 closes
		/// it with close(true), and any other value raises an FFST record and an IntErrorException.
		/// A JMSException from one session ends the loop, and the outer catch only traces it. The
		/// method then returns normally and leaves sessions later in the list unnotified.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException", "com.ibm.msg.client.wmq.v6.jms.internal.IntErrorException" })]
		private void notifySessions()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifySessions()");
			}
			try
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "notifying " + this.sessions.size() + " sessions for state " + this.state, null);
				}
				// Iterating a clone lets the SessionClosedException handler remove entries from
				// this.sessions without disturbing the enumeration.
				java.util.Vector vector = (java.util.Vector)this.sessions.clone();
				java.util.Enumeration enumeration = vector.elements();
				while (enumeration.hasMoreElements())
				{
					MQSession mqsession = (MQSession)enumeration.nextElement();
					try
					{
						switch (this.state)
						{
						case 0:
							mqsession.stop();
							break;
						case 1:
							mqsession.start();
							break;
						case 2:
							mqsession.close(true);
							break;
						// For an unknown state, the value is formatted into an MQJMS1006 message.
						// That message becomes the comment of an FFST record and the insert of the
						// MQJMS1016 error that is thrown.
						default:
						{
							string message = ConfigEnvironment.getMessage("MQJMS1006", new object[]
							{
								"state",
								global::java.lang.String.valueOf(this.state)
							});
							java.util.HashMap hashMap = new java.util.HashMap();
							hashMap.put("Message", "MQJMS1016");
							hashMap.put("Comment", message);
							global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "notifySessions()", "XO008008", hashMap, global::ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
							string text = "MQJMS1016";
							string errorMessage = ConfigEnvironment.getErrorMessage(text, new object[]
							{
								message
							});
							IntErrorException e = new IntErrorException(errorMessage, text);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifySessions()", e, 1);
							}
							throw e;
						}
						}
					}
					catch (global::com.ibm.mq.jms.SessionClosedException closedException)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifySessions()", closedException, 1);
						}
						// A session that is already closed is dropped from the live list, not from
						// the clone, and the loop moves on to the next session.
						this.sessions.removeElement(mqsession);
					}
					catch (global::javax.jms.JMSException sessionException)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifySessions()", sessionException, 2);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifySessions()", sessionException, 2);
						}
						// Rethrown to the outer catch below, which ends the iteration over the
						// remaining sessions.
						throw;
					}
				}
			}
			catch (global::javax.jms.JMSException notifyException)
			{
				// Errors here are recorded in trace only, so callers of notifySessions never
				// receive a JMSException from the session loop.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifySessions()", notifyException, 3);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "notifySessions()");
			}
		}

		/// <summary>
		/// Builds a provider session after checking its arguments in a fixed order: acknowledge
		/// mode (only when not transacted), then distributed transaction mode, then whether the
		/// connection is closed. For example, createSessionInternal(false, 4, 0) fails with
		/// MQJMS1006 for acknowledge mode 4. createSessionInternal(true, 4, 0) passes that check
		/// because transacted sessions skip it. Any JMSException raised inside is traced and
		/// rethrown unchanged.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		protected internal virtual com.ibm.msg.client.provider.ProviderSession createSessionInternal(bool transacted, int acknowledgeMode, int distTranMode)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", new object[]
				{
					global::java.lang.Boolean.valueOf(transacted),
					global::java.lang.Integer.valueOf(acknowledgeMode),
					global::java.lang.Integer.valueOf(distTranMode)
				});
			}
			try
			{
				// Only non-transacted sessions have their acknowledge mode checked, and the
				// accepted values are 1, 2 and 3.
				if (!transacted)
				{
					switch (acknowledgeMode)
					{
					case 1:
					case 2:
					case 3:
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "acknowledge mode" + acknowledgeMode, null);
						}
						break;
					default:
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "invalid acknowledge mode" + acknowledgeMode, null);
						}
						global::javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS1006", new object[]
						{
							"acknowledge mode",
							global::java.lang.String.valueOf(acknowledgeMode)
						});
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", ex, 1);
						}
						throw ex;
					}
					}
				}
				// Accepted modes are 0, 1 and 2, the same values that select the queue manager
				// type further down. Any other value gives MQJMS1016 with no inserts.
				switch (distTranMode)
				{
				case 0:
				case 1:
				case 2:
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "distributed transactional mode " + distTranMode, null);
					}
					break;
				default:
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Bad distributed transactional mode " + distTranMode, null);
					}
					global::javax.jms.JMSException ex2 = ConfigEnvironment.newException("MQJMS1016");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", ex2, 2);
					}
					throw ex2;
				}
				}
				// This check runs after argument validation, so bad arguments on a closed
				// connection report the argument error rather than MQJMS1004.
				if (this.state == STATE_CLOSED)
				{
					string text = "MQJMS1004";
					string errorMessage = ConfigEnvironment.getErrorMessage(text);
					global::javax.jms.IllegalStateException ex3 = new global::javax.jms.IllegalStateException(errorMessage, text);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", ex3, 3);
					}
					throw ex3;
				}
				// An existing initial queue manager is reused as is; a new one is made only when
				// getInitialQM returns null.
				global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager initialQM = this.getInitialQM();
				if (initialQM == null)
				{
					// When a CCDT URL property is set, the channel entry in mqProperties is
					// blanked before the queue manager is created, so the creation below sees an
					// empty channel.
					if (this.getObjectProperty("XMSC_WMQ_CCDTURL") != null)
					{
						this.mqProperties.put("channel", "");
					}
					switch (distTranMode)
					{
					case 0:
						initialQM = this.createQMNonXA();
						break;
					case 1:
						initialQM = this.createQMXA();
						break;
					// Mode 2 uses a non-XA manager and asks an MQRRSQueueManager wrapper to honour
					// RRS. initialQM itself stays the non-XA manager, and the wrapper is not kept
					// after this block.
					case 2:
					{
						initialQM = this.createQMNonXA();
						global::com.ibm.msg.client.wmq.v6.@base.@internal.MQRRSQueueManager mqrrsqueueManager = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQRRSQueueManager(initialQM);
						try
						{
							mqrrsqueueManager.honourRRS();
						}
						catch (global::com.ibm.mq.MQException rrsException)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", rrsException, 1);
							}
							// If honourRRS fails, the MQException is linked to an MQJMS2005 error
							// naming qmgrName. The new manager is disconnected before the throw so
							// it is not left connected, and a failure to disconnect is only
							// traced.
							global::javax.jms.JMSException connectException = ConfigEnvironment.newException("MQJMS2005", new object[]
							{
								this.qmgrName
							});
							connectException.setLinkedException(rrsException);
							try
							{
								initialQM.disconnect();
							}
							catch (global::com.ibm.mq.MQException disconnectException)
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", disconnectException, 2);
								}
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", connectException, 4);
							}
							throw connectException;
						}
						break;
					}
					default:
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Distibuted transactional mode unexpectedly changed! Now " + distTranMode, null);
						}
						global::javax.jms.JMSException ex17 = ConfigEnvironment.newException("MQJMS1016");
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", ex17, 5);
						}
						throw ex17;
					}
					}
				}
				if (initialQM != null)
				{
					// The connection's QAT2 support flag is set from the queue manager this
					// session will use.
					this.setSupportsQAT2(initialQM.getSupportsQAT2());
				}
				// The distributed transaction mode is set on the session after construction and
				// before it is registered or started.
				MQSession mqsession = new MQSession(this, initialQM, transacted, acknowledgeMode);
				mqsession.setDistTransactionMode(distTranMode);
				this.addSession(mqsession);
				// A session created on an already started connection is started at once. If that
				// start fails, the error goes to an FFST record with MQJMS1033, and the session is
				// still registered and returned.
				if (this.state == STATE_STARTED)
				{
					try
					{
						mqsession.start();
					}
					catch (global::javax.jms.JMSException startException)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", startException, 3);
						}
						global::java.util.HashMap hashMap = new global::java.util.HashMap();
						hashMap.put("Exception", startException);
						hashMap.put("Message", "MQJMS1033");
						global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "createSession(boolean, int, int)", "XO008004", hashMap, global::ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
					}
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", mqsession);
				}
				return mqsession;
			}
			catch (global::javax.jms.JMSException sessionException)
			{
				// Every JMSException from validation, queue manager creation or session
				// construction passes through here and is rethrown after tracing.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", sessionException, 4);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSessionInternal(boolean,int,int)", sessionException, 6);
				}
				throw;
			}
		}

		/// <summary>
		/// Registers a connection browser and, when the connection state is 1, starts it and
		/// activates its queue agent. The list update and the state check both run under the lock
		/// on this connection, so the start decision uses the state at the moment the browser was
		/// added. States 0 and 2 leave the browser unstarted, and other values also leave it added
		/// but not started.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		private void addBrowser(MQConnectionBrowser browser)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "addBrowser(MQConnectionBrowser)", new object[]
				{
					browser
				});
			}
			lock (this)
			{
				try
				{
					this.browsers.addElement(browser);
					switch (this.state)
					{
					case 1:
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderConnection started. Starting browser.", null);
						}
						// startInternal runs before activateQueueAgent, and a JMSException from
						// either one lands in the catch below.
						browser.startInternal();
						browser.activateQueueAgent();
						break;
					case 0:
					case 2:
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderConnection not started. Leaving browser unstarted.", null);
						}
						break;
					}
				}
				catch (global::javax.jms.JMSException startException)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "addBrowser(MQConnectionBrowser)", startException);
					}
					// A browser that failed to start is taken back out of browsers before the
					// exception is rethrown, so the list does not keep it.
					this.browsers.removeElement(browser);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ConnectionBrowser start failed", null);
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "addBrowser(MQConnectionBrowser)", startException);
					}
					throw;
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "addBrowser(MQConnectionBrowser)");
			}
		}
	}
}
