/*
 * Holds the client-side state of one connection handle to a remote queue manager. That state
 * includes the session it is bound to, connect options taken from the caller, sets of handles, and
 * the locks and flags used for call entry, dispatch, reconnection and event handling. The
 * constructor sets every lock and flag before copying options, and calls setSession last so the
 * session is linked only to a fully built handle. Event-handler methods share ehObject, ehOptions
 * and the bits of acFlags. Reconnection failure is read under reconnectLock, while most getters
 * pass a value through from the session and trace it.
 */
using com.ibm.mq.constants;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.concurrent.locks;
namespace com.ibm.mq.jmqi.remote.api
{
	[Implements(new string[] { "com.ibm.mq.jmqi.handles.Hconn" })]
	public partial class RemoteHconn : JmqiObject, Hconn
	{
		private RemoteSession session;

		private string qmName;

		private MQCNO connectOptions;

		private JmqiConnectOptions jmqiConnectOptions;

		// Starts at zero in the constructor.
		private int globalMessageIndex;

		private object dispatchEventSync;

		private bool dispatchEventPosted;

		private RemoteDispatchThread dispatchThread;

		private RemoteHconn.DispatchLock dispatchLock;

		private ReentrantLock threadLock;

		private Set dispatchQueueList;

		private Set hobjs;

		private Set hsubs;

		private object dispatchQMutex;

		private RemoteProxyQueueManager proxyQueueManager;

		private object reconnectLock;

		private bool reconnectable;

		private RemoteHconn parent;

		private long reconnectExpiry;

		private int reconnectAttempts;

		private long nextReconnect;

		private bool reconnectionInProgress;

		private bool reconnectionFailed;

		private bool callbackStarted;

		private bool callbackSuspended;

		private bool suspendInProgress;

		private int shareOption;

		private MQCBD eventDesc;

		private bool eventRegistered;

		private bool eventSuspended;

		private int reconnectionFailureCompCode;

		private int reconnectionFailureReason;

		private JmqiException reconnectionFailureException;

		private RemoteHconn.CallLock callLock;

		private RemoteHconn.NotifyLock notifyLock;

		private object ehObject;

		private int ehOptions;

		private int eventsHad;

		private int eventsRaised;

		// Bit flags read by isQuiescing and changed by mqcbSuspendEH and mqcbResumeEH; volatile so
		// a read on one thread sees the latest write from another without taking a lock.
		private volatile int acFlags;

		// Static, so a single reference is shared by every RemoteHconn in the process.
		private static RemoteReconnectThread reconnectThread;

		private string applicationName;

		private object connectionArea;

		private QmgrSplCapability qmgrSplCapability;

		private const int DEFAULT_RECONNECT_TIMEOUT = 1800;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual string getApplicationName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getApplicationName()", "getter", this.applicationName);
			}
			return this.applicationName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual RemoteTagPool getIdTagPool()
		{
			// Delegates to the session, which is set in the constructor and so is present for any
			// call after construction.
			RemoteTagPool pool = this.session.getIdTagPool();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getIdTagPool()", "getter", pool);
			}
			return pool;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void enterCall(bool isDispatchThread, bool callAllowedWhenAsyncStarted)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "enterCall(boolean,boolean)", new object[]
				{
					Boolean.valueOf(isDispatchThread),
					Boolean.valueOf(callAllowedWhenAsyncStarted)
				});
			}
			// Forwards to the three-argument overload, always passing true as the third argument.
			enterCall(isDispatchThread, callAllowedWhenAsyncStarted, true);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "enterCall(boolean,boolean)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void leaveCall(int reason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "leaveCall(int)", new object[]
				{
					Integer.valueOf(reason)
				});
			}
			// Forwards to the two-argument overload, always passing true as the second argument.
			leaveCall(reason, true);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "leaveCall(int)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isQuiescing()
		{
			// Only bit 256 of acFlags is tested, so other flags set at the same time do not change
			// the result; for example acFlags 1280 (1024 + 256) gives true and 1024 gives false.
			bool quiescing = (this.acFlags & 256) != 0;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isQuiescing()", "getter", Boolean.valueOf(quiescing));
			}
			return quiescing;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isReconnectable()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "isReconnectable()", "getter", Boolean.valueOf(this.reconnectable));
			}
			return this.reconnectable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isReconnectableReasonCode(int reason)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.remote.api.RemoteHconn", "isReconnectableReasonCode(int)", new object[]
				{
					Integer.valueOf(reason)
				});
			}
			// Exactly nine reason codes return true, and every other value, including 0, returns
			// false; for example 2009 gives true and 2010 gives false.
			switch (reason)
			{
			case 2009:
			case 2059:
			case 2161:
			case 2162:
			case com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR:
			case 2202:
			case 2537:
			case 2538:
			case 2539:
				if (Trace.isOn)
				{
					// The trailing 1 and 2 passed to Trace.exit mark which of the two exit points
					// was taken.
					Trace.exit("com.ibm.mq.jmqi.remote.api.RemoteHconn", "isReconnectableReasonCode(int)", Boolean.valueOf(true), 1);
				}
				return true;
			default:
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jmqi.remote.api.RemoteHconn", "isReconnectableReasonCode(int)", Boolean.valueOf(false), 2);
				}
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasFailed()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "hasFailed()");
			}
			bool failed;
			object sync;
			// The read is taken under reconnectLock so it sees a value written by another thread
			// that held the same lock; Monitor.Exit in the finally block releases the lock even if
			// the read throws.
			global::System.Threading.Monitor.Enter(sync = this.reconnectLock);
			try
			{
				failed = this.reconnectionFailed;
			}
			finally
			{
				global::System.Threading.Monitor.Exit(sync);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "hasFailed()", Boolean.valueOf(failed));
			}
			return failed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getReconnectionFailureCompCode()
		{
			if (Trace.isOn)
			{
				// Read without reconnectLock; this holds MQCC_OK, set in the constructor, until it
				// is changed.
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getReconnectionFailureCompCode()", "getter", Integer.valueOf(this.reconnectionFailureCompCode));
			}
			return this.reconnectionFailureCompCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getReconnectionFailureReason()
		{
			if (Trace.isOn)
			{
				// Stays MQRC_NONE, set in the constructor, until it is changed.
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getReconnectionFailureReason()", "getter", Integer.valueOf(this.reconnectionFailureReason));
			}
			return this.reconnectionFailureReason;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual JmqiException getReconnectionFailureException()
		{
			if (Trace.isOn)
			{
				// Null until it is changed.
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getReconnectionFailureException()", "getter", this.reconnectionFailureException);
			}
			return this.reconnectionFailureException;
		}

		internal RemoteHconn(JmqiEnvironment environment, RemoteSession remoteSession, string queueManagerName, MQCNO options) : base(environment)
		{
			// All locks, flags and collections are set up before tracing and option copying, so no
			// later step in the constructor sees an unset field.
			this.jmqiConnectOptions = null;
			this.globalMessageIndex = 0;
			this.reconnectable = false;
			this.reconnectExpiry = 0;
			this.reconnectAttempts = 0;
			this.nextReconnect = 0;
			this.reconnectionInProgress = false;
			this.reconnectionFailed = false;
			this.callbackStarted = false;
			this.callbackSuspended = false;
			this.suspendInProgress = false;
			this.eventDesc = null;
			this.eventRegistered = false;
			this.eventSuspended = false;
			this.reconnectionFailureCompCode = com.ibm.mq.constants.MQConstants.MQCC_OK;
			this.reconnectionFailureReason = com.ibm.mq.constants.MQConstants.MQRC_NONE;
			this.reconnectionFailureException = null;
			this.callLock = new RemoteHconn.CallLock(this);
			this.notifyLock = new RemoteHconn.NotifyLock(this);
			this.dispatchEventSync = new RemoteHconn.DispatchEventSync(this);
			this.dispatchEventPosted = false;
			this.dispatchLock = new RemoteHconn.DispatchLock(this);
			this.threadLock = new ReentrantLock();
			this.dispatchQueueList = new HashSet();
			this.dispatchQMutex = new RemoteHconn.DispatchQMutex(this);
			this.proxyQueueManager = null;
			this.reconnectLock = new RemoteHconn.ReconnectMutex();
			this.shareOption = 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "<init>(JmqiEnvironment,RemoteSession,String,MQCNO)", new object[]
				{
					environment,
					remoteSession,
					queueManagerName,
					options
				});
			}
			this.qmName = queueManagerName;
			// A fresh MQCNO is taken from the environment, and only the client connection,
			// options, security parameters and SSL configuration are set on it from the caller's
			// options; its other fields keep whatever newMQCNO gives them.
			this.connectOptions = environment.newMQCNO();
			this.connectOptions.setClientConn(options.getClientConn());
			this.connectOptions.setOptions(options.getOptions());
			this.connectOptions.setSecurityParms(options.getSecurityParms());
			this.connectOptions.setSslConfig(options.getSslConfig());
			// The proxy queue manager is created only when the session has multiplexing enabled;
			// otherwise proxyQueueManager stays null.
			if (remoteSession.isMultiplexingEnabled())
			{
				this.proxyQueueManager = new RemoteProxyQueueManager(environment, this);
			}
			this.hobjs = new HashSet();
			this.hsubs = new HashSet();
			// Called last so that, when the session is given this handle through setHconn, the
			// handle's sets and proxy are already in place.
			this.setSession(remoteSession);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "<init>(JmqiEnvironment,RemoteSession,String,MQCNO)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setParent(Hconn parentHconn)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setParent(Hconn)", "setter", parentHconn);
			}
			// The cast means an Hconn that is not a RemoteHconn raises InvalidCastException, while
			// null is stored as is.
			this.parent = (RemoteHconn)parentHconn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setShareOption(int option)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setShareOption(int)", "setter", Integer.valueOf(option));
			}
			this.shareOption = option;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setApplicationName(string name)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setApplicationName(String)", "setter", name);
			}
			this.applicationName = name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void mqcbRegisterEH(MQCBD cbd)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "mqcbRegisterEH(MQCBD)", new object[]
				{
					cbd
				});
			}
			// When the descriptor carries only a callback name, the class is loaded and
			// instantiated, cast to MQConsumer and written back into the descriptor, so the
			// caller's cbd holds the instance afterwards.
			if (cbd.getCallbackFunction() == null)
			{
				cbd.setCallbackFunction((MQConsumer)this.loadAndInstantiateClass(cbd.getCallbackName()));
			}
			this.ehObject = cbd.getCallbackFunction();
			this.ehOptions = cbd.getOptions();
			// If bit 256 of the stored options is set, the new handler is called at once with
			// event 3, before registration returns.
			if ((this.ehOptions & 256) != 0)
			{
				this.callEventHandler(3, 0, 0);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "mqcbRegisterEH(MQCBD)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setupEventHandler(MQCBD cbd, int options)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setupEventHandler(MQCBD,int)", new object[]
				{
					cbd,
					Integer.valueOf(options)
				});
			}
			this.eventDesc = cbd;
			// Both bits are positive ints, so a test with > 0 acts as a test for non-zero; for
			// example options 65792 (256 + 65536) sets both eventRegistered and eventSuspended to
			// true, while 256 sets only eventRegistered.
			this.eventRegistered = ((options & 256) > 0);
			this.eventSuspended = ((options & 65536) > 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setupEventHandler(MQCBD,int)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void mqcbResumeEH()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "mqcbResumeEH()");
			}
			// -1025 is the complement of 1024, so only bit 1024 is cleared and the rest are kept;
			// for example 1280 becomes 256.
			this.acFlags &= -1025;
			// Full fence after the flag write, paired with the one in mqcbSuspendEH.
			global::System.Threading.Thread.MemoryBarrier();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "mqcbResumeEH()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void mqcbSuspendEH()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "mqcbSuspendEH()");
			}
			// Sets bit 1024 without touching other flags; mqcbResumeEH clears the same bit.
			this.acFlags |= 1024;
			global::System.Threading.Thread.MemoryBarrier();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "mqcbSuspendEH()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void mqcbDeregisterEH()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "mqcbDeregisterEH()");
			}
			// Deregistering with no handler stored throws a warning-level JmqiException with
			// reason 2448 and leaves every field unchanged.
			if (this.ehObject == null)
			{
				JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_WARNING, 2448, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "mqcbDeregisterEH()", ex);
				}
				throw ex;
			}
			// The handler is called with event 4 while ehObject is still set, so it must run
			// before ehObject is cleared; that call happens only when bit 512 of the registration
			// options is set.
			if ((this.ehOptions & 512) != 0)
			{
				this.callEventHandler(4, 0, 0);
			}
			this.ehObject = null;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "mqcbDeregisterEH()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RemoteConnection getParentConnection()
		{
			// Delegates to the session; getFapLevel and getUid below follow the same pattern and
			// return whatever the session reports.
			RemoteConnection num = this.session.getParentConnection();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getParentConnection()", "getter", num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getFapLevel()
		{
			int num = this.session.getFapLevel();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getFapLevel()", "getter", Integer.valueOf(num));
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getUid()
		{
			string num = this.session.getUid();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getUid()", "getter", num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setReconnectable(bool reconnectable)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setReconnectable(boolean)", "setter", Boolean.valueOf(reconnectable));
			}
			// Written without taking reconnectLock, unlike the read in hasFailed.
			this.reconnectable = reconnectable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSession(RemoteSession session)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setSession(RemoteSession)", "setter", session);
			}
			// The link runs both ways: the field is set first, then the session is told about this
			// handle through setHconn.
			this.session = session;
			session.setHconn(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RemoteSession getSession()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "getSession()", "getter", this.session);
			}
			return this.session;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setJmqiConnectionOptions(JmqiConnectOptions options)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHconn", "setJmqiConnectionOptions(JmqiConnectOptions)", "setter", options);
			}
			// Kept apart from connectOptions; the constructor leaves this null until the setter is
			// called.
			this.jmqiConnectOptions = options;
		}
	}
}
