/*
 * Tracks the dispatch state of a remote connection handle and drives its consumer callbacks. State
 * lives mostly as bit flags in acFlags, and every write to it here is followed by a full memory
 * barrier. A counting dispatch lock and a separate thread lock serialize work between callers and
 * the dispatch thread, which is created lazily and queued on the environment's thread pool.
 * startInit, driveStops and driveOutstanding walk dispatchQueueList under dispatchQMutex.
 * Connection state and transaction notifications go out through sendNotification.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using java.util;
namespace com.ibm.mq.jmqi.remote.api
{

	public partial class RemoteHconn : JmqiObject, Hconn
	{
		public virtual void setQmgrSplCapability(QmgrSplCapability qmgrSplCapability)
		{
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setQmgrSplCapability(QmgrSplCapability)", "setter", qmgrSplCapability);
				}
				this.qmgrSplCapability = qmgrSplCapability;
			}
		}

		/// <summary>
		/// Returns whatever dispatchLock.acquire reports for the given wait interval;
		/// dispatchThreadExchange calls it with -1 to re-take holds it gave up.
		/// </summary>
		public virtual bool requestDispatchLock(int waitInterval)
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "requestDispatchLock(int)", new object[] { java.lang.Integer.valueOf(waitInterval) });
				}
				int i = dispatchLock.acquire(waitInterval) ? 1 : 0;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "requestDispatchLock(int)", java.lang.Boolean.valueOf(i != 0));
				}
				return i != 0;
			}
		}

		public virtual void releaseDispatchLock()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "releaseDispatchLock()");
				}
				dispatchLock.release();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "releaseDispatchLock()");
				}
			}
		}

		/// <summary>
		/// Tests bit 128 of acFlags, which setSuspended sets and unsetSuspended clears.
		/// </summary>
		public virtual bool isSuspended()
		{
			{
				int i = (acFlags & 128) == 0 ? 0 : 1;
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isSuspended()", "getter", java.lang.Boolean.valueOf(i != 0));
				}
				return i != 0;
			}
		}

		/// <summary>
		/// Tests bit 64 of acFlags, which setStarted sets and unsetStarted clears; driveOutstanding
		/// and startInit branch on the same bit.
		/// </summary>
		public virtual bool isStarted()
		{
			{
				int i = (acFlags & 64) == 0 ? 0 : 1;
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isStarted()", "getter", java.lang.Boolean.valueOf(i != 0));
				}
				return i != 0;
			}
		}

		/// <summary>
		/// Tests bit 8 of acFlags; nothing in this file sets or clears that bit.
		/// </summary>
		internal virtual bool isXaConnected()
		{
			{
				int i = (acFlags & 8) == 0 ? 0 : 1;
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isXaConnected()", "getter", java.lang.Boolean.valueOf(i != 0));
				}
				return i != 0;
			}
		}

		internal virtual void setStarted()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setStarted()");
				}
				acFlags |= 64;
				// The full fence keeps this flag write from being reordered with later reads and
				// writes, so the dispatch thread's next read of acFlags sees the change.
				Thread.MemoryBarrier();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setStarted()");
				}
			}
		}

		/// <summary>
		/// Encodes the started and suspended bits into one state value and sends it as notification
		/// type 3; the reply flag is passed through unchanged.
		/// </summary>
		public virtual void sendConnState(RemoteTls tls, bool reply)
		{
			{
				int i = reply ? 1 : 0;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "sendConnState(RemoteTls,boolean)", new object[] { tls, java.lang.Boolean.valueOf(i != 0) });
				}
				int state;
				// Started gives 2 and started plus suspended gives 3; not started gives 0 even
				// when the suspended bit is set.
				if ((acFlags & 64) != 0)
				{
					state = 2;
					if ((acFlags & 128) != 0)
					{
						state |= 1;
					}
				}
				else
				{
					state = 0;
				}
				sendNotification(tls, - 1, 3, state, i != 0);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "sendConnState(RemoteTls,boolean)");
				}
			}
		}

		/// <summary>
		/// Clears each queue's no-message time, drives outstanding consumer changes, and, only if
		/// the handle is started, reports connection state and checks dispatch and transaction
		/// state. The internal flag is only traced.
		/// </summary>
		internal virtual void startInit(bool @internal)
		{
			{
				int i = @internal ? 1 : 0;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "startInit(boolean)", new object[] { java.lang.Boolean.valueOf(i != 0) });
				}
				lock (dispatchQMutex)
				{
					// Any failure while walking the list is logged with an FFST and rethrown as a
					// JmqiException with reason MQRC_UNEXPECTED_ERROR, so callers never see the
					// raw exception.
					try
					{
						Iterator iterator = dispatchQueueList.iterator();
						while (true)
						{
							if (!iterator.hasNext())
							{
								break;
							}
							RemoteProxyQueue queue = (RemoteProxyQueue)iterator.next();
							queue.setNoMsgTime(0L);
						}
					}
					catch (Exception e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "startInit(boolean)", e);
						}
						JmqiException e2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_OK, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
						HashMap inserts = new HashMap();
						inserts.put("Description", "Error iterating through dispatch queue list");
						Trace.ffst(this, "removeFromDispatchList(RemoteProxyQueue)", "01", inserts, null);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "startInit(boolean)", e2);
						}
						throw e2;
					}
				}
				// Runs after the mutex is released because driveOutstanding takes dispatchQMutex
				// itself on every pass.
				driveOutstanding();
				if ((acFlags & 64) != 0)
				{
					sendConnState(getParentConnection().getRemoteFap().getTls(), false);
					checkDispatchable(null);
					checkTxnAllowed(getParentConnection().getRemoteFap().getTls());
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "startInit(boolean)");
				}
			}
		}

		public virtual void unsetStarted()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "unsetStarted()");
				}
				// -65 is the complement of 64, so only the started bit is cleared.
				acFlags &= -65;
				Thread.MemoryBarrier();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "unsetStarted()");
				}
			}
		}

		internal virtual void unsetSuspended()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "unsetSuspended()");
				}
				// -129 is the complement of 128, clearing only the suspended bit.
				acFlags &= -129;
				Thread.MemoryBarrier();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "unsetSuspended()");
				}
			}
		}

		public virtual void setConsumersChanged()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setConsumersChanged()");
				}
				// Bit 512 set while driveOutstanding is in a pass makes it run one more pass over
				// the queues.
				acFlags |= 512;
				Thread.MemoryBarrier();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setConsumersChanged()");
				}
			}
		}

		/// <summary>
		/// Blocks on threadLock; each call must be matched by releaseThreadLock.
		/// </summary>
		public virtual void requestThreadLock()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "requestThreadLock()");
				}
				threadLock.@lock();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "requestThreadLock()");
				}
			}
		}

		/// <summary>
		/// Synchronized on the instance, so concurrent first calls create and enqueue only one
		/// dispatch thread; later calls return the same one.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual RemoteDispatchThread getDispatchThread()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getDispatchThread()");
				}
				if (dispatchThread == null)
				{
					dispatchThread = new RemoteDispatchThread(env, getParentConnection().getRemoteFap(), this);
					env.getThreadPoolFactory().getThreadPool().enqueue(dispatchThread);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getDispatchThread()", dispatchThread);
				}
				return dispatchThread;
			}
		}

		internal virtual void setStopPending()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setStopPending()");
				}
				// Bit 131072 (1 << 17); this file sets it but never reads or clears it.
				acFlags |= 131072;
				Thread.MemoryBarrier();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setStopPending()");
				}
			}
		}

		public virtual void releaseThreadLock()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "releaseThreadLock()");
				}
				threadLock.unlock();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "releaseThreadLock()");
				}
			}
		}

		/// <summary>
		/// Hands control to the dispatch thread: wakes it, gives up all dispatch lock holds, waits
		/// for the dispatch event, then re-acquires one hold fewer than it released. dispatchThread
		/// must already exist, as created by getDispatchThread.
		/// </summary>
		internal virtual void dispatchThreadExchange()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "dispatchThreadExchange()");
				}
				dispatchThread.postSleepingEvent();
				int i = fullyReleaseDispatchLock();
				waitOnDispatchEvent(- 1);
				// If fullyReleaseDispatchLock reports 3 holds, j is 2, so the loop below calls
				// requestDispatchLock twice.
				int j = i - 1;
				int k = 0;
				while (true)
				{
					if (k >= j)
					{
						break;
					}
					requestDispatchLock(- 1);
					k++;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "dispatchThreadExchange()");
				}
			}
		}

		internal virtual void checkTxnMessage(RemoteTls tls)
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkTxnMessage(RemoteTls)", new object[] { tls });
				}
				// Delegates the transaction-message check to proxyQueueManager.
				proxyQueueManager.checkTxnMessage(tls);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkTxnMessage(RemoteTls)");
				}
			}
		}

		/// <summary>
		/// Drives pending consumer changes first, then asks every queue in the dispatch list to
		/// stop while holding dispatchQMutex.
		/// </summary>
		internal virtual void driveStops()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "driveStops()");
				}
				driveOutstanding();
				lock (dispatchQMutex)
				{
					Iterator iterator = dispatchQueueList.iterator();
					while (true)
					{
						if (!iterator.hasNext())
						{
							break;
						}
						RemoteProxyQueue queue = (RemoteProxyQueue)iterator.next();
						queue.driveStop();
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "driveStops()");
				}
			}
		}

		internal virtual void setSuspending()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setSuspending()");
				}
				// suspendInProgress is a separate field from acFlags and is written without a
				// memory barrier.
				suspendInProgress = true;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setSuspending()");
				}
			}
		}

		internal virtual void setSuspended()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setSuspended()");
				}
				acFlags |= 128;
				Thread.MemoryBarrier();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setSuspended()");
				}
			}
		}

		internal virtual void unsetSuspending()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "unsetSuspending()");
				}
				suspendInProgress = false;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "unsetSuspending()");
				}
			}
		}

		internal virtual void setSuspendPending()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setSuspendPending()");
				}
				// Bit 1048576 (1 << 20); set here but not read in this file.
				acFlags |= 1048576;
				Thread.MemoryBarrier();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setSuspendPending()");
				}
			}
		}

		public virtual void checkTxnAllowed(RemoteTls tls)
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkTxnAllowed(RemoteTls)", new object[] { tls });
				}
				// The index is read before checkClientEmpty runs, so the notification carries the
				// value seen before that call.
				int i = globalMessageIndex;
				if (checkClientEmpty())
				{
					// Notification type 8 is sent only when checkClientEmpty returns true;
					// otherwise nothing is sent.
					sendNotification(tls, - 1, 8, i, false);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "checkTxnAllowed(RemoteTls)");
				}
			}
		}

		public virtual bool consumersChanged()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "consumersChanged()");
				}
				// Only reads bit 512; the bit is cleared by driveOutstanding, not here.
				int i = (acFlags & 512) == 0 ? 0 : 1;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "consumersChanged()", java.lang.Boolean.valueOf(i != 0));
				}
				return i != 0;
			}
		}

		/// <summary>
		/// Repeats passes over the dispatch queues until a whole pass finishes with bit 512 still
		/// clear. Setting the bit first guarantees at least one pass.
		/// </summary>
		public virtual void driveOutstanding()
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "driveOutstanding()");
				}
				acFlags |= 512;
				Thread.MemoryBarrier();
				while (true)
				{
					if ((acFlags & 512) == 0)
					{
						break;
					}
					// The bit is cleared before the pass, so a consumer change flagged during the
					// pass, for example by a callback, is caught by the next pass.
					acFlags &= -513;
					Thread.MemoryBarrier();
					// The mutex is held for one pass only and released between passes.
					lock (dispatchQMutex)
					{
						Iterator iterator = dispatchQueueList.iterator();
						while (true)
						{
							if (!iterator.hasNext())
							{
								break;
							}
							RemoteProxyQueue queue = (RemoteProxyQueue)iterator.next();
							// When started, a queue with CBD option bit 1 and status bit 4194304
							// clear gets callConsumer(1, 0, 0). When not started, a queue with
							// option bit 4, status bit 4194304 set and bit 8388608 clear gets
							// callConsumer(2, 0, 0).
							if ((acFlags & 64) != 0)
							{
								if ((queue.getMqcbCBD().getOptions() & 1) != 0 && (queue.getStatus() & 4194304) == 0)
								{
									queue.callConsumer(1, 0, 0);
								}
							}
							else if ((queue.getMqcbCBD().getOptions() & 4) != 0 && (queue.getStatus() & 4194304) != 0 && (queue.getStatus() & 8388608) == 0)
							{
								queue.callConsumer(2, 0, 0);
							}
							// Independently of the started branch, any queue with status bit
							// 2097152 set is deregistered during the pass.
							if ((queue.getStatus() & 2097152) != 0)
							{
								queue.mqcbDeRegisterMC(true);
							}
						}
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "driveOutstanding()");
				}
			}
		}
	}

}
