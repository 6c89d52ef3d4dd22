/*
 * Represents one local queue-manager connection handle: it holds the handle value, connection
 * identity, the queue-manager details and the worker thread that runs calls for the connection.
 * getLocalHconn reuses or builds an instance; the constructors then call initialise, which sets up
 * the worker thread when asked, the RXPB block and a proxy consumer. Callers bracket each call
 * with enterCall and leaveCall, which share one monitor and a counter to serialise or reject
 * concurrent use according to the share option. Queue-manager details such as name, command level,
 * platform, CCSID, UID and QSG name are fetched once, from the connection or from a parent handle,
 * and then cached. updateHconn later publishes the handle, or a fixed sentinel for values 0 and
 * -1, back to the caller's Phconn.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local
{
	/// <summary>
	/// Implements the Hconn handle for local bindings; its monitors and counters are per instance,
	/// while the thread pool used for worker threads is shared by all instances through a static
	/// field.
	/// </summary>
	[Implements(new string[] { "com.ibm.mq.jmqi.handles.Hconn" })]
	public class LocalHconn : JmqiObject, com.ibm.mq.jmqi.handles.Hconn
	{
		// Object whose monitor guards callsInProgress; enterCall waits on it and leaveCall
		// notifies it, so both must lock this same object for the wait and notify to pair up.
		[InnerClass(null, Modifiers.Private)]
		[SourceFile("LocalHconn.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class SharedHConnLock : java.lang.Object
		{
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal LocalHconn Owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 163, 66, 111, 103, 144, 103, 146 })]
			internal SharedHConnLock(LocalHconn owner)
			{
				// The owner is set before the trace calls, so the back reference exists whether or
				// not tracing is on.
				Owner = owner;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.SharedHConnLock", "<init>()");
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.SharedHConnLock", "<init>()");
				}
			}
		}

		// Object whose monitor guards MQGETinProgressCount only, kept apart from the call lock so
		// that counting gets does not contend with enterCall and leaveCall.
		[InnerClass(null, Modifiers.Private)]
		[SourceFile("LocalHconn.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class IsInMQGetLock : java.lang.Object
		{
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal LocalHconn Owner;

			/// <summary>
			/// Constructor reachable from the enclosing class; the marker argument only selects
			/// this overload, callers pass null, and it forwards to the private constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			[LineNumberTable(170)]
			internal IsInMQGetLock(LocalHconn owner, LocalHconn.ConstructorMarker marker)
				: this(owner)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(170)]
			private IsInMQGetLock(LocalHconn owner)
			{
				Owner = owner;
			}
		}

		// Type used only to tell constructor overloads apart; its constructor throws, so it is
		// never instantiated and callers pass null where it is expected.
		[InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
		[EnclosingMethod("com.ibm.mq.jmqi.local.LocalHconn", null, null)]
		[SourceFile("LocalHconn.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class ConstructorMarker : java.lang.Object
		{
			internal ConstructorMarker()
			{
				throw null;
			}
		}

		// Identifier string written to trace once, when the class is first initialised.
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalHconn.java";

		// Pool shared by every LocalHconn; getThreadPool fills it on first use and returns the
		// same pool afterwards.
		private static JmqiThreadPool threadPool;

		// Handle value; 0 and -1 are treated specially by updateHconn, which maps them to the
		// default and unusable sentinel handles instead of this object.
		private int value_;

		// Chooses whether initialise creates a worker thread up front; isXASupported also returns
		// this flag.
		private bool useWorkerThread;

		// Thread that runs jobs for syncExec; it is created by initialise, or lazily by syncExec,
		// and closed and cleared by updateHconn when the value becomes 0 or -1.
		private JmqiWorkerThread workerThread;

		// Monitor for callsInProgress and the wait and notify in enterCall and leaveCall.
		private object sharedHConnLock;

		// Number of calls currently inside enterCall and leaveCall; both methods treat 1 as the
		// only valid in-call value.
		private int callsInProgress;

		// Share option that controls enterCall: 64 makes a second caller wait, 128 picks reason
		// 2219 for an immediate rejection, and any other value picks reason 2018.
		private int shareOption;

		private JmqiMQ mq;

		// Handle from which the queue-manager info is copied when this handle has none of its own;
		// it must be a LocalHconn, because setParent casts to that type.
		private LocalHconn parent;

		// Cached queue-manager details; the getters for name, command level, platform, CCSID, UID
		// and QSG name fill it on first use and then reuse it.
		private com.ibm.mq.jmqi.@internal.QueueManagerInfo info;

		// Queue-manager name bytes, stored and returned as the same array reference without
		// copying.
		private byte[] qmNameBytes;

		private com.ibm.mq.jmqi.system.RXPB rxpb;

		private com.ibm.mq.jmqi.system.JmqiConnectOptions jmqiConnectOptions;

		private byte[] connectionId;

		// Hex form of connectionId, recomputed by setConnectionId so the two always change
		// together.
		private string connectionIdString;

		private string originalQueueManagerName;

		private com.ibm.mq.jmqi.local.@internal.LocalProxyConsumer proxyConsumer;

		private object connectionArea;

		private LocalHconn.IsInMQGetLock isInMQGETLock;

		// Count of gets in progress, changed and read only under isInMQGETLock; it has no lower or
		// upper bound check.
		private int MQGETinProgressCount;

		// Writes the identifier to trace once, when the type is first used, and only if tracing is
		// on at that moment.
		[LineNumberTable(new byte[] { 7, 103, 155 })]
		static LocalHconn()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.LocalHconn", "static", "SCCS id", sccsid1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NoOp()
		{
		}

		// Turns any Hconn into a LocalHconn: an existing LocalHconn is returned unchanged, the
		// default-handle sentinel yields a new handle with value 0, and any other handle yields a
		// new handle with value -1 from the two-argument constructor. Each new handle runs
		// initialise, so it can start a worker thread and throw JmqiException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[] { 159, 43, 162, 103, 223, 7, 98, 104, 103, 98, 104, 105, 130, 168, 103, 176 })]
		public static LocalHconn getLocalHconn(JmqiEnvironment env, bool useWorkerThread, com.ibm.mq.jmqi.handles.Hconn hconn)
		{
			LocalHconn result;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.local.LocalHconn", "getLocalHconn(JmqiEnvironment,boolean,Hconn)", new object[3]
				{
					env,
					java.lang.Boolean.valueOf(useWorkerThread),
					hconn
				});
			}
			// Checked first so that an existing local handle, with its counters and worker thread,
			// is reused instead of replaced.
			if (hconn is LocalHconn)
			{
				result = (LocalHconn)hconn;
			}
			else if (hconn == constants.CMQC.jmqi_MQHC_DEF_HCONN)
			{
				result = new LocalHconn(env, useWorkerThread, 0);
			}
			else
			{
				result = new LocalHconn(env, useWorkerThread);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.local.LocalHconn", "getLocalHconn(JmqiEnvironment,boolean,Hconn)", result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 182, 103, 187 })]
		public virtual byte[] getQMNameBytes()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getQMNameBytes()", "getter", qmNameBytes);
			}
			return qmNameBytes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 193, 103, 155 })]
		public virtual com.ibm.mq.jmqi.system.RXPB getRxpb()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getRxpb()", "getter", rxpb);
			}
			return rxpb;
		}

		// Runs the job synchronously on this connection's worker thread and then rethrows any
		// throwable the job recorded: an Exception or an Error is thrown as it is, and any other
		// throwable is wrapped in a RuntimeException. The worker thread is created on demand, so
		// this also works on handles built with useWorkerThread set to false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 110, 103, 250, 71, 104, 166, 108, 107, 109,
			140, 103, 178, 135, 109, 108, 103, 178, 167, 108,
			103, 178, 233, 69, 103, 144, 227, 61, 103, 112,
			130, 103, 144
		})]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException", "java.lang.Exception" })]
		public virtual void syncExec(com.ibm.mq.jmqi.system.JmqiRunnable job)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHconn", "syncExec(JmqiRunnable)", new object[1] { job });
			}
			if (workerThread == null)
			{
				initialiseWorkerThread();
			}
			// Set only after the job finished without a recorded throwable; the finally block uses
			// it to trace finallyBlock only on the exceptional path, while the normal path traces
			// it after the try, so it is logged once either way.
			bool isEntry = false;
			try
			{
				workerThread.syncExec(job);
				// The worker thread does not propagate failures itself; the job stores them in
				// jmqiRunnableException and they are raised here on the calling thread.
				if (job.jmqiRunnableException != null)
				{
					if (job.jmqiRunnableException is java.lang.Exception)
					{
						java.lang.Exception ex = (java.lang.Exception)job.jmqiRunnableException;
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalHconn", "syncExec(JmqiRunnable)", ex, 1);
						}
						throw ex;
					}
					if (job.jmqiRunnableException is java.lang.Error)
					{
						java.lang.Error ex2 = (java.lang.Error)job.jmqiRunnableException;
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalHconn", "syncExec(JmqiRunnable)", ex2, 2);
						}
						throw ex2;
					}
					java.lang.RuntimeException ex3 = new java.lang.RuntimeException(job.jmqiRunnableException);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalHconn", "syncExec(JmqiRunnable)", ex3, 3);
					}
					throw ex3;
				}
				isEntry = true;
			}
			finally
			{
				if (!isEntry && com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalHconn", "syncExec(JmqiRunnable)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalHconn", "syncExec(JmqiRunnable)");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHconn", "syncExec(JmqiRunnable)");
			}
		}

		// Marks the start of a call on this handle, holding the shared monitor throughout. With
		// share option 64 the caller waits until callsInProgress is 0; with any other option a
		// busy handle fails at once. For example, while thread A is in a call (count 1), thread B
		// with option 64 waits until A's leaveCall drops the count to 0 and notifies, then B
		// raises it to 1; with option 128 B gets reason 2219, and otherwise reason 2018.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 168, 103, 144, 109, 126, 136, 250, 71, 245,
			59, 97, 103, 209, 144, 104, 99, 103, 109, 167,
			120, 103, 147, 179, 110, 140, 103, 120, 114, 147,
			122, 103, 147, 136, 111, 103, 144
		})]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual void enterCall()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHconn", "enterCall()");
			}
			lock (sharedHConnLock)
			{
				if (shareOption == 64)
				{
					// A loop rather than a single wait, so that after waking the count is tested
					// again before going on.
					while (callsInProgress != 0)
					{
						try
						{
							java.lang.Object.instancehelper_wait(sharedHConnLock);
						}
						catch (java.lang.InterruptedException ex)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalHconn", "enterCall()", ex);
							}
						}
					}
				}
				// Reached with a non-zero count only when the option is not 64, because the
				// option-64 path leaves the loop only at 0.
				if (callsInProgress != 0)
				{
					int expected = 2;
					int arithCode = 2018;
					if (shareOption == 128)
					{
						arithCode = 2219;
					}
					JmqiException ex2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, expected, arithCode, null);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalHconn", "enterCall()", ex2, 1);
					}
					throw ex2;
				}
				// After this increment the count must be exactly 1; any other value means the
				// counter was out of step, which is reported through an FFST and thrown as reason
				// 2219.
				callsInProgress++;
				if (callsInProgress != 1)
				{
					java.util.HashMap data = new java.util.HashMap();
					data.put("callsInProgress", java.lang.Integer.valueOf(callsInProgress));
					data.put("Description", "Call lock failure. Calls already in progress");
					com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "enterCall()", "01", data, null);
					JmqiException ex3 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2219, null);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalHconn", "enterCall()", ex3, 2);
					}
					throw ex3;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHconn", "enterCall()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 213, 103, 191, 1 })]
		public virtual int getValue()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getValue()", "getter", java.lang.Integer.valueOf(value_));
			}
			return value_;
		}

		// Marks the end of a call started by enterCall: under the shared monitor the count must be
		// exactly 1, otherwise an FFST is written and a JmqiException with reason 2219 is thrown.
		// On success it drops the count to 0 and wakes one waiter, which is enough because only
		// one caller can then take the handle.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 226, 103, 144, 109, 108, 102, 119, 113, 114,
			153, 103, 145, 135, 142, 107, 111, 103, 144
		})]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual void leaveCall()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHconn", "leaveCall()");
			}
			lock (sharedHConnLock)
			{
				if (callsInProgress != 1)
				{
					java.util.HashMap data = new java.util.HashMap();
					data.put("callsInProgress", java.lang.Integer.valueOf(callsInProgress));
					data.put("Description", "Call lock failure. Too many calls in progress");
					com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "leaveCall()", "01", data, null);
					JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2219, null);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalHconn", "leaveCall()", ex);
					}
					throw ex;
				}
				callsInProgress--;
				// notify must run while holding the monitor; it releases a thread blocked in
				// enterCall's wait loop under share option 64.
				java.lang.Object.instancehelper_notify(sharedHConnLock);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHconn", "leaveCall()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 103, 103, 187 })]
		public virtual com.ibm.mq.jmqi.local.@internal.LocalProxyConsumer getProxyConsumer()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getProxyConsumer()", "getter", proxyConsumer);
			}
			return proxyConsumer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 171, 103, 182, 103 })]
		public virtual void setQMNameBytes(byte[] qmgrNameBytes)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "setQMNameBytes(byte [ ])", "setter", qmgrNameBytes);
			}
			qmNameBytes = qmgrNameBytes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 125, 103, 182, 103 })]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual void setOriginalQueueManagerName(string name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "setOriginalQueueManagerName(String)", "setter", name);
			}
			originalQueueManagerName = name;
		}

		// Records the connection's JmqiMQ and passes the handle back through phconn. When the
		// value is 0 or -1 an existing worker thread is closed and dropped; if close throws, the
		// error is traced and ignored and the thread reference is kept. The value then chooses
		// what phconn receives: 0 gives the default-handle sentinel, -1 the unusable sentinel, and
		// any other value this object.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 58, 103, 222, 135, 107, 215, 107, 249, 72,
			226, 58, 97, 103, 241, 75, 98, 151, 102, 130,
			102, 130, 130, 122, 103, 144
		})]
		public virtual void updateHconn(LocalMQ mqInstance, com.ibm.mq.jmqi.handles.Phconn phconn)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHconn", "updateHconn(LocalMQ,Phconn)", new object[2] { mqInstance, phconn });
			}
			setMq(mqInstance);
			if (workerThread != null)
			{
				// Only the values 0 and -1 close the worker thread; every other value leaves it
				// running for later syncExec calls.
				switch (value_)
				{
				case -1:
				case 0:
				{
					try
					{
						workerThread.close();
						workerThread = null;
					}
					catch (JmqiException ex)
					{
						JmqiException ex2 = ex;
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalHconn", "updateHconn(LocalMQ,Phconn)", ex2);
						}
					}
					break;
				}
				}
			}
			// Order of the cases does not matter, since each case ends with break and default
			// covers every value except 0 and -1.
			switch (value_)
			{
			default:
				phconn.setHconn(this);
				break;
			case 0:
				phconn.setHconn(constants.CMQC.jmqi_MQHC_DEF_HCONN);
				break;
			case -1:
				phconn.setHconn(constants.CMQC.jmqi_MQHC_UNUSABLE_HCONN);
				break;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHconn", "updateHconn(LocalMQ,Phconn)");
			}
		}

		// Returns the queue-manager name, fetching the info on first use: from the connection
		// through JmqiTools when there is no parent, otherwise by copying the parent's cached
		// info; later calls use the cached copy without another fetch.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 92, 104, 104, 120, 130, 177, 140, 103, 150 })]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual string getName()
		{
			if (info == null)
			{
				if (parent == null)
				{
					info = com.ibm.mq.jmqi.@internal.JmqiTools.getQueueManagerInfo(env, mq, this);
				}
				else
				{
					info = parent.getInfo();
				}
			}
			string name = info.getName();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getName()", "getter", name);
			}
			return name;
		}

		// Adds one to the get-in-progress count under its own lock; callers pair it with
		// decrementMQGETinProgressCounter.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 75, 109, 110, 103, 223, 1, 111
		})]
		public virtual void incrementMQGETinProgressCounter()
		{
			lock (isInMQGETLock)
			{
				MQGETinProgressCount++;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "incrementMQGETinProgressCounter()", "Incrementing counter to: ", java.lang.Integer.toString(MQGETinProgressCount));
				}
			}
		}

		// Subtracts one under the same lock; nothing stops the count from going below zero if
		// calls are unpaired.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 87, 109, 110, 103, 223, 1, 111
		})]
		public virtual void decrementMQGETinProgressCounter()
		{
			lock (isInMQGETLock)
			{
				MQGETinProgressCount--;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "decrementMQGETinProgressCounter()", "Decrementing counter to: ", java.lang.Integer.toString(MQGETinProgressCount));
				}
			}
		}

		// Sets the option enterCall reads; it is not guarded by the call lock, so it should be set
		// before calls begin.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 249, 103, 187, 135 })]
		public virtual void setShareOption(int shareOption)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "setShareOption(int)", "setter", java.lang.Integer.valueOf(shareOption));
			}
			this.shareOption = shareOption;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 92, 103, 182, 103 })]
		public virtual void setJmqiConnectOpts(com.ibm.mq.jmqi.system.JmqiConnectOptions options)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "setJmqiConnectOpts(JmqiConnectOptions)", "setter", options);
			}
			jmqiConnectOptions = options;
		}

		// Accepts any Hconn but casts it to LocalHconn, so a handle of another type fails the cast
		// here rather than later in getName and the related getters.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 5, 103, 150, 108
		})]
		public virtual void setParent(com.ibm.mq.jmqi.handles.Hconn parent)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "setParent(Hconn)", "setter", parent);
			}
			this.parent = (LocalHconn)parent;
		}

		// Stores the identifier as given and refreshes its hex string at once, so
		// getConnectionIdAsString always matches the last array set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 26, 103, 182, 103, 108 })]
		public virtual void setConnectionId(byte[] connectionId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "setConnectionId(byte [ ])", "setter", connectionId);
			}
			this.connectionId = connectionId;
			connectionIdString = com.ibm.mq.jmqi.@internal.JmqiTools.arrayToHexString(connectionId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 238, 103, 150, 103 })]
		public virtual void setRxpb(com.ibm.mq.jmqi.system.RXPB rxpb)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "setRxpb(RXPB)", "setter", rxpb);
			}
			this.rxpb = rxpb;
		}

		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 113, 103, 187 })]
		public virtual string getOriginalQueueManagerName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getOriginalQueueManagerName()", "getter", originalQueueManagerName);
			}
			return originalQueueManagerName;
		}

		// Returns the unit-of-work id from the connect options, or -1 when no options have been
		// set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 203, 104, 108, 130, 131, 103, 187 })]
		public virtual long getWASLocalWOWD()
		{
			long num = ((jmqiConnectOptions != null) ? jmqiConnectOptions.getWASLocalUOWID() : (-1));
			long result = num;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getWASLocalWOWD()", "getter", java.lang.Long.valueOf(result));
			}
			return result;
		}

		// Reads the count under the same lock used to change it, so it returns a value that was
		// fully written.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			127, 109, 103, 223, 1, 108
		})]
		public virtual int getMQGETinProgressCount()
		{
			lock (isInMQGETLock)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getMQGETinProgressCount()", "MQGETinProgressCount is set to: ", java.lang.Integer.toString(MQGETinProgressCount));
				}
				return MQGETinProgressCount;
			}
		}

		// Copies the current unit-of-work id from the connect options into the RXPB before
		// returning it, so each call reflects the latest id; with no options the RXPB is returned
		// unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 223, 104, 108, 172, 103, 155 })]
		public virtual com.ibm.mq.jmqi.system.RXPB getUpdatedRxpb()
		{
			if (jmqiConnectOptions != null)
			{
				long wASLocalUOWID = jmqiConnectOptions.getWASLocalUOWID();
				rxpb.setWasTranId(wASLocalUOWID);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getUpdatedRxpb()", "getter", rxpb);
			}
			return rxpb;
		}

		// Completes construction: starts a worker thread if the flag asks for one, creates the
		// RXPB and a proxy consumer tied to this handle. The environment must be a
		// JmqiSystemEnvironment, since it is cast to that type to create the RXPB.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 177, 103, 144, 104, 198, 108, 108, 152, 103,
			146
		})]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		private void initialise()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHconn", "initialise()");
			}
			if (useWorkerThread)
			{
				initialiseWorkerThread();
			}
			com.ibm.mq.jmqi.system.JmqiSystemEnvironment jmqiSystemEnvironment = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env;
			rxpb = jmqiSystemEnvironment.newRXPB();
			// Called before the proxy consumer is constructed, as the constructor call follows it
			// directly.
			com.ibm.mq.jmqi.local.@internal.LocalProxyConsumer.InitProxyConsumerMarker();
			proxyConsumer = new com.ibm.mq.jmqi.local.@internal.LocalProxyConsumer(env, this, null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHconn", "initialise()");
			}
		}

		// Creates a worker thread from the environment and hands it to the shared pool, which runs
		// it; the reference kept in workerThread is what syncExec and updateHconn later use.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 196, 103, 144, 108, 113, 140, 103, 146 })]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		private void initialiseWorkerThread()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHconn", "initialiseWorkerThread()");
			}
			JmqiThreadPool jmqiThreadPool = getThreadPool(env);
			workerThread = env.newJmqiWorkerThread();
			jmqiThreadPool.enqueue(workerThread);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHconn", "initialiseWorkerThread()");
			}
		}

		// Returns the pool shared by all handles; only the first call's environment supplies it,
		// and later calls ignore their argument once the static field is set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 106, 103, 185, 103, 176, 103, 180 })]
		private static JmqiThreadPool getThreadPool(JmqiEnvironment environment)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.local.LocalHconn", "getThreadPool(JmqiEnvironment)", new object[1] { environment });
			}
			if (threadPool == null)
			{
				threadPool = environment.getThreadPoolFactory().getThreadPool();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.local.LocalHconn", "getThreadPool(JmqiEnvironment)", threadPool);
			}
			return threadPool;
		}

		// Builds a handle with the given value; the locks, counters and identity fields are set
		// before the trace and before initialise, so the lock objects exist by the time a worker
		// thread or proxy consumer is created.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 81, 98, 233, 159, 106, 204, 199, 231, 95,
			231, 70, 231, 70, 231, 87, 205, 231, 160, 73,
			103, 191, 13, 103, 103, 134, 103, 146
		})]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		protected internal LocalHconn(JmqiEnvironment env, bool useWorkerThread, int value)
			: base(env)
		{
			sharedHConnLock = new SharedHConnLock(this);
			callsInProgress = 0;
			shareOption = 0;
			connectionId = null;
			connectionIdString = null;
			originalQueueManagerName = null;
			isInMQGETLock = new IsInMQGetLock(this, null);
			MQGETinProgressCount = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHconn", "<init>(JmqiEnvironment,boolean,int)", new object[3]
				{
					env,
					java.lang.Boolean.valueOf(useWorkerThread),
					java.lang.Integer.valueOf(value)
				});
			}
			value_ = value;
			this.useWorkerThread = useWorkerThread;
			// Runs last, after value_ and useWorkerThread are set, because initialise reads the
			// worker-thread flag.
			initialise();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHconn", "<init>(JmqiEnvironment,boolean,int)");
			}
		}

		// Same as the three-argument constructor but fixes the value at -1, which updateHconn
		// later maps to the unusable handle.
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 75, 98, 233, 159, 82, 204, 199, 231, 95,
			231, 70, 231, 70, 231, 87, 205, 231, 160, 97,
			103, 191, 4, 103, 103, 134, 103, 146
		})]
		protected internal LocalHconn(JmqiEnvironment env, bool useWorkerThread)
			: base(env)
		{
			sharedHConnLock = new SharedHConnLock(this);
			callsInProgress = 0;
			shareOption = 0;
			connectionId = null;
			connectionIdString = null;
			originalQueueManagerName = null;
			isInMQGETLock = new IsInMQGetLock(this, null);
			MQGETinProgressCount = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHconn", "<init>(JmqiEnvironment,boolean)", new object[2]
				{
					env,
					java.lang.Boolean.valueOf(useWorkerThread)
				});
			}
			value_ = -1;
			this.useWorkerThread = useWorkerThread;
			initialise();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHconn", "<init>(JmqiEnvironment,boolean)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 146, 103, 150, 135 })]
		public virtual void setMq(JmqiMQ mq)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "setMq(JmqiMQ)", "setter", mq);
			}
			this.mq = mq;
		}

		// Returns the cached info without fetching it; a child handle calls this on its parent, so
		// it gives null if the parent has not fetched its info yet.
		[LineNumberTable(new byte[] { 163, 14, 103, 155 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.ibm.mq.jmqi.@internal.QueueManagerInfo getInfo()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getInfo()", "getter", info);
			}
			return info;
		}

		// Changes only the stored value; an existing worker thread is closed only on the next
		// updateHconn call, and only when the new value is 0 or -1.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 225, 103, 187, 135 })]
		public virtual void setValue(int value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "setValue(int)", "setter", java.lang.Integer.valueOf(value));
			}
			value_ = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 237, 103, 191, 1 })]
		public virtual int getShareOption()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getShareOption()", "getter", java.lang.Integer.valueOf(shareOption));
			}
			return shareOption;
		}

		// Formats the value as hex with a 0x prefix; for example, -1 gives "0xffffffff" and 0
		// gives "0x0".
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 17, 127, 6 })]
		public override string toString()
		{
			return new java.lang.StringBuilder().append("0x").append(java.lang.Integer.toHexString(value_)).toString();
		}

		// Returns the command level, using the same lazy fetch-or-copy-from-parent of the info as
		// getName.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 2, 104, 104, 120, 130, 177, 108, 103, 187 })]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual int getCmdLevel()
		{
			if (info == null)
			{
				if (parent == null)
				{
					info = com.ibm.mq.jmqi.@internal.JmqiTools.getQueueManagerInfo(env, mq, this);
				}
				else
				{
					info = parent.getInfo();
				}
			}
			int num = info.getCommandLevel();
			int result = num;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getCmdLevel()", "getter", java.lang.Integer.valueOf(result));
			}
			return result;
		}

		// Returns the platform from the cached info, fetching it first as getName does when it has
		// not been loaded.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 23, 103, 144, 104, 104, 120, 130, 177, 140, 103, 182 })]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual int getPlatform()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHconn", "getPlatform()");
			}
			if (info == null)
			{
				if (parent == null)
				{
					info = com.ibm.mq.jmqi.@internal.JmqiTools.getQueueManagerInfo(env, mq, this);
				}
				else
				{
					info = parent.getInfo();
				}
			}
			int platform = info.getPlatform();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHconn", "getPlatform()", java.lang.Integer.valueOf(platform));
			}
			return platform;
		}

		// Returns the CCSID from the cached info, loading it on first use in the same way as
		// getName.
		[LineNumberTable(new byte[] { 162, 49, 104, 104, 120, 130, 177, 140, 103, 187 })]
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getCcsid()
		{
			if (info == null)
			{
				if (parent == null)
				{
					info = com.ibm.mq.jmqi.@internal.JmqiTools.getQueueManagerInfo(env, mq, this);
				}
				else
				{
					info = parent.getInfo();
				}
			}
			int num = info.getCcsid();
			int result = num;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getCcsid()", "getter", java.lang.Integer.valueOf(result));
			}
			return result;
		}

		// Returns the UID from the cached info, loading it on first use in the same way as
		// getName.
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 71, 104, 104, 120, 130, 177, 140, 103, 150 })]
		public virtual string getUid()
		{
			if (info == null)
			{
				if (parent == null)
				{
					info = com.ibm.mq.jmqi.@internal.JmqiTools.getQueueManagerInfo(env, mq, this);
				}
				else
				{
					info = parent.getInfo();
				}
			}
			string uid = info.getUid();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getUid()", "getter", uid);
			}
			return uid;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 136, 103, 155 })]
		public virtual JmqiMQ getMq()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getMq()", "getter", mq);
			}
			return mq;
		}

		// Reports XA support as the worker-thread flag, so a handle built without a worker thread
		// reports false even if syncExec later creates one.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 160, 103, 191, 1 })]
		public virtual bool isXASupported()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "isXASupported()", "getter", java.lang.Boolean.valueOf(useWorkerThread));
			}
			return useWorkerThread;
		}

		// Always returns -1 for this handle type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 248, 103, 187 })]
		public virtual int getNumberOfSharingConversations()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getNumberOfSharingConversations()", "getter", java.lang.Integer.valueOf(-1));
			}
			return -1;
		}

		// Always returns -1 for this handle type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 3, 103, 187 })]
		public virtual int getFapLevel()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getFapLevel()", "getter", java.lang.Integer.valueOf(-1));
			}
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 39, 103, 187 })]
		public virtual byte[] getConnectionId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getConnectionId()", "getter", connectionId);
			}
			return connectionId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 51, 103, 187 })]
		public virtual string getConnectionIdAsString()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getConnectionIdAsString()", "getter", connectionIdString);
			}
			return connectionIdString;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 81, 103, 187 })]
		public virtual com.ibm.mq.jmqi.system.JmqiConnectOptions getJmqiConnectOpts()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getJmqiConnectOpts()", "getter", jmqiConnectOptions);
			}
			return jmqiConnectOptions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 117, 103, 187 })]
		public virtual object getConnectionArea()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getConnectionArea()", "getter", connectionArea);
			}
			return connectionArea;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 131, 103, 182, 103 })]
		public virtual void setConnectionArea(object @object)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "setConnectionArea(Object)", "setter", @object);
			}
			connectionArea = @object;
		}

		// Reports the pointer size from LocalMQ rather than from this handle, so every local
		// handle gives the same answer.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 142, 102, 103, 187 })]
		public virtual int getPointerSize()
		{
			int ptrSize = LocalMQ.getPtrSize();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getPointerSize()", "getter", java.lang.Integer.valueOf(ptrSize));
			}
			return ptrSize;
		}

		// Reflects LocalMQ's byte-swap setting; the round trip through an int gives back the same
		// boolean.
		[LineNumberTable(new byte[] { 163, 154, 102, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isByteSwap()
		{
			int swap = LocalMQ.getSwap() ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "isByteSwap()", "getter", java.lang.Boolean.valueOf(swap != 0));
			}
			return swap != 0;
		}

		// Returns the code page held by LocalMQ, the same object for every local handle.
		[LineNumberTable(new byte[] { 163, 166, 102, 103, 150 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.ibm.mq.jmqi.system.JmqiCodepage getCodePage()
		{
			com.ibm.mq.jmqi.system.JmqiCodepage cp = LocalMQ.getCp();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalHconn", "getCodePage()", "getter", cp);
			}
			return cp;
		}

		// Returns the QSG name from the cached info, loading it on first use in the same way as
		// getName, and writes no trace entry.
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 179, 104, 104, 120, 130, 177, 140 })]
		public virtual string getQsgName()
		{
			if (info == null)
			{
				if (parent == null)
				{
					info = com.ibm.mq.jmqi.@internal.JmqiTools.getQueueManagerInfo(env, mq, this);
				}
				else
				{
					info = parent.getInfo();
				}
			}
			return info.getQsgName();
		}

		// Returns UNKNOWN on every call, with no lookup on the connection.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1081)]
		public virtual com.ibm.mq.constants.QmgrSplCapability getQmgrSplCapability()
		{
			return com.ibm.mq.constants.QmgrSplCapability.UNKNOWN;
		}
	}
}
