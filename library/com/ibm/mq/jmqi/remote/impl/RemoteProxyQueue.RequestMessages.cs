/*
 * Builds and sends the request that asks the remote side for more messages on an open queue
 * handle, and supplies the event, empty-queue and delivery helpers around it. requestMessages is
 * the entry point: the caller must already hold proxyQueueLock, and on a reconnectable failure it
 * drops its locks, reconnects and retries with the new session. requestMessagesReconnectable fills
 * the request header and body from the queue's byte counters, get options and match fields, then
 * either sends it or waits for an acknowledgement. Bits in the shared status word record pending
 * work; they are changed under statusSync.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.mq.jmqi.remote.util;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.remote.api;

namespace com.ibm.mq.jmqi.remote.impl
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	public partial class RemoteProxyQueue : RemoteIntHashtableEntry
	{
		internal virtual void driveEventsMC()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveEventsMC()");
			}
			// Only events the connection has had but this queue has not yet raised reach the
			// consumer, and each is raised once, because its bit stays set in eventsRaised.
			for (int i = 0; i < RemoteConstants.events.Length; i++)
			{
				if ((hconn.getEventsHad() & RemoteConstants.events[i]) != 0 && (eventsRaised & RemoteConstants.events[i]) == 0)
				{
					eventsRaised |= RemoteConstants.events[i];
					callConsumer(5, 2, RemoteConstants.eventReasons[i]);
					// Stops scanning early once every event the connection has had has been raised
					// here.
					if (eventsRaised == hconn.getEventsHad())
					{
						break;
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveEventsMC()");
			}
		}

		internal virtual bool isEmpty()
		{
			// The queue counts as empty when it has no head entry, whatever the byte counters say.
			bool empty = queueTop == null;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "isEmpty()", "getter", java.lang.Boolean.valueOf(empty));
			}
			return empty;
		}

		internal virtual bool callbackOnEmpty()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "callbackOnEmpty()");
			}
			// Reads bit 0x1000000 of status, which deliverMsgs sets and unsetCallbackOnEmpty
			// clears.
			bool result = (status & 16777216) != 0;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "callbackOnEmpty()", java.lang.Boolean.valueOf(result));
			}
			return result;
		}

		internal virtual void unsetCallbackOnEmpty()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "unsetCallbackOnEmpty()");
			}
			lock (statusSync)
			{
				// -16777217 is the complement of 0x1000000, so only the callback-on-empty bit is
				// cleared.
				status &= -16777217;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "unsetCallbackOnEmpty()");
			}
		}

		internal virtual long getNoMsgTime()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "getNoMsgTime()", "getter", java.lang.Long.valueOf(noMsgTime));
			}
			return noMsgTime;
		}

		internal virtual void deliverMsgs(Pint @out)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "deliverMsgs(Pint)", new object[] {
					@out
				});
			}
			requestMutex(hconn.getParentConnection().getRemoteFap().getTls());
			try
			{
				// The empty-queue flag is only set when the callback get options ask for no wait
				// and have option bit 1 set.
				if (getMqcbGmo().getWaitInterval() == 0 && (getMqcbGmo().getOptions() & 1) != 0)
				{
					lock (statusSync)
					{
						status = getStatus() | 16777216;
					}
				}
				// The consumer is driven while the mutex from the connection's thread-local state
				// is held, and the finally block releases it even if driving throws.
				driveConsumer(@out);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "deliverMsgs(Pint)");
				}
				releaseMutex(hconn.getParentConnection().getRemoteFap().getTls());
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "deliverMsgs(Pint)");
			}
		}

		private long getTimeInSeconds()
		{
			// Integer division truncates, so 1999 ms gives 1 second.
			long seconds = java.lang.System.currentTimeMillis() / 1000;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "getTimeInSeconds()", "getter", java.lang.Long.valueOf(seconds));
			}
			return seconds;
		}

		private void requestMessagesReconnectable(RemoteTls tls, bool check, int waitInterval, bool mqgetCallWaiting, bool asyncConsumer, RemoteSession callSession)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMessagesReconnectable(RemoteTls,boolean,int,boolean,boolean,RemoteSession)", new object[] {
					tls,
					java.lang.Boolean.valueOf(check),
					java.lang.Integer.valueOf(waitInterval),
					java.lang.Boolean.valueOf(mqgetCallWaiting),
					java.lang.Boolean.valueOf(asyncConsumer),
					callSession
				});
			}
			if (hconn.isDisconnected())
			{
				JmqiException ex;
				// A broken session, or any reconnectable connection, reports reason 2009, which
				// the trace labels as connection broken, so the caller's retry logic can act on
				// it. Otherwise the handle error is raised.
				if (callSession.connectionBroken() || hconn.isReconnectable())
				{
					if (Trace.isOn)
					{
						Trace.data(this, "requestMessagesReconnectable(RemoteTls,boolean,int,boolean,boolean,RemoteSession)", "Session disconnected, indicated CONN_BROKEN", null);
					}
					ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2009, null);
				}
				else
				{
					ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, null);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMessagesReconnectable(RemoteTls,boolean,int,boolean,boolean,RemoteSession)", ex, 1);
				}
				throw ex;
			}
			bool swap = callSession.isSwap();
			if ((status & 8) != 0)
			{
				lock (statusSync)
				{
					status &= -9;
				}
			}
			// Bit 0x2000000 marks async-consumer options and selection that still need checking.
			// Once the checks pass, the bit is cleared so they are not repeated on later requests.
			if (asyncConsumer && (status & 33554432) != 0)
			{
				checkGetMsgOptions(tls, asyncConsumer, mqcbMD, mqcbGmo);
				checkSelectionCriteria(tls, mqcbMD, mqcbGmo, mqcbCBD.getMaxMsgLength());
				lock (statusSync)
				{
					status &= -33554433;
				}
			}
			RfpTSH rfpTSH = callSession.allocateTSH(14, 1, null);
			RfpREQUEST_MSGS rfpREQUEST_MSGS = (RfpREQUEST_MSGS)RfpStructure.newRfp(env, 19, rfpTSH.getRfpBuffer(), rfpTSH.getRfpOffset() + rfpTSH.hdrSize());
			requestMutex(tls);
			try
			{
				rfpTSH.setControlFlags1(48);
				rfpREQUEST_MSGS.setVersion(1, swap);
				rfpREQUEST_MSGS.setHobj(hobj.getIntegerHandle(), swap);
				rfpREQUEST_MSGS.setReceivedBytes(receivedBytes, swap);
				// The received count is passed on in this request and then both counters restart
				// from zero, so the next request reports only bytes taken after this one.
				receivedBytes = (processedBytes = 0);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMessagesReconnectable(RemoteTls,boolean,int,boolean,boolean,RemoteSession)", 1);
				}
				releaseMutex(tls);
			}
			// With bit 1024 set, the request asks for enough bytes to refill up to the high-water
			// mark. For example, highwaterMark 1000 and currentBytes 1200 give -200, which is
			// clamped to 0.
			if ((status & 1024) != 0)
			{
				requestedBytes = highwaterMark - currentBytes;
				if (requestedBytes < 1)
				{
					requestedBytes = 0;
				}
				if (highwaterMark > 0)
				{
					// The result is integer tenths. For example, backlog 90 with highwaterMark 100
					// gives 9, which is above 8 and sets queue status bit 2, while backlog 85
					// gives 8 and clears it.
					long backlogRatio = 10 * backlog / highwaterMark;
					if (backlogRatio > 8L)
					{
						queueStatus |= 2;
					}
					else
					{
						queueStatus &= -3;
					}
				}
				else
				{
					queueStatus &= -3;
				}
				lock (statusSync)
				{
					status &= -2049;
				}
			}
			else
			{
				// Without bit 1024, only a single byte is requested, and bit 2048 is set to record
				// that mode.
				requestedBytes = 1;
				lock (statusSync)
				{
					status |= 2048;
				}
			}
			rfpREQUEST_MSGS.setRequestedBytes(requestedBytes, swap);
			rfpREQUEST_MSGS.setMaxMsgLength(maxMsgLength, swap);
			rfpREQUEST_MSGS.setWaitInterval(waitInterval, swap);
			rfpREQUEST_MSGS.setGetMsgOptions(getMsgOptions, swap);
			rfpREQUEST_MSGS.setQueueStatus(queueStatus, swap);
			// This is applied after setGetMsgOptions, so the option bits just written to the
			// request are not affected. Only the stored options lose bit 16 for later requests.
			if ((getMsgOptions & 16) != 0 && (getMsgOptions & 32) != 0)
			{
				getMsgOptions &= -17;
			}
			int requestFlags = 0;
			// Request flag 8 is used when an MQGET call is waiting. Otherwise flag 1 is added only
			// when the connection is started, not suspended or suspending, this queue has no head
			// entry and the client reports empty.
			if (mqgetCallWaiting)
			{
				requestFlags |= 8;
			}
			else if (hconn.isStarted() && !hconn.isSuspended() && !hconn.isSuspending() && queueTop == null && hconn.checkClientEmpty())
			{
				requestFlags |= 1;
			}
			rfpREQUEST_MSGS.setGlobalMessageIndex(hconn.getGlobalMessageIndex(), swap);
			// Code page and encoding are copied here only when maxMsgLength is -1 and the code
			// page differs. The selection branch below copies them unconditionally.
			if (rfpREQUEST_MSGS.getCodedCharSetId(swap) != codedCharSetId && maxMsgLength == -1)
			{
				rfpREQUEST_MSGS.setCodedCharSetId(codedCharSetId, swap);
				rfpREQUEST_MSGS.setEncoding(encoding, swap);
			}
			if (messagePropertiesAsMPH)
			{
				requestFlags |= 32;
				if (Trace.isOn)
				{
					Trace.data(this, "requestMessagesReconnectable(RemoteTls,boolean,int,boolean,boolean,RemoteSession)", "Requesting rfpRMF_MSG_PROPERTIES_REQUESTED", java.lang.Integer.valueOf(requestFlags));
				}
			}
			int requestLength;
			// With bit 65536 set, selection fields are appended. The body starts at 64 bytes, adds
			// 24 each for message, correlation and group id and 16 for a token, so matchOptions
			// 1|2 gives 112. The plain request is 40 bytes.
			if ((status & 65536) != 0)
			{
				requestFlags |= 16;
				rfpREQUEST_MSGS.setRequestFlags(requestFlags, swap);
				rfpREQUEST_MSGS.setSelectionIndex(selectionIndex, swap);
				rfpREQUEST_MSGS.setMQMDVersion(mqmdVersion, swap);
				rfpREQUEST_MSGS.setCodedCharSetId(codedCharSetId, swap);
				rfpREQUEST_MSGS.setEncoding(encoding, swap);
				rfpREQUEST_MSGS.setOffset(offset, swap);
				rfpREQUEST_MSGS.setMsgSeqNumber(msgSeqNumber, swap);
				rfpREQUEST_MSGS.setMatchOptions(matchOptions, swap);
				requestLength = 64;
				if ((matchOptions & 1) != 0)
				{
					rfpREQUEST_MSGS.setMsgId(currentMsgId, requestLength);
					requestLength += 24;
				}
				if ((matchOptions & 2) != 0)
				{
					rfpREQUEST_MSGS.setCorrelId(currentCorrelId, requestLength);
					requestLength += 24;
				}
				if ((matchOptions & 4) != 0)
				{
					rfpREQUEST_MSGS.setGroupId(currentGroupId, requestLength);
					requestLength += 24;
				}
				if ((matchOptions & 32) != 0)
				{
					rfpREQUEST_MSGS.setMsgToken(currentMsgToken, requestLength);
					requestLength += 16;
				}
				rfpTSH.setTransLength(rfpTSH.hdrSize() + requestLength);
			}
			else
			{
				rfpTSH.setTransLength(rfpTSH.hdrSize() + 40);
			}
			lock (statusSync)
			{
				// 73728 is 65536 plus 8192, so this clears the selection bit and bit 8192 before
				// sending.
				status &= -73729;
			}
			// In check mode, flag 2 is always added and flag 4 only without bit 1024. The call
			// then blocks for a reply whose segment type must be 15.
			if (check)
			{
				requestFlags |= 2;
				if ((status & 1024) == 0)
				{
					requestFlags |= 4;
				}
				rfpREQUEST_MSGS.setRequestFlags(requestFlags, swap);
				// The mutex is released across the blocking exchange and requested again in
				// finally. It is therefore held when the method continues or throws.
				releaseMutex(tls);
				RfpTSH replyTSH;
				try
				{
					replyTSH = callSession.exchangeTSH(tls, rfpTSH);
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMessagesReconnectable(RemoteTls,boolean,int,boolean,boolean,RemoteSession)", 2);
					}
					requestMutex(tls);
				}
				if (replyTSH.getSegmentType() != 15)
				{
					// Before failing with an unexpected-error reason, the reply buffer is
					// hex-dumped into diagnostic data.
					java.lang.StringBuffer dump = new java.lang.StringBuffer();
					JmqiTools.hexDump(replyTSH.getRfpBuffer(), null, replyTSH.getRfpOffset(), replyTSH.getTransLength(), dump);
					java.util.HashMap ffstData = new java.util.HashMap();
					ffstData.put("SegmentType()", java.lang.Integer.valueOf(replyTSH.getSegmentType()));
					ffstData.put("Reply Buffer", dump);
					ffstData.put("Description", "Unexpected reply received");
					Trace.ffst(this, "sendTSH(RemoteTls,RfpTSH,RemoteSession)", "01", ffstData, null);
					JmqiException ex2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMessagesReconnectable(RemoteTls,boolean,int,boolean,boolean,RemoteSession)", ex2, 2);
					}
					throw ex2;
				}
				callSession.releaseReceivedTSH(replyTSH);
			}
			else
			{
				rfpREQUEST_MSGS.setRequestFlags(requestFlags, swap);
				// Without check, the request is sent and the method returns without waiting for
				// any reply.
				callSession.sendTSH(tls, rfpTSH);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMessagesReconnectable(RemoteTls,boolean,int,boolean,boolean,RemoteSession)");
			}
		}

		public virtual void requestMessages(RemoteTls tls, bool check, int waitInterval, bool mqgetCallWaiting, bool asyncConsumer)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMessages(RemoteTls,boolean,int,boolean,boolean)", new object[] {
					tls,
					java.lang.Boolean.valueOf(check),
					java.lang.Integer.valueOf(waitInterval),
					java.lang.Boolean.valueOf(mqgetCallWaiting),
					java.lang.Boolean.valueOf(asyncConsumer)
				});
			}
			// This method relies on the caller holding proxyQueueLock, because the reconnect path
			// below unlocks and relocks it.
			if (!AssertionsDisabled && !proxyQueueLock.isHeldByCurrentThread())
			{
				throw new java.lang.AssertionError();
			}
			// The session is fetched once and passed down, so the reconnect call is given the same
			// session that failed.
			RemoteSession session = hconn.getSession();
			try
			{
				requestMessagesReconnectable(tls, check, waitInterval, mqgetCallWaiting, asyncConsumer, session);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMessages(RemoteTls,boolean,int,boolean,boolean)", ex);
				}
				// Only a reconnectable connection with a reconnectable reason code that has not
				// already failed is retried. Any other exception is rethrown unchanged.
				if (hconn.isReconnectable() && RemoteHconn.isReconnectableReasonCode(ex.getReason()) && !hconn.hasFailed())
				{
					// Locks are released from the queue lock outward, then re-taken in reverse
					// order with the saved counts, so every level the thread held before is
					// restored before the retry.
					proxyQueueLock.unlock();
					int additionalCalls = hconn.fullyReleaseCallLock();
					int eventLocks = hconn.fullyReleaseDispatchLock();
					hconn.reconnect(session);
					hconn.reacquireDispatchLock(eventLocks);
					hconn.reacquireCallLock(additionalCalls);
					proxyQueueLock.@lock();
					// The retry is recursive and fetches a fresh session. It repeats until the
					// request succeeds, the reason is not reconnectable, or the connection has
					// failed.
					requestMessages(tls, check, waitInterval, mqgetCallWaiting, asyncConsumer);
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMessages(RemoteTls,boolean,int,boolean,boolean)", ex);
					}
					throw;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMessages(RemoteTls,boolean,int,boolean,boolean)");
			}
		}
	}
}
