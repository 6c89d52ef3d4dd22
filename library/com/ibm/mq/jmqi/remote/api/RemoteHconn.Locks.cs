using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.api
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;

	/// <summary>
	/// The connection's locks (dispatch, calls, notifications: re-entrant mutexes of the
	/// connection's environment) and the handle properties that come from the current session:
	/// queue sharing group name, pointer size of the flows (4) and whether integers are swapped.
	/// </summary>
	public partial class RemoteHconn
	{
		internal sealed class DispatchLock : com.ibm.mq.jmqi.remote.util.ReentrantMutex
		{
			internal DispatchLock(RemoteHconn owner)
			{
			}
		}

		internal sealed class CallLock : com.ibm.mq.jmqi.remote.util.ReentrantMutex
		{
			internal CallLock(RemoteHconn owner)
			{
			}
		}

		internal sealed class NotifyLock : com.ibm.mq.jmqi.remote.util.ReentrantMutex
		{
			internal NotifyLock(RemoteHconn owner)
			{
			}
		}

		internal sealed class DispatchEventSync : java.lang.Object
		{
			internal DispatchEventSync(RemoteHconn owner)
			{
			}
		}

		internal sealed class DispatchQMutex : java.lang.Object
		{
			internal DispatchQMutex(RemoteHconn owner)
			{
			}
		}

		internal sealed class ReconnectMutex : java.lang.Object
		{
		}

		/// <summary>The connection this one shares its conversation with, if any.</summary>
		internal virtual RemoteHconn getParent()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getParent()", "getter", parent);
			}
			return parent;
		}

		/// <summary>Bit 256 of acFlags, as qmQuiescing sets it, without raising an event.</summary>
		internal virtual void setQuiescing()
		{
			acFlags |= 256;
			System.Threading.Thread.MemoryBarrier();
		}

		/// <summary>Bit 0x4000000 of acFlags, set by setInTransaction.</summary>
		internal virtual bool inTransaction()
		{
			return (acFlags & 67108864) != 0;
		}

		/// <summary>Bit 0x100000 of acFlags, set by setSuspendPending and cleared by doSuspend.</summary>
		internal virtual bool suspendPending()
		{
			return (acFlags & 1048576) != 0;
		}

		/// <summary>Bit 0x20000 of acFlags, set by setStopPending and cleared by doStop.</summary>
		internal virtual bool stopPending()
		{
			return (acFlags & 131072) != 0;
		}

		/// <summary>Set between setSuspending and unsetSuspending.</summary>
		internal virtual bool isSuspending()
		{
			return suspendInProgress;
		}

		/// <summary>
		/// The dispatch thread's side of a stop: like doSuspend, the transaction message check runs
		/// first; the queues are then told to stop, the stop-pending bit cleared and the thread
		/// waiting in dispatchThreadExchange woken.
		/// </summary>
		internal virtual void doStop(com.ibm.mq.jmqi.remote.impl.RemoteTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "doStop(RemoteTls)", new object[] { tls });
			}
			checkTxnMessage(tls);
			driveStops();
			acFlags &= ~131072;
			System.Threading.Thread.MemoryBarrier();
			postDispatchThreadEvent();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "doStop(RemoteTls)");
			}
		}

		public virtual string getQsgName()
		{
			string qsgName = session.getQsgName();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getQsgName()", "getter", qsgName);
			}
			return qsgName;
		}

		/// <summary>The flows of the client transport carry 4-byte pointer slots.</summary>
		public virtual int getPointerSize()
		{
			return 4;
		}

		public virtual bool isByteSwap()
		{
			return session.isSwap();
		}
	}
}
