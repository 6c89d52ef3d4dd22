using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.api
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;

	/// <summary>
	/// The state of the client transport (its environment, component id, buffer pool, connection
	/// pool, the channel-table cache with its lock, the name lists, the reconnect lock) and the
	/// small helpers its calls share: the thread's state, the connection behind a handle, and
	/// whether the calling thread is the reconnect thread.
	/// </summary>
	public partial class RemoteFAP
	{
		internal sealed class CcdtCacheLock : java.lang.Object
		{
			internal CcdtCacheLock(RemoteFAP owner)
			{
			}
		}

		internal sealed class NameListLock : java.lang.Object
		{
			internal NameListLock(RemoteFAP owner)
			{
			}
		}

		internal sealed class ReconnectThreadLock : java.lang.Object
		{
			internal ReconnectThreadLock(RemoteFAP owner)
			{
			}
		}

		/// <summary>Identifies this process's client in the initial data it sends.</summary>
		private static readonly int traceIdentifier = System.Diagnostics.Process.GetCurrentProcess().Id;

		private com.ibm.mq.jmqi.system.JmqiSystemEnvironment sysenv;
		private int jmqiCompId;
		private com.ibm.mq.jmqi.remote.util.RemoteCommsBufferPool commsBufferPool;
		private com.ibm.mq.jmqi.remote.impl.RemoteConnectionPool connectionFactory;
		private java.util.HashMap ccdtCache;
		private CcdtCacheLock ccdtCacheLock;
		private bool loadingCcdt;
		private java.util.HashMap nameLists;
		private NameListLock nameListLock;
		private bool isPrepared;
		private int SSL_MIN_RESET_COUNT;
		private ReconnectThreadLock reconnectThreadLock;

		/// <summary>The client transport's MQI id (JmqiFactory.REMOTE).</summary>
		public override int getMqiId()
		{
			return JmqiFactory.REMOTE;
		}

		/// <summary>The calling thread's state for this component.</summary>
		public virtual com.ibm.mq.jmqi.remote.impl.RemoteTls getTls()
		{
			return (com.ibm.mq.jmqi.remote.impl.RemoteTls) sysenv.getComponentTls(jmqiCompId);
		}

		private bool threadIsReconnectThread()
		{
			return getTls().isReconnectThread;
		}

		/// <summary>The client connection behind a handle; any other handle is MQRC_HCONN_ERROR (2018).</summary>
		internal virtual RemoteHconn getRemoteHconn(com.ibm.mq.jmqi.remote.impl.RemoteTls tls, com.ibm.mq.jmqi.handles.Hconn hconn)
		{
			RemoteHconn remoteHconn = hconn as RemoteHconn;
			if (remoteHconn == null)
			{
				throw failure("getRemoteHconn(RemoteTls,Hconn)", 2018);
			}
			return remoteHconn;
		}
	}
}
