/*
 * Handles connection-level events and notifications for a remote connection handle. leaveCall
 * passes failing reason codes to raiseEvent, which records each event once in eventsHad and wakes
 * dispatch when a handler object is registered. callEventHandler delivers the event to that
 * handler. sendNotification sends a notification segment to the server and retries it after a
 * reconnect. waitOnDispatchEvent and checkUsable block on the dispatchEventSync and reconnectLock
 * monitors. A caller that must block or reconnect first fully releases callLock, then
 * dispatchLock, and later takes them back in reverse order using the saved reentrant counts.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace com.ibm.mq.jmqi.remote.api
{
	public partial class RemoteHconn : global::com.ibm.mq.jmqi.JmqiObject, global::com.ibm.mq.jmqi.handles.Hconn
	{
		/// <summary>
		/// Clears bit 0x08000000 in the shared acFlags word and leaves every other bit unchanged.
		/// The full memory barrier stops the cleared value from being reordered with later reads
		/// and writes, so other threads can see it promptly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 172, 225, 103, 144, 155, 103, 146 })]
		internal virtual void unsetTransactionDoomed()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "unsetTransactionDoomed()");
			}
			acFlags &= ~0x08000000;
			global::System.Threading.Thread.MemoryBarrier();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "unsetTransactionDoomed()");
			}
		}
		
		/// <summary>
		/// Returns the stored shareOption unchanged and only traces it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 165, 4, 103, 191, 1 })]
		public virtual int getShareOption()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getShareOption()", "getter", global::java.lang.Integer.valueOf(shareOption));
			}
			return shareOption;
		}
		
		/// <summary>
		/// Returns the bit set of events already raised on this connection. raiseEvent tests it so
		/// that each event is delivered at most once.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 172, 240, 103, 191, 1 })]
		public virtual int getEventsHad()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getEventsHad()", "getter", global::java.lang.Integer.valueOf(eventsHad));
			}
			return eventsHad;
		}
		
		/// <summary>
		/// Delegates entirely to proxyQueueManager.checkClientEmpty(). The int is only a carrier
		/// for the boolean result, so true maps to 1 and back to true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 202, 103, 144, 140, 103, 182 })]
		public virtual bool checkClientEmpty()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkClientEmpty()");
			}
			int empty = (proxyQueueManager.checkClientEmpty() ? 1 : 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkClientEmpty()", global::java.lang.Boolean.valueOf(empty != 0));
			}
			return empty != 0;
		}
		
		/// <summary>
		/// Sends a notification for an object handle and recovers from reconnectable failures by
		/// reconnecting and sending again.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 158, 85, 67, 103, 255, 32, 69, 135, 255, 0, 90, 229, 40, 97, 103, 
			209, 221, 104, 104, 108, 105, 104, 108, 130, 103, 177, 199, 103, 176 })]
		public virtual void sendNotification(com.ibm.mq.jmqi.remote.impl.RemoteTls tls, int hobj, int code, int value, bool reply)
		{
			int reply_ = reply ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "sendNotification(RemoteTls,int,int,int,boolean)", new object[] {
						tls,
						global::java.lang.Integer.valueOf(hobj),
						global::java.lang.Integer.valueOf(code),
						global::java.lang.Integer.valueOf(value),
						global::java.lang.Boolean.valueOf(reply_ != 0)});
			}
			// Captures the session before the attempt, so that reconnect is handed the session
			// that actually failed even if the field changes meanwhile.
			com.ibm.mq.jmqi.remote.impl.RemoteSession currentSession = session;
			try
			{
				sendNotificationReconnectable(tls, hobj, code, value, reply_ != 0, currentSession);
			}
			catch (global::com.ibm.mq.jmqi.JmqiException e)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "sendNotification(RemoteTls,int,int,int,boolean)", e);
				}
				// Reconnects only if all three hold: the connection is reconnectable, the reason
				// code qualifies, and the handle has not already failed. Any other JmqiException
				// is rethrown to the caller unchanged.
				if (isReconnectable() && isReconnectableReasonCode(e.getReason()) && !hasFailed())
				{
					// Both locks are released completely before reconnecting, so that the
					// reconnect work and any threads waiting in checkUsable are not blocked by
					// this thread. The counts are kept so that the same nesting depth can be
					// restored.
					int callReentrantCount = fullyReleaseCallLock();
					int dispatchReentrantCount = fullyReleaseDispatchLock();
					reconnect(currentSession);
					// Reacquires in reverse order of release, dispatch first and then call. This
					// matches the order used in checkUsable.
					reacquireDispatchLock(dispatchReentrantCount);
					reacquireCallLock(callReentrantCount);
					// The retry re-enters the whole method, so it reads the new session field and
					// gets the same reconnect handling again if the send fails again.
					sendNotification(tls, hobj, code, value, reply_ != 0);
				}
				else
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "sendNotification(RemoteTls,int,int,int,boolean)", e);
					}
					throw e;
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "sendNotification(RemoteTls,int,int,int,boolean)");
			}
		}
		
		/// <summary>
		/// Releases dispatchLock no matter how many times the current thread holds it, and returns
		/// that hold count. For example, a thread that held it twice gets 2, and
		/// reacquireDispatchLock(2) later restores both holds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 225, 103, 144, 140, 103, 182 })]
		public virtual int fullyReleaseDispatchLock()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "fullyReleaseDispatchLock()");
			}
			int localCount = dispatchLock.fullyRelease();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "fullyReleaseDispatchLock()", global::java.lang.Integer.valueOf(localCount));
			}
			return localCount;
		}
		
		/// <summary>
		/// Waits for a posted dispatch event and consumes it. It returns true only if
		/// dispatchEventPosted was set, either before the call or when the thread woke. A negative
		/// timeout waits without limit.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 112, 103, 191, 0, 98, 141, 104, 98, 103, 130, 118, 163, 100, 109, 
			130, 171, 130, 104, 98, 246, 73, 244, 58, 98, 103, 242, 69, 144, 117, 
			103, 182 })]
		private bool waitOnDispatchEvent(int milliSecondsToWait)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "waitOnDispatchEvent(int)", new object[] {global::java.lang.Integer.valueOf(milliSecondsToWait)});
			}
			int gotEvent = 0;
			object syncObject;
			global::System.Threading.Monitor.Enter(syncObject = dispatchEventSync);
			try
			{
				// An event posted before the call is taken at once without waiting. Resetting the
				// flag means each posting satisfies exactly one waiter.
				if (dispatchEventPosted)
				{
					gotEvent = 1;
					dispatchEventPosted = false;
				}
				else
				{
					int woken = 0;
					if (milliSecondsToWait < 0)
					{
						// An interrupt leaves woken at 0, so the wait is simply repeated.
						// Interrupts never end the wait early.
						while (woken == 0)
						{
							try
							{
								global::java.lang.Object.instancehelper_wait(dispatchEventSync);
								woken = 1;
								// A wakeup without a posted event still ends the loop, so the
								// method returns false rather than waiting again.
								if (dispatchEventPosted)
								{
									gotEvent = 1;
									dispatchEventPosted = false;
								}
							}
							catch (global::java.lang.InterruptedException ie)
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "waitOnDispatchEvent(int)", ie);
								}
							}
						}
					}
					else 
					{
						// This is the bounded variant. As with Java Object.wait, a value of 0
						// waits without limit. Because an interrupt restarts the wait with the
						// full timeout, the total time can exceed milliSecondsToWait.
						while (woken == 0)
						{
							try
							{
								global::java.lang.Object.instancehelper_wait(dispatchEventSync, milliSecondsToWait);
								woken = 1;
								// A timeout and a posted event look the same to wait(), so only
								// the flag decides the result. An expired timeout returns false.
								if (dispatchEventPosted)
								{
									gotEvent = 1;
									dispatchEventPosted = false;
								}
							}
							catch (global::java.lang.InterruptedException ie)
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "waitOnDispatchEvent(int)", ie);
								}
							}
						}
					}
				}
			}
			finally
			{
				// The monitor is released in finally, so an unexpected exception cannot leave
				// dispatchEventSync held.
				global::System.Threading.Monitor.Exit(syncObject);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "waitOnDispatchEvent(int)", global::java.lang.Boolean.valueOf(gotEvent != 0));
			}
			return (gotEvent != 0);
		}

		/// <summary>
		/// Delivers an event to the registered handler object through a new MQCBC. The call type,
		/// completion code and reason code are set on the MQCBC, and the connection, queue and
		/// message arguments are passed as null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 169, 139, 103, 223, 18, 176, 103, 177, 161, 168, 103, 177, 161, 172, 182, 
			162, 112, 103, 177, 225, 71, 103, 177, 193, 103, 103, 231, 69, 172, 253, 
			76, 226, 54, 97, 103, 241, 79, 103, 177 })]
		private void callEventHandler(int type, int compCode, int reason)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "callEventHandler(int,int,int)", new object[] {
						global::java.lang.Integer.valueOf(type),
						global::java.lang.Integer.valueOf(compCode),
						global::java.lang.Integer.valueOf(reason)});
			}
			// While a reconnectable connection is recovering from a reconnectable reason, the
			// handler is not called at all.
			if (isReconnectable() && isReconnectableReasonCode(reason))
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "callEventHandler(int,int,int)", 1);
				}
				return ;
			}
			// With no handler registered there is nothing to call. The method returns before
			// allocating an MQCBC.
			if ((ehObject == null))
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "callEventHandler(int,int,int)", 2);
				}
				return ;
			}
			MQCBC cbc = env.newMQCBC();
			switch (type)
			{
				// Only types 3, 4 and 5 reach the handler. Type 5 is also dropped when bit 0x400
				// is set in acFlags, and any other type returns without a callback.
				case 3:
				case 4:
				break;
				case 5:
				if ((acFlags & 0x400) != 0)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "callEventHandler(int,int,int)", 3);
					}
					return ;
				}
				break;
				default:
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "callEventHandler(int,int,int)", 4);
				}
				return ;
			}
			cbc.setCallType(type);
			cbc.setCompCode(compCode);
			cbc.setReason(reason);
			// The cast assumes that ehObject holds an MQConsumer. A different object type would
			// raise an InvalidCastException here, before the protected call.
			MQConsumer eventHandler = (MQConsumer) ehObject;
			try
			{
				// Any exception from the handler is caught and only traced. A failing handler
				// therefore never propagates into the connection's own processing.
				eventHandler.consumer(this, null, null, null, cbc);
			}
			catch (global::System.Exception e)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "callEventHandler(int,int,int)", e);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "callEventHandler(int,int,int)", 5);
			}
		}

		/// <summary>
		/// Reads reconnectionInProgress without taking reconnectLock, so the value can change as
		/// soon as it is returned. checkUsable performs the guarded wait on the same flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 168, 45, 103, 191, 1 })]
		public virtual bool isReconnecting()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isReconnecting()", "getter", global::java.lang.Boolean.valueOf(reconnectionInProgress));
			}
			return reconnectionInProgress;
		}
		
		/// <summary>
		/// Uses the timeout from jmqiConnectOptions when connect options are present. Otherwise it
		/// falls back to DEFAULT_RECONNECT_TIMEOUT, so callers always get a value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 168, 163, 103, 144, 104, 140, 103, 183, 130, 103, 187 })]
		private int getReconnectionTimeout()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getReconnectionTimeout()");
			}
			if ((jmqiConnectOptions != null))
			{
				int val = jmqiConnectOptions.getReconnectionTimeout();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getReconnectionTimeout()", global::java.lang.Integer.valueOf(val), 1);
				}
				return val;
			}
			else 
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getReconnectionTimeout()", global::java.lang.Integer.valueOf(global::com.ibm.mq.jmqi.remote.api.RemoteHconn.DEFAULT_RECONNECT_TIMEOUT), 2);
				}
				return global::com.ibm.mq.jmqi.remote.api.RemoteHconn.DEFAULT_RECONNECT_TIMEOUT;
			}
		}

		/// <summary>
		/// Ends a call guarded by mutex m. It raises an event for the result code and then releases
		/// the mutex.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 163, 43, 103, 223, 4, 139, 203, 103, 176, 102, 227, 59, 226, 69, 130, 
			103, 144 })]
		private void leaveCall(global::com.ibm.mq.jmqi.remote.util.ReentrantMutex m, int rc)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "leaveCall(ReentrantMutex,int)", new object[] {
						m,
						global::java.lang.Integer.valueOf(rc)});
			}
			try
			{
				// MQRC_NONE and 2544 raise nothing. Every other code is passed to raiseEvent,
				// which ignores codes that are not in the event table.
				switch (rc)
				{
					case com.ibm.mq.constants.MQConstants.MQRC_NONE:
					break;
					case 2544:
					break;
					default:
					raiseEvent(rc);
					break;
				}
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "leaveCall(ReentrantMutex,int)");
				}
				// The mutex is released in finally, so it is freed even when raiseEvent throws.
				m.release();
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "leaveCall(ReentrantMutex,int)");
			}
		}

		/// <summary>
		/// Blocks the calling thread while a reconnection is in progress. Non-reconnectable
		/// connections and the reconnect thread itself pass straight through.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 167, 215, 103, 176, 136, 103, 145, 161, 145, 104, 103, 145, 129, 173, 168, 
			103, 103, 107, 104, 247, 71, 245, 59, 98, 103, 210, 112, 117, 103, 145 })]
		private void checkUsable()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkUsable()");
			}
			if (!isReconnectable())
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkUsable()", 1);
				}
				return ;
			}
			com.ibm.mq.jmqi.remote.impl.RemoteTls tls = getParentConnection().getRemoteFap().getTls();
			// The reconnect thread must not wait here, because it is the thread that would end the
			// reconnection. Waiting would block it on its own work.
			if (tls.isReconnectThread)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkUsable()", 2);
				}
				return ;
			}
			object lockObject;
			global::System.Threading.Monitor.Enter(lockObject = reconnectLock);
			try
			{
				// A while loop rather than an if, so the flag is checked again after every wakeup
				// or interrupt. The method returns only once reconnectionInProgress is false.
				while (reconnectionInProgress)
				{
					try
					{
						// Call and dispatch locks are fully dropped before waiting so the
						// reconnecting thread can take them. wait() also releases reconnectLock
						// until the thread is woken.
						int callReentrantCount = fullyReleaseCallLock();
						int dispatchReentrantCount = fullyReleaseDispatchLock();
						global::java.lang.Object.instancehelper_wait(reconnectLock);
						reacquireDispatchLock(dispatchReentrantCount);
						reacquireCallLock(callReentrantCount);
					}
					catch (global::java.lang.InterruptedException ie)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkUsable()", ie);
						}
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkUsable()", 3);
			}
		}

		/// <summary>
		/// Maps a reason code to an event and raises that event once per connection. Suppressed
		/// events are left unrecorded so they can still be raised later.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 165, 191, 103, 191, 0, 130, 107, 106, 2, 230, 69, 137, 103, 147, 193, 
			112, 103, 147, 193, 113, 103, 147, 161, 104, 204, 180, 104, 167, 103, 147 })]
		public virtual void raiseEvent(int reason)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "raiseEvent(int)", new object[] {global::java.lang.Integer.valueOf(reason)});
			}
			int ev = 0;
			// Linear search for the first index whose eventReasons entry equals reason. The bound
			// is events.Length, so eventReasons must have at least that many entries.
			while (ev < com.ibm.mq.jmqi.remote.impl.RemoteConstants.events.Length)
			{
				if (com.ibm.mq.jmqi.remote.impl.RemoteConstants.eventReasons[ev] == reason)
				{
					break;
				}
				ev++;
			}
			// A reason with no matching entry is not an event and is ignored.
			if (ev >= com.ibm.mq.jmqi.remote.impl.RemoteConstants.events.Length)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "raiseEvent(int)", 1);
				}
				return ;
			}
			// If the event's bit is already set in eventsHad, it was raised before, so a duplicate
			// returns here. For example, with events[ev] = 4 and eventsHad = 5, 5 & 4 is nonzero
			// and nothing happens.
			if ((getEventsHad() & com.ibm.mq.jmqi.remote.impl.RemoteConstants.events[ev]) != 0)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "raiseEvent(int)", 2);
				}
				return ;
			}
			// On a reconnectable connection, events whose raiseReconnecting entry is false are
			// skipped. They are not added to eventsHad, so the same reason can raise them later.
			if (isReconnectable() && !com.ibm.mq.jmqi.remote.impl.RemoteConstants.raiseReconnecting[ev])
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "raiseEvent(int)", 3);
				}
			}
			else 
			{
				if (proxyQueueManager != null)
				{
					// The event is forwarded to the proxy queue manager before it is recorded
					// locally.
					proxyQueueManager.raiseEvent(reason);
				}
				// The event's bit is set, so later calls with the same reason stop at the
				// eventsHad check.
				eventsHad |= com.ibm.mq.jmqi.remote.impl.RemoteConstants.events[ev];
				if (ehObject != null)
				{
					// Dispatch is checked only when a handler object is registered, so that
					// callEventHandler can eventually deliver the event.
					checkDispatchable(null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "raiseEvent(int)", 4);
				}
			}
		}

		/// <summary>
		/// Builds and sends a single notification segment on the given session and does no
		/// reconnect handling itself. sendNotification wraps it and handles recovery.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 158, 74, 67, 103, 255, 37, 69, 104, 140, 159, 7, 104, 104, 104, 
			104, 105, 207, 198, 139, 107, 103, 125, 154, 103, 210, 136, 105, 194, 169, 
			103, 178 })]
		private void sendNotificationReconnectable(com.ibm.mq.jmqi.remote.impl.RemoteTls tls, int hobj, int code, int value, bool reply, global::com.ibm.mq.jmqi.remote.impl.RemoteSession session)
		{
			int reply_ = reply ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "sendNotificationReconnectable(RemoteTls,int,int,int,boolean,RemoteSession)", new object[] {
						tls,
						global::java.lang.Integer.valueOf(hobj),
						global::java.lang.Integer.valueOf(code),
						global::java.lang.Integer.valueOf(value),
						global::java.lang.Boolean.valueOf(reply_ != 0),
						session});
			}
			// The session's swap setting is applied to each field, so integers are written in the
			// byte order the session requires.
			int swap = session.isSwap() ? 1 : 0;
			com.ibm.mq.jmqi.remote.rfp.RfpTSH request = session.allocateTSH(15, 1, null);
			// The notification structure is written into the request's buffer directly after its
			// header, at offset getRfpOffset() plus hdrSize().
			com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION rfpStructure = (global::com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION) (object) global::com.ibm.mq.jmqi.remote.rfp.RfpStructure.newRfp(env, 20, request.getRfpBuffer(), request.getRfpOffset() + request.hdrSize());
			request.setControlFlags1(48);
			rfpStructure.setVersion(1, swap != 0);
			rfpStructure.setHobj(hobj, swap != 0);
			rfpStructure.setNotificationCode(code, swap != 0);
			rfpStructure.setValue(value, swap != 0);
			// The body is the four int fields written above: version, hobj, code and value. That
			// is 4 × 4 = 16 bytes, so the transmission length is the header size plus 16.
			request.setTransLength(request.hdrSize() + 16);
			if (reply_ != 0)
			{
				// When a reply is requested, the exchange blocks for the server's response. The
				// response must carry segment type 15, the same type as the request.
				com.ibm.mq.jmqi.remote.rfp.RfpTSH response = session.exchangeTSH(tls, request);
				if (response.getSegmentType() != 15)
				{
					global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
					com.ibm.mq.jmqi.@internal.JmqiTools.hexDump(response.getRfpBuffer(), null, response.getRfpOffset(), response.getTransLength(), buffer);
					// An unexpected response segment type becomes a JmqiException with completion
					// code 2 and reason 2195. That reason is only retried in sendNotification if
					// isReconnectableReasonCode accepts it.
					global::com.ibm.mq.jmqi.JmqiException rfpEx = new global::com.ibm.mq.jmqi.JmqiException(env, global::com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2195, null);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "sendNotificationReconnectable(RemoteTls,int,int,int,boolean,RemoteSession)", rfpEx);
					}
					throw rfpEx;
				}
				// The received segment is handed back to the session once the response has been
				// checked.
				session.releaseReceivedTSH(response);
			}
			else 
			{
				// Without a reply the request is only sent, and no response is awaited or
				// validated.
				session.sendTSH(tls, request);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "sendNotificationReconnectable(RemoteTls,int,int,int,boolean,RemoteSession)");
			}
		}

		/// <summary>
		/// Releases callLock completely and returns the reentrant hold count, which
		/// reacquireCallLock needs later to restore the same depth. Callers release it before
		/// dispatchLock.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 10, 103, 144, 140, 103, 182 })]
		public virtual int fullyReleaseCallLock()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "fullyReleaseCallLock()");
			}
			int localCount = callLock.fullyRelease();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "fullyReleaseCallLock()", global::java.lang.Integer.valueOf(localCount));
			}
			return localCount;
		}
	}
}
