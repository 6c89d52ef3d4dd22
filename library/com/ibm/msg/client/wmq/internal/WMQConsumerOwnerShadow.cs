/*
 * Keeps one connection's asynchronous message-delivery service in step with how many asynchronous
 * consumers exist and whether delivery has been started, and lets callers suspend and resume that
 * service. addAsyncConsumer, removeAsyncConsumer, start and stop each change one input (the
 * consumer count or the started flag) and then call controlAsyncService. controlAsyncService
 * compares those inputs with asyncRunning and issues MQCTL on the shared hconn only when the two
 * disagree. suspendAsyncService and resumeAsyncService act only while the service is running, and
 * only when called from a thread other than the connection's async consume thread. A static list
 * of subscription names, shared by every instance, records which names are claimed.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.wmq.@internal {

public class WMQConsumerOwnerShadow : global::java.lang.Object {
	/// <summary>
	/// True while the asynchronous callback service is suspended
	/// </summary>
	private volatile bool suspended;

	internal const string copyright_notice = @"Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

	internal const string sccsid = "@(#) com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQConsumerOwnerShadow.java, jmscc.wmq, k000 1.33 09/05/12 09:45:46";
	/// <summary>
	/// <p>The name of all current subscriptions
	/// </p> </summary>
	private static global::java.util.Vector subscriptionNames;
	/// <summary>
	/// True if the asynchronous callback service is running
	/// </summary>
	private bool asyncRunning;

	private global::com.ibm.mq.jmqi.JmqiEnvironment environment;

	/// <summary>
	/// A fresh object per instance. This class never locks on it itself; it is only handed out
	/// through getHconnLock.
	/// </summary>
	private object hconnLock;

	private global::com.ibm.mq.jmqi.handles.Hconn hconn;

	private global::com.ibm.mq.jmqi.JmqiMQ mq;

	/// <summary>
	/// Adjusted without a lock by addAsyncConsumer and removeAsyncConsumer. There is no lower bound
	/// here; controlAsyncService records an FFST if it finds the count below zero while stopping.
	/// </summary>
	private int numAsyncConsumers;

	/// <summary>
	/// A plain counter with no lower bound. In this class it is only changed through
	/// incrementCloseCounter and decrementCloseCounter and read through getCloseCounter.
	/// </summary>
	private int closeCounter;

	private global::System.String queueManagerName;
	/// <summary>
	/// The current state of the asynchronous callback service
	/// </summary>
	private bool started;

	internal WMQConsumerOwnerShadow(global::com.ibm.msg.client.wmq.common.@internal.WMQConsumerOwner consumerOwner, global::System.String queueManagerName) {
		// A new instance begins not started, not running, not suspended and with zero consumers.
		// The delivery service therefore stays off until both start and at least one
		// addAsyncConsumer have happened.
		suspended = false;

		// A full fence between the volatile write and the following plain writes, so the initial
		// flags are ordered before any other field is set.
		System.Threading.Thread.MemoryBarrier();
		asyncRunning = false;

		this.hconnLock = new global::java.lang.Object();
		numAsyncConsumers = 0;

		closeCounter = 0;

		started = false;

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "<init>(WMQConsumerOwner,String)", new object[2] {
                    consumerOwner,
                    queueManagerName
                });

		// The environment, connection handle and MQ interface are read from consumerOwner once;
		// the owner itself is not kept. A null consumerOwner fails here, after the entry trace has
		// been written.
		environment = consumerOwner.getJmqiEnvironment();
		hconn = consumerOwner.getHconn();
		mq = consumerOwner.getJmqiMQ();
		this.queueManagerName = queueManagerName;

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "<init>(WMQConsumerOwner,String)");
		return;
	}
	/// <exception cref="global::javax.jms.JMSException">
	/// - thrown if an error occurs.
	/// </exception>
	internal virtual void addAsyncConsumer() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "addAsyncConsumer()");

		environment.getFlightRecorder().entry("WMQConsumerOwnerShadow.addAsyncConsumer");
		// The count changes before controlAsyncService runs, so if that call throws, the increment
		// remains. For example, the first consumer added after start moves the count from 0 to 1,
		// and that starts the service.
		numAsyncConsumers++;
		controlAsyncService();
		environment.getFlightRecorder().exit("WMQConsumerOwnerShadow.addAsyncConsumer");

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "addAsyncConsumer()");
		return;
	}

	public virtual void decrementCloseCounter() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "decrementCloseCounter()");
		// No check is made at zero, so a decrement from 0 leaves -1.
		closeCounter--;

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "decrementCloseCounter()");
		return;
	}

	public virtual void incrementCloseCounter() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "incrementCloseCounter()");
		closeCounter++;

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "incrementCloseCounter()");
		return;
	}
	/// <summary>
	/// <p>
	/// @return the current asyncRunning property value
	/// </p> </summary>
	internal virtual bool isAsyncRunning() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "isAsyncRunning()", "getter", global::java.lang.Boolean.valueOf(asyncRunning));
		return asyncRunning;
	}
	/// <exception cref="global::javax.jms.JMSException">
	/// - thrown if an error occurs.
	/// </exception>
	internal virtual void removeAsyncConsumer() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "removeAsyncConsumer()");

		environment.getFlightRecorder().entry("WMQConsumerOwnerShadow.removeAsyncConsumer");
		// As with adding, the count is lowered before the control call. Removing the last consumer
		// (1 to 0) while the service is running makes controlAsyncService stop it.
		numAsyncConsumers--;
		controlAsyncService();
		environment.getFlightRecorder().exit("WMQConsumerOwnerShadow.removeAsyncConsumer");

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "removeAsyncConsumer()");
		return;
	}
	/// <exception cref="global::javax.jms.JMSException">
	/// - thrown if an error occurs.
	/// </exception>
	internal virtual void resumeAsyncService() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "resumeAsyncService()");

		environment.getFlightRecorder().entry("WMQConsumerOwnerShadow.resumeAsyncService");
		// Calls made on the connection's own async consume thread skip the resume entirely, with
		// no MQCTL and no change to suspended.
		if (!mq.isAsyncConsumeThread(hconn)) {
			environment.getFlightRecorder().data("not async consume thread");
			if (isAsyncRunning()) {
				environment.getFlightRecorder().data("async running");
				if (suspended) {
					environment.getFlightRecorder().data("suspended");
					var compCode = environment.newPint();
					var reason = environment.newPint();
					var controlOptions = environment.newMQCTLO();
					// This MQCTL operation code is the counterpart of the one used in
					// suspendAsyncService. Only its reason code decides success; the completion
					// code is just passed on to FFST data and to the exception.
					mq.MQCTL(hconn, 131072, controlOptions, compCode, reason);
					// On failure suspended stays true, so a later resume will try the call again.
					// An FFST is recorded only for reason/completion pairs that
					// Reason.isImpossibleReason flags, but the exception is thrown in every
					// failure case.
					if (0 != reason.x) {
						if (global::com.ibm.msg.client.wmq.common.@internal.Reason.isImpossibleReason(reason.x, compCode.x)) {
							var ffstData = new global::java.util.HashMap();
							ffstData.put("reason", reason);
							ffstData.put("compcode", compCode);
							ffstData.put("queuemanager", queueManagerName);
							ffstData.put("hconn", hconn);
							global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "resumeAsyncService()", "XN00N006", ffstData, ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
						}
						var jmsException = global::com.ibm.msg.client.wmq.common.@internal.Reason.createException("MQCTL", reason.x, compCode.x, environment);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "resumeAsyncService()", jmsException);
						throw jmsException;
					}
					// The flag is cleared only after MQCTL has succeeded, and the barrier
					// publishes the change.
					suspended = false;
					System.Threading.Thread.MemoryBarrier();
				}
				else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "WMQConsumerOwnerShadow", "Resume not called as NOT suspended");
			}
			else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "WMQConsumerOwnerShadow", "Resume not called as async service not running");
		}
		else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "WMQConsumerOwnerShadow", "Resume not called as we are the async consume thread");

		environment.getFlightRecorder().exit("WMQConsumerOwnerShadow.resumeAsyncService");

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "resumeAsyncService()");
		return;
	}
	/// <exception cref="global::javax.jms.JMSException">
	/// - thrown if an error occurs.
	/// </exception>
	internal virtual void start() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "start()");

		environment.getFlightRecorder().entry("WMQConsumerOwnerShadow.start");
		// The flag is set before the control call, so if that call throws the instance stays
		// marked started. With no consumers yet, nothing is issued and the service starts later,
		// when addAsyncConsumer is called.
		started = true;
		controlAsyncService();
		environment.getFlightRecorder().exit("WMQConsumerOwnerShadow.start");

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "start()");
		return;
	}
	/// <exception cref="global::javax.jms.JMSException">
	/// - thrown if an error occurs.
	/// </exception>
	internal virtual void stop() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "stop()");

		environment.getFlightRecorder().entry("WMQConsumerOwnerShadow.stop");
		// Clearing the flag makes controlAsyncService stop a running service whatever the consumer
		// count. The service is issued again only by a later start while consumers exist.
		started = false;
		controlAsyncService();
		environment.getFlightRecorder().exit("WMQConsumerOwnerShadow.stop");

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "stop()");
		return;
	}
	/// <summary>
	/// <p>
	/// @return true if the asynchronous callback service suspend function CTLO_SUSPEND_ASYNC_DELIVERY was called.
	/// </p> </summary>
	/// <exception cref="global::javax.jms.JMSException">
	/// - thrown if an error occurs.
	/// </exception>
	internal virtual bool suspendAsyncService() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "suspendAsyncService()");

		environment.getFlightRecorder().entry("WMQConsumerOwnerShadow.suspendAsyncService");

		// Stays false on every path that skips the call: the async consume thread, the service not
		// running, or the service already suspended.
		bool didSuspend = false;

		if (!mq.isAsyncConsumeThread(hconn)) {
			environment.getFlightRecorder().data("not async consume thread");
			if (isAsyncRunning()) {
				environment.getFlightRecorder().data("async running");
				// Because of this check, a second suspend while already suspended returns false. A
				// caller can therefore tell whether this particular call was the one that
				// suspended delivery.
				if (!isSuspended()) {
					environment.getFlightRecorder().data("not suspended");
					// The flag is raised before MQCTL is issued, so threads reading the volatile
					// field during the call already see the service as suspended.
					suspended = true;
					System.Threading.Thread.MemoryBarrier();
					var compCode = environment.newPint();
					var reason = environment.newPint();
					var controlOptions = environment.newMQCTLO();
					// This MQCTL operation code is the one the method's own documentation calls
					// the suspend function.
					mq.MQCTL(hconn, 65536, controlOptions, compCode, reason);
					if (0 != reason.x) {
						// On failure the early flag is rolled back before the exception is built,
						// so suspended matches the real state of the service again.
						suspended = false;
						System.Threading.Thread.MemoryBarrier();
						if (global::com.ibm.msg.client.wmq.common.@internal.Reason.isImpossibleReason(reason.x, compCode.x)) {
							var ffstData = new global::java.util.HashMap();
							ffstData.put("reason", reason);
							ffstData.put("compcode", compCode);
							ffstData.put("queuemanager", queueManagerName);
							ffstData.put("hconn", hconn);
							global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "suspendAsyncService()", "XN00N007", ffstData, ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
						}
						var jmsException = global::com.ibm.msg.client.wmq.common.@internal.Reason.createException("MQCTL", reason.x, compCode.x, environment);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "suspendAsyncService()", jmsException);
						throw jmsException;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "WMQConsumerOwnerShadow", "Setting suspend to true");
					// Set only after MQCTL returned a zero reason, so true means this call really
					// suspended delivery.
					didSuspend = true;
				}
				else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "WMQConsumerOwnerShadow", "Suspend no called as async service already suspended");
			}
			else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "WMQConsumerOwnerShadow", "Suspend not called as async service not running");
		}
		else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "WMQConsumerOwnerShadow", "Suspend not called as we are the async consume thread");

		environment.getFlightRecorder().exit(new global::java.lang.StringBuilder().append("WMQConsumerOwnerShadow.suspendAsyncService - didSuspend is ").append(didSuspend).toString());

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "suspendAsyncService()", global::java.lang.Boolean.valueOf(didSuspend));
		return didSuspend;
	}
	/// <summary>
	/// <p>
	/// @return the current closeCounter property value
	/// </p> </summary>
	internal virtual int getCloseCounter() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "getCloseCounter()", "getter", global::java.lang.Integer.valueOf(closeCounter));
		return closeCounter;
	}
	/// <summary>
	/// <p>
	/// @return the current hconnLock property value
	/// </p> </summary>
	public virtual object getHconnLock() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "getHconnLock()", "getter", hconnLock);
		return hconnLock;
	}
	/// <exception cref="global::javax.jms.JMSException">
	/// - thrown if an error occurs.
	/// </exception>
	private void controlAsyncService() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "controlAsyncService()");

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "controlAsyncService()", new global::java.lang.StringBuilder().append("asyncRunning=").append(asyncRunning).append(" started=").append(started).append(" numAsyncConsumers=").append(numAsyncConsumers).toString());

		environment.getFlightRecorder().entry(new global::java.lang.StringBuilder().append("WMQConsumerOwnerShadow.conrolAsyncService - asyncRunning is ").append(asyncRunning).toString());
		// A running service is stopped when either condition fails, and a stopped service is
		// started when both hold. For example, with started=true and a count of 1 the service
		// starts. Dropping the count to 0 then stops it, as does stop(). When the flags already
		// agree with the inputs, no MQCTL is issued at all.
		if (asyncRunning) {
			// A count of zero or less both count as no consumers, so a count that went negative
			// also stops the service.
			if (!started || numAsyncConsumers <= 0) {
				var compCode = environment.newPint();
				var reason = environment.newPint();
				var controlOptions = environment.newMQCTLO();
				// This operation code is the one whose success this class records as the service
				// no longer running.
				mq.MQCTL(hconn, 4, controlOptions, compCode, reason);
				// If the call fails, the exception is thrown before asyncRunning or suspended
				// change, so the instance still believes the service is running.
				if (0 != reason.x) {
					if (global::com.ibm.msg.client.wmq.common.@internal.Reason.isImpossibleReason(reason.x, compCode.x)) {
						var ffstData = new global::java.util.HashMap();
						ffstData.put("reason", reason);
						ffstData.put("compcode", compCode);
						ffstData.put("queuemanager", queueManagerName);
						ffstData.put("hconn", hconn);
						global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "controlAsyncService()", "XN008009", ffstData, ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
					}
					var jmsException = global::com.ibm.msg.client.wmq.common.@internal.Reason.createException("MQCTL", reason.x, compCode.x, environment);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "controlAsyncService()", jmsException, 1);
					throw jmsException;
				}
				// This is reached only after a successful stop. A negative count is recorded as an
				// FFST and does not throw; the stop still completes.
				if (numAsyncConsumers < 0) {
					var countData = new global::java.util.HashMap();
					countData.put("numAsyncConsumers", global::java.lang.Integer.valueOf(numAsyncConsumers));
					countData.put("queuemanager", queueManagerName);
					global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "controlAsyncService()", "XN00N002", countData, ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
				}
				// Stopping also clears suspended, so a stopped service is never left marked as
				// suspended, and a later start begins unsuspended.
				asyncRunning = false;
				suspended = false;
				System.Threading.Thread.MemoryBarrier();
			}
		}
		else if (started && numAsyncConsumers > 0) {
			var startCompCode = environment.newPint();
			var startReason = environment.newPint();
			var startControlOptions = environment.newMQCTLO();
			// This operation code is the one whose success this class records as the service
			// running.
			mq.MQCTL(hconn, 1, startControlOptions, startCompCode, startReason);
			// A failed start leaves asyncRunning false. The next change to the count or to started
			// will try again.
			if (0 != startReason.x) {
				if (global::com.ibm.msg.client.wmq.common.@internal.Reason.isImpossibleReason(startReason.x, startCompCode.x)) {
					var startFfstData = new global::java.util.HashMap();
					startFfstData.put("reason", startReason);
					startFfstData.put("compcode", startCompCode);
					startFfstData.put("queuemanager", queueManagerName);
					startFfstData.put("hconn", hconn);
					global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "controlAsyncService()", "XN008008", startFfstData, ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
				}
				var startException = global::com.ibm.msg.client.wmq.common.@internal.Reason.createException("MQCTL", startReason.x, startCompCode.x, environment);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "controlAsyncService()", startException, 2);
				throw startException;
			}
			// A newly started service is marked unsuspended. Both flags are published by the
			// barrier that follows.
			asyncRunning = true;
			suspended = false;
			System.Threading.Thread.MemoryBarrier();
		}

		environment.getFlightRecorder().exit("WMQConsumerOwnerShadow.conrolAsyncService");

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "controlAsyncService()");
		return;
	}
	/// <summary>
	/// <p>
	/// @return the current isSuspended property value
	/// </p> </summary>
	internal virtual bool isSuspended() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "isSuspended()", "getter", global::java.lang.Boolean.valueOf(suspended));
		return suspended;
	}
	/// <summary>
	/// <p>
	/// @return true if the subscription name is in the subscription name list.
	/// </p> </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual bool isSubscriptionInUse(global::System.String subName) {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "isSubscriptionInUse(String)", new object[1] {
                    subName
                });

		// Both checks and claims the name in one step: the first call for a name adds it and
		// returns false, and every later call returns true. The name stays claimed until
		// removeSubscription is called. Comparison uses Vector.contains, so equality is by
		// String.equals.
		if (!subscriptionNames.contains(subName)) {
			subscriptionNames.add(subName);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "isSubscriptionInUse(String)", global::java.lang.Boolean.valueOf(false), 1);
			return false;
		}

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "isSubscriptionInUse(String)", global::java.lang.Boolean.valueOf(true), 2);
		return true;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void removeSubscription(global::System.String subName) {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "removeSubscription(String)", new object[1] {
                    subName
                });

		// Vector.remove removes only the first matching entry and does nothing if the name is
		// absent. Because isSubscriptionInUse never adds a duplicate, a single removal frees the
		// name.
		subscriptionNames.remove(subName);

		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "removeSubscription(String)");
		return;
	}

	static WMQConsumerOwnerShadow() {
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.internal.WMQConsumerOwnerShadow", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQConsumerOwnerShadow.java");
		// Created once per process. All instances share this list for the life of the type.
		subscriptionNames = new global::java.util.Vector();
	}
}
}
