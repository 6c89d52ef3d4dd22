/*
 * Queues JMS exceptions reported by the provider and delivers them one at a time to an application
 * ExceptionListener. The object hands itself to the work queue manager as a Runnable, so the
 * thread calling onException never runs the listener. onException filters each exception and
 * appends it under a shared lock object, and starts a worker only when delivery is idle. run
 * drains the queue and calls the listener outside the lock. setExceptionListener uses the state
 * field and a wait/notify handshake on the same lock to pause a running worker before swapping
 * listeners, then restarts delivery if exceptions remain.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.jms.@internal {
	/// <summary>
	/// One instance is both the provider-side callback and the work item that delivers to the
	/// application listener, so all delivery state lives in the fields below.
	/// </summary>
	[Implements(new string[] {
		"com.ibm.msg.client.provider.ProviderExceptionListener",
		"java.lang.Runnable"})]
	[Modifiers(Modifiers.Super)]
	internal sealed class JmsProviderExceptionListener : global::java.lang.Object, com.ibm.msg.client.provider.ProviderExceptionListener, global::java.lang.Runnable {
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsProviderExceptionListener.java";
		// After construction, outside the lock, idle implies the exceptions vector is empty: every
		// path that leaves exceptions pending moves to in-progress and queues a worker.
		internal const int STATE_IDLE = 0;
		// A worker is queued or inside run; new exceptions are only appended, because that worker
		// will pick them up.
		internal const int STATE_DELIVERYINPROGRESS = 1;
		// Set by setExceptionListener while it waits; run checks it before taking each exception
		// and exits at that point.
		internal const int STATE_DELIVERYPAUSING = 2;
		// run has stopped at the pause request and left any remaining exceptions in the vector for
		// setExceptionListener to restart.
		internal const int STATE_DELIVERYPAUSED = 3;
		// Holds one of the four values above and is changed only while holding the lock, apart
		// from the constructor.
		private int state;
		// Once set, it is never cleared, so every exception after the first broken-connection one
		// is dropped.
		private bool connectionBrokenExReceived;
		// Thread currently inside run, or null before the first exception is taken and after run
		// exits. It lets a listener call setExceptionListener from its own callback without
		// waiting the full timeout for a pause that only its own blocked thread could perform.
		private global::java.lang.Thread activeDeliveryThread;
		private global::javax.jms.ExceptionListener eListener;
		// FIFO queue: exceptions are appended at the end and run removes them from index 0.
		private global::java.util.Vector exceptions;
		// Monitor guarding state, the vector and the listener swap, and also the object used for
		// the pause wait and notify.
		private object @lock;
		// Bit mask filter. A broken-connection exception passes if any bit is set. Any other
		// exception passes only if a bit other than bit 0 is set.
		private int asyncExceptionFlags;
		#region Constructors
		// Starts with no listener, so exceptions reported before setExceptionListener is called
		// are logged and dropped.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			66, 106, 103, 191, 0, 103, 178})]
		public JmsProviderExceptionListener(int exceptionFlags) : this(exceptionFlags, null) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "<init>(int)", new object[]{global::java.lang.Integer.valueOf(exceptionFlags)});
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "<init>(int)");
		}
		#endregion
		#region Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ts() {}
		// Swaps the listener between deliveries, never during one, unless the pause times out. If
		// the call comes from the delivery thread itself, or after a failed pause, the running
		// worker simply picks up the new listener on its next exception.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			110, 103, 218, 105, 103, 177, 161, 173,
			113, 103, 177, 103, 177, 235, 71, 118,
			103, 177, 135, 255, 1, 71, 250, 59,
			97, 103, 254, 69, 105, 103, 177, 244,
			69, 167, 105, 110, 103, 177, 102, 103,
			130, 167, 143, 103, 177})]
		public void setExceptionListener(global::javax.jms.ExceptionListener listener) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "setExceptionListener(ExceptionListener)", new object[]{listener});
			// Reference comparison made without the lock; re-setting the current listener does
			// nothing.
			if (listener == eListener) {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "setExceptionListener(ExceptionListener)", 1);
				return;
			}
			lock (@lock) {
				// Pausing or paused means another caller is mid-swap. This call returns without
				// installing its listener.
				if (state != 0 && state != 1) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setExceptionListener(ExceptionListener)", "Concurrent use - ignored", null);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "setExceptionListener(ExceptionListener)", 2);
					return;
				}
				// activeDeliveryThread is still null when a worker is queued but has not taken an
				// exception yet. That still counts as another thread, and run will then see the
				// pause request before delivering anything.
				if (state == 1 && activeDeliveryThread != global::java.lang.Thread.currentThread()) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setExceptionListener(ExceptionListener)", "Pausing exception delivery", null);
					state = 2;
					try {
						// The wait releases the lock so run can reach its checkpoint and notify.
						// It gives up after 10000 ms (10 seconds); an interrupt is traced and
						// handled like a timeout.
						global::java.lang.Object.instancehelper_wait(@lock, 10000L);
					} catch (global::java.lang.InterruptedException e) {
						global::java.lang.InterruptedException interrupted = ByteCodeHelper.MapException<global::java.lang.InterruptedException>(e, ByteCodeHelper.MapFlags.NoRemapping);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "setExceptionListener(ExceptionListener)", interrupted);
					}
					// State still at pausing means run never acknowledged the request, because of
					// a timeout, an interrupt or an early wakeup. Reverting to in-progress keeps
					// that worker delivering, now to the new listener.
					if (state == 2) {
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setExceptionListener(ExceptionListener)", "Pause failed - continuing", null);
						state = 1;
					}
				}
				eListener = listener;
				// Here state is idle or paused, so no worker is active; one is started only if
				// exceptions are waiting, otherwise the object returns to idle.
				if (state != 1) {
					if (exceptions.size() > 0) {
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setExceptionListener(ExceptionListener)", "Creating new work item to re-start delivery of remaining exceptions", null);
						queueWorkItem();
						state = 1;
					} else {
						state = 0;
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "setExceptionListener(ExceptionListener)", 3);
		}
		// Reads the field without taking the lock.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			160, 135, 103, 240, 69, 103, 182})]
		public global::javax.jms.ExceptionListener getExceptionListener() {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "getExceptionListener()");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "getExceptionListener()", eListener);
			return eListener;
		}
		// Runs on the provider's thread and only filters and enqueues under the lock, starting a
		// worker if none is active. Each filter logs or traces why an exception was dropped, and
		// an accepted one is logged before it is queued.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			159, 75, 98, 103, 255, 4, 69, 173,
			99, 103, 145, 103, 177, 171, 104, 103,
			177, 102, 109, 145, 103, 177, 171, 104,
			103, 177, 103, 177, 235, 69, 99, 103,
			177, 231, 69, 98, 99, 132, 106, 103,
			177, 103, 110, 146, 103, 177, 235, 69,
			103, 110, 178, 237, 69, 104, 103, 177,
			102, 167, 153, 103, 177})]
		public void onException(global::javax.jms.JMSException exception, bool connectionBroken) {
			int broken = connectionBroken ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "onException(JMSException,boolean)", new object[]{exception, global::java.lang.Boolean.valueOf(broken != 0)});
			lock (@lock) {
				// A null exception is ignored before any state changes, so it cannot mark the
				// connection broken.
				if (exception == null) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "onException(JMSException, boolean)", "Null Exception", null);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "onException(JMSException,boolean)", 1);
					return;
				}
				// With no listener installed, nothing is queued, so exceptions are not replayed
				// when a listener is set later.
				if (eListener == null) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "onException(JMSException, boolean)", "No listener  - Exception ignored", exception);
					global::java.util.HashMap hash = new global::java.util.HashMap();
					hash.put("XMSC_INSERT_EXCEPTION", exception);
					com.ibm.msg.client.jms.@internal.JmsErrorUtils.log(this, "onException(JMSException, boolean)", "JMSCC3034", hash);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "onException(JMSException,boolean)", 2);
					return;
				}
				if (connectionBrokenExReceived) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "onException(JMSException, boolean)", "connection already broken - Exception ignored", exception);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "onException(JMSException,boolean)", 3);
					return;
				}
				// The flag is set before the mask check, so later exceptions are suppressed even
				// if the mask drops this one, which happens only when the mask is 0.
				if (broken != 0) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "onException(JMSException, boolean)", "Connection broken exception received", null);
					connectionBrokenExReceived = true;
				}
				// Example with mask 1: broken gives ex = -1 and -1 & 1 = 1, so the exception is
				// kept; not broken gives ex = -2 and -2 & 1 = 0, so it is dropped. With mask 2
				// both kinds are kept, and with mask 0 none are.
				int ex = ~0;
				if (broken == 0)
					ex &= ~1;
				if ((ex & asyncExceptionFlags) == 0) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "onException(JMSException, boolean)", "Exception type not required for listener - ignored", exception);
					global::java.util.HashMap hash = new global::java.util.HashMap();
					hash.put("XMSC_INSERT_EXCEPTION", exception);
					com.ibm.msg.client.jms.@internal.JmsErrorUtils.log(this, "onException(JMSException, boolean)", "JMSCC3035", hash);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "onException(JMSException,boolean)", 4);
					return;
				}
				global::java.util.HashMap hash2 = new global::java.util.HashMap();
				hash2.put("XMSC_INSERT_EXCEPTION", exception);
				com.ibm.msg.client.jms.@internal.JmsErrorUtils.log(this, "onException(JMSException, boolean)", "JMSCC3036", hash2);
				exceptions.add(exception);
				// In the pausing or paused states the exception is only queued;
				// setExceptionListener restarts delivery for it afterwards.
				if (state == 0) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "onException(JMSException, boolean)", "Starting new work item to deliver exception", null);
					queueWorkItem();
					state = 1;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "onException(JMSException,boolean)", 5);
		}
		// The lock and the vector are created here, and every other method relies on them being
		// non-null. The mask given here replaces the -1 default.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			85, 232, 4, 231, 70, 231, 69, 231,
			69, 231, 69, 231, 69, 231, 70, 231,
			93, 103, 223, 4, 103, 103, 107, 107,
			103, 178})]
		public JmsProviderExceptionListener(int exceptionFlags, global::javax.jms.ExceptionListener listener) {
			state = 0;
			connectionBrokenExReceived = false;
			activeDeliveryThread = null;
			eListener = null;
			exceptions = null;
			@lock = null;
			asyncExceptionFlags = -1;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "<init>(int,ExceptionListener)", new object[]{global::java.lang.Integer.valueOf(exceptionFlags), listener});
			asyncExceptionFlags = exceptionFlags;
			eListener = listener;
			@lock = new global::java.lang.Object();
			exceptions = new global::java.util.Vector();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "<init>(int,ExceptionListener)");
		}
		// Both callers hold the lock and set state to in-progress right after this returns. An
		// enqueue failure that maps to a Java exception is recorded with an FFST and not rethrown;
		// any other failure propagates.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			161, 86, 103, 240, 69, 254, 76, 226,
			54, 97, 103, 209, 102, 109, 113, 146,
			103, 176})]
		private void queueWorkItem() {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "queueWorkItem()");
			try {
				com.ibm.msg.client.commonservices.workqueue.WorkQueueManager.enqueue(this);
			} catch (global::System.Exception e) {
				global::java.lang.Exception mapped = ByteCodeHelper.MapException<global::java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
					throw;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "queueWorkItem()", mapped);
				global::java.util.HashMap hash = new global::java.util.HashMap();
				hash.put("Exception", mapped);
				hash.put("Message", "JMSCC1027");
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "onException(JMSException)", "XJ008002", hash, null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "queueWorkItem()");
		}
		// Each pass takes one exception under the lock and delivers it with the lock released. It
		// loops until the queue is empty or a pause is requested, and each way out clears
		// activeDeliveryThread.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			161, 14, 103, 240, 73, 141, 105, 103,
			107, 103, 156, 109, 103, 103, 188, 210,
			104, 139, 213, 103, 198, 103, 154, 103,
			103, 255, 4, 77, 226, 54, 98, 103,
			210, 103, 111, 114, 243, 69, 133, 103,
			144})]
		public void run() {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "run()");
			while (true) {
				global::javax.jms.JMSException exception;
				lock (@lock) {
					// This checkpoint comes before taking the next exception, so a pause never
					// interrupts a listener call in progress. The notify wakes the waiting
					// setExceptionListener.
					if (state == 2) {
						state = 3;
						global::java.lang.Object.instancehelper_notify(@lock);
						activeDeliveryThread = null;
						break;
					}
					// Setting idle while still holding the lock keeps the invariant that idle
					// means nothing is pending, since onException will then start a fresh worker.
					if (exceptions.size() == 0) {
						activeDeliveryThread = null;
						state = 0;
						break;
					}
					exception = (global::javax.jms.JMSException)exceptions.remove(0);
					// The current thread is recorded once, on the first exception taken.
					if (activeDeliveryThread == null) {
						activeDeliveryThread = global::java.lang.Thread.currentThread();
					}
				}
				// The field is read once per exception without the lock, so a listener installed
				// during a call is used from the next exception onward. If it is null the
				// exception is dropped.
				global::javax.jms.ExceptionListener exceptionListener = eListener;
				if (exceptionListener != null) {
					try {
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "run()", "Delivering Exception to listener", new object[]{exceptionListener});
						exceptionListener.onException(exception);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "run()", "Delivered Exception to listener", null);
					} catch (global::System.Exception e) {
						global::System.Exception mapped = ByteCodeHelper.MapException<global::System.Exception>(e, ByteCodeHelper.MapFlags.None);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "run()", mapped);
						global::java.util.HashMap hash = new global::java.util.HashMap();
						hash.put("Exception", mapped);
						hash.put("Message", "JMSCC1026");
						com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "run()", "XJ008001", hash, null);
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "run()");
		}
		// When tracing is on, it writes the identifier string to trace once, when the type is
		// first used.
		[LineNumberTable(new byte[] {
			159, 187, 103, 187})]
		static JmsProviderExceptionListener() {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsProviderExceptionListener", "static", "SCCS id", sccsid);
		}
		#endregion
	}
}
