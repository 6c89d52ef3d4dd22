/*
 * Runs one dispatch loop per connection handle. While the handle stays active, each pass takes the
 * dispatch lock and lets the handle act on pending suspend, event and stop requests. It then walks
 * the handle's dispatch queue list, and for each proxy queue it drives consumer events, delivers
 * queued messages or raises a no-message callback. Other threads signal work through
 * incrementDispatchSeq, which run compares with savedDispatchSeq under the thread lock before
 * sleeping, and through postSleepingEvent, which wakes waitOnSleepingEvent. setHconnInactive
 * clears hconnActive and posts, which ends the loop, while noMsgsWait, set per queue by
 * deliverMsgs and shouldDriveNoMsgs, shortens the sleep so wait-interval deadlines are met.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.remote.impl;

using IKVM.Attributes;

using Runnable = java.lang.Runnable;

namespace com.ibm.mq.jmqi.remote.impl
{
	using com.ibm.msg.client.commonservices.trace;
	using JmqiException = com.ibm.mq.jmqi.JmqiException;
	using JmqiTools = com.ibm.mq.jmqi.@internal.JmqiTools;
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using RemoteFAP = com.ibm.mq.jmqi.remote.api.RemoteFAP;
	using RemoteHconn = com.ibm.mq.jmqi.remote.api.RemoteHconn;
	using Iterator = java.util.Iterator;

	/// <summary>
	/// There is one Dispatch thread per connection.  This thread processes the EventHandler, MessageConsumer and Reconnect queues
	/// and delivers messages to them as appropriate/
	/// </summary>
	[Implements(new string[] { "java.lang.Runnable" })]
	public class RemoteDispatchThread : JmqiObject, Runnable
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - " + "Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/impl/RemoteDispatchThread.java";

		// Supplies the RemoteTls that run marks as belonging to the dispatch thread for as long as
		// run executes.
		private RemoteFAP fap;

		// The connection handle served by this loop; its thread lock guards the sequence checks,
		// its dispatch lock is held across each pass, and its dispatch queue list supplies the
		// proxy queues.
		private RemoteHconn hconn = null;

		// Cleared by setHconnInactive or by processHconn after a stop; volatile so that run and
		// sleepPhase, testing it on the dispatch thread, see a change made elsewhere and leave
		// their loops.
		private volatile bool hconnActive;

		// Set true by run under the thread lock just before it calls sleepPhase; read through
		// isThreadSleeping and written through setThreadSleeping.
		private bool threadSleeping = false;


		// Bumped by incrementDispatchSeq whenever work is signalled; a value that differs from
		// savedDispatchSeq means work arrived after the current pass began.
		private int dispatchSeq = 0;

		// Snapshot of dispatchSeq taken at the start of each pass. Example: saved 4, then a signal
		// makes dispatchSeq 5, so the checks before sleeping see 4 != 5 and start another pass
		// instead of sleeping.
		private int savedDispatchSeq = 0;

		// Monitor for the sleeping event; postSleepingEvent notifies it and waitOnSleepingEvent
		// waits on it, and both hold its lock so that sleepingEventPosted is read and written
		// consistently.
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private object sleepingEventSync;

		// Latched true by postSleepingEvent and reset to false by waitOnSleepingEvent, so a post
		// made while the thread is busy is not lost but consumed on the next wait.
		private bool sleepingEventPosted = false;

		// Sleep period in milliseconds that sleepPhase uses when no proxy queue has set a
		// noMsgsWait deadline.
		private const int dispatchThreadSleepTimeout = 2000;

		private string threadName;

		// Shortest wait in milliseconds until a proxy queue's no-message deadline, reset to 0 each
		// pass; 0 means no deadline, so sleepPhase falls back to dispatchThreadSleepTimeout.
		private int noMsgsWait = 0;

		// Current time in milliseconds, sampled in run only for queues where waitQ is true, and
		// read by deliverMsgs and shouldDriveNoMsgs for that same queue.
		private long now = 0;

		// True when the proxy queue being processed has a positive wait interval and the lowest
		// bit of its get-message options set; recomputed for each queue.
		private bool waitQ = false;

		// Counter passed to each proxy queue's deliverMsgs. run resets x to 0 once per pass and
		// adds x to numUsedLocal after each queue; only whether that total is zero is used, to
		// decide between another pass and sleeping.
		private Pint processed;

		/// <summary>
		/// Desc For incrementDispatchSeq()
		/// </summary>
		/// <exception cref="JmqiException"> </exception>
		[LineNumberTable(new byte[] { 162, 102, 103, 176, 111, 144, 110, 111, 176, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void incrementDispatchSeq()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "incrementDispatchSeq()");
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteDispatchThread.incrementDispatchSeq");
			}

			// The increment takes no lock itself; run and sleepPhase read dispatchSeq while
			// holding the handle's thread lock before deciding to sleep, so any change seen there
			// sends the loop round again.
			dispatchSeq++;

			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteDispatchThread.incrementDispatchSeq");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "incrementDispatchSeq()");
			}
		}

		/// <returns> threadSleeping </returns>
		[LineNumberTable(new byte[] { 162, 68, 103, 191, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isThreadSleeping()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "isThreadSleeping()", "getter", java.lang.Boolean.valueOf(threadSleeping));
			}
			// Read without a lock; the flag becomes true when run commits to sleeping.
			return threadSleeping;
		}

		// Wakes the dispatch thread. Setting sleepingEventPosted before notifying, both under the
		// monitor, means a thread that is not yet waiting still sees the post on its next call to
		// waitOnSleepingEvent.
		[LineNumberTable(new byte[] { 41, 103, 176, 111, 144, 109, 103, 107, 111, 111, 176, 103, 144 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void postSleepingEvent()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "postSleepingEvent()");
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteDispatchThread.postSleepingEvent");
			}

			lock (sleepingEventSync)
			{
				sleepingEventPosted = true;
				java.lang.Object.instancehelper_notify(sleepingEventSync);
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteDispatchThread.postSleepingEvent");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "postSleepingEvent()");
			}
		}

		/// <param name="sleeping"> whether it is sleeping </param>
		[LineNumberTable(new byte[] { 158, 223, 130, 103, 187, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setThreadSleeping(bool sleeping)
		{
			int z = (sleeping ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "setThreadSleeping(boolean)", "setter", java.lang.Boolean.valueOf(z != 0));
			}

			// The stored flag equals the sleeping argument.
			threadSleeping = (z != 0);
		}

		/// <exception cref="JmqiException"> </exception>
		[LineNumberTable(new byte[] { 162, 87, 103, 144, 110, 102, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHconnInactive()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "setHconnInactive()");
			}


			// The flag is cleared before the post, so once woken, the loop test in sleepPhase and
			// then the test in run both see the handle inactive and exit.
			hconnActive = false;
			Thread.MemoryBarrier();
			postSleepingEvent();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "setHconnInactive()");
			}
		}

		/// <summary>
		/// Constructor.
		/// 
		/// </summary>
		/// <param name="jmqiEnv">             - JmqiEnvironment object passed from local jmqi. </param>
		/// <param name="hconn">             - local hconn representing remote hconn
		///  </param>
		[LineNumberTable(new byte[] { 160, 67, 233, 159, 145, 135, 135, 135, 140, 231, 69, 104, 103, 246, 160, 97, 103, 191, 3, 103, 103, 142, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RemoteDispatchThread(JmqiEnvironment jmqiEnv, RemoteFAP fap, RemoteHconn hconn) : base(jmqiEnv)
		{
			this.hconn = null;

			threadSleeping = false;
			savedDispatchSeq = 0;
			// Each instance has its own monitor object, so a post on one connection wakes only
			// that connection's dispatch thread.
			sleepingEventSync = new SleepingEventSync(this);
			sleepingEventPosted = false;
			now = 0L;
			waitQ = false;
			processed = new Pint(env);

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "<init>(JmqiEnvironment,RemoteFAP,RemoteHconn)", new Object[] {jmqiEnv, fap, hconn});
			}

			this.fap = fap;
			this.hconn = hconn;
			// Starts active so the first pass of run processes the handle; the full fence orders
			// this write before later memory operations.
			hconnActive = true;
			Thread.MemoryBarrier();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "<init>(JmqiEnvironment,RemoteFAP,RemoteHconn)");
			}
		}

		/// <param name="tls"> - RemoteTls object
		/// </param>
		/// <exception cref="JmqiException"> </exception>
		[LineNumberTable(new byte[] { 162, 26, 103, 218, 111, 208, 109, 204, 109, 235, 70, 109, 108, 174, 111, 176, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] { "com.ibm.mq.jmqi.JmqiException" })]
		private void processHconn(RemoteTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "processHconn(RemoteTls)", new Object[] {tls});
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteDispatchThread.processHconn");
			}

			// Check whether hconn.stop() or hconn.suspend() has been issued
			if (hconn.suspendPending())
			{
				// The order is suspend first, then outstanding events driven to the event handler,
				// then stop, so events still outstanding are driven before a pending stop is acted
				// on.
				hconn.doSuspend(tls);
			}
			if (hconn.hasEventsOutstanding())
			{
				hconn.driveEventsEH();
			}
			if (hconn.stopPending())
			{
				hconn.doStop(tls);
				// After a stop the loop must end; run checks hconnActive right after this call and
				// breaks out, and its finally block still releases the dispatch lock.
				hconnActive = false;
				Thread.MemoryBarrier();
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteDispatchThread.processHconn");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "processHconn(RemoteTls)");
			}
		}

		/// <summary>
		/// Delivers any messages to the proxy queue message consumer. </summary>
		/// <param name="proxyQueue"> - The RemoteProxyQueue
		///  </param>
		/// <exception cref="JmqiException"> </exception>
		[LineNumberTable(new byte[] { 161, 121, 103, 218, 111, 176, 199, 104, 153, 123, 177, 111, 144, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] { "com.ibm.mq.jmqi.JmqiException" })]
		private void deliverMsgs(RemoteProxyQueue proxyQueue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "deliverMsgs(RemoteProxyQueue)", new Object[] {proxyQueue});
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteDispatchThread.deliverMsgs");
			}

			// Delivery goes through the reconnect-aware path, which may reconnect the handle and
			// retry before returning.
			deliverMsgsReconnectable(proxyQueue);

			if (waitQ)
			{
				// For a wait-interval queue, delivering messages pushes its no-message deadline
				// one interval past now; example: now 10000 and interval 3000 give a deadline of
				// 13000.
				proxyQueue.setNoMsgTime(now + proxyQueue.getMqcbGmo().getWaitInterval());


				// Set the no msg consumer wait time just in case the message delivery yielded
				// a FAP level of less than 7 leaving us not knowing if any additional messages
				// are arriving.

				if ((noMsgsWait > proxyQueue.getMqcbGmo().getWaitInterval()) || (noMsgsWait == 0))
				{
					// noMsgsWait keeps the smallest interval seen this pass; 0 counts as unset, so
					// the first queue to get here always sets it.
					noMsgsWait = proxyQueue.getMqcbGmo().getWaitInterval();
				}
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteDispatchThread.deliverMsgs");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "deliverMsgs(RemoteProxyQueue)");
			}
		}

		/// <param name="proxyQueue"> - The RemoteProxyQueue.
		/// </param>
		/// <returns> The answer :) </returns>
		[LineNumberTable(new byte[] { 161, 60, 103, 186, 111, 144, 130, 139, 103, 236, 70, 101, 239, 71, 137, 229, 69, 130, 111, 113, 103, 226, 71, 114, 200, 111, 159, 11, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool shouldDriveNoMsgs(RemoteProxyQueue proxyQueue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "shouldDriveNoMsgs(RemoteProxyQueue)", new Object[] {proxyQueue});
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteDispatchThread.shouldDriveNoMsgs");
			}

			// True only for a wait-interval queue whose deadline has passed; in every other
			// wait-interval case the method only narrows noMsgsWait.
			int answer = 0;

			if (waitQ)
			{
				// A noMsgTime of 0 means no deadline is set yet. It is initialised here to one
				// wait interval ahead, and timeRemaining uses that new deadline.
				long waitRefresh = proxyQueue.getNoMsgTime();
				int waitLimit = proxyQueue.getMqcbGmo().getWaitInterval();
				if (waitRefresh == 0L)
				{
					waitRefresh = now + waitLimit;
					proxyQueue.setNoMsgTime(waitRefresh);
				}

				// Example: deadline 13000 and now 13500 give -500, so the callback is due and the
				// deadline moves to 16500 with interval 3000; with now 12000 the remaining 1000
				// becomes noMsgsWait if it is smaller than the current value or that value is 0.
				long timeRemaining = waitRefresh - now;

				if (timeRemaining <= 0)
				{
					answer = 1;
					proxyQueue.setNoMsgTime(now + waitLimit);

					if ((noMsgsWait > waitLimit) || (noMsgsWait == 0))
					{
						noMsgsWait = waitLimit;
					}
				}
				else if ((noMsgsWait > timeRemaining) || (noMsgsWait == 0))
				{
					noMsgsWait = (int) timeRemaining;
				}
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteDispatchThread.shouldDriveNoMsgs + " + java.lang.Boolean.valueOf(answer != 0));
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "shouldDriveNoMsgs(RemoteProxyQueue)", java.lang.Boolean.valueOf(answer != 0));
			}

			return (answer != 0);
		}

		/// <exception cref="JmqiException"> </exception>
		[LineNumberTable(new byte[] { 161, 212, 103, 176, 111, 176, 173, 104, 109, 162, 236, 69, 99, 111, 144, 106, 108, 165, 104, 111, 144, 106, 108, 229, 70, 139, 142, 103, 247, 73, 103, 176, 107, 229, 59, 103, 176, 107, 225, 59, 103, 176, 107, 98, 101, 103, 145 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void sleepPhase()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "sleepPhase()");
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteDispatchThread.sleepPhase");
			}

			// Loops only while the handle is active, so setHconnInactive ends this loop as well as
			// the one in run.
			while (hconnActive == true)
			{
				int wasEventPosted;

				// A queue deadline held in noMsgsWait takes priority over the fixed timeout, so
				// the thread wakes in time for that deadline.
				if (noMsgsWait != 0)
				{
					wasEventPosted = (waitOnSleepingEvent(noMsgsWait) == true) ? 1 : 0;
				}
				else
				{
					wasEventPosted = (waitOnSleepingEvent(dispatchThreadSleepTimeout) == true) ? 1 : 0;
				}

				// A post returns at once, and a timeout while a deadline is set also returns, so
				// run can recheck the queue whose deadline has been reached.
				if (wasEventPosted != 0)
				{
					if (flightRecorder.bcf)
					{
						flightRecorder.exit("RemoteDispatchThread.sleepPhase (posted)");
					}

					if (Trace.isOn)
					{
						Trace.data(this, "sleepPhase (return (posted))", null);
					}

					break;
				}
				else if (noMsgsWait != 0)
				{
					if (flightRecorder.bcf)
					{
						flightRecorder.exit("RemoteDispatchThread.sleepPhase (noMsgsWait)");
					}

					if (Trace.isOn)
					{
						Trace.data(this, "sleepPhase (return (noMsgsWait))", null);
					}

					break;
				}

				hconn.requestThreadLock();
				try
				{
					// The dispatcher has not been asked to go away but neither has any indications
					// that there is more to be done.  However, there is a possibility that in this
					// window of opportunity an MQCALLBACK or an MQGET has been issued. We don't
					// want to go to sleep and miss handling this event. So we check the
					// dispatchSeq, if there are any changes then we leave the sleepPhase and deal
					// with the work.

					if (savedDispatchSeq != dispatchSeq)
					{
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "sleepPhase()", 1);
						}

						// Returning here hands control back to run, which begins a fresh pass and
						// saves the sequence again.
						return;
					}
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "sleepPhase()");
					}

					hconn.releaseThreadLock();
				}
			}

			// Reached when the loop exits on a post, on a noMsgsWait timeout, or because the
			// handle became inactive.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "sleepPhase()", 2);
			}
		}

		/// <param name="remoteHconn"> - RemoteHconn object
		/// </param>
		[LineNumberTable(new byte[] { 162, 130, 103, 218, 223, 1, 248, 72, 226, 58, 129, 103, 208, 130, 103, 176 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void driveEventsMCForAllProxyQueues(RemoteHconn remoteHconn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "driveEventsMCForAllProxyQueues(RemoteHconn)", new Object[] {remoteHconn});
			}

			// Called only from run's fatal-error handler; a JmqiException from one queue is traced
			// and the loop continues, so each queue in the list has its events driven.
			Iterator i = remoteHconn.getDispatchQueueList().iterator();
			while (i.hasNext())
			{
				RemoteProxyQueue ddQ = (RemoteProxyQueue) i.next();

				// If exception occurs, trace it and continue on this thread, we don't want to terminate dispatch thread.
				try
				{
					ddQ.driveEventsMC();
				}
				catch (JmqiException jmqie)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock("com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "driveEventsMCForAllProxyQueues(RemoteHconn)", jmqie);
					}
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "driveEventsMCForAllProxyQueues(RemoteHconn)");
			}
		}

		/// <summary>
		/// Method to deal with a proxy queue that has a reconnectable queue manager attached to it.
		/// </summary>
		/// <param name="proxyQueue"> - </param>
		/// <exception cref="JmqiException"> </exception>
		[LineNumberTable(new byte[] { 161, 152, 103, 186, 140, 254, 100, 229, 30, 97, 103, 178, 159, 1, 109, 108, 103, 178, 167, 108, 251, 72, 226, 58, 97, 103, 242, 69, 130, 103, 178, 167, 103, 176 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] { "com.ibm.mq.jmqi.JmqiException" })]
		private void deliverMsgsReconnectable(RemoteProxyQueue proxyQueue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "deliverMsgsReconnectable(RemoteProxyQueue)", new Object[] {proxyQueue});
			}


			// We need to keep handling this until we do not get a MQRC_CONNECTION_BROKEN
			// exception thrown.

			RemoteSession session = hconn.getSession();

			try
			{
				proxyQueue.deliverMsgs(processed);
			}
			catch (JmqiException jmqie)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "deliverMsgsReconnectable(RemoteProxyQueue)", jmqie, 1);
				}


				// Only a reconnectable handle failing with a reason code that RemoteHconn accepts
				// as reconnectable is retried; any other failure is rethrown up through
				// deliverMsgs and run into run's fatal-error handler.
				if (hconn.isReconnectable() && RemoteHconn.isReconnectableReasonCode(jmqie.getReason()))
				{
					// If the handle has already failed, its stored reconnection failure is thrown
					// in place of the delivery error.
					if (hconn.hasFailed())
					{
						JmqiException connectionFailure = hconn.getReconnectionFailureException();
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "deliverMsgsReconnectable(RemoteProxyQueue)", connectionFailure, 1);
						}
						throw connectionFailure;
					}
					else
					{
						try
						{
							// After reconnecting, delivery is retried by recursion, so each
							// further reconnectable failure repeats the cycle; an exception from
							// reconnect or from the retry is traced and not rethrown, so the
							// caller returns normally.
							hconn.reconnect(session);
							deliverMsgsReconnectable(proxyQueue);
						}
						catch (JmqiException jmqie2)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "deliverMsgsReconnectable(RemoteProxyQueue)", jmqie2, 2);
							}
						}
					}
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "deliverMsgsReconnectable(RemoteProxyQueue)", jmqie, 2);
					}
					throw jmqie;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "deliverMsgsReconnectable(RemoteProxyQueue)");
			}
		}

		/// <summary>
		/// Waits on the sleepingEventSync.
		/// </summary>
		/// <param name="waitTimeMillis"> The length of time to wait on the monitor. </param>
		/// <returns> True if there was a post else return false. </returns>
		[LineNumberTable(new byte[] { 70, 103, 191, 0, 111, 144, 98, 141, 104, 98, 103, 130, 118, 163, 100, 109, 130, 171, 130, 104, 98, 246, 72, 244, 59, 98, 103, 210, 144, 117, 111, 191, 6, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool waitOnSleepingEvent(int waitTimeMillis)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "waitOnSleepingEvent(int)", new Object[] {java.lang.Integer.valueOf(waitTimeMillis)});
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteDispatchThread.waitOnSleepingEvent");
			}

			int wasEventPosted = 0;
			lock (sleepingEventSync)
			{
				// A post made while the thread was busy is consumed here without waiting at all.
				if (sleepingEventPosted == true)
				{
					wasEventPosted = 1;
					sleepingEventPosted = false;
				}
				else
				{
					int eventWasPosted = 0;

					// An interrupt leaves eventWasPosted at 0, so the wait is repeated with the
					// full time; otherwise one wait ends the loop, whether it ended by notify, by
					// timeout or by a spurious wakeup.
					while (eventWasPosted == 0)
					{
						try
						{
							// A negative time waits with no limit; a time of 0 is passed to the
							// timed wait, which on a Java monitor also waits without limit.
							if (waitTimeMillis >= 0)
							{
								java.lang.Object.instancehelper_wait(sleepingEventSync, waitTimeMillis);
							}
							else
							{
								java.lang.Object.instancehelper_wait(sleepingEventSync);
							}
							eventWasPosted = 1;
			
							// A wake counts as a post only if the flag is set, so a timeout
							// returns false even though the wait returned.
							if (sleepingEventPosted == true)
							{
								wasEventPosted = 1;
								sleepingEventPosted = false;
							}
						}
						catch (java.lang.InterruptedException e)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "waitOnSleepingEvent(int)", e);
							}
						}
					}
				}
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteDispatchThread.waitOnSleepingEvent wasEventPosted = " + java.lang.Boolean.toString(wasEventPosted != 0));
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "waitOnSleepingEvent(int)", java.lang.Boolean.valueOf(wasEventPosted != 0));
			}

			return (wasEventPosted != 0);
		}


		[LineNumberTable(new byte[] { 160, 87, 103, 144, 111, 144, 159, 16, 255, 8, 71, 226, 59, 97, 103, 242, 70, 108, 231, 69, 194, 107, 248, 160, 183, 103, 145, 103, 233, 159, 75, 109, 99, 108, 135, 173, 135, 255, 2, 123, 103, 177, 107, 107, 229, 3, 127, 17, 204, 127, 13, 103, 242, 70, 127, 10, 104, 171, 159, 4, 116, 167, 105, 104, 162, 115, 110, 231, 69, 109, 235, 70, 111, 109, 243, 69, 112, 214, 103, 177, 104, 107, 240, 160, 102, 103, 145, 103, 255, 3, 159, 144, 105, 177, 104, 139, 242, 160, 101, 103, 145, 103, 232, 159, 153, 197, 100, 197, 110, 197, 171, 255, 6, 74, 103, 177, 107, 226, 53, 250, 70, 103, 177, 107, 240, 160, 67, 103, 145, 103, 255, 3, 159, 180, 105, 177, 107, 242, 160, 67, 103, 145, 103, 232, 159, 187, 102, 238, 160, 64, 103, 145, 103, 234, 60, 103, 145, 103, 233, 159, 190, 98, 103, 243, 70, 108, 105, 110, 135, 116, 127, 6, 114, 147, 130, 105, 139, 255, 5, 71, 232, 96, 103, 145, 103, 245, 23, 98, 103, 247, 99, 103, 145, 103, 227, 30, 127, 20, 235, 93, 103, 145, 103, 227, 33, 135, 116, 127, 6, 114, 247, 86, 103, 145, 103, 227, 45, 172, 109, 251, 72, 164, 103, 145, 103, 235, 52, 98, 103, 247, 70, 103, 145, 103, 227, 60, 103, 145, 103, 130, 111, 176, 103, 144 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "run()");
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteDispatchThread.run");
			}
			// The handle's string form goes into the thread name; a failure to rename the thread
			// is traced and ignored.
			threadName = "DispatchThread: [" + hconn + "]";
			try
			{
				java.lang.Thread.currentThread().setName(threadName);
			}
			catch (java.lang.Exception nameError)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "run()", nameError, 1);
				}
			}

			RemoteTls mqi = fap.getTls();
			// The outer finally clears this mark on every exit path, whether normal or after a
			// fatal error.
			mqi.isDispatchThread = true;

			try
			{
				// Taking and releasing the thread lock once makes the loop wait until whoever
				// holds that lock at start-up has released it.
				hconn.requestThreadLock();
				hconn.releaseThreadLock();

				// We need to get work to do

				while (true)
				{
					int numUsedLocal = 0;

					// [a]

					if (hconnActive)
					{
						// The sequence is saved before any work is done, so a signal arriving
						// during the pass shows up as a mismatch afterwards.
						savedDispatchSeq = dispatchSeq;
						noMsgsWait = 0;

						// The dispatch lock is held across processHconn and every queue in the
						// pass, and the finally below releases it.
						hconn.requestDispatchLock(-1);

						try
						{
							processHconn(mqi);

							if (!hconnActive)
							{
								break;
							}

							// Queues are walked only for a started handle that is neither
							// suspending nor suspended; otherwise numUsedLocal stays 0 and the
							// thread may go to sleep.
							if (hconn.isStarted() && !hconn.isSuspending() && !hconn.isSuspended())
							{
								processed.x = 0;

								Iterator i = hconn.getDispatchQueueList().iterator();
								while (i.hasNext())
								{
									RemoteProxyQueue ddQ = (RemoteProxyQueue) i.next();

									if (Trace.isOn)
									{
										Trace.data(this, "run()", "main loop processing proxy queue", ddQ);
									}

									// don't worry about volatile sync, as we just take a snapshot
									waitQ = ((ddQ.getMqcbGmo().getWaitInterval() > 0) && ((ddQ.getMqcbGmo().getOptions() & 1) != 0)) ? true : false;
									if (waitQ)
									{
										// now is sampled per queue, and only when a wait interval
										// applies to that queue.
										now = java.lang.System.currentTimeMillis();
									}

									// don't worry about flag changes to/from null etc, as best effort has been made
									if ((ddQ.getMqcbCBD().getCallbackFunction() != null) && ((ddQ.getStatus() & 262144) == 0))
									{
										// Reached only for a queue that has a callback function
										// and the 262144 bit of its status clear; consumer events
										// are driven only when the queue's raised value differs
										// from the handle's.
										int evn = ddQ.getEventsRaised();

										if (evn != hconn.getEventsHad())
										{
											ddQ.driveEventsMC();
										}
										// In the else branch, shouldDriveNoMsgs is evaluated
										// first, so its deadline bookkeeping happens even when
										// callbackOnEmpty alone would trigger the consumer call;
										// the callback-on-empty request is cleared afterwards.
										if (!ddQ.isEmpty())
										{
											deliverMsgs(ddQ);
										}
										else if (shouldDriveNoMsgs(ddQ) || ddQ.callbackOnEmpty())
										{
											ddQ.callConsumer(5, 2, 2033);
											ddQ.unsetCallbackOnEmpty();
										}

										if (hconn.consumersChanged())
										{
											hconn.driveOutstanding();
										}

										// A queue whose 524288 status bit is set is removed from
										// the dispatch list and deleted through the proxy queue
										// manager.
										if ((ddQ.getStatus() & 524288) != 0)
										{
											 hconn.removeFromDispatchList(ddQ);
											 hconn.getProxyQueueManager().deleteProxyQueue(mqi, ddQ);
										}
									}
									// processed.x is not reset between queues, so a count from an
									// earlier queue is added again; only zero versus nonzero
									// matters for the sleep decision.
									numUsedLocal += processed.x;
								}
							}
						}
						finally
						{
							if (Trace.isOn)
							{
								Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "run()", 1);
							}

							if (hconn != null)
							{
								hconn.releaseDispatchLock();
							}
						}

						// [b]

						java.lang.Thread.@yield();
					}
					else
					{
						break;
					}

					// Check for some work to do

					if (numUsedLocal == 0)
					{
						// With nothing handled and no signal seen, the check is repeated under the
						// thread lock, because a signaller can bump dispatchSeq between this test
						// and acquiring the lock.
						if (savedDispatchSeq == dispatchSeq)
						{
							// There is no sign of work to do so we should now sleep until there is one
							// The above between the transition from section A->B is the critical section
							// between receiving a post and then sleeping.
							hconn.requestThreadLock();
							try
							{
								// continue inside the try still runs the finally, so the thread
								// lock is released before the next pass starts.
								if (savedDispatchSeq != dispatchSeq)
								{
									continue;
								}
								threadSleeping = true;
							}
							finally
							{
								if (Trace.isOn)
								{
									Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "run()", 2);
								}
								hconn.releaseThreadLock();
							}

							// Returns on a post, a deadline timeout, a sequence change or an
							// inactive handle; the outer loop then tests hconnActive again. A pass
							// that handled messages skips this and repeats at once.
							sleepPhase();
						}
					}
				}
			}
			catch (Exception fatalInternalError)
			{
				// Fatal error occurred

				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "run()", fatalInternalError, 2);
				}

				// A JmqiException produces a failure record only when its reason is
				// MQRC_UNEXPECTED_ERROR; other reasons are only traced.
				if (fatalInternalError is JmqiException)
				{
					JmqiException me = (JmqiException) fatalInternalError;
					if (me.getReason() == com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR)
					{
						java.util.HashMap probeInserts = new java.util.HashMap();
						probeInserts.put("Exception Summary", JmqiTools.getExSumm(fatalInternalError));
						probeInserts.put("Exception message", (java.lang.Throwable.instancehelper_getCause(fatalInternalError) == null) ? null : java.lang.Throwable.instancehelper_getMessage(java.lang.Throwable.instancehelper_getCause(fatalInternalError)));
						probeInserts.put("Description", "Unexpected error");
						Trace.ffst(this, "run()", "01", probeInserts, null);
					}
				}
				else
				{
					// For a java.lang.Error the parent connection is notified of the asynchronous
					// failure and the stack trace goes to standard error; like any other exception
					// that is not a JmqiException, it then gets a failure record.
					if (fatalInternalError is java.lang.Error)
					{
						hconn.releaseThreadLock();
						try
						{
							hconn.getParentConnection().asyncFailureNotify(mqi, fatalInternalError, false);
						}
						catch (JmqiException jmqie0)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "run()", jmqie0, 3);
							}
						}

						java.lang.System.err.println("Thread " + threadName + " received a fatal error. The stack trace for this error follows:");
						java.lang.Throwable.instancehelper_printStackTrace(fatalInternalError);
					}

					java.util.HashMap probeInserts = new java.util.HashMap();
					probeInserts.put("Exception Summary", JmqiTools.getExSumm(fatalInternalError));
					probeInserts.put("Exception message", (java.lang.Throwable.instancehelper_getCause(fatalInternalError) == null) ? null : java.lang.Throwable.instancehelper_getMessage(java.lang.Throwable.instancehelper_getCause(fatalInternalError)));
					probeInserts.put("Description", "Unexpected error");
					Trace.ffst(this, "run()", "01", probeInserts, null);
				}

				// After any fatal failure, every proxy queue and the handle's event handler get a
				// last chance at their events before the thread ends; JmqiExceptions raised here
				// are only traced.
				driveEventsMCForAllProxyQueues(hconn);

				try
				{
					if (hconn.hasEventsOutstanding())
					{
						hconn.driveEventsEH();
					}
				}
				catch (JmqiException jmqie1)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "run()", jmqie1, 4);
					}
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "run()", 3);
				}
				mqi.isDispatchThread = false;
			}

			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteDispatchThread.run");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "run()");
			}
		}

		[LineNumberTable(new byte[] { 0, 103, 187 })]
		static RemoteDispatchThread()
		{
			// Writes sccsid to trace once, when the type is initialised and tracing is on.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.impl.RemoteDispatchThread", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Private class, used for sleeping
		/// </summary>
		[Modifiers(IKVM.Attributes.Modifiers.Super), InnerClass(null, IKVM.Attributes.Modifiers.Private), SourceFile("RemoteDispatchThread.java")]
		internal sealed class SleepingEventSync : java.lang.Object
		{
			/// <summary>
			/// Back-reference to the owning dispatch thread, set once in the constructor; the class
			/// holds no other state and serves only as the monitor object.
			/// </summary>
			[Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
			internal RemoteDispatchThread Owner;

			[LineNumberTable(new byte[] { 162, 165, 111, 103, 144, 103, 146 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal SleepingEventSync(RemoteDispatchThread owner)
			{
				Owner = owner;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.SleepingEventSync", "<init>()");
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.SleepingEventSync", "<init>()");
				}
			}
		}
	}

}
