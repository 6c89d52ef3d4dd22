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
