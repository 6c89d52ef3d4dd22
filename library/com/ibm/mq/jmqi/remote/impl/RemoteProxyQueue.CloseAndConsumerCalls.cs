/*
 * Closes a proxy queue that stands for a server-side queue over a remote session, and drives its
 * asynchronous consumer callback. proxyMQCLOSE builds an MQCLOSE request, sends it, reads the
 * reply and then finishes the close on the client side unless the close fails or a quiescing close
 * leaves messages buffered. isDispatchable decides whether the consumer can be driven now.
 * callConsumer fills a reused callback context and invokes the registered MQConsumer.
 * proxyMQCLOSE, isDispatchable, callConsumer and driveStop share the status bit field, and every
 * write to it here is made under statusSync.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi.remote.impl
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	using JmqiException = com.ibm.mq.jmqi.JmqiException;
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using RfpMQAPI = com.ibm.mq.jmqi.remote.rfp.RfpMQAPI;
	using RfpMQCLOSE = com.ibm.mq.jmqi.remote.rfp.RfpMQCLOSE;
	using RemoteIntHashtableEntry = com.ibm.mq.jmqi.remote.util.RemoteIntHashtableEntry;
	using HashMap = java.util.HashMap;
	using Error = java.lang.Error;
	using RuntimeException = java.lang.RuntimeException;
	using MQConstants_Binding = com.ibm.mq.constants.MQConstants;

	public partial class RemoteProxyQueue : RemoteIntHashtableEntry
	{
		/// <summary>
		/// Results come back through pCompCode and pReason: they start as OK and NONE and are then
		/// overwritten by the server reply. With a null hobj no request is sent and only the
		/// client-side close steps at the end run. A quiescing close can return early with warning
		/// reason 2458 either before or after the request, and the queue then stays open and
		/// registered.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void proxyMQCLOSE(RemoteTls tls, int closeOptions, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "proxyMQCLOSE(RemoteTls,int,Pint,Pint)", new Object[] {tls, Convert.ToInt32(closeOptions), pCompCode, pReason});
			}

			// Assume success to save repetitive code
			pCompCode.x = MQConstants_Binding.MQCC_OK;
			pReason.x = MQConstants_Binding.MQRC_NONE;

			RemoteSession remoteSession = hconn.getSession();
			// The swap flag selects the byte order used for every integer written into the request
			// and read back from the reply.
			bool swap = remoteSession.isSwap();

			// If we haven't yet had a MQI reply for MQOPEN (ie hobj not set)
			// then there isn't anything for us to MQCLOSE
			if (hobj != null)
			{
				// MQCO_QUIESCE asks for a close that leaves the queue open if messages are still
				// buffered.
				bool permitCloseWithMessages = ((closeOptions & MQConstants_Binding.MQCO_QUIESCE) != 0);
				if (permitCloseWithMessages)
				{
					// Bit 128 is set by an earlier quiescing close (see below). A repeated
					// quiescing close while messages remain therefore returns the warning at once,
					// with no request sent to the server.
					if ((status & 128) != 0 && !isEmpty())
					{
						pCompCode.x = MQConstants_Binding.MQCC_WARNING;
						pReason.x = 2458;
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "proxyMQCLOSE(RemoteTls,int,Pint,Pint)", 1);
						}
						return;
					}

					lock(statusSync)
					{
						// Bits 128 and 16777216 are set before the request goes out. They stay set
						// if the close ends in the quiescing warning, which is what makes the
						// early return above fire on the next attempt.
						status = status | 128 | 16777216;
					}
				}

				/* Allocate space for RFP flow */
				RfpMQAPI rfpSend = remoteSession.allocateMQAPI(132);

				/* Calculate offset of FRAP and RFP's within flow */
				int rfpOffset = rfpSend.getRfpOffset() + rfpSend.hdrSize();

				rfpSend.setControlFlags1(48);
				// The request addresses the server object through the integer handle taken from
				// hobj.
				rfpSend.setHandle(hobj.getIntegerHandle(), swap);

				// The MQCLOSE structure is placed right after the header at rfpOffset. The offset
				// is then advanced by its SIZE so the length computed next covers both parts.
				RfpMQCLOSE rfpCLOSE = (RfpMQCLOSE)remoteSession.getRfp(5,
																		rfpSend,
																		rfpOffset);
				/* Size accounting */
				rfpOffset += RfpMQCLOSE.SIZE;

				/* Build RFP's */
				rfpCLOSE.setOptions(closeOptions, swap);


				/* Terminate the last RFP and complete the transmission layer */
				int uLength = rfpOffset - rfpSend.getRfpOffset();
				// uLength equals hdrSize() plus RfpMQCLOSE.SIZE, because rfpOffset started at
				// getRfpOffset() + hdrSize(). The same value is used as both the transmission
				// length and the call length.
				rfpSend.setTransLength(uLength);
				rfpSend.setCallLength(uLength);

				// If this is a quiescing close, and there are still messages
				// available in this queue then pass the information on
				// to the server.
				if (permitCloseWithMessages && !isEmpty())
				{
					// The request's completion-code field carries MQCC_OK for a quiescing close
					// with messages still buffered, and lastReceivedIndex in every other case.
					rfpSend.setCompCode(MQConstants_Binding.MQCC_OK, swap);
				}
				else
				{
					rfpSend.setCompCode(lastReceivedIndex, swap);
				}

				/*
				 * Send the TSH(s) required for this flow
				 */
				remoteSession.sendTSH(tls, rfpSend);

				/*
				 * Receive the response
				 */
				RfpMQAPI rfpReceive = remoteSession.receiveMQIFlow(tls);

				// The finally block releases the received buffer on every path, including the
				// exception thrown for an unexpected segment type.
				try
				{
					pCompCode.x = rfpReceive.getCompCode(swap);
					pReason.x = rfpReceive.getReasonCode(swap);

					// Only segment type 148 is accepted as the reply. Any other type records an
					// FFST with the type and flags and throws MQRC_UNEXPECTED_ERROR, so the status
					// bits and queue registration are left untouched.
					if (rfpReceive.getSegmentType() != 148)
					{
						HashMap info = new HashMap();
						info.put("SegmentType", Convert.ToInt32(rfpReceive.getSegmentType()));
						info.put("ControlFlags1", Convert.ToInt32(rfpReceive.getControlFlags1()));
						info.put("Description", "Unexpected flow received from server");
						Trace.ffst(this, "proxyMQCLOSE(RemoteTls,int,Pint,Pint)", "01", info, null);
						JmqiException e = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, MQConstants_Binding.MQCC_FAILED, MQConstants_Binding.MQRC_UNEXPECTED_ERROR, null);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "proxyMQCLOSE(RemoteTls,int,Pint,Pint)", e);
						}
						throw e;
					}
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "proxyMQCLOSE(RemoteTls,int,Pint,Pint)");
					}
					remoteSession.releaseReceivedTSH(rfpReceive);
				}

				// A failed close returns with the server's codes, leaving the queue registered and
				// bit 536870912 unset.
				if (pCompCode.x == MQConstants_Binding.MQCC_FAILED)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "proxyMQCLOSE(RemoteTls,int,Pint,Pint)", 2);
					}
					return;
				}

				// If this is a quiescing close and messages are still available
				// then leave this queue open and get out.
				if (permitCloseWithMessages && !isEmpty())
				{
					// The server accepted the close, but buffered messages remain. The method
					// reports warning 2458 and returns before the local close steps, so the queue
					// stays usable.
					pCompCode.x = MQConstants_Binding.MQCC_WARNING;
					pReason.x = 2458;

					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "proxyMQCLOSE(RemoteTls,int,Pint,Pint)", 3);
					}
					return;
				}
			}

			// There isn't anything for us to do with the MQ server if hobj is null, so we just update the client side states
			lock(statusSync)
			{
				// This point is reached when hobj is null or after a close that did not fail and
				// was not held open by the quiescing check. Bit 536870912 is set before the queue
				// is removed from the proxy queue manager.
				status = status | 536870912;
			}

			hconn.getProxyQueueManager().deleteProxyQueue(tls, this);

			if (isCbAlreadyRegistered())
			{
				// The deregistration argument is true when the calling thread is not the dispatch
				// thread, and false on it.
				mqcbDeRegisterMC(tls.isDispatchThread ? false : true);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "proxyMQCLOSE(RemoteTls,int,Pint,Pint)", 4);
			}
		}

		/// <summary>
		/// Gets status information about this proxy queue.
		/// </summary>
		/// <returns> The status information.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getStatus()
		{
			// The value is returned without taking statusSync, so a concurrent update may or may
			// not be visible.
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "getStatus()", "getter", Convert.ToInt32(status));
			}
			return status;
		}

		/// <summary>
		/// Returns false at once when bit 262144 is set; callConsumer sets that bit for its
		/// suspending and stopping reasons. Otherwise it may refresh the selection and request more
		/// messages. It then returns true if a connection event is pending, if the GMO waits with a
		/// non-negative interval, or if messages are buffered.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isDispatchable()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "isDispatchable()");
			}

			RemoteTls tls = hconn.getParentConnection().getRemoteFap().getTls();

			if ((status & 262144) == 0)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "isDispatchable()", "SUSPENDED", null);
				}

				// The async selection is reapplied only when selectionIndex has moved away from
				// the value last used for asynchronous gets.
				if (asyncSelectionIndex != selectionIndex)
				{
					setAsyncSelection(tls);
				}

				/*
				 * for async get, request more messages when there is no data
				 * to be returned to the application.
				 */
				if (isEmpty() && (getStatus() & 2048) != 0 && (getStatus() & 128) == 0)
				{
					// More messages are requested only when the buffer is empty, bit 2048 is set
					// and no close (bit 128) is in progress. The mutex is released in finally, so
					// a failing request does not leave it held.
					requestMutex(tls);
					try
					{
						requestMessages(tls, false, 0, false, true);
					}
					finally
					{
						if (Trace.isOn)
						{
							Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "isDispatchable()");
						}
						releaseMutex(tls);
					}
				}

				/*
				 * Has an event been raised since this Queue last had a
				 * registerMC?
				 */
				if (eventsRaised != hconn.getEventsHad())
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "isDispatchable()", Convert.ToBoolean(true), 1);
					}
					// eventsRaised lags hconn.getEventsHad() when the connection has had an event
					// since this queue last caught up, so the consumer must be driven.
					return true;
				}

				if ((getMqcbGmo().getOptions() & MQConstants_Binding.MQGMO_WAIT) != 0)
				{
					// For example, a wait interval of -1 falls through to the buffered-message
					// check. An interval of 0 sets bit 16777216 and returns true, and 5000 returns
					// true without changing status.
					if (getMqcbGmo().getWaitInterval() >= 0)
					{
						if (getMqcbGmo().getWaitInterval() == 0)
						{
							lock(statusSync)
							{
								status = getStatus() | 16777216;
							}
						}

						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "isDispatchable()", Convert.ToBoolean(true), 2);
						}

						return true;
					}
				}

				// Does this queue hold messages?
				if (!isEmpty())
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "isDispatchable()", Convert.ToBoolean(true), 3);
					}
					return true;
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "isDispatchable()", Convert.ToBoolean(false), 4);
			}
			return false;
		}

		/// <returns> Returns the MQCBD structure that is associated with this ProxyQueue </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQCBD getMqcbCBD()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "getMqcbCBD()", "getter", mqcbCBD);
			}
			return mqcbCBD;
		}

		/// <summary>
		/// The callback object is created lazily from the class name in mqcbCBD and cached there.
		/// The single callbackCBC instance is reused, and each of its fields is reset on every call
		/// before the consumer runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void callConsumer(int callType, int compCode, int reasonP)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "callConsumer(int,int,int)", new Object[] {Convert.ToInt32(callType), Convert.ToInt32(compCode), Convert.ToInt32(reasonP)});
			}

			int reason = reasonP;

			if (mqcbCBD.getCallbackFunction() == null)
			{
				mqcbCBD.setCallbackFunction((MQConsumer) hconn.loadAndInstantiateClass(mqcbCBD.getCallbackName()));
			}

			callbackCBC.setHobj(getHobj());
			callbackCBC.setCallbackArea(mqcbCBD.getCallbackArea());
			callbackCBC.setConnectionArea(hconn.getConnectionArea());

			switch (callType)
			{
				// A start call sets bit 4194304 and clears bit 8388608 even when the consumer did
				// not ask for a start call. In that case the method returns here without invoking
				// it.
				case MQConstants_Binding.MQCBCT_START_CALL:
					lock(statusSync)
					{
						status |= 4194304;
						status &= ~8388608;
					}
					// Only call the consumer now if it asked for a start call
					if ((mqcbCBD.getOptions() & MQConstants_Binding.MQCBDO_START_CALL) == 0)
					{
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "callConsumer(int,int,int)", 1);
						}
						return;
					}
					break;

				// A stop call sets bit 8388608. driveStop is the method that clears the start bit
				// 4194304.
				case MQConstants_Binding.MQCBCT_STOP_CALL:
					lock(statusSync)
					{
						status |= 8388608;
					}
					break;

				case MQConstants_Binding.MQCBCT_REGISTER_CALL:
				case MQConstants_Binding.MQCBCT_DEREGISTER_CALL:
				case MQConstants_Binding.MQCBCT_EVENT_CALL:
					// Nothing more required in the status here.
					break;

				// An unrecognised call type returns without invoking the consumer, although the
				// lazy load and the context fields above have already been applied.
				default:
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "callConsumer(int,int,int)", 2);
					}
					return;
			}

			callbackCBC.setFlags(0);
			callbackCBC.setCallType(callType);
			callbackCBC.setState(MQConstants_Binding.MQCS_NONE);

			// If the queue is being closed, flag an empty read ahead buffer
			// and alter a no-message reason code to reflect the close.
			if ((status & 128) != 0)
			{
				if (isEmpty())
				{
					callbackCBC.setFlags(callbackCBC.getFlags() | MQConstants_Binding.MQCBCF_READA_BUFFER_EMPTY);
				}

				// While a close is in progress, a no-message reason is replaced: with an empty
				// buffer it becomes HOBJ_QUIESCED_NO_MSGS, otherwise HOBJ_QUIESCED.
				if (reason == MQConstants_Binding.MQRC_NO_MSG_AVAILABLE)
				{
					if (isEmpty())
					{
						reason = MQConstants_Binding.MQRC_HOBJ_QUIESCED_NO_MSGS;
					}
					else
					{
						reason = MQConstants_Binding.MQRC_HOBJ_QUIESCED;
					}
				}
			}

			callbackCBC.setCompCode(compCode);
			callbackCBC.setReason(reason);
			// No message data is delivered here. The lengths are zero, and the consumer later
			// receives null for the descriptor, options and buffer.
			callbackCBC.setDataLength(0);
			callbackCBC.setBufferLength(0);

			/*
			 * Now set the state appropriately - none, suspended or stopped
			 */
			switch (reason)
			{
				case MQConstants_Binding.MQRC_NONE:
					break;

				case 2016:
					callbackCBC.setState(MQConstants_Binding.MQCS_SUSPENDED_TEMPORARY);
					break;

				case 2031:
				case MQConstants_Binding.MQRC_NO_MSG_AVAILABLE:
				case MQConstants_Binding.MQRC_TRUNCATED_MSG_ACCEPTED:
				case 2109:
				case MQConstants_Binding.MQRC_FORMAT_ERROR:
				case 2111:
				case 2112:
				case 2113:
				case 2114:
				case 2115:
				case 2116:
				case 2117:
				case 2118:
				case 2119:
				case MQConstants_Binding.MQRC_CONVERTED_MSG_TOO_BIG:
				case 2143:
				case 2144:
				case 2145:
				case 2146:
				case 2150:
				case 2161:
				case 2190:
				case 2202:
				case 2209:
				case 2241:
				case 2242:
				case 2243:
				case 2244:
				case 2245:
				case 2272:
				case 2494:
				case 2517:
				case 2518:
					callbackCBC.setState(MQConstants_Binding.MQCS_NONE);
					break;

				case 2024:
				case 2034:
				case 2062:
				case MQConstants_Binding.MQRC_TRUNCATED_MSG_FAILED:
				case 2246:
				case 2255:
				case 2274:
				case 2297:
				case 2351:
				case 2352:
				case 2353:
				case 2354:
				case 2355:
				case 2374:
					lock(statusSync)
					{
						if (Trace.isOn)
						{
							Trace.data(this, "callConsumer(int,int,int)", "Setting state suspended in callConsumer() - 1");
						}
						// The status bit and the callback state are set together under statusSync,
						// so no reader sees one without the other.
						status = status | 262144;
						callbackCBC.setState(MQConstants_Binding.MQCS_SUSPENDED_USER_ACTION);
					}
					break;

				case 2041:
				case 2052:
				case 2071:
				case 2101:
				case 2102:
				case 2130:
				case 2133:
				case 2182:
				case 2183:
				case 2192:
				case 2193:
				case 2208:
				case 2232:
				case 2342:
				case 2345:
				case 2346:
				case 2347:
				case 2348:
				case 2349:
				case 2373:
					lock(statusSync)
					{
						if (Trace.isOn)
						{
							Trace.data(this, "callConsumer(int,int,int)", "Setting state suspended in callConsumer() - 2");
						}
						status = status | 262144;
						callbackCBC.setState(MQConstants_Binding.MQCS_SUSPENDED);
					}
					break;

				case 2009:
				case 2162:
				case MQConstants_Binding.MQRC_UNEXPECTED_ERROR:
				case 2203:
				case 2204:
					lock(statusSync)
					{
						if (Trace.isOn)
						{
							Trace.data(this, "callConsumer(int,int,int)", "Setting state suspended in callConsumer() - 3");
						}
						status = status | 262144;
						callbackCBC.setState(MQConstants_Binding.MQCS_STOPPED);
					}
					break;

				default:
					// For any other reason only suspend when the call failed
					if (compCode == MQConstants_Binding.MQCC_FAILED)
					{
						lock(statusSync)
						{
							if (Trace.isOn)
							{
								Trace.data(this, "callConsumer(int,int,int)", "Setting state suspended in callConsumer() - 4");
							}
							status = status | 262144;
							callbackCBC.setState(MQConstants_Binding.MQCS_SUSPENDED);
						}
					}
					break;
			}

			// Now invoke the callback
			try
			{
				// The consumer runs outside statusSync, with the connection and the shared context
				// as its only non-null arguments.
				mqcbCBD.getCallbackFunction().consumer(hconn, null, null, null, callbackCBC);
			}
			catch (Exception e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "callConsumer(int,int,int)", e);
				}

				// Error and RuntimeException are rethrown after tracing. Any other exception is
				// only traced, and the method then returns normally.
				if (e is Error)
				{
					Error er = (Error) e;
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "callConsumer(int,int,int)", er, 1);
					}
					throw er;
				}
				else if (e is RuntimeException)
				{
					RuntimeException re = (RuntimeException) e;
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "callConsumer(int,int,int)", re, 2);
					}
					throw re;
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "callConsumer(int,int,int)", 3);
			}
		}

		/// <param name="noMsgTime"> The noMsgTime to set. </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNoMsgTime(long noMsgTime)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "setNoMsgTime(long)", "setter", Convert.ToInt64(noMsgTime));
			}
			// The value is stored without taking statusSync.
			this.noMsgTime = noMsgTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void driveStop()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveStop()");
			}

			lock(statusSync)
			{
				// Only the start bit 4194304 is cleared. The stop bit 8388608 is left as it is,
				// and the consumer is not called.
				status &= ~4194304;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveStop()");
			}
		}

		/// <returns> Returns the GMO associated with this queue </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual MQGMO getMqcbGmo()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "getMqcbGmo()", "getter", mqcbGmo);
			}
			// isDispatchable reads the wait option and the wait interval through this getter.
			return mqcbGmo;
		}

		/// <returns> Returns the number of events raised for this queue </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual int getEventsRaised()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "getEventsRaised()", "getter", Convert.ToInt32(eventsRaised));
			}
			// isDispatchable compares this count with hconn.getEventsHad() to detect events that
			// are still pending.
			return eventsRaised;
		}
	}
}
