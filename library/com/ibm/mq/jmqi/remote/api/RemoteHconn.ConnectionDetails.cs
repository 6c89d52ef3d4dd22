/*
 * Keeps the connection state of a client connection handle and passes events and failures between
 * it and its session. sendAsyncNotification builds one notification frame inside a
 * session-allocated transmission buffer and sends it. Reconnection state (the in-progress flag,
 * failure details, attempt count and next-attempt time) is guarded by reconnectLock, and
 * reconnected() wakes the threads waiting on it. Failures and quiescing either set bits in
 * acFlags, raise an event and wake getters, or go to the proxy queue manager for reconnection.
 * Proxy queues join and leave the dispatch list under dispatchQMutex.
 */
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
using RemoteSession = com.ibm.mq.jmqi.remote.impl.RemoteSession;
using RemoteTls = com.ibm.mq.jmqi.remote.impl.RemoteTls;
using RemoteProxyQueue = com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue;
using RfpNOTIFICATION = com.ibm.mq.jmqi.remote.rfp.RfpNOTIFICATION;
using RfpStructure = com.ibm.mq.jmqi.remote.rfp.RfpStructure;
using RfpTSH = com.ibm.mq.jmqi.remote.rfp.RfpTSH;
using handles = com.ibm.mq.jmqi.handles;
using JmqiConnectOptions = com.ibm.mq.jmqi.system.JmqiConnectOptions;
using java.lang;
using HashMap = java.util.HashMap;
using Set = java.util.Set;

namespace com.ibm.mq.jmqi.remote.api
{

	public partial class RemoteHconn : JmqiObject, handles.Hconn
	{
		/// <summary>
		/// Sends one notification for object handle hobj to the peer over the session of hConn,
		/// using the caller's thread-local state to send.
		/// </summary>
		public static void sendAsyncNotification(JmqiEnvironment env, RemoteTls tls, RemoteHconn hConn, int hobj, int code, int value)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.remote.api.RemoteHconn", "sendAsyncNotification(JmqiEnvironment,RemoteTls,RemoteHconn,int,int,int)", new object[] { env, tls, hConn, Integer.valueOf(hobj), Integer.valueOf(code), Integer.valueOf(value) });
			}
			RemoteSession session = hConn.getSession();
			// Each field setter below takes this as a boolean, so the frame is written in the
			// session's byte order.
			int swap = session.isSwap() ? 1 : 0;
			RfpTSH sendTSH = session.allocateTSH(15, 1, null);
			// The notification structure is laid over the same buffer as the transmission header,
			// starting right after the header, so the header and body go out as one frame.
			RfpNOTIFICATION rfp = (RfpNOTIFICATION)RfpStructure.newRfp(env, 20, sendTSH.getRfpBuffer(), sendTSH.getRfpOffset() + sendTSH.hdrSize());
			sendTSH.setControlFlags1(48);
			rfp.setVersion(1, swap != 0);
			rfp.setHobj(hobj, swap != 0);
			rfp.setNotificationCode(code, swap != 0);
			rfp.setValue(value, swap != 0);
			// The stated length is the header plus a fixed 16-byte body; it must be set before
			// sendTSH so the frame goes out with its body.
			sendTSH.setTransLength(sendTSH.hdrSize() + 16);
			session.sendTSH(tls, sendTSH);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.remote.api.RemoteHconn", "sendAsyncNotification(JmqiEnvironment,RemoteTls,RemoteHconn,int,int,int)");
			}
		}

		public virtual void setDisconnected()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setDisconnected()");
			}
			// The failure is passed on only when a proxy queue manager exists; with none, this
			// method only traces.
			if (proxyQueueManager != null)
			{
				proxyQueueManager.notifyConnectionFailure(session.getAsyncFailure());
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setDisconnected()");
			}
		}

		public override string toString()
		{
			// Unlike the session-backed getters below, this checks for a null session, so it can
			// be called before a session is attached.
			return session == null ? "RemoteHconn: No Session" : session.toString();
		}

		public virtual byte[] getConnectionId()
		{
			// Takes the value from the session on each call, so it reflects whatever session is
			// attached now.
			byte[] connId = session.getConnectionId();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getConnectionId()", "getter", connId);
			}
			return connId;
		}

		public virtual string getConnectionIdAsString()
		{
			string connId = session.getConnectionIdAsString();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getConnectionIdAsString()", "getter", connId);
			}
			return connId;
		}

		public virtual MQCNO getConnectionOptions()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getConnectionOptions()", "getter", connectOptions);
			}
			return connectOptions;
		}

		public virtual JmqiConnectOptions getJmqiConnectionOptions()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getJmqiConnectionOptions()", "getter", jmqiConnectOptions);
			}
			return jmqiConnectOptions;
		}

		/// <summary>
		/// Returned as stored; this class does not derive or check the value.
		/// </summary>
		public virtual long getReconnectExpiry()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getReconnectExpiry()", "getter", Long.valueOf(reconnectExpiry));
			}
			return reconnectExpiry;
		}

		public virtual int getReconnectionAttempts()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getReconnectionAttempts()", "getter", Integer.valueOf(reconnectAttempts));
			}
			return reconnectAttempts;
		}

		public virtual void setReconnectionAttempts(int attempts)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setReconnectionAttempts(int)", "setter", Integer.valueOf(attempts));
			}
			// Stored without a range check; any int is accepted.
			reconnectAttempts = attempts;
		}

		public virtual long getNextReconnect()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getNextReconnect()", "getter", Long.valueOf(nextReconnect));
			}
			return nextReconnect;
		}

		public virtual void setNextReconnect(long time)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setNextReconnect(long)", "setter", Long.valueOf(time));
			}
			// Stored without a lock, unlike the in-progress flag that reconnected() clears.
			nextReconnect = time;
		}

		public virtual void reconnected()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reconnected()");
			}
			object @lock;
			// Clears the in-progress flag and notifies while holding reconnectLock, so any thread
			// waiting on that lock sees the cleared flag when it wakes.
			System.Threading.Monitor.Enter(@lock = reconnectLock);
			try
			{
				reconnectionInProgress = false;
				java.lang.Object.instancehelper_notifyAll(reconnectLock);
			}
			finally
			{
					System.Threading.Monitor.Exit(@lock);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "reconnected()");
			}
		}

		public virtual bool isCallbackStarted()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isCallbackStarted()", "getter", Boolean.valueOf(callbackStarted));
			}
			return callbackStarted;
		}

		public virtual bool isCallbackSuspended()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isCallbackSuspended()", "getter", Boolean.valueOf(callbackSuspended));
			}
			return callbackSuspended;
		}

		public virtual string getOriginalQueueManagerName()
		{
			string originalQMgrName = session.getOriginalQueueManagerName();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getOriginalQueueManagerName()", "getter", originalQMgrName);
			}
			return originalQMgrName;
		}

		public virtual bool isEventRegistered()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isEventRegistered()", "getter", Boolean.valueOf(eventRegistered));
			}
			return eventRegistered;
		}

		public virtual bool isEventSuspended()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isEventSuspended()", "getter", Boolean.valueOf(eventSuspended));
			}
			return eventSuspended;
		}

		public virtual MQCBD getEventDescriptor()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getEventDescriptor()", "getter", eventDesc);
			}
			return eventDesc;
		}

		public virtual void setReconnectionFailure(int compcode, int reason, JmqiException e)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setReconnectionFailure(int,int,JmqiException)", new object[] { Integer.valueOf(compcode), Integer.valueOf(reason), e });
			}
			// All failure details are written together under reconnectLock, so a reader holding
			// the lock sees a complete record.
			lock (reconnectLock)
			{
				reconnectable = false;
				// Detaches this handle from its session as part of marking it no longer
				// reconnectable.
				session.setHconn(null);
				reconnectionFailed = true;
				reconnectionFailureCompCode = compcode;
				reconnectionFailureReason = reason;
				reconnectionFailureException = e;
			}

			// The event handler is called after the lock is released, so it never runs while
			// holding reconnectLock.
			try
			{
				callEventHandler(5, 2, reason);
			}
			catch (JmqiException jmqiEx)
			{
				// A JmqiException from the handler is only traced, so the failure stays recorded
				// and the method returns normally.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setReconnectionFailure(int,int,JmqiException)", jmqiEx);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setReconnectionFailure(int,int,JmqiException)");
			}
		}

		public virtual object getConnectionArea()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getConnectionArea()", "getter", connectionArea);
			}
			return connectionArea;
		}

		public virtual void setConnectionArea(object @object)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setConnectionArea(Object)", "setter", @object);
			}
			connectionArea = @object;
		}

		public virtual int getCcsid()
		{
			int result = session.getCcsid();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getCcsid()", "getter", Integer.valueOf(result));
			}
			return result;
		}

		public virtual int getCmdLevel()
		{
			int result = session.getCmdLevel();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getCmdLevel()", "getter", Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Gives true on every call, with no check of the session or queue manager.
		/// </summary>
		public virtual bool isXASupported()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isXASupported()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isXASupported()", Boolean.valueOf(true));
			}
			return true;
		}

		public virtual void qmQuiescing()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "qmQuiescing()");
			}
			// Sets the bit of value 256 in acFlags; the barrier makes the new flags visible to
			// other threads before the event is raised.
			acFlags |= 256;
			System.Threading.Thread.MemoryBarrier();
			// A reconnectable connection only records the flag, while any other connection also
			// raises the event and wakes blocked getters so they see the quiesce.
			if (!isReconnectable())
			{
				raiseEvent(2161);
				wakeGetters();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "qmQuiescing()");
			}
		}

		public virtual void addToDispatchList(RemoteProxyQueue pq)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "addToDispatchList(RemoteProxyQueue)", new object[] { pq });
			}
			object @lock;
			System.Threading.Monitor.Enter(@lock = dispatchQMutex);
			try
			{
				// Adds under dispatchQMutex, the same mutex removeFromDispatchList uses, so the
				// two never change the list at once.
				dispatchQueueList.add(pq);
			}
			finally
			{
					System.Threading.Monitor.Exit(@lock);
			}
			if (Trace.isOn)
			{
				Trace.data(this, "addToDispatchList(RemoteProxyQueue)", new java.lang.StringBuilder().append("added a queue - list is now ").append(dispatchQueueList.size()).append(" queues").toString(), null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "addToDispatchList(RemoteProxyQueue)");
			}
		}

		public virtual void removeFromDispatchList(RemoteProxyQueue pq)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "removeFromDispatchList(RemoteProxyQueue)", new object[] { pq });
			}
			object @lock;
			System.Threading.Monitor.Enter(@lock = dispatchQMutex);
			try
			{
				// Removing a queue that is not on the list is treated as an internal error: a
				// failure record is written and a JmqiException with MQCC_FAILED and
				// MQRC_UNEXPECTED_ERROR is thrown, and the finally block still releases the mutex.
				if (!dispatchQueueList.remove(pq))
				{
					JmqiException jmqiEx = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
					HashMap data = new HashMap();
					data.put("Description", "Proxy queue is not associated with this conversation");
					Trace.ffst(this, "removeFromDispatchList(RemoteProxyQueue)", "01", data, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "removeFromDispatchList(RemoteProxyQueue)", jmqiEx);
					}
					throw jmqiEx;
				}
				else if (Trace.isOn)
				{
					Trace.data(this, "removeFromDispatchList(RemoteProxyQueue)", new java.lang.StringBuilder().append("removed a queue - list is now ").append(dispatchQueueList.size()).append(" queues").toString(), null);
				}
			}
			finally
			{
					System.Threading.Monitor.Exit(@lock);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "removeFromDispatchList(RemoteProxyQueue)");
			}
		}

		public virtual Set getDispatchQueueList()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getDispatchQueueList()", "getter", dispatchQueueList);
			}
			// Returns the list object itself, so callers that change it or walk through it should
			// hold dispatchQMutex.
			return dispatchQueueList;
		}

		public virtual void deliverException(System.Exception e, int flag, int @event)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "deliverException(Throwable,int,int)", new object[] { @e, Integer.valueOf(@flag), Integer.valueOf(@event) });
			}
			// num is 1 only when all four checks pass: the handle is reconnectable, e is a
			// JmqiException, its reason code counts as reconnectable, and the session is eligible.
			// For example, a non-Jmqi exception makes num 0 even on a reconnectable handle.
			int num = (!isReconnectable()) || (!(e is JmqiException)) || (!isReconnectableReasonCode(((JmqiException)e).getReason())) || (!eligibleForReconnect(session, true)) ? 0 : 1;
			if (num == 0)
			{
				// Failure path: record the flag bits, raise the event, pass the error to the
				// session and wake getters so blocked calls return with the error.
				acFlags |= flag;
				System.Threading.Thread.MemoryBarrier();
				raiseEvent(@event);
				session.asyncFailureNotify(e);
				wakeGetters();
			}
			else
			{
				// Reconnect path: the error is stored on the session and handed to the proxy queue
				// manager, with no event raised and no flag set.
				session.setAsyncFailure(e);
				proxyQueueManager.notifyConnectionFailure(e);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "deliverException(Throwable,int,int)");
			}
		}

		public virtual void doSuspend(RemoteTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "doSuspend(RemoteTls)", new object[] { tls });
			}
			// The transaction message check runs before the flag is cleared and the dispatch
			// thread is signalled.
			checkTxnMessage(tls);
			// -1048577 is every bit except the one of value 1048576, so only that bit is cleared;
			// for example flags of 1048577 become 1.
			acFlags &= -1048577;
			System.Threading.Thread.MemoryBarrier();
			postDispatchThreadEvent();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "doSuspend(RemoteTls)");
			}
		}
	}

}
