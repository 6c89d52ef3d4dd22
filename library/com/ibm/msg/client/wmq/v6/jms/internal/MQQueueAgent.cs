/*
 * Coordinates a set of connection browsers that share one queue or topic destination with a single
 * agent thread object that activate builds. getQueueAgent resolves the queue manager and queue
 * names through a short-lived session and then constructs the agent. addBrowser and removeBrowser
 * maintain the browser vector. They also maintain either the selector MatchSpace (point-to-point)
 * or the correlation-ID lookup table (publish/subscribe). A newly added browser is held out of
 * receiving until performConfigChange switches it on and updates the needData, useSelectors and
 * quantityRequired counters. activate and deactivate reference-count users of the thread under
 * threadLock, and removeBrowser completes a pending stop so that a later activate can start a
 * fresh thread.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Runtime;


namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// Instances come only from getQueueAgent, since the constructor is private. Two separate
	/// monitors are used. Locking on the browsers vector guards the vector, allBrowsersReceiving
	/// and the selector and data counters. threadLock guards thread, threadStatus and activeCount.
	/// No method shown holds both monitors at once.
	/// </summary>
	internal sealed class MQQueueAgent : global::java.lang.Object
	{
		/// <summary>
		/// Puts every field in its starting state: no browsers, thread stopped with no users,
		/// version 1, empty lookup table and an empty MatchSpace. The domain is 0 for a queue or 1
		/// for a topic, as chosen by getQueueAgent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private MQQueueAgent(string qmgrName, string queueName, string queueAgentId, int domain, bool useCorrelId)
		{
			int num = (useCorrelId ? 1 : 0);
			this.browsers = new global::java.util.Vector();
			this.allBrowsersReceiving = true;
			this.activeCount = 0;
			this.thread = null;
			this.threadStatus = 0;
			this.threadLock = new global::java.lang.Object();
			this.useCorrelId = true;
			this.retainAllMessages = false;
			this.pubSubBrowserLookup = new global::java.util.Hashtable();
			this.useSelectors = 0;
			this.needData = 0;
			this.quantityRequired = 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "<init>(String,String,String,int,boolean)", new object[]
				{
					qmgrName,
					queueName,
					queueAgentId,
					global::java.lang.Integer.valueOf(domain),
					global::java.lang.Boolean.valueOf(num != 0)
				});
			}
			this.mqQmgrName = qmgrName;
			this.mqQueueName = queueName;
			this.domainFlag = domain;
			this.useCorrelId = num != 0;
			// Version 1 is the default thread kind; activate may change it to 2 before it builds
			// the thread.
			this.version = 1;
			// Holds selector entries for point-to-point browsers only; they are added in
			// addBrowser, removed in removeBrowser and queried in getMatches.
			this.matchSpace = new global::com.ibm.disthub2.impl.matching.MatchSpace();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "<init>(String,String,String,int,boolean)");
			}
		}

		/// <summary>
		/// Registers one more user of the agent thread. Every call increments activeCount, which
		/// deactivate decrements. Only a call that finds the thread stopped chooses the thread
		/// version, builds the thread and starts it. Later calls only forward a pending retain
		/// request. If a previous thread is still stopping, the caller blocks on threadLock until
		/// removeBrowser finishes the stop and calls notifyAll.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void activate(MQConnection connection)
		{
			bool flag = true;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "activate(MQConnection)", new object[]
				{
					connection
				});
			}
			object obj2;
			global::System.Threading.Monitor.Enter(obj2 = this.threadLock);
			try
			{
				// The status is re-checked in a loop, so a wakeup that still finds it stopping
				// waits again. An interrupt is only traced, and the loop then re-checks the
				// status.
				while (this.threadStatus == 2)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Thread stopping...", null);
					}
					try
					{
						global::java.lang.Object.instancehelper_wait(this.threadLock);
					}
					catch (global::java.lang.InterruptedException i1_e)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "activate(MQConnection)", i1_e);
						}
					}
				}
				// Counted before the start check, so the call that starts the thread is counted
				// too. deactivate must be called once per activate for the count to reach zero and
				// stop the thread.
				this.activeCount++;
				if (this.threadStatus == 0)
				{
					if (null == connection)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "connection is null!", null);
						}
					}
					// Version choice starts at 1 and moves to 2 when the connection reports
					// support for it. The QATVersion property then overrides this, but only when
					// it holds exactly "1" or "2". For example, a connection that supports version
					// 2 with the property set to "1" ends at version 1. Property text such as "3"
					// is ignored and the connection-based choice stands.
					if (connection != null && connection.getSupportsQAT2() == flag)
					{
						this.version = 2;
					}
					string name = "com.ibm.mq.jms.tuning.QATVersion";
					// The property is registered before it is read; only the exact strings "1" and
					// "2" are acted on.
					global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(name, "");
					string stringProperty = global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(name);
					if (stringProperty != null)
					{
						if (global::java.lang.String.instancehelper_equals(stringProperty, "1") || global::java.lang.String.instancehelper_equals(stringProperty, "2"))
						{
							this.version = global::java.lang.Integer.valueOf(stringProperty).intValue();
						}
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Creating MQQueueAgentThread, version " + this.version, null);
					}
					// Only versions 1 and 2 have a thread implementation. Any other value raises
					// MQJMS1099 before threadStatus is changed.
					int num = this.version;
					if (num != 1)
					{
						if (num != 2)
						{
							global::javax.jms.JMSException jmsException = ConfigEnvironment.newException("MQJMS1099");
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "activate(MQConnection)", jmsException);
							}
							throw jmsException;
						}
						this.thread = new MQQueueAgentThread2Impl(this, connection, this.mqQmgrName, this.mqQueueName);
					}
					else
					{
						this.thread = new MQQueueAgentThread1Impl(this, connection, this.mqQmgrName, this.mqQueueName);
					}
					// Marked started while still under threadLock, so later activate calls skip
					// creation and deactivate finds a thread to quit.
					this.threadStatus = 1;
					// A retain request recorded by addBrowser before this thread existed is passed
					// on before the thread starts.
					if (this.retainAllMessages)
					{
						this.thread.retainAllMessages();
					}
					this.thread.go();
				}
				else
				{
					// The thread is already running, so only a retain request recorded by
					// addBrowser since then is forwarded to it.
					if (this.retainAllMessages)
					{
						this.thread.retainAllMessages();
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj2);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "activate(MQConnection)");
			}
		}

		/// <summary>
		/// Detaches one browser in two phases. The first phase, under threadLock, completes any
		/// pending thread stop. The second phase, under the browsers lock, removes the browser from
		/// the vector and from its routing structure. The selector and data counters are lowered
		/// only for a browser that was found in the vector and was already receiving, because
		/// performConfigChange raises them only for such browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void removeBrowser(MQConnectionBrowser browser)
		{
			bool flag = true;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "removeBrowser(MQConnectionBrowser)", new object[]
				{
					browser
				});
			}
			object obj2;
			global::System.Threading.Monitor.Enter(obj2 = this.threadLock);
			try
			{
				// deactivate left the thread stopping. This waits for it to end, marks it stopped
				// and drops the reference. It then wakes any activate calls blocked on threadLock
				// so they can build a new thread.
				if (this.threadStatus == 2)
				{
					this.thread.waitForEnd();
					this.threadStatus = 0;
					this.thread = null;
					global::java.lang.Object.instancehelper_notifyAll(this.threadLock);
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj2);
			}
			object obj3;
			global::System.Threading.Monitor.Enter(obj3 = this.browsers);
			try
			{
				// removeElement returns false when the browser is not present, for example on a
				// second removal of the same browser. In that case the counters below are left
				// alone.
				bool flag3 = this.browsers.removeElement(browser);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "browser " + ((!flag3) ? "not found in " : "removed from ") + " Vector.", null);
				}
				// Publish/subscribe entries are removed under the same key addBrowser used: the
				// hex text of the correlation ID, or the single exclusive key. With the exclusive
				// key, removing any browser clears the one shared entry.
				if (browser.isPubSub())
				{
					if (this.useCorrelId)
					{
						this.pubSubBrowserLookup.@remove(global::com.ibm.msg.client.wmq.v6.jms.@internal.Utils.bytesToHex(browser.getCorrelId()));
					}
					else
					{
						this.pubSubBrowserLookup.@remove(EXCLUSIVE_SUB_KEY);
					}
				}
				else
				{
					// Only exceptions that map to java.lang.Exception are traced and ignored here.
					// Anything else is rethrown, still inside the browsers lock's finally.
					try
					{
						this.matchSpace.@remove(browser);
					}
					catch (global::System.Exception ex)
					{
						global::java.lang.Exception ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (ex2 == null)
						{
							throw;
						}
						global::java.lang.Exception e_ = ex2;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "removeBrowser(MQConnectionBrowser)", e_);
						}
					}
				}
				if (browser.receiveFlag.receiving == flag)
				{
					if (flag3)
					{
						// Each decrement is guarded at zero, so neither counter can go negative.
						if (browser.getQuantityHint() != 0 && this.needData > 0)
						{
							this.needData--;
						}
						// A selector counts only when it is non-null and non-empty, which is the
						// same test performConfigChange uses when it raises useSelectors.
						if (browser.getSelectorString() != null && !global::java.lang.String.instancehelper_equals(browser.getSelectorString(), "") && this.useSelectors > 0)
						{
							this.useSelectors--;
						}
						// When no receiving browser needs data and none has a selector,
						// quantityRequired drops back to 0. Otherwise it keeps its current highest
						// value, even if the browser that raised it has just left.
						bool flag10 = this.needData != 0 || this.useSelectors != 0;
						if (!flag10)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "needData and useSelectors are zero. Using MR.NO_DATA", null);
							}
							this.quantityRequired = 0;
						}
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj3);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "removeBrowser(MQConnectionBrowser)");
			}
		}

		/// <summary>
		/// Releases one user taken by activate. When the count reaches zero, the thread is asked to
		/// quit and the status becomes stopping, but it is not set to stopped here. removeBrowser
		/// completes the stop, and until then activate waits. The retain flag is cleared so the
		/// next thread starts without it unless addBrowser sets it again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void deactivate()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "deactivate()");
			}
			object obj2;
			global::System.Threading.Monitor.Enter(obj2 = this.threadLock);
			try
			{
				this.activeCount--;
				if (this.activeCount == 0)
				{
					this.thread.quit();
					this.threadStatus = 2;
					this.retainAllMessages = false;
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj2);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "deactivate()");
			}
		}

		/// <summary>
		/// Builds a new agent for one destination; every call creates a separate instance. The
		/// domain is 0 for a queue and 1 for a topic. Any other destination kind raises MQJMS1088
		/// before a session is opened. The agent ID joins the queue manager ID, the queue name and
		/// the connection's identity hash in hex with slashes. For example, ID QM1, queue Q1 and
		/// hash 0x1b6d3586 give "QM1/Q1/1b6d3586".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MQQueueAgent getQueueAgent(MQConnection connection, global::com.ibm.msg.client.wmq.common.@internal.WMQDestination dest, string queueName, bool useCorrelId)
		{
			int num = (useCorrelId ? 1 : 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getQueueAgent(MQConnection,WMQDestination,String,boolean)", new object[]
				{
					connection,
					dest,
					queueName,
					global::java.lang.Boolean.valueOf(num != 0)
				});
			}
			try
			{
				int num2;
				if (dest.isQueue())
				{
					num2 = 0;
				}
				else
				{
					if (dest.isTopic())
					{
						num2 = 1;
					}
					else
					{
						global::javax.jms.JMSException jmsException = ConfigEnvironment.newException("MQJMS1088");
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getQueueAgent(MQConnection,WMQDestination,String,boolean)", jmsException, 1);
						}
						throw jmsException;
					}
				}
				// A temporary internal session is used only to resolve names. It is closed before
				// the agent is built. If a resolve call throws, the session is closed before the
				// exception is passed on.
				MQSession mqsession = (MQSession)(object)connection.createSessionInternal(true, 0, 0);
				string text;
				string text2;
				string qName;
				try
				{
					// The order matters: the queue manager name is resolved first because
					// resolveQmgrID falls back to it.
					text = MQQueueAgent.resolveQmgrName(mqsession);
					text2 = MQQueueAgent.resolveQmgrID(mqsession, text);
					qName = MQQueueAgent.resolveQueue(mqsession, queueName);
				}
				catch
				{
					// A failure to close is dropped, so the resolve error is the one passed on.
					try
					{
						mqsession.close(false);
					}
					catch (global::javax.jms.JMSException)
					{
					}
					throw;
				}
				// The identity hash makes the ID differ between connection objects that share a
				// queue manager and queue, although two distinct objects can still share a hash
				// value.
				string text3 = global::java.lang.Integer.toHexString(global::java.lang.System.identityHashCode(connection));
				string text4 = text2 + "/" + qName + "/" + text3;
				// This closes the session on the success path; the resolve failure path closes it
				// in the catch above.
				mqsession.close(false);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "QueueAgent ID is " + text4, null);
				}
				// resolveQueue returns the name it was given, so the queueName stored here and the
				// name inside the ID are the same text.
				MQQueueAgent mqqueueAgent = new MQQueueAgent(text, queueName, text4, num2, num != 0);
				mqqueueAgent.setProviderDestination(dest);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getQueueAgent(MQConnection,WMQDestination,String,boolean)", mqqueueAgent);
				}
				return mqqueueAgent;
			}
			catch (global::javax.jms.JMSException e)
			{
				// JMS errors from any step are traced and rethrown unchanged. For resolve
				// failures, the session has already been closed by the inner catch.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getQueueAgent(MQConnection,WMQDestination,String,boolean)", e);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getQueueAgent(MQConnection,WMQDestination,String,boolean)", e, 2);
				}
				throw;
			}
		}

		/// <summary>
		/// Adds a browser once; a browser already in the vector is ignored, along with its retain
		/// flag. A new browser is registered for routing by domain. It is then marked not receiving
		/// and allBrowsersReceiving is cleared, so configChangePending reports true until
		/// performConfigChange switches the browser on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void addBrowser(MQConnectionBrowser browser, bool retainMessage)
		{
			int num = (retainMessage ? 1 : 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "addBrowser(MQConnectionBrowser,boolean)", new object[]
				{
					browser,
					global::java.lang.Boolean.valueOf(num != 0)
				});
			}
			object obj2;
			global::System.Threading.Monitor.Enter(obj2 = this.browsers);
			try
			{
				if (!this.browsers.contains(browser))
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Adding browser to Vector", null);
					}
					this.browsers.addElement(browser);
					// Point-to-point: only a browser with a non-null selector is put in the
					// MatchSpace. It is stored under the fixed PTPTOPIC topic, with its selector
					// as the query and the browser itself as the stored target.
					if (this.domainFlag == 0)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "This is a Point-to-Point agent", null);
						}
						try
						{
							if (null != browser.getSelectorString())
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Passing the browser to the MatchSpace", null);
									global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Browser = \n" + browser, null);
								}
								this.matchSpace.put(PTPTOPIC, browser.getSelectorString(), browser, null, null);
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "A copy of the browser has been successfully added to the MatchSpace", null);
								}
							}
						}
						catch (global::com.ibm.disthub2.impl.matching.MatchingException e_)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "addBrowser(MQConnectionBrowser,boolean)", e_, 1);
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "addBrowser(MQConnectionBrowser,boolean)", 1);
							}
							// Each of the three matching errors ends the method early. The browser
							// stays in the vector, but its receiving flag, allBrowsersReceiving
							// and the retain flag are left as they were.
							return;
						}
						catch (global::com.ibm.disthub2.impl.matching.InvalidTopicSyntaxException e_2)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "addBrowser(MQConnectionBrowser,boolean)", e_2, 2);
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "addBrowser(MQConnectionBrowser,boolean)", 2);
							}
							return;
						}
						catch (global::com.ibm.disthub2.impl.matching.QuerySyntaxException e_3)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "addBrowser(MQConnectionBrowser,boolean)", e_3, 3);
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "addBrowser(MQConnectionBrowser,boolean)", 3);
							}
							return;
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Browser added to MatchSpace.", null);
						}
					}
					else
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "This is a PubSub QueueAgent", null);
						}
						// Publish/subscribe: with correlation-ID identity, each browser gets its
						// own key, the hex text of its correlation ID. Without it, every browser
						// shares EXCLUSIVE_SUB_KEY, so the table holds only the most recently
						// added browser. Two browsers with the same correlation ID also share a
						// key.
						if (this.useCorrelId)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Browser is Pub/Sub, and uses correlIdAsIdentity, so storing its correlId in lookup table", null);
								global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "correlId = '" + global::com.ibm.msg.client.wmq.v6.jms.@internal.Utils.bytesToHex(browser.getCorrelId()) + "'", null);
							}
							this.pubSubBrowserLookup.put(global::com.ibm.msg.client.wmq.v6.jms.@internal.Utils.bytesToHex(browser.getCorrelId()), browser);
						}
						else
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Browser is Pub/Sub, but does NOT use correlIdAsIdentity. correlId storage not required", null);
							}
							this.pubSubBrowserLookup.put(EXCLUSIVE_SUB_KEY, browser);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Adding browser with selector: " + browser.getSelectorString(), null);
						}
					}
					// The browser is held out of receiving until performConfigChange. Clearing
					// allBrowsersReceiving is what makes configChangePending return true.
					browser.receiveFlag.receiving = false;
					this.allBrowsersReceiving = false;
					// Any one browser asking to retain messages sets the agent-wide flag. activate
					// passes the flag to the thread, and only deactivate clears it, when the last
					// user leaves.
					if (num != 0)
					{
						this.retainAllMessages = true;
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj2);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "addBrowser(MQConnectionBrowser,boolean)", 4);
			}
		}

		/// <summary>
		/// Inquires the queue manager name through the session's queue manager using selector 2015.
		/// A null result raises MQJMS1072. The catch only traces JMS errors and rethrows them
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string resolveQmgrName(MQSession connection)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQmgrName(MQSession)", new object[]
				{
					connection
				});
			}
			try
			{
				global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager mqqm = connection.getQM();
				string text = global::com.ibm.msg.client.wmq.v6.jms.@internal.Utils.inquireString(mqqm, 2015);
				if (text == null)
				{
					global::javax.jms.JMSException jmsException = ConfigEnvironment.newException("MQJMS1072");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQmgrName(MQSession)", jmsException, 1);
					}
					throw jmsException;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "Fully resolved Qmgr Name is " + text, null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQmgrName(MQSession)", text);
				}
				return text;
			}
			catch (global::javax.jms.JMSException e)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQmgrName(MQSession)", e);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQmgrName(MQSession)", e, 2);
				}
				throw;
			}
		}

		/// <summary>
		/// Inquires an identifier through the session's queue manager using selector 2032. When the
		/// inquiry yields null, the given qmgrName is used instead, so getQueueAgent still gets an
		/// ID from the name resolveQmgrName returned. Unlike resolveQmgrName, this method has no
		/// catch, so exceptions pass straight to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string resolveQmgrID(MQSession connection, string qmgrName)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQmgrID(MQSession,String)", new object[]
				{
					connection,
					qmgrName
				});
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("MQQueueAgent", "resolveQmgrID");
			}
			global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager mqqm = connection.getQM();
			string text = global::com.ibm.msg.client.wmq.v6.jms.@internal.Utils.inquireString(mqqm, 2032);
			if (text == null)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "Inquire failed - falling back to qmgr name", null);
				}
				text = qmgrName;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "Qmgr ID " + text, null);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQmgrID(MQSession,String)", text);
			}
			return text;
		}

		/// <summary>
		/// Opens the named queue with options 8232 to check that it exists and is of an accepted
		/// type code, then closes it. It returns the requested name unchanged. A failure to open
		/// becomes MQJMS2008, with the original exception linked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string resolveQueue(MQSession connection, string qName)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", new object[]
				{
					connection,
					qName
				});
			}
			// Declared outside the try so the finally can close a queue that is still open after
			// an error. Every path that closes the queue sets it to null so the finally does not
			// close it a second time.
			global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue mqqueue = null;
			try
			{
				global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager mqqm = connection.getQM();
				try
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "resolveQueue is opening queue", null);
					}
					mqqueue = mqqm.accessQueue(qName, 8232);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "resolveQueue opened queue OK", null);
					}
				}
				catch (global::com.ibm.mq.MQException qex)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", qex, 1);
					}
					global::javax.jms.JMSException jmsException = ConfigEnvironment.newException("MQJMS2008", qName);
					jmsException.setLinkedException(qex);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", jmsException, 1);
					}
					throw jmsException;
				}
				int qType = global::com.ibm.msg.client.wmq.v6.jms.@internal.Utils.inquireInt(mqqueue, 20);
				switch (qType)
				{
					// Type code 1 is accepted as is when the second inquiry returns 1. Otherwise
					// the queue's reported name is compared with the requested name after trimming
					// both, and equal names are accepted. Different names cause the queue to be
					// closed with close option 1, and MQJMS1073 is raised. For example, "Q1 "
					// against "Q1" is accepted, while "Q1" against "Q2" raises the error.
					case 1:
					{
						int problem = global::com.ibm.msg.client.wmq.v6.jms.@internal.Utils.inquireInt(mqqueue, 7);
						if (problem != 1)
						{
							string resQName = global::com.ibm.msg.client.wmq.v6.jms.@internal.Utils.inquireString(mqqueue, 2016);
							bool flag2 = global::java.lang.String.instancehelper_equals(global::java.lang.String.instancehelper_trim(qName), global::java.lang.String.instancehelper_trim(resQName));
							if (!flag2)
							{
								mqqueue.closeOptions = 1;
								try
								{
									mqqueue.close();
									mqqueue = null;
								}
								catch (global::com.ibm.mq.MQException qex2)
								{
									if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", qex2, 2);
									}
									if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "Warning: could not close queue on implicit close", null);
									}
								}
								// If the close above failed, that failure is only traced, so
								// MQJMS1073 is still the error raised. mqqueue then stays non-null
								// and the finally tries the close again.
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "Queue is a QMODEL", null);
								}
								global::javax.jms.JMSException jmsException2 = ConfigEnvironment.newException("MQJMS1073");
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", jmsException2, 2);
								}
								throw jmsException2;
							}
						}
						else
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "Queue is a QLOCAL", null);
							}
						}
						break;
					}
					// Type code 3 is accepted with no further check.
					case 3:
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "Queue " + qName + " is a QALIAS", null);
						}
						break;
					}
					// Any other type code raises MQJMS1073, the same error as a rejected code 1,
					// and the finally closes the queue.
					default:
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "Unexpected response when determining Queue type: " + qType, null);
						}
						global::javax.jms.JMSException jmsException3 = ConfigEnvironment.newException("MQJMS1073");
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", jmsException3, 3);
						}
						throw jmsException3;
					}
				}
				// On the success path the queue is closed here. A failure to close becomes
				// MQJMS2000, which the JMS catch below traces and rethrows, and the finally
				// retries the close.
				try
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "resolveQueue is closing queue", null);
					}
					mqqueue.close();
					mqqueue = null;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "resolveQueue closed queue okay", null);
					}
				}
				catch (global::com.ibm.mq.MQException qex3)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", qex3, 3);
					}
					global::javax.jms.JMSException jmsException4 = ConfigEnvironment.newException("MQJMS2000");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", jmsException4, 4);
					}
					throw jmsException4;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "Fully resolved Queue name is " + qName, null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", qName);
				}
				// The requested name is returned, not the name inquired from the queue.
				return qName;
			}
			catch (global::javax.jms.JMSException e4)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", e4, 4);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", e4, 5);
				}
				throw;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)");
				}
				// Closes a queue left open by any error path. A failure here is traced and
				// swallowed, so it never replaces the exception already in flight.
				try
				{
					if (mqqueue != null)
					{
						mqqueue.close();
					}
				}
				catch (global::com.ibm.mq.MQException e5)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "resolveQueue(MQSession,String)", e5, 5);
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQQueueAgent", "Warning: could not close queue on implicit close", null);
					}
				}
			}
		}

		/// <summary>
		/// Called by getQueueAgent right after construction, so every agent it returns carries its
		/// destination.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setProviderDestination(global::com.ibm.msg.client.wmq.common.@internal.WMQDestination dest)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "setProviderDestination(WMQDestination)", "setter", dest);
			}
			this.providerDestination = dest;
		}

		/// <summary>
		/// Returns the destination that getQueueAgent recorded for this agent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.ibm.msg.client.wmq.common.@internal.WMQDestination getProviderDestination()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getProviderDestination()", "getter", providerDestination);
			}
			return this.providerDestination;
		}

		/// <summary>
		/// True while some added browser has not yet been switched to receiving. The flag is read
		/// without the browsers lock, so the answer can be stale. performConfigChange checks the
		/// flag again under the lock before acting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool configChangePending()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "configChangePending()");
			}
			int num = (this.allBrowsersReceiving ? 0 : 1);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "configChangePending()", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		/// <summary>
		/// Switches every held-back browser to receiving under the browsers lock and raises the
		/// counters for each one, so removeBrowser can later lower them again. Browsers that are
		/// already receiving are skipped, so each browser is counted once. For each switched
		/// browser, a non-zero hint adds one to needData and a non-empty selector adds one to
		/// useSelectors.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void performConfigChange()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "performConfigChange()");
			}
			object obj2;
			global::System.Threading.Monitor.Enter(obj2 = this.browsers);
			try
			{
				if (!this.allBrowsersReceiving)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Setting all ConnectionBrowsers to receive messages", null);
					}
					global::java.util.Enumeration enumeration = this.browsers.elements();
					while (enumeration.hasMoreElements())
					{
						MQConnectionBrowser mqConnectionBrowser = (MQConnectionBrowser)enumeration.nextElement();
						if (!mqConnectionBrowser.receiveFlag.receiving)
						{
							mqConnectionBrowser.receiveFlag.receiving = true;
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ConnectionBrowser dataQuantityHint: ", new global::java.lang.Integer(mqConnectionBrowser.getQuantityHint()));
							}
							if (mqConnectionBrowser.getQuantityHint() != 0)
							{
								this.needData++;
							}
							if (mqConnectionBrowser.getSelectorString() != null && !global::java.lang.String.instancehelper_equals(mqConnectionBrowser.getSelectorString(), ""))
							{
								this.useSelectors++;
							}
							// A browser with a selector but a zero quantity hint forces quantity
							// 2. Otherwise quantityRequired rises to the browser's own hint, so it
							// holds the largest value needed. For example, hints 2 then 0 with no
							// selector end at 2.
							if (mqConnectionBrowser.getQuantityHint() == 0 && mqConnectionBrowser.getSelectorString() != null && !global::java.lang.String.instancehelper_equals(mqConnectionBrowser.getSelectorString(), ""))
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "DataQuantityHint and selector mismatch. Forcing use of FULL_DATA", null);
								}
								this.quantityRequired = 2;
							}
							else
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Using dataQuantityHint as specified. dq: " + mqConnectionBrowser.getQuantityHint(), null);
								}
								this.quantityRequired = global::System.Math.Max(this.quantityRequired, mqConnectionBrowser.getQuantityHint());
							}
						}
					}
					// Set after the loop, still under the lock, so addBrowser cannot clear it
					// partway through the walk.
					this.allBrowsersReceiving = true;
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj2);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "performConfigChange()");
			}
		}

		/// <summary>
		/// Collects the distinct connections behind the browsers while holding the browsers lock,
		/// then calls deliverException on each one after releasing it. Connections are compared by
		/// reference. For example, browsers on connections C1, C1 and C2 fill the array as [C1, C2]
		/// with num 2, so each connection receives the exception once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void deliverException(global::javax.jms.JMSException e)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "deliverException(JMSException)", new object[]
				{
					e
				});
			}
			int num = 0;
			MQConnection[] array;
			object obj2;
			global::System.Threading.Monitor.Enter(obj2 = this.browsers);
			try
			{
				// Sized for the case of one connection per browser; only the first num slots are
				// filled and used.
				array = new MQConnection[this.browsers.size()];
				global::java.util.Enumeration enumeration = this.browsers.elements();
				while (enumeration.hasMoreElements())
				{
					MQConnectionBrowser mqConnectionBrowser = (MQConnectionBrowser)enumeration.nextElement();
					MQConnection connection = mqConnectionBrowser.getConnection();
					bool found = false;
					int i = 0;
					while (i < num && !found)
					{
						if (array[i] == connection)
						{
							found = true;
						}
						i++;
					}
					if (!found)
					{
						array[num] = connection;
						num++;
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(obj2);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, num + " unique Connections using QueueAgent", null);
			}
			int j = 0;
			// Runs outside the browsers lock, so a connection's handling does not happen while
			// this agent's vector is locked.
			while (j < num)
			{
				array[j].deliverException(e);
				j++;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "deliverException(JMSException)");
			}
		}

		/// <summary>
		/// Returns 0 for a queue agent or 1 for a topic agent, as chosen by getQueueAgent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal int getDomain()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getDomain()", "getter", global::java.lang.Integer.valueOf(this.domainFlag));
			}
			return this.domainFlag;
		}

		/// <summary>
		/// Calls endDeliver on each browser that holds no stored exception; browsers with an
		/// exception are left as they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void startBrowsers()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "startBrowsers()");
			}
			global::java.util.Enumeration enumeration = this.browsers.elements();
			while (enumeration.hasMoreElements())
			{
				MQConnectionBrowser mqConnectionBrowser = (MQConnectionBrowser)enumeration.nextElement();
				if (mqConnectionBrowser.getException() == null)
				{
					mqConnectionBrowser.endDeliver();
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "startBrowsers()");
			}
		}

		/// <summary>
		/// Evaluates the stored point-to-point selectors against one message. The provider message
		/// and its JMS form are wrapped in a SelectorDataAccessor, which the MatchingContext uses
		/// to read message fields. The MatchSpace lookup then fills the caller's results for
		/// consumerPropertyString as the topic. Only browsers with a selector were put in the
		/// MatchSpace, and they were stored under PTPTOPIC.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void getMatches(string consumerPropertyString, MQMessageReference mqmRef, SearchResults results)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getMatches(String,MQMessageReference,SearchResults)", new object[]
				{
					consumerPropertyString,
					mqmRef,
					results
				});
			}
			global::com.ibm.msg.client.provider.ProviderMessage message = mqmRef.getMessage();
			MQJMSMessage mqjmsMessage = mqmRef.getMQJMSMessage();
			SelectorDataAccessor selectorDataAccessor = new SelectorDataAccessor(message, mqjmsMessage);
			global::com.ibm.disthub2.impl.matching.MatchingContext matchingContext = new global::com.ibm.disthub2.impl.matching.MatchingContext();
			matchingContext.setMessage(selectorDataAccessor);
			this.matchSpace.@get(consumerPropertyString, matchingContext, results);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getMatches(String,MQMessageReference,SearchResults)");
			}
		}

		/// <summary>
		/// Returns the live vector, not a copy; callers that walk or change it should lock on it as
		/// this class does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal global::java.util.Vector getBrowsers()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getBrowsers()", "getter", browsers);
			}
			return this.browsers;
		}

		/// <summary>
		/// Returns the live table keyed by hex correlation ID or by EXCLUSIVE_SUB_KEY, as built in
		/// addBrowser.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal global::java.util.Hashtable getPubSubBrowserLookup()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getPubSubBrowserLookup()", "getter", pubSubBrowserLookup);
			}
			return this.pubSubBrowserLookup;
		}

		/// <summary>
		/// Tells callers which key form the publish/subscribe lookup table uses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool getUseCorrelId()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getUseCorrelId()", "getter", global::java.lang.Boolean.valueOf(this.useCorrelId));
			}
			return this.useCorrelId;
		}

		/// <summary>
		/// Returns the largest quantity reached in performConfigChange, which is forced to 2 for a
		/// selector with a zero hint. removeBrowser resets it to 0 once no receiving browser needs
		/// data or has a selector.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal int getRequiredDataQuantity()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "getRequiredDataQuantity()", "getter", global::java.lang.Integer.valueOf(this.quantityRequired));
			}
			return this.quantityRequired;
		}

		/// <summary>
		/// Runs once at type initialization and only writes the source identifier to trace when
		/// tracing is on.
		/// </summary>
		static MQQueueAgent()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Resolved queue manager name; given to each agent thread built in activate.
		/// </summary>
		private string mqQmgrName;

		/// <summary>
		/// Queue name as passed to getQueueAgent; also given to each agent thread.
		/// </summary>
		private string mqQueueName;

		internal const int DOMAIN_PTP = 0;

		internal const int DOMAIN_PS = 1;

		/// <summary>
		/// Holds DOMAIN_PTP or DOMAIN_PS; addBrowser uses it to choose between the MatchSpace and
		/// the lookup table.
		/// </summary>
		private int domainFlag;

		internal const int DELIVERED = 0;

		internal const int NOT_DELIVERED = 1;

		internal const int MSG_SELECTOR_FAILED = 2;

		internal const int NO_CONSUMER = 3;

		/// <summary>
		/// Guarded by locking on the vector itself, and the same lock covers the selector and data
		/// counters and allBrowsersReceiving.
		/// </summary>
		internal global::java.util.Vector browsers;

		/// <summary>
		/// False from the moment a browser is added until performConfigChange switches all
		/// held-back browsers to receiving.
		/// </summary>
		private bool allBrowsersReceiving;

		/// <summary>
		/// Number of activate calls not yet matched by deactivate; guarded by threadLock.
		/// </summary>
		private int activeCount;

		/// <summary>
		/// Null while stopped; built in activate and dropped by removeBrowser once the thread has
		/// ended.
		/// </summary>
		private MQQueueAgentThread thread;

		private const int QAT_STOPPED = 0;

		private const int QAT_STARTED = 1;

		private const int QAT_STOPPING = 2;

		/// <summary>
		/// Moves from stopped to started in activate, from started to stopping in deactivate when
		/// the last user leaves, and from stopping back to stopped in removeBrowser.
		/// </summary>
		private int threadStatus;

		/// <summary>
		/// Monitor for thread, threadStatus and activeCount, and also the object that activate
		/// waits on while a stop is pending.
		/// </summary>
		private object threadLock;

		internal const int defWaitTime = 5000;

		private bool useCorrelId;

		/// <summary>
		/// Single lookup key shared by every publish/subscribe browser when correlation IDs are not
		/// used as identity.
		/// </summary>
		internal const string EXCLUSIVE_SUB_KEY = "XXX-Exclusive-Subscriber-Key-XXX";

		/// <summary>
		/// Set by addBrowser when any browser asks to retain messages, passed to the thread by
		/// activate, and cleared by deactivate.
		/// </summary>
		internal bool retainAllMessages;

		/// <summary>
		/// Either 1 or 2, which selects MQQueueAgentThread1Impl or MQQueueAgentThread2Impl in
		/// activate.
		/// </summary>
		private int version;

		/// <summary>
		/// Publish/subscribe browsers, keyed by the hex correlation ID or by EXCLUSIVE_SUB_KEY.
		/// </summary>
		private global::java.util.Hashtable pubSubBrowserLookup;

		private const int MQQUEUE_AGENT_V1 = 1;

		private const int MQQUEUE_AGENT_V2 = 2;

		/// <summary>
		/// Number of receiving browsers with a non-empty selector; raised in performConfigChange,
		/// lowered in removeBrowser, and kept from going below zero.
		/// </summary>
		internal int useSelectors;

		/// <summary>
		/// Number of receiving browsers with a non-zero quantity hint, kept the same way as
		/// useSelectors.
		/// </summary>
		internal int needData;

		/// <summary>
		/// Value returned by getRequiredDataQuantity; performConfigChange raises it and
		/// removeBrowser resets it to zero.
		/// </summary>
		internal int quantityRequired;

		/// <summary>
		/// Selector store for point-to-point browsers only.
		/// </summary>
		private global::com.ibm.disthub2.impl.matching.MatchSpace matchSpace;

		private global::com.ibm.msg.client.wmq.common.@internal.WMQDestination providerDestination;

		/// <summary>
		/// Fixed topic under which every point-to-point selector is stored in the MatchSpace.
		/// </summary>
		internal const string PTPTOPIC = "PtPTopic";

		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQQueueAgent.java";
	}
}
