/*
 * Watches one queue on behalf of an MQQueueAgent and routes each browsed message reference to a
 * connection browser, or takes it off the queue when it cannot be delivered. setup must run first:
 * it opens a non-XA queue manager connection, a session and the queue, and reads the backout
 * threshold. processMessage then checks the backout count, moves over-threshold messages to the
 * backout queue, checks that the message parses as JMS, and picks a browser by domain: round robin
 * among matching browsers for point-to-point, or a correlation-id or exclusive-key lookup for
 * publish/subscribe. Removals get the message, may send a report or a dead-letter copy, and end
 * with commit or backout on mqQueueManager.
 */
using System;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.workqueue;
using com.ibm.msg.client.commonservices.propertystore;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[Implements(new string[]{"java.lang.Runnable"})]
	internal abstract partial class MQQueueAgentThread : java.lang.Object, java.lang.Runnable{
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQQueueAgentThread.java";
		
		protected internal const long SWEEP_TIMEOUT = 30000L;
		
		protected internal const long REDELIVER_INTERVAL = 60000L;
		
		protected internal bool startSweep;
		
		protected internal long sweepStartedTime;
		
		protected internal long sweepTimeoutStart;
		
		// Property name registered by the constructor with a default of 5000.
		protected internal const string QUEUEAGENTTHREAD_SLEEPTIME = "com.ibm.mq.jms.tuning.queueAgentThreadSleepTime";
		
		private javax.jms.JMSException lastException;
		
		// Owning agent; it supplies the domain, the browser list and lookups, and the selector
		// count. Its browsers object is locked while a browser is chosen.
		internal MQQueueAgent mqQueueAgent;
		
		// Queue manager name written into dead-letter headers as the destination and into report
		// messages as the reply-to queue manager.
		internal string qmgrName;
		
		// Queue that setup opens; it is also stamped on each reference as its reference queue and
		// named as the destination in dead-letter headers.
		internal string qName;
		
		internal MQConnection jmsConnection;
		
		internal MQSession jmsSession;
		
		// Non-XA connection made by setup. Its commit and backout settle each removal or requeue,
		// so every get and put in one removal path completes or rolls back together.
		internal com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager mqQueueManager;
		
		// Handle to the watched queue. retrieveMessage gets from it, and put1WithContext passes it
		// as the context reference for every put.
		internal com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue mqQueue;
		
		// Backout queue name, looked up on the first requeue and then cached. Null means not
		// looked up yet; an empty name found by the lookup is kept, so later requeues throw
		// without asking again.
		private string mqBORQName;
		
		// Property name; when it is true and the watched queue is an alias, setup skips opening
		// the base queue and the threshold falls back to 20.
		public const string useDefaultBOValues = "com.ibm.mq.jms.useDefaultBOValues";
		
		// True only while a message is being put to the backout queue. If that put fails the flag
		// stays set, so deadLetter names the backout queue as the destination in its header;
		// processMessage clears the flag in its finally block.
		private bool puttingToBORQ;
		
		// Backout count at which processMessage requeues instead of delivering. A value of 0 turns
		// the check off; -1 from setup's lookups is replaced by 20.
		internal int backoutThreshold;
		
		// When true, point-to-point messages that no browser wants stay on the queue instead of
		// being removed with reason 2363.
		internal bool retainMessages;
		
		private bool fullMessages;
		
		// go waits until this becomes true, and waitForEnd waits until it becomes false; both also
		// stop waiting once exception is set.
		private bool active;
		
		// quit only raises this flag; it neither waits nor wakes anything.
		private bool endRequested;
		
		// A non-null value releases both go and waitForEnd from their wait loops.
		private javax.jms.JMSException exception;
		
		internal int oldCount;
		
		internal int newCount;
		
		internal int failedCount;
		
		// Rotating counter for point-to-point browser choice; it is incremented before each
		// choice, so the first choice uses index 1 modulo the list size.
		internal int browserChoice;
		
		// Set whenever a message is handed to a browser; deliverNow starts the agent's browsers
		// once for the batch and clears it.
		private bool messagesToDeliver;
		
		// Get options shared with the browsing code. setup ORs 8192 into its options and clears
		// its match options after the queue is open.
		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions mqGMO;
		
		// Open options used when setup opens qName.
		protected internal int options;
		
		// Thread compared against the caller in waitForEnd, so that the agent thread never waits
		// for its own end.
		private java.lang.Thread queueAgentThreadThread;
		
		// Supplied by each subclass; it reports back as a bool and may throw JMSException.
		[Throws(new string[]{"javax.jms.JMSException"})]
		internal abstract bool updateConfig();
		
		// Supplied by each subclass; it returns the next message reference found with the given
		// browse options and wait interval.
		[Throws(new string[]{"javax.jms.JMSException"})]
		internal abstract MQMessageReference browse(int browseOptions, long waitInterval);
		
		// One-way switch: no method in this class sets retainMessages back to false.
		internal virtual void  retainAllMessages()
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "retainAllMessages()");
			}
			retainMessages = true;
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "retainAllMessages()");
			}
		}
		
		// Queues this Runnable on the WorkQueueManager, then blocks on this object's monitor until
		// the running side sets active or exception and notifies. A CSIException from enqueue is
		// reported through Trace.ffst, and the method still goes on to wait.
		[Throws(new string[]{"javax.jms.JMSException"})]
		internal virtual void  go()
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "go()");
			}
			try {
				WorkQueueManager.enqueue(this, 0, false);
			}
			catch (com.ibm.msg.client.commonservices.CSIException e) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "go()", e, 1);
				}
				java.util.HashMap inserts = new java.util.HashMap();
				inserts.put("exception", e);
				Trace.ffst(this, "start()", "XO00A001", inserts, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
			}
			// wait() needs the monitor held. The loop re-tests both fields after every wake-up, so
			// spurious wake-ups and swallowed interrupts just lead to another wait.
			lock (this) {
				while (!active && exception == null) {
					try {
						if (Trace.isOn) {
							Trace.traceData(this, "go() waiting for thread to start up", null);
						}
						this.wait();
						if (Trace.isOn) {
							Trace.traceData(this, "go() woken up", null);
						}
					}
					catch (java.lang.InterruptedException exIgnored) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "go()", exIgnored, 2);
						}
					}
				}
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "go()");
			}
		}
		
		// Only asks for an end; call waitForEnd afterwards to block until the thread is no longer
		// active.
		internal virtual void  quit()
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "quit()");
			}
			endRequested = true;
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "quit()");
			}
		}
		
		// Blocks until active turns false or an exception is recorded. Interrupts are traced and
		// the wait resumes.
		internal virtual void  waitForEnd()
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "waitForEnd()");
			}
			// On the agent's own thread, active would still be true, and waiting would never end,
			// so the wait is skipped.
			if (!object.Equals(java.lang.Thread.currentThread(), queueAgentThreadThread)) {
				lock (this) {
					while (active && exception == null) {
						try {
							this.wait();
						}
						catch (java.lang.InterruptedException ex) {
							if (Trace.isOn) {
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "waitForEnd()", ex);
							}
						}
					}
				}
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "waitForEnd()");
			}
		}
		
		// Moves an over-threshold message to the queue's backout queue: it gets the message from
		// the watched queue, puts it with context to the backout queue, and commits both in one
		// step. It throws MQJMS1080 when no backout queue name can be found and MQJMS1081, linked
		// to the MQException, when the move fails.
		[Throws(new string[]{"javax.jms.JMSException"})]
		internal virtual void  backoutRequeue(MQMessageReference providerMessage)
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "backoutRequeue(MQMessageReference)", new object[]{ providerMessage });
			}
			try {
				// The name is looked up only once per object; every later call reuses the cached
				// value.
				if (mqBORQName == null) {
					int qType = Utils.inquireInt(mqQueue, 20);
					// Type 3 is the alias case, as the trace below states; an alias carries no
					// backout queue of its own, so the base object named by selector 2002 is
					// opened and read instead.
					if (qType == 3) {
						if (Trace.isOn) {
							Trace.traceData(this, "MQQueue " + mqQueue.name + "is an ALIAS queue.", null);
						}
						string baseObjName = Utils.inquireString(mqQueue, 2002);
						if (Trace.isOn) {
							Trace.traceData(this, "Attempting to read Backout Requeue Queue from underlying LOCAL queue " + baseObjName, null);
						}
						try {
							int openOption = 8224;
							com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue mqLocalQueue = mqQueueManager.accessQueue(baseObjName, openOption);
							int localQType = Utils.inquireInt(mqLocalQueue, 20);
							// When the base object reports type 7 it is closed and reopened with
							// options 8232 before its attributes are read.
							if (localQType == 7) {
								mqLocalQueue.close();
								int newOpenOption = 8232;
								mqLocalQueue = mqQueueManager.accessQueue(baseObjName, newOpenOption);
							}
							mqBORQName = Utils.inquireString(mqLocalQueue, 2019);
							mqLocalQueue.close();
						}
						catch (com.ibm.mq.MQException mqe) {
							if (Trace.isOn) {
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "backoutRequeue(MQMessageReference)", mqe, 1);
							}
						}
					}
					else {
						mqBORQName = Utils.inquireString(mqQueue, 2019);
					}
				}
				if (mqBORQName == null || string.Equals(mqBORQName, "")) {
					javax.jms.JMSException boexception = ConfigEnvironment.newException("MQJMS1080");
					if (Trace.isOn) {
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "backoutRequeue(MQMessageReference)", boexception, 1);
					}
					throw boexception;
				}
				// Trimming the cached value means later requeues reuse the trimmed name, and the
				// trace shows it exactly between the angle brackets.
				mqBORQName = mqBORQName.Trim();
				if (Trace.isOn) {
					Trace.traceData(this, "BORQ = <" + mqBORQName + ">", null);
				}
				try {
					com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage message = this.retrieveMessage(providerMessage);
					// Setting the flag before the put lets a failing put leave it true, which
					// deadLetter then reads.
					puttingToBORQ = true;
					this.put1WithContext(message, mqBORQName, null);
					puttingToBORQ = false;
					mqQueueManager.commit();
				}
				catch (com.ibm.mq.MQException e) {
					if (Trace.isOn) {
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "backoutRequeue(MQMessageReference)", e, 2);
					}
					// The message was taken by someone else between browse and get, so there is
					// nothing to move and nothing is committed.
					if (e.reasonCode == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE) {
						if (Trace.isOn) {
							Trace.traceData(this, "ProviderMessage to requeue has disappeared! Continue as normal", null);
						}
						if (Trace.isOn) {
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "backoutRequeue(MQMessageReference)", 1);
						}
						return;
					}
					// Rolls back the get so the message returns to the watched queue. A backout
					// failure is only traced, and MQJMS1081 is still thrown.
					try {
						mqQueueManager.backout();
					}
					catch (com.ibm.mq.MQException backoutException) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "backoutRequeue(MQMessageReference)", backoutException, 3);
						}
						if (Trace.isOn) {
							Trace.traceData(this, "WARNING: backout after failed requeue failed!", null);
						}
					}
					javax.jms.JMSException requeueException = ConfigEnvironment.newException("MQJMS1081");
					// processMessage reads this linked MQException's reasonCode and uses it as the
					// dead-letter reason.
					requeueException.setLinkedException(e);
					if (Trace.isOn) {
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "backoutRequeue(MQMessageReference)", requeueException, 2);
					}
					throw requeueException;
				}
			}
			catch (javax.jms.JMSException ex) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "backoutRequeue(MQMessageReference)", ex, 4);
				}
				if (Trace.isOn) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "backoutRequeue(MQMessageReference)", ex, 3);
				}
				throw ex;
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "backoutRequeue(MQMessageReference)", 2);
			}
		}
		
		// Chooses how to remove a message that cannot be delivered. If the report field of the
		// parsed message has every bit of 134217728 set, the message is discarded; otherwise it is
		// dead-lettered. Both paths receive the given reason, and any JMSException is rethrown
		// unchanged.
		[Throws(new string[]{"javax.jms.JMSException"})]
		internal virtual void  removeBadMessage(MQMessageReference providerMessage, int reason)
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "removeBadMessage(MQMessageReference,int)", new object[]{ providerMessage, java.lang.Integer.valueOf(reason) });
			}
			try {
				MQJMSMessage mqmsg = providerMessage.getMQJMSMessage();
				if ((mqmsg.getReport() & 134217728) == 134217728) {
					if (Trace.isOn) {
						Trace.traceData(this, "Discarding message as per MQMD.Report", null);
					}
					discard(providerMessage, reason);
				}
				else {
					if (Trace.isOn) {
						Trace.traceData(this, "Dead-lettering message as per MQMD.Report", null);
					}
					deadLetter(providerMessage, reason);
				}
			}
			catch (javax.jms.JMSException jmsex) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "removeBadMessage(MQMessageReference,int)", jmsex);
				}
				if (Trace.isOn) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "removeBadMessage(MQMessageReference,int)", jmsex);
				}
				throw jmsex;
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "removeBadMessage(MQMessageReference,int)");
			}
		}
		
		// Hands the reference to the chosen browser. Being protected and virtual, subclasses can
		// change how a chosen reference is handed over.
		[Throws(new string[]{"javax.jms.JMSException"})]
		protected internal virtual void  deliverMsgRef(MQConnectionBrowser cb, MQMessageReference mr)
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deliverMsgRef(MQConnectionBrowser,MQMessageReference)", new object[]{ cb, mr });
			}
			cb.deliver(mr);
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deliverMsgRef(MQConnectionBrowser,MQMessageReference)");
			}
		}
		
		// Gets the message off the queue and, if its report field has any bit of 117440512 set,
		// sends a report built by generateReport to its reply-to queue. If that put fails, the
		// report is wrapped in a dead-letter header that carries the put's reason code and the
		// reply-to destination, and it goes to the queue manager's dead-letter queue instead. The
		// whole step ends with a commit.
		[Throws(new string[]{"javax.jms.JMSException"})]
		private void  discard(MQMessageReference providerMessage, int reason)
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)", new object[]{ providerMessage, java.lang.Integer.valueOf(reason) });
			}
			com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage mqMessage = null;
			try {
				mqMessage = this.retrieveMessage(providerMessage);
				// Any single bit of the mask is enough to ask for a report; generateReport then
				// uses the full mask values to decide how much of the body to copy.
				if ((mqMessage.report & 117440512) != 0) {
					com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage reportMessage = generateReport(mqMessage, reason);
					string replyQueueName = mqMessage.replyToQueueName.Trim();
					string replyQueueManagerName = mqMessage.replyToQueueManagerName.Trim();
					try {
						put1WithContext(reportMessage, replyQueueName, replyQueueManagerName);
					}
					catch (com.ibm.mq.MQException putException) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)", putException, 1);
						}
						if (Trace.isOn) {
							Trace.traceData(this, "Could not put report message to replyToQ", null);
							Trace.traceData(this, "Attempting to put to DLQ instead", null);
						}
						string dlqName = Utils.inquireString(mqQueueManager, 2006);
						if (Trace.isOn) {
							Trace.traceData(this, "DLQ = <" + dlqName + ">", null);
						}
						// Without a dead-letter queue the report cannot be placed anywhere, so
						// MQJMS1079 is raised and handled by the JMSException catch below.
						if (dlqName == null || dlqName.Length == 0) {
							if (Trace.isOn) {
								Trace.traceData(this, "Unable to find DLQ name - is one defined?", null);
							}
							javax.jms.JMSException e = ConfigEnvironment.newException("MQJMS1079");
							if (Trace.isOn) {
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)", e, 1);
							}
							throw e;
						}
						DLH dlh = new DLH();
						dlh.reason = putException.reasonCode;
						dlh.destQName = replyQueueName;
						dlh.destQMgrName = replyQueueManagerName;
						dlh.putApplType = 28;
						dlh.putApplName = "MQ JMS ConnectionConsumer";
						// The put date and time in the header are taken in GMT.
						java.util.GregorianCalendar cal = new java.util.GregorianCalendar(java.util.TimeZone.getTimeZone("GMT"));
						dlh.putDate = Utils.getDate(cal);
						dlh.putTime = Utils.getTime(cal);
						dlh.write(reportMessage);
						put1WithContext(reportMessage, dlqName, null);
					}
				}
			}
			catch (com.ibm.mq.MQException mqe) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)", mqe, 2);
				}
				// The message vanished between browse and get; return without commit, because
				// nothing was taken.
				if (mqe.reasonCode == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE) {
					if (Trace.isOn) {
						Trace.traceData(this, "ProviderMessage to discard has disappeared! Continue as normal", null);
					}
					if (Trace.isOn) {
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)");
					}
					return;
				}
				else if ((mqMessage != null) && (mqMessage.persistence == 0)) {
					if (Trace.isOn) {
						Trace.traceData(this, "Could not send report message, but message is non-persistent - so subsume the error", null);
					}
				}
				else {
					// Persistent or unknown: roll back the get so the message stays on the queue,
					// then throw MQJMS1082 with the cause linked.
					try {
						mqQueueManager.backout();
					}
					catch (com.ibm.mq.MQException backoutException) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)", backoutException, 3);
						}
					}
					javax.jms.JMSException jesx = ConfigEnvironment.newException("MQJMS1082");
					jesx.setLinkedException(mqe);
					if (Trace.isOn) {
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)", jesx, 2);
					}
					throw jesx;
				}
			}
			catch (javax.jms.JMSException ex) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)", ex, 4);
				}
				// Same persistence rule for JMS errors, such as a missing dead-letter queue or a
				// failed report build: non-persistent messages are committed anyway, and all
				// others are backed out and the error rethrown.
				if ((mqMessage != null) && (mqMessage.persistence == 0)) {
					if (Trace.isOn) {
						Trace.traceData(this, "ProviderMessage is non-persistent so ignoring error", null);
					}
				}
				else {
					try {
						mqQueueManager.backout();
					}
					catch (com.ibm.mq.MQException backoutException) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)", backoutException, 5);
						}
					}
					if (Trace.isOn) {
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)", ex, 3);
					}
					throw ex;
				}
			}
			
			try {
				mqQueueManager.commit();
				// Reason 2364 is the one processMessage passes for a message that failed to parse
				// as JMS. Only that case is logged, as MQJMS1117, with the message id in hex.
				if (reason == 2364) {
					java.util.HashMap inserts = new java.util.HashMap();
					inserts.put("XMSC_INSERT_MESSAGE_ID", Utils.bytesToHex(mqMessage.messageId));
					inserts.put("XMSC_INSERT_DESTINATION_NAME", qName);
					inserts.put("XMSC_INSERT_QUEUE_MANAGER_NAME", mqQueueManager.name);
					com.ibm.msg.client.commonservices.Log.Log.log(this, "discard()", "MQJMS1117", inserts);
				}
			}
			catch (com.ibm.mq.MQException mqe) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)", mqe, 6);
				}
				javax.jms.JMSException jex = ConfigEnvironment.newException("MQJMS1082");
				jex.setLinkedException(mqe);
				if (Trace.isOn) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)", jex, 4);
				}
				throw jex;
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "discard(MQMessageReference,int)");
			}
		}
		
		// Moves a message to the queue manager's dead-letter queue. It gets the message, checks
		// that a dead-letter queue is defined before anything is put, writes a dead-letter header
		// naming the intended destination and the reason, and puts the message there. It then
		// sends a report to the reply-to queue if one is asked for, and commits. Error handling
		// mirrors discard, but MQException failures are reported as MQJMS1079.
		[Throws(new string[]{"javax.jms.JMSException"})]
		private void  deadLetter(MQMessageReference providerMessage, int reason)
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)", new object[]{ providerMessage, java.lang.Integer.valueOf(reason) });
			}
			com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage providerMQMsg = null;
			com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage reportMessage = null;
			string replyToQName = null;
			string replyToQMgrName = null;
			string dlqName = null;
			try {
				providerMQMsg = this.retrieveMessage(providerMessage);
				dlqName = Utils.inquireString(mqQueueManager, 2006);
				if (Trace.isOn) {
					Trace.traceData(this, "DLQ = <" + dlqName + ">", null);
				}
				// Checked right after the get and before any put, so a missing dead-letter queue
				// goes through the JMSException catch: a non-persistent message is committed
				// anyway, and a persistent one is backed out and the error rethrown.
				if (dlqName == null || dlqName.Length == 0) {
					if (Trace.isOn) {
						Trace.traceData(this, "Unable to find DLQ name - is one defined?", null);
					}
					javax.jms.JMSException jex = ConfigEnvironment.newException("MQJMS1079");
					if (Trace.isOn) {
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)", jex, 1);
					}
					throw jex;
				}
				
				// The report is built before the header is written into the original message, so
				// it is built from the message as it was got.
				if ((providerMQMsg.report & 117440512) != 0) {
					reportMessage = generateReport(providerMQMsg, reason);
					replyToQName = providerMQMsg.replyToQueueName.Trim();
					replyToQMgrName = providerMQMsg.replyToQueueManagerName.Trim();
				}
				if (Trace.isOn) {
					Trace.traceData(this, "Constructing DLH", null);
				}
				DLH dlh = new DLH();
				dlh.reason = reason;
				dlh.destQName = qName;
				dlh.destQMgrName = qmgrName;
				dlh.putApplType = 28;
				dlh.putApplName = "MQ JMS ConnectionConsumer";
				// Set only when the backout queue put failed with an MQException; the header then
				// names the backout queue as the failed destination instead of the watched queue.
				if (this.puttingToBORQ) {
					dlh.destQName = mqBORQName;
				}
				
				java.util.GregorianCalendar cal = new java.util.GregorianCalendar(java.util.TimeZone.getTimeZone("GMT"));
				dlh.putDate = Utils.getDate(cal);
				dlh.putTime = Utils.getTime(cal);
				// The header is written into the retrieved message itself before the put.
				dlh.write(providerMQMsg);
				this.put1WithContext(providerMQMsg, dlqName, null);
				if (reportMessage != null) {
					try {
						this.put1WithContext(reportMessage, replyToQName, replyToQMgrName);
					}
					catch (com.ibm.mq.MQException e) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)", e, 1);
						}
						// The same header object is reused for the report: its destination and
						// reason are overwritten with the reply-to queue and the failed put's
						// reason code before it is written into the report message.
						dlh.destQName = replyToQName;
						dlh.destQMgrName = replyToQMgrName;
						dlh.reason = e.reasonCode;
						dlh.write(reportMessage);
						this.put1WithContext(reportMessage, dlqName, null);
					}
				}
			}
			catch (com.ibm.mq.MQException e) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)", e, 2);
				}
				// A message that vanished before the get leaves nothing to dead-letter, so the
				// method returns without committing.
				if (e.reasonCode == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE) {
					if (Trace.isOn) {
						Trace.traceData(this, "ProviderMessage to dead-letter has disappeared! Continue as normal", null);
					}
					if (Trace.isOn) {
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)");
					}
					return;
				}
				else if ((providerMQMsg != null) && (providerMQMsg.persistence == 0)) {
					if (Trace.isOn) {
						Trace.traceData(this, "Could not send report message, but message is non-persistent - so subsume the error", null);
					}
				}
				else {
					try {
						mqQueueManager.backout();
					}
					catch (com.ibm.mq.MQException xx) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)", xx, 3);
						}
					}
					javax.jms.JMSException jesx = ConfigEnvironment.newException("MQJMS1079");
					jesx.setLinkedException(e);
					if (Trace.isOn) {
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)", jesx, 2);
					}
					throw jesx;
				}
			}
			catch (javax.jms.JMSException ex) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)", ex, 4);
				}
				// JMS errors follow the same rule: commit non-persistent messages anyway, and back
				// out and rethrow for all others.
				if ((providerMQMsg != null) && (providerMQMsg.persistence == 0)) {
					if (Trace.isOn) {
						Trace.traceData(this, "ProviderMessage is non-persistent so ignoring error", null);
					}
				}
				else {
					try {
						mqQueueManager.backout();
					}
					catch (com.ibm.mq.MQException xx) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)", xx, 5);
						}
					}
					if (Trace.isOn) {
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)", ex, 3);
					}
					throw ex;
				}
			}
			
			try {
				// Commits the get together with the dead-letter and report puts; the log below
				// runs only for the parse-failure reason 2364.
				mqQueueManager.commit();
				if (reason == 2364) {
					java.util.HashMap inserts = new java.util.HashMap();
					inserts.put("XMSC_INSERT_MESSAGE_ID", Utils.bytesToHex(providerMQMsg.messageId));
					inserts.put("XMSC_INSERT_DESTINATION_NAME", this.qName);
					inserts.put("XMSC_INSERT_QUEUE_MANAGER_NAME", this.mqQueueManager.name);
					// The name is trimmed when read, and is null when the inquire failed for a
					// non-persistent message; it is cut to 48 characters only when longer.
					inserts.put("XMSC_INSERT_STRING", (dlqName == null || dlqName.Length <= 48) ? dlqName : dlqName.Substring(0, 48));
					com.ibm.msg.client.commonservices.Log.Log.log(this, "deadLetter()", "MQJMS1116", inserts);
				}
			}
			catch (com.ibm.mq.MQException mqe) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)", mqe, 6);
				}
				javax.jms.JMSException jex = ConfigEnvironment.newException("MQJMS1079");
				jex.setLinkedException(mqe);
				if (Trace.isOn) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)", jex, 4);
				}
				throw jex;
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deadLetter(MQMessageReference,int)");
			}
		}
		
		// Gets the exact message a reference points to from mqQueue. The get uses options 2 and
		// matches on message id, unless the reference carries optional field 1; then its 16-byte
		// token is copied and match option 32 is used instead. MQException, including
		// MQRC_NO_MSG_AVAILABLE, reaches the caller, and every caller here treats that reason as
		// the message having already gone.
		[Throws(new string[]{"com.ibm.mq.MQException"})]
		private com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage retrieveMessage(MQMessageReference mr)
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "retrieveMessage(MQMessageReference)", new object[]{ mr });
			}
			com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage message = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
			message.messageId = mr.getMessageId();
			com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions getMessageOptions = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
			getMessageOptions.options = 2;
			if (mr.checkIfOptionalFieldIsPresent(1)) {
				Array.Copy(mr.getMsgToken(), 0, getMessageOptions.msgToken, 0, 16);
				getMessageOptions.matchOptions = 32;
			}
			else {
				getMessageOptions.matchOptions = 1;
			}
			
			mqQueue.@get(message, getMessageOptions);
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "retrieveMessage(MQMessageReference)", message);
			}
			return message;
		}
		
		// Builds a report for inputMessage with feedback set to reason. It is of message type 4,
		// has no expiry (-1), asks for no reports itself, and copies encoding, character set,
		// format, priority and persistence from the input. The input's report bits choose the ids
		// and how much of the body to copy. An IOException while copying becomes MQJMS1016.
		[Throws(new string[]{"javax.jms.JMSException"})]
		private com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage generateReport(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage inputMessage, int reason)
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "generateReport(MQMessage,int)", new object[]{ inputMessage, java.lang.Integer.valueOf(reason) });
			}
			com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage outputMessage = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
			outputMessage.report = 0;
			outputMessage.messageType = 4;
			outputMessage.expiry = -1;
			outputMessage.feedback = reason;
			outputMessage.encoding = inputMessage.encoding;
			outputMessage.characterSet = inputMessage.characterSet;
			outputMessage.format = inputMessage.format;
			outputMessage.priority = inputMessage.priority;
			outputMessage.persistence = inputMessage.persistence;
			// Bit 128 copies the original message id; without it the new message keeps the id
			// given at construction.
			if ((inputMessage.report & 128) == 128) {
				outputMessage.messageId = inputMessage.messageId;
			}
			
			// Bit 64 copies the correlation id; otherwise the original message id becomes the
			// correlation id, so the sender can match the report to its request.
			if ((inputMessage.report & 64) == 64) {
				outputMessage.correlationId = inputMessage.correlationId;
			}
			else {
				outputMessage.correlationId = inputMessage.messageId;
			}
			
			outputMessage.backoutCount = 0;
			outputMessage.replyToQueueName = "";
			outputMessage.replyToQueueManagerName = qmgrName;
			outputMessage.putApplicationType = 28;
			outputMessage.putApplicationName = "MQ JMS ConnectionConsumer";
			try {
				// All bits of 117440512 set means the full body is copied.
				if ((inputMessage.report & 117440512) == 117440512) {
					byte[] ba = new byte[inputMessage.getMessageLength()];
					inputMessage.seek(0);
					inputMessage.readFully(ba);
					outputMessage.write(ba);
				}
				else if ((inputMessage.report & 50331648) == 50331648) {
					inputMessage.seek(0);
					int headerLength = 0;
					string nextFormat = inputMessage.format;
					int inputMessageCharacterSet = inputMessage.characterSet;
					int inputMessageEncoding = inputMessage.encoding;
					bool isLastHeader = false;
					int lengthToCopy = 0;
					int nextEncoding = 0;
					int nextCharacterSet = 0;
					string newFormat = null;
					while (!isLastHeader) {
						try {
							// Header formats starting with MQH hold their own length at offset 8,
							// followed by the next encoding, character set and 8-byte format name.
							// The 28 bytes read are subtracted from that length before skipping
							// the rest.
							if (nextFormat.StartsWith("MQH", StringComparison.Ordinal)) {
								inputMessage.skipBytes(8);
								lengthToCopy = inputMessage.readInt();
								nextEncoding = inputMessage.readInt();
								nextCharacterSet = inputMessage.readInt();
								newFormat = inputMessage.readStringOfByteLength(8);
								inputMessage.skipBytes(lengthToCopy - 28);
							}
							else if (nextFormat == "MQDEAD  ") {
								lengthToCopy = 172;
								inputMessage.skipBytes(108);
								nextEncoding = inputMessage.readInt();
								nextCharacterSet = inputMessage.readInt();
								newFormat = inputMessage.readStringOfByteLength(8);
								inputMessage.skipBytes(48);
							}
							else if (nextFormat == "MQXMIT  ") {
								lengthToCopy = 428;
								inputMessage.skipBytes(128);
								nextEncoding = inputMessage.readInt();
								nextCharacterSet = inputMessage.readInt();
								newFormat = inputMessage.readStringOfByteLength(8);
								inputMessage.skipBytes(284);
							}
							else if (nextFormat == "MQCICS  ") {
								inputMessage.skipBytes(8);
								lengthToCopy = inputMessage.readInt();
								inputMessage.skipBytes(8);
								newFormat = inputMessage.readStringOfByteLength(8);
								nextEncoding = inputMessage.encoding;
								nextCharacterSet = inputMessage.characterSet;
								inputMessage.skipBytes(lengthToCopy - 36);
							}
							else {
								isLastHeader = true;
							}
							if (!isLastHeader) {
								headerLength += lengthToCopy;
								nextFormat = newFormat;
								// Each header declares how the next one is encoded, so the
								// message's encoding and character set are switched before the
								// next readInt or readStringOfByteLength.
								inputMessage.encoding = nextEncoding;
								inputMessage.characterSet = nextCharacterSet;
							}
						}
						catch (java.io.IOException e) {
							if (Trace.isOn) {
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "generateReport(MQMessage,int)", e, 1);
							}
							// An IOException inside the walk only stops the walk; the headers
							// counted so far are still copied.
							isLastHeader = true;
						}
					}
					// Restores the message's own encoding and character set, which the walk
					// changed.
					inputMessage.encoding = inputMessageEncoding;
					inputMessage.characterSet = inputMessageCharacterSet;
					inputMessage.seek(0);
					// Example: one 172-byte header over a 1000-byte body gives min(272, 1172), so
					// 272 bytes are copied; over a 50-byte body it gives min(272, 222), so the
					// whole 222-byte message is copied.
					byte[] headers = new byte[Math.Min(headerLength + 100, inputMessage.getMessageLength())];
					inputMessage.readFully(headers);
					outputMessage.write(headers);
				}
			}
			catch (java.io.IOException e) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "generateReport(MQMessage,int)", e, 2);
				}
				javax.jms.JMSException jex = ConfigEnvironment.newException("MQJMS1016");
				jex.setLinkedException(e);
				if (Trace.isOn) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "generateReport(MQMessage,int)", jex);
				}
				throw jex;
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "generateReport(MQMessage,int)", outputMessage);
			}
			return outputMessage;
		}
		
		// Opens destQueueName on destQueueManagerName with options 8720, puts the message with
		// options 514 and mqQueue as the context reference, and closes the queue again. Put
		// failures reach the caller as MQException, while close failures are only traced.
		[Throws(new string[]{"com.ibm.mq.MQException"})]
		private void  put1WithContext(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage message, string destQueueName, string destQueueManagerName)
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "put1WithContext(MQMessage,String,String)", new object[]{ message, destQueueName, destQueueManagerName });
			}
			com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue outputQueue = null;
			try {
				int mqoo = 8720;
				outputQueue = mqQueueManager.accessQueue(destQueueName, mqoo, destQueueManagerName, null, null);
				com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions putMessageOptions = new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions();
				putMessageOptions.options = 514;
				putMessageOptions.contextReference = mqQueue;
				outputQueue.put(message, putMessageOptions);
			}
			finally {
				if (Trace.isOn) {
					Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "put1WithContext(MQMessage,String,String)");
				}
				// The close runs in finally, so the queue is closed whether the put worked or not;
				// isOpen guards against a handle whose open failed.
				if ((outputQueue != null) && outputQueue.isOpen()) {
					try {
						outputQueue.close();
					}
					catch (com.ibm.mq.MQException mqe) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "put1WithContext(MQMessage,String,String)", mqe);
						}
						if (Trace.isOn) {
							Trace.traceData(this, "Could not close destination queue. Carrying on regardless.", null);
						}
					}
				}
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "put1WithContext(MQMessage,String,String)");
			}
		}
		
		// Builds this thread's own connection state: a non-XA queue manager, a session over it,
		// and the opened queue. It then sets the backout threshold. On any JMSException it closes
		// the session and disconnects, clears all three fields and rethrows, so a failed setup
		// never leaves half-open handles behind.
		[Throws(new string[]{"javax.jms.JMSException"})]
		internal virtual void  setup()
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "setup()");
			}
			try {
				mqQueueManager = jmsConnection.createQMNonXA();
				this.jmsSession = new MQSession(jmsConnection, mqQueueManager, false, 0);
				if (Trace.isOn) {
					Trace.traceData(this, "session created", null);
				}
				try {
					mqQueue = mqQueueManager.accessQueue(qName, options);
				}
				catch (com.ibm.mq.MQException mqex) {
					if (Trace.isOn) {
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "setup()", mqex, 1);
					}
					// An open failure is reported as MQJMS2008 with the queue name, and the
					// cleanup in the outer catch then runs.
					javax.jms.JMSException jesx = ConfigEnvironment.newException("MQJMS2008", qName);
					jesx.setLinkedException(mqex);
					if (Trace.isOn) {
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "setup()", jesx, 1);
					}
					throw jesx;
				}
				
				mqGMO.options |= 8192;
				mqGMO.matchOptions = 0;
				int qType = Utils.inquireInt(mqQueue, 20);
				// For an alias queue, the threshold is read from the base object (selector 2002),
				// or left at -1 when the property asks for default values.
				if (qType == 3) {
					string baseObjName = Utils.inquireString(mqQueue, 2002);
					try {
						// Registered with a default of false before being read, so the lookup
						// always finds a value.
						PropertyStore.register(useDefaultBOValues, false);
						if (PropertyStore.getBooleanPropertyObject(useDefaultBOValues).booleanValue()) {
							if (Trace.isOn) {
								Trace.traceData(this, "useDefaultBOValues =com.ibm.mq.jms.useDefaultBOValues", null);
							}
							backoutThreshold = -1;
						}
						else {
							int openOption = 8224;
							com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue mqBaseQueue = mqQueueManager.accessQueue(baseObjName, openOption);
							// Type 7 makes the base object be reopened with options 8232 before
							// attribute 22 is read, as in backoutRequeue.
							if (Utils.inquireInt(mqBaseQueue, 20) == 7) {
								mqBaseQueue.close();
								int newOpenOption = 8232;
								mqBaseQueue = mqQueueManager.accessQueue(baseObjName, newOpenOption);
							}
							
							backoutThreshold = Utils.inquireInt(mqBaseQueue, 22);
							mqBaseQueue.close();
						}
					}
					catch (com.ibm.mq.MQException mqex) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "setup()", mqex, 2);
						}
						// A failed base-queue read is logged as MQJMS1115 with the value -1, then
						// replaced by 20 below; setup itself still succeeds.
						backoutThreshold = -1;
						java.util.HashMap data = new java.util.HashMap();
						data.put("XMSC_INSERT_DESTINATION_NAME", baseObjName);
						data.put("XMSC_INSERT_STRING", qName);
						data.put("XMSC_INSERT_VALUE", new java.lang.Integer(backoutThreshold));
						data.put("XMSC_INSERT_EXCEPTION", mqex);
						data.put("XMSC_INSERT_COMP_CODE", new java.lang.Integer(mqex.getCompCode()));
						data.put("XMSC_INSERT_REASON", new java.lang.Integer(mqex.getReason()));
						com.ibm.msg.client.commonservices.Log.Log.log(this, "setup()", "MQJMS1115", data);
					}
				}
				else {
					backoutThreshold = Utils.inquireInt(mqQueue, 22);
				}
				
				// -1 means no threshold could be read; 20 is used in its place, so values 0 and
				// above are kept as read.
				if (backoutThreshold == -1) {
					if (Trace.isOn) {
						Trace.traceData(this, "Inquire on backoutThreshold failed. Defaulting to 20.", null);
					}
					backoutThreshold = 20;
				}
			}
			catch (javax.jms.JMSException ex) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "setup()", ex, 3);
				}
				try {
					if (jmsSession != null) {
						jmsSession.close(false);
					}
					
					if (mqQueueManager != null) {
						mqQueueManager.disconnect();
					}
				}
				catch (javax.jms.JMSException jex) {
					if (Trace.isOn) {
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "setup()", jex, 4);
					}
				}
				catch (com.ibm.mq.MQException mqex) {
					if (Trace.isOn) {
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "setup()", mqex, 5);
					}
				}
				
				jmsSession = null;
				mqQueueManager = null;
				mqQueue = null;
				if (Trace.isOn) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "setup()", ex, 2);
				}
				throw ex;
			}
			
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "setup()");
			}
		}
		
		// Decides the fate of one browsed reference: requeue it when over the backout threshold,
		// remove it when it does not parse as JMS, otherwise route it to a browser for its domain.
		// Every JMSException is rethrown to the caller.
		[Throws(new string[]{"javax.jms.JMSException"})]
		internal virtual void  processMessage(MQMessageReference providerMessage)
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", new object[]{ providerMessage });
			}
			try {
				MQConnectionBrowser browser = null;
				bool deliverMessage = true;
				// Example: with a threshold of 20, a backout count of 20 or more requeues the
				// message and stops delivery; a threshold of 0 skips the check entirely.
				if (backoutThreshold != 0 && providerMessage.getBackoutCount() >= backoutThreshold) {
					if (Trace.isOn) {
						Trace.traceData(this, "backoutThreshold reached", null);
					}
					deliverMessage = false;
					try {
						backoutRequeue(providerMessage);
					}
					catch (javax.jms.JMSException requeueException) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", requeueException, 1);
						}
						if (Trace.isOn) {
							Trace.traceData(this, "ProviderMessage requeue failed. Treating it as a bad message", null);
						}
						java.lang.Exception linked = requeueException.getLinkedException();
						int reason;
						// A linked MQException supplies the dead-letter reason, and puttingToBORQ
						// stays true so the header names the backout queue.
						if (linked != null && linked is com.ibm.mq.MQException) {
							reason = ((com.ibm.mq.MQException)linked).reasonCode;
						}
						else {
							// With no MQException behind it, such as a missing backout queue name,
							// the reason is 2362 and the flag is cleared, so the header names the
							// watched queue.
							reason = 2362;
							puttingToBORQ = false;
						}
						try {
							removeBadMessage(providerMessage, reason);
						}
						catch (javax.jms.JMSException removeException) {
							if (Trace.isOn) {
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", removeException, 2);
							}
							if (Trace.isOn) {
								Trace.traceData(this, "removeBadMessage failed.", null);
							}
							if (Trace.isOn) {
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", requeueException, 1);
							}
							// If removal also fails, the original requeue error is the one thrown,
							// not the removal error.
							throw requeueException;
						}
					}
					finally {
						if (Trace.isOn) {
							Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)");
						}
						// Clears the flag on every path, including a successful requeue or a
						// throw.
						puttingToBORQ = false;
					}
				}
				
				// Only references that report a nonzero data quantity are parsed. A parse failure
				// removes the message with reason 2364, which discard and deadLetter log.
				if (deliverMessage && providerMessage.getDataQuantity() != 0) {
					if (Trace.isOn) {
						Trace.traceData(this, "Checking format of message", null);
					}
					try {
						providerMessage.getJMSMessage();
					}
					catch (javax.jms.JMSException formatException) {
						if (Trace.isOn) {
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", formatException, 3);
						}
						if (Trace.isOn) {
							Trace.traceData(this, "ProviderMessage is badly formatted", null);
						}
						deliverMessage = false;
						try {
							removeBadMessage(providerMessage, 2364);
						}
						catch (javax.jms.JMSException removeException) {
							if (Trace.isOn) {
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", removeException, 4);
							}
							if (Trace.isOn) {
								Trace.traceData(this, "removeBadMessage failed.", null);
							}
							if (Trace.isOn) {
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", removeException, 2);
							}
							throw removeException;
						}
					}
				}
				
				if (deliverMessage) {
					// The reference is stamped with its queue and domain before any browser sees
					// it.
					providerMessage.setReferenceQueue(qName);
					providerMessage.setDomain(mqQueueAgent.getDomain());
					// Domain 0 is point-to-point and 1 is publish/subscribe, as the traces state;
					// any other value leaves the message on the queue untouched.
					switch (mqQueueAgent.getDomain()) {
					case 0:
						{
							if (Trace.isOn) {
								Trace.traceData(this, "In the PtP domain", null);
							}
							java.util.Vector suitableBrowsers = new java.util.Vector();
							bool browserFound = false;
							// Holding the browsers lock keeps the browser list fixed while a
							// browser is chosen; delivery itself happens after the lock is
							// released.
							lock (mqQueueAgent.browsers) {
								if (mqQueueAgent.useSelectors > 0) {
									if (Trace.isOn) {
										Trace.traceData(this, "Selectors in use", null);
									}
									try {
										if (Trace.isOn) {
											Trace.traceData(this, "Checking for suitable browsers", null);
										}
										SearchResults results = new SearchResults();
										// Selector matching returns only the browsers whose
										// selectors accept this message; both matching exceptions
										// become MQJMS6233.
										mqQueueAgent.getMatches("PtPTopic", providerMessage, results);
										if (results.m_receivers.m_count > 0) {
											if (Trace.isOn) {
												Trace.traceData(this, results.m_receivers.m_count + " matches found", null);
											}
											com.ibm.disthub2.impl.util.FastVector receivers = results.m_receivers;
											suitableBrowsers = receivers.makeVector();
										}
									}
									catch (com.ibm.disthub2.impl.matching.MatchingException matchingException) {
										if (Trace.isOn) {
											Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", matchingException, 5);
										}
										if (Trace.isOn) {
											Trace.traceData(this, "MatchingException thrown trying to get suitable browser matches", null);
										}
										javax.jms.JMSException matchError = ConfigEnvironment.newException("MQJMS6233", matchingException);
										matchError.setLinkedException(matchingException);
										if (Trace.isOn) {
											Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", matchError, 3);
										}
										throw matchError;
									}
									catch (com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException formatMatchingException) {
										if (Trace.isOn) {
											Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", formatMatchingException, 6);
										}
										if (Trace.isOn) {
											Trace.traceData(this, "BadMessageFormatException thrown trying to get suitable browser matches", null);
										}
										javax.jms.JMSException formatError = ConfigEnvironment.newException("MQJMS6233", formatMatchingException);
										formatError.setLinkedException(formatMatchingException);
										if (Trace.isOn) {
											Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", formatError, 4);
										}
										throw formatError;
									}
								}
								else {
									if (Trace.isOn) {
										Trace.traceData(this, "No Selectors in use, all browsers are suitable", null);
									}
									suitableBrowsers = mqQueueAgent.getBrowsers();
								}
								
								// With no candidate browser the message is marked unwanted, and it
								// is removed with reason 2363 unless retention is on. This removal
								// happens while the browsers lock is held.
								if (suitableBrowsers.size() == 0) {
									if (Trace.isOn) {
										Trace.traceData(this, "No Suitable browsers found. Setting message unwanted", null);
									}
									providerMessage.setIsWanted(false);
									if (!retainMessages) {
										if (Trace.isOn) {
											Trace.traceData(this, "MessageRetention off, removing the message", null);
										}
										removeBadMessage(providerMessage, 2363);
									}
									else if (Trace.isOn) {
										Trace.traceData(this, "MessageRetention on, keeping message on queue", null);
									}
								}
								else {
									// Round robin with wrap-around. Example: the counter goes from
									// 4 to 5 and there are 3 browsers, so 5 % 3 = 2, and indices
									// 2, 0, 1 are tried in turn; the first one whose
									// receiveFlag.receiving is true wins.
									browserChoice++;
									int choice = browserChoice % suitableBrowsers.size();
									if (Trace.isOn) {
										Trace.traceData(this, "Choosing suitable browser: browserChoice = " + browserChoice + ", number of choices = " + suitableBrowsers.size() + ", choosing number " + choice, null);
									}
									int count = suitableBrowsers.size();
									for (int i = 0; i < count && !browserFound; i++) {
										browser = (MQConnectionBrowser)suitableBrowsers.elementAt((choice + i) % count);
										if (browser.receiveFlag.receiving) {
											browserFound = true;
										}
									}
								}
							}
							
							// If candidates exist but none is receiving, the message is neither
							// delivered nor marked unwanted, so it stays on the queue.
							if (browserFound) {
								if (Trace.isOn) {
									Trace.traceData(this, "Delivering to:\n" + browser.ToString(), null);
								}
								messagesToDeliver = true;
								deliverMsgRef(browser, providerMessage);
							}
							break;
						}
					case 1:
						{
							if (Trace.isOn) {
								Trace.traceData(this, "In the PubSub domain", null);
							}
							lock (mqQueueAgent.browsers) {
								java.util.Hashtable browserLookup = mqQueueAgent.getPubSubBrowserLookup();
								// A shared queue keys browsers by the hex form of the correlation
								// id; otherwise the single exclusive subscriber key is used.
								if (mqQueueAgent.getUseCorrelId()) {
									if (Trace.isOn) {
										Trace.traceData(this, "Shared queue, searching for browser with correlId =" + Utils.bytesToHex(providerMessage.getCorrelId()), null);
									}
									browser = (MQConnectionBrowser)browserLookup.@get(Utils.bytesToHex(providerMessage.getCorrelId()));
									if (browser == null) {
										if (Trace.isOn) {
											Trace.traceData(this, "Could not find a suitable entry in the Hashtable", null);
										}
									}
									else if (!browser.receiveFlag.receiving) {
										browser = null;
										if (Trace.isOn) {
											Trace.traceData(this, "Only suitable entry in the Hashtable is not yet active", null);
										}
									}
								}
								else {
									browser = (MQConnectionBrowser)browserLookup.@get("XXX-Exclusive-Subscriber-Key-XXX");
								}
								
								if (browser == null && Trace.isOn) {
									Trace.traceData(this, "No suitable browsers found", null);
								}
								
								if (browser != null && browser.getMessageSelector() != null) {
									if (Trace.isOn) {
										Trace.traceData(this, "receiving subscription uses selectors", null);
									}
									try {
										if (Trace.isOn) {
											// This block only writes trace output; its catch-all
											// keeps a tracing error from stopping delivery.
											if (jmsConnection == null) {
												Trace.traceData(this, "*** jmsConnection is null!", null);
											}
											Trace.traceData(this, "msgSelection = " + jmsConnection.getMsgSelection(), null);
										}
									}
									catch (System.Exception traceException) {
										if (Trace.isOn) {
											Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", traceException, 7);
										}
									}
									
									// Any selection mode other than 1 means selectors run here on
									// the client; in mode 1 the message is taken as already
									// filtered.
									if (jmsConnection.getMsgSelection() != 1) {
										if (Trace.isOn) {
											Trace.traceData(this, "Using client side selectors", null);
										}
										// A message the subscriber's selector rejects is removed
										// by id from the queue, with get options 64 and a third
										// argument of 0.
										if (!providerMessage.matches(browser.getMessageSelector())) {
											com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage unwantedMessage = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
											unwantedMessage.messageId = providerMessage.getMessageId();
											com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions removeOptions = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
											removeOptions.options = 64;
											removeOptions.matchOptions = 1;
											try {
												mqQueue.@get(unwantedMessage, removeOptions, 0);
											}
											catch (com.ibm.mq.MQException getException) {
												if (Trace.isOn) {
													Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", getException, 8);
												}
												// A message already gone, or returned truncated,
												// counts as removed; every other failure becomes
												// MQJMS1031.
												if (getException.reasonCode != com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE && getException.reasonCode != com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED) {
													javax.jms.JMSException discardError = ConfigEnvironment.newException("MQJMS1031");
													discardError.setLinkedException(getException);
													if (Trace.isOn) {
														Trace.traceData(this, "Unable to discard message.", null);
													}
													if (Trace.isOn) {
														Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", discardError, 5);
													}
													throw discardError;
												}
												if (Trace.isOn) {
													Trace.traceData(this, "Ignoring reason code = " + getException.reasonCode, null);
												}
											}
											// Leaves the switch, so a rejected message is never
											// delivered.
											break;
										}
									}
									else {
										if (Trace.isOn) {
											Trace.traceData(this, "Using Broker side selector, message should already be appropriate", null);
										}
									}
								}
								else {
									if (Trace.isOn) {
										Trace.traceData(this, "No Selectors in use, all browsers are suitable", null);
									}
								}
							}
							
							if (browser != null) {
								// The receiving flag is checked again after the lock is released;
								// if it has turned false, the message is neither delivered nor
								// marked unwanted.
								if (browser.receiveFlag.receiving) {
									if (Trace.isOn) {
										Trace.traceData(this, "Delivering to:\n" + browser.ToString(), null);
									}
									messagesToDeliver = true;
									deliverMsgRef(browser, providerMessage);
								}
								else if (Trace.isOn) {
									Trace.traceData(this, "Receiver not yet active", null);
								}
							}
							else {
								if (Trace.isOn) {
									Trace.traceData(this, "No Suitable browser found. Setting message unwanted", null);
								}
								providerMessage.setIsWanted(false);
							}
							break;
						}
					default:
						if (Trace.isOn) {
							Trace.traceData(this, "Unknown domain, not doing anything", null);
						}
						break;
					}
				}
			}
			catch (javax.jms.JMSException ex) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", ex, 9);
				}
				if (Trace.isOn) {
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)", ex, 6);
				}
				throw ex;
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "processMessage(MQMessageReference)");
			}
		}
		
		// Treats two JMS exceptions as the same failure. When both have linked MQExceptions, their
		// reason codes are compared. When both have other linked exceptions, or one of each kind,
		// their messages are compared. When neither has one, the outer messages are compared. It
		// returns false when only one side has a linked exception or when the compared message is
		// null.
		private bool  isSameException(javax.jms.JMSException first, javax.jms.JMSException second)
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "isSameException()", new object[]{ first, second });
			}
			bool same = false;
			java.lang.Exception firstLinked = first.getLinkedException();
			java.lang.Exception secondLinked = second.getLinkedException();
			if (firstLinked != null && secondLinked != null) {
				if (firstLinked is com.ibm.mq.MQException && secondLinked is com.ibm.mq.MQException) {
					if (Trace.isOn) {
						Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "isSameException()", "Checking if MQExceptions reason codes are equal");
					}
					if (((com.ibm.mq.MQException)firstLinked).getReason() == ((com.ibm.mq.MQException)secondLinked).getReason()) {
						same = true;
					}
				}
				else {
					if (Trace.isOn) {
						Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "isSameException()", "Checking if LinkedExceptions messages are equal");
					}
					if (firstLinked.getMessage() != null && firstLinked.getMessage().Equals(secondLinked.getMessage())) {
						same = true;
					}
				}
			}
			else if (firstLinked == null && secondLinked == null) {
				if (Trace.isOn) {
					Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "isSameException()", "No LinkedException, checking JMSException message are equal");
				}
				if (first.getMessage() != null && first.getMessage().Equals(second.getMessage())) {
					same = true;
				}
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "isSameException()", new object[] { java.lang.Boolean.valueOf(same) });
			}
			return same;
		}
		
		// True only for an MQException with reason 2016; every other exception, including JMS
		// exceptions, gives false.
		private bool  shouldThreadSleep(java.lang.Exception e)
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "shouldThreadSleep()", new object[]{ e });
			}
			bool sleep = false;
			if (e is com.ibm.mq.MQException) {
				int reason = ((com.ibm.mq.MQException)e).getReason();
				if (reason == 2016) {
					sleep = true;
				}
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "shouldThreadSleep()", new object[] { java.lang.Boolean.valueOf(sleep) });
			}
			return sleep;
		}
		
		// Closes the session, tracing any JMSException from the close. The three handles are
		// cleared in finally either way, so setup must run again before the queue can be used.
		[Throws(new string[]{"javax.jms.JMSException"})]
		private void  shutdown()
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "shutdown()");
			}
			try {
				if (jmsSession != null) {
					jmsSession.close(false);
				}
			}
			catch (javax.jms.JMSException jex) {
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "shutdown()", jex);
				}
			}
			finally {
				if (Trace.isOn) {
					Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "shutdown()");
				}
				jmsSession = null;
				mqQueueManager = null;
				mqQueue = null;
			}
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "shutdown()");
			}
		}
		
		// Fields are set before the entry trace, so the trace already sees a fully initialised
		// object. The get options are built with a flag telling whether this object is an
		// MQQueueAgentThread1Impl.
		[Throws(new string[]{"javax.jms.JMSException"})]
		internal MQQueueAgentThread(MQQueueAgent agent, MQConnection connection, string queueManagerName, string queueName)
		{
			startSweep = true;
			sweepTimeoutStart = 0L;
			// Registers the sleep-time property with a default of 5000 before any reader asks for
			// it.
			PropertyStore.register(QUEUEAGENTTHREAD_SLEEPTIME, 5000L, new java.lang.Long(0L), null);
			this.lastException = null;
			mqBORQName = null;
			puttingToBORQ = false;
			this.retainMessages = false;
			fullMessages = true;
			this.active = false;
			this.endRequested = false;
			this.exception = null;
			this.browserChoice = 0;
			messagesToDeliver = false;
			this.mqGMO = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions(this is MQQueueAgentThread1Impl);
			queueAgentThreadThread = null;
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "<init>(MQQueueAgent,MQConnection,String,String)", new object[]{ agent, connection, queueManagerName, queueName });
			}
			this.mqQueueAgent = agent;
			jmsConnection = connection;
			this.qmgrName = queueManagerName;
			this.qName = queueName;
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "<init>(MQQueueAgent,MQConnection,String,String)");
			}
		}
		
		public virtual void  setFullMessages(bool value)
		{
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "setFullMessages(boolean)", "setter", java.lang.Boolean.valueOf(value));
			}
			fullMessages = value;
		}
		
		public virtual bool  getFullMessages()
		{
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "getFullMessages()", "getter", java.lang.Boolean.valueOf(fullMessages));
			}
			return fullMessages;
		}
		
		// Starts the agent's browsers once after a batch of deliveries rather than per message; it
		// does nothing when nothing was delivered since the last call.
		protected internal virtual void  deliverNow()
		{
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deliverNow()");
			}
			if (messagesToDeliver) {
				this.mqQueueAgent.startBrowsers();
				messagesToDeliver = false;
			}
			
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "deliverNow()");
			}
		}
		
		// Writes the SCCS id to trace once, when the class is first initialised, if tracing is on.
		static MQQueueAgentThread()
		{
			if (Trace.isOn) {
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "static", "SCCS id", sccsid);
			}
		}
	}
}
