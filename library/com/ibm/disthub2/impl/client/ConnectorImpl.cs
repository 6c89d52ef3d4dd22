/*
 * Runs the client side of one publish/subscribe broker connection. connect() opens a socket, has a
 * pluggable Security object authorize it, then reads and handles incoming frames on the calling
 * thread until a connection-grant reply sets tempTopicPrefix. After that a listener thread loops
 * receive→handleMessage, and handleMessage routes each message by kind to handlers that post reply
 * statuses into the outReqs tracking table. Caller threads send tracked control requests and block
 * in waitFor until postTrack wakes them. The outReqs and responseHolders tables, lastException and
 * the subscription tables are guarded by this object's monitor. The first failure is recorded by
 * setException, which wakes waiters; checkException then closes the socket and rethrows that
 * failure from the next send or wait.
 */
#undef DEBUG
namespace com.ibm.disthub2.impl.client {

using System.Threading;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

using java.net;
using com.ibm.disthub2.impl.util;
using java.io;
using com.ibm.disthub2.spi;
using java.util;
using com.ibm.disthub2.impl.formats;
using java.lang;
using com.ibm.disthub2.client;
using Schema = com.ibm.disthub2.impl.formats.Schema;

public partial class ConnectorImpl:PropagationContext, Connector, global::java.lang.Runnable, LogConstants, BuildConstants, ClientExceptionConstants, ExceptionConstants, Envelop.Constants
{
	/// <summary>
	/// Has an empty body, so calling it has no effect.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName] public static void tx() { }
	/// <summary>
	/// Trace sink for the whole class. Throughout, level 32 guards the entry traces, level 64 the
	/// exit traces and level 16 the detail notes.
	/// </summary>
	private static DebugObject debug;

	/// <summary>
	/// Set only at the end of a successful initialize, under the class lock. Later calls to
	/// initialize then return at once.
	/// </summary>
	private static bool initialized;

	/// <summary>
	/// Priority 4 is the value newControlMessage, newNormalMessage and the feature-exchange reply
	/// pass as newMessage's third argument, which lands in byte field 2.
	/// </summary>
	protected internal const int DEFAULT_PRIORITY = 4;

	/// <summary>
	/// The prebuilt ping and not-understood replies carry priority 40. handleMessage does not count
	/// incoming messages with this priority toward rwfm.
	/// </summary>
	internal const int CONTROL_PRIORITY = 40;

	/// <summary>
	/// The negative statuses below come back from the broker through waitFor.
	/// subscribeInternalReqReply turns each one into a MinimalIOException that carries the same
	/// code, and a positive status is the new subscription id.
	/// </summary>
	public const int ERROR_CONNECTION_DROPPED = -5;

	public const int ERROR_SUBSCRIBE_NOT_AUTHORIZED = -7;

	public const int ERROR_INVALID_SUBJECT_SYNTAX = -15;

	public const int ERROR_INVALID_QUERY_SYNTAX = -16;

	public const int ERROR_INVALID_SUBSCRIPTION_MODE = -17;

	public const int ERROR_SECURITY_GENERAL = -18;

	public const int ERROR_DURSVC_TMP_UNAVAILABLE = -19;

	public const int ERROR_INVALID_RECONNID = -20;

	public const int ERROR_PFS_PROBLEM = -21;

	public const int ERROR_INVALID_CPID = -22;

	public const int ERROR_DUPLICATE_CPID = -23;

	public const int ERROR_ILLEGAL_STATE = -24;

	public const int ERROR_DS_NOT_EXIST = -25;

	public const int ERROR_NO_MATCHSPACE = -26;

	public const int ERROR_NO_DURCON = -27;

	public const int ERROR_BROKER_ERROR = -28;

	public const int ERROR_NONJMS_TOPIC = -29;

	public const int ERROR_CONNMON_TIMEOUT = -30;

	/// <summary>
	/// handleError gives this code its own reason text. Every other error code gets a generic one.
	/// </summary>
	public const int ERROR_MIN_MAXEXCEEDED = -31;

	protected internal Socket socket;

	/// <summary>
	/// A null reader marks the connection as finished. run() stops looping, close() returns at
	/// once, and checkException and close are what set it to null.
	/// </summary>
	private global::com.ibm.disthub2.impl.util.SegmentReader rdr;

	/// <summary>
	/// Written only inside the synchronized send(MessageHandle), so frames from different threads
	/// never interleave.
	/// </summary>
	private global::java.io.OutputStream outStream;

	protected internal Listener listener;

	protected internal SubscriptionListener sublistener;

	protected internal Dispatcher dispatcher;

	/// <summary>
	/// Holds only the first failure. setException ignores later ones, and checkException and
	/// waitFor test it to decide whether to tear down and throw.
	/// </summary>
	protected internal global::java.lang.Exception lastException;

	protected internal Security security;

	/// <summary>
	/// Null until handleConnGrant runs, and connect blocks until it is set. Temporary topic names
	/// are built from it, and subscribeInternalReqReply uses it to reject temporary topics that
	/// belong to another connection.
	/// </summary>
	protected internal string tempTopicPrefix;

	/// <summary>
	/// Built once in connect and sent again for every incoming message of kind 2.
	/// </summary>
	protected internal MessageHandle pingReply;

	/// <summary>
	/// Built once in connect and sent for any incoming message kind that handleMessage does not
	/// recognize.
	/// </summary>
	protected internal MessageHandle notUnderstood;

	/// <summary>
	/// Seeded in handleConnGrant with the grant's field 37 in the high 32 bits. send then
	/// increments it before stamping each outgoing message of kind 1.
	/// </summary>
	protected internal long messageId;

	/// <summary>
	/// Zero-length array that newMessage writes into field 0 of every message it builds.
	/// </summary>
	private static byte[] empty;

	/// <summary>
	/// True when the release returned by authorize is below 65538. The durable, persistent,
	/// checkpoint and identity operations refuse to run when it is set, and subscribe accepts only
	/// mode 1.
	/// </summary>
	protected internal bool pre1_2;

	/// <summary>
	/// Starts at 1. connect replaces it with the interp value of the ReleaseTable entry whose
	/// release matches the broker, and send passes it to reEncode for every outgoing message.
	/// </summary>
	private short interpId;

	/// <summary>
	/// Tracking table indexed by tracking number. 0 means a free slot, -1 means a request still
	/// waiting for its reply, and any other value is the reply status. getTrackingNumber never
	/// hands out slot 0, and newControlMessage treats 0 as "no tracking number".
	/// </summary>
	protected internal int[] outReqs;

	/// <summary>
	/// connect sizes outReqs and responseHolders with the literal 8, which matches this value.
	/// getTrackingNumber doubles both tables when they fill.
	/// </summary>
	protected internal const int NUM_OUTREQS = 8;

	/// <summary>
	/// Parallel to outReqs. A request leaves an object in its slot for the reply handler to use,
	/// such as the SubscriptionInfo that completeSubscribe fills in. A reply handler can also leave
	/// a result for the waiting caller, such as the query strings from extractQueryResults.
	/// </summary>
	protected internal object[] responseHolders;

	/// <summary>
	/// Filled by the static constructor with the Class objects for String, String and BaseConfig,
	/// in that order.
	/// </summary>
	private static Class[] consArgs;

	/// <summary>
	/// Listener thread running run(). It exists only when connect was asked to start threads, and
	/// close stops it.
	/// </summary>
	protected internal global::java.lang.Thread lThread;

	/// <summary>
	/// ConnectionMonitor thread. connect starts it only when CLIENT_PING_INTERVAL is above zero.
	/// </summary>
	protected internal global::java.lang.Thread connMon;

	/// <summary>
	/// Written with Volatile.Write in the constructors and in connect. receive and run copy it into
	/// lastMRTime.
	/// </summary>
	internal long pingClock;

	/// <summary>
	/// Holds the value pingClock had when the last message arrived.
	/// </summary>
	internal long lastMRTime;

	/// <summary>
	/// Reset to 0 each time a message arrives, both in receive and in run.
	/// </summary>
	internal int pingCnt;

	/// <summary>
	/// True from construction until connectionDropped or close clears it. isActive reports it.
	/// </summary>
	protected internal bool active;

	public BaseConfig baseConfig;

	/// <summary>
	/// Maps each non-temporary topic name to one shared TopicImpl, so a topic's properties are
	/// requested from the broker only until they are set.
	/// </summary>
	protected internal global::com.ibm.disthub2.impl.util.FastHashtable topicCache;

	/// <summary>
	/// Statuses from a persistent publish reply, checked as literals in send(Message): 100 is
	/// success, 101 is a failure and 102 means the feature is not enabled.
	/// </summary>
	public const int LOGGING_SUCCESS = 100;

	public const int LOGGING_FAILURE = 101;

	public const int LOGGING_NOTENABLED = 102;

	protected internal string clientId;

	protected internal string publisherId;

	/// <summary>
	/// Holds only mode-4 subscriptions, keyed by reconnId. completeSubscribe adds entries and
	/// removeSubscription drops them.
	/// </summary>
	protected internal Hashtable allDurableSubs;

	/// <summary>
	/// Holds every completed subscription, keyed by an Integer of its subid. Incoming messages,
	/// gaps and silence notices look subscriptions up here.
	/// </summary>
	public Hashtable allSubs;

	protected internal bool durable_connection;

	protected internal bool have_matchspace;

	/// <summary>
	/// Listener object passed to the public constructor. connect casts it to SubscriptionListener
	/// for a durable connection and to Listener otherwise, so the wrong kind fails there with a
	/// cast error.
	/// </summary>
	protected internal object hear;

	/// <summary>
	/// Loaded by reflection in allocateMatchSupport. While have_matchspace is true, subscriptions
	/// are registered here and incoming messages are matched on the client.
	/// </summary>
	public MinimalMatchMaker match;

	protected internal global::com.ibm.disthub2.impl.util.FeatureSet features;

	/// <summary>
	/// featureExchangeComplete clears this flag. waitForFeatureExchange keeps waiting while it is
	/// set.
	/// </summary>
	private bool inFeatureExchange;

	/// <summary>
	/// Cached by hostandportString the first time it is built, then returned unchanged.
	/// </summary>
	private string happy;

	/// <summary>
	/// End of the receive window last reported to the broker. advanceRecvWindow raises it after
	/// sending each window update.
	/// </summary>
	private long rwr;

	/// <summary>
	/// Count of received messages whose priority is not CONTROL_PRIORITY. handleMessage increments
	/// it under this object's lock.
	/// </summary>
	private long rwfm;

	/// <summary>
	/// A value of 0 turns off receive-window updates, because advanceRecvWindow sends one only when
	/// this is positive.
	/// </summary>
	private int maxWindowSize;

	/// <summary>
	/// Filled lazily by classForName through the ?? pattern wherever these fields are used.
	/// </summary>
	internal static Class stringClass;

	internal static Class baseConfigClass;

	internal static Class connectorImplClass;

	static ConnectorImpl()
	{
		debug = new DebugObject("ConnectorImpl");
		initialized = false;
		empty = new byte[0];
		// The first two entries are the same cached String class, and the third is BaseConfig.
		Class[] array = new Class[3];
		array[0] = stringClass ?? (stringClass = classForName("java.lang.String"));
		array[1] = stringClass ?? (stringClass = classForName("java.lang.String"));
		array[2] = baseConfigClass ?? (baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"));
		consArgs = array;
	}

	/// <summary>
	/// Turns the checked ClassNotFoundException into a NoClassDefFoundError. This lets the lazy ??
	/// initializers call it inside expressions.
	/// </summary>
	internal static global::java.lang.Class classForName(string name)
	{
		try
		{
			return Class.forName(name);
		}
		catch (ClassNotFoundException ex)
		{
			string message = ex.getMessage();
			throw new NoClassDefFoundError(message);
		}
	}

	/// <summary>
	/// Same as the two-argument form with no applet.
	/// </summary>
	public static void initialize(global::java.lang.Class c)
	{
		ConnectorImpl.initialize(c, null);
	}

	/// <summary>
	/// One-time process setup, serialized by locking the ConnectorImpl Class object. In order it
	/// installs an exception translator, starts a log recorder, configures BaseConfig and refreshes
	/// the debug state. If the optional translator or recorder classes fail to load, the error is
	/// swallowed and setup continues without them.
	/// </summary>
	public static void initialize(global::java.lang.Class c, global::java.applet.Applet a)
	{
		lock (connectorImplClass ?? (connectorImplClass = classForName("com.ibm.disthub2.impl.client.ConnectorImpl")))
		{
			if (initialized)
			{
				return;
			}
			// A translator that is already installed is kept. The default one is created only when
			// none is set.
			if (!ExceptionBuilder.isTranslatorSet())
			{
				try
				{
					ClientTranslate translator = (ClientTranslate)Class.forName("com.ibm.disthub2.impl.client.DefaultClientTranslate").newInstance();
					ExceptionBuilder.setTranslator(translator);
				}
				catch (global::System.Exception x) when (ikvm.runtime.Util.mapException(x) is global::java.lang.Exception)
				{
				}
			}
			if (ClientServices.logRecorder == null)
			{
				try
				{
					ClientServices.logRecorder = (LogRecorder)Class.forName("com.ibm.disthub2.impl.client.ClientLogRecorder").newInstance();
				}
				catch (global::System.Exception x) when (ikvm.runtime.Util.mapException(x) is global::java.lang.Exception)
				{
				}
			}
			if (ClientServices.logRecorder != null)
			{
				Logger.start();
				// If starting the recorder fails, stopping it is attempted and then it is dropped,
				// so later code sees logRecorder as null. Logger.start() has already run by then.
				try
				{
					ClientServices.logRecorder.locked();
					ClientServices.logRecorder.start();
					Logger.connect();
				}
				catch (global::System.Exception x) when (ikvm.runtime.Util.mapException(x) is global::java.lang.Exception)
				{
					try
					{
						ClientServices.logRecorder.stop();
					}
					catch (global::System.Exception x2) when (ikvm.runtime.Util.mapException(x2) is global::java.lang.Exception)
					{
					}
					ClientServices.logRecorder = null;
				}
			}
			BaseConfig.initialize(c, a);
			DebugState.update();
			// Set last, so an exception from BaseConfig.initialize leaves the flag false and the
			// next call repeats the setup.
			initialized = true;
		}
	}

	/// <summary>
	/// Does all connection setup while holding this object's lock. It picks the configuration,
	/// loads Security, builds a principal if none was given, opens and authorizes the socket,
	/// chooses the interp id and prepares the reader, the tracking tables and the prebuilt replies.
	/// It then handles incoming frames until the grant arrives. Only after the lock is released
	/// does it start the dispatcher, the listener thread and, optionally, the ping monitor. An
	/// IOException from any step propagates to the constructor.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	private void connect(string family, string host, int port, string user, string password, Principal principal, bool startThreads, BaseConfig config)
	{
		int num = (startThreads ? 1 : 0);
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "ConnectorImpl", family, host, new Integer(port), principal, user, listener, new Boolean(num != 0));
		}
		lock (this)
		{
			if (config != null)
			{
				baseConfig = config;
			}
			else
			{
				baseConfig = BaseConfig.getBaseConfig();
			}
			// A static flag, so the first connect freezes BaseConfig for every connection in the
			// process.
			BaseConfig.noMoreChanges = true;
			getSecurity(user, password);
			// The public constructor always passes null here, so the principal comes from the user
			// name and password.
			if (principal == null)
			{
				principal = security.createPrincipal(user, password);
			}
			if (durable_connection)
			{
				sublistener = (SubscriptionListener)hear;
				// A durable connection always gets client-side matching. allocateMatchSupport
				// throws IOException if the matchmaker cannot be loaded.
				allocateMatchSupport();
			}
			else
			{
				listener = (Listener)hear;
			}
			socket = global::com.ibm.disthub2.impl.net.SocketFamilyManager.createSocket(family, host, port, baseConfig);
			if (baseConfig.ENABLE_TCP_NODELAY)
			{
				// If the socket cannot take TCP_NODELAY, the SocketException is ignored and the
				// connection continues with the default setting.
				try
				{
					socket.setTcpNoDelay(true);
				}
				catch (SocketException)
				{
				}
			}
			// authorize returns the broker's release. A release below 65538 marks the connection
			// pre1_2, and the loop below maps the release to an interp id.
			releaseVersion = security.authorize(socket, principal);
			pre1_2 = (releaseVersion < 65538);
			// Linear scan of ReleaseTable. If no entry matches, interpId keeps the value 1 set in
			// the constructor.
			for (int num2 = 0; num2 < ReleaseTable.ij.Length; num2++)
			{
				if (ReleaseTable.ij[num2].release == releaseVersion)
				{
					interpId = ReleaseTable.ij[num2].interp;
					break;
				}
			}
			outStream = socket.getOutputStream();
			rdr = new global::com.ibm.disthub2.impl.util.SimplestSegmentReader(socket.getInputStream(), baseConfig.EXPECTED_MESSAGE_SIZE);
			// Passes the reader the configured maximum message size plus its extra allowance.
			rdr.setParms(-13647, baseConfig.MAX_MESSAGE_SIZE + baseConfig.MESSAGE_SIZE_EXTRA_ALLOWANCE);
			// The reader is armed before the first get. receive re-arms it after every message.
			rdr.prepGet(null);
			outReqs = new int[8];
			responseHolders = new object[8];
			pingReply = newMessage(3, "", 40);
			notUnderstood = newMessage(9, "", 40);
			notUnderstood.setInt(46, 65538);
			// Runs on the calling thread before any listener exists, and every frame that arrives
			// first is handled normally. Only handleConnGrant sets the prefix. If the stream ends
			// first, receive throws EOFException and the connection fails.
			while (tempTopicPrefix == null)
			{
				handleMessage(receive());
			}
		}

		// When threads are not requested, no dispatcher or listener thread is created. In that
		// case connectionDropped reports nothing, and nothing reads the socket once this method
		// returns.
		if (num != 0)
		{
			if (durable_connection)
			{
				dispatcher = new Dispatcher(sublistener, this);
			}
			else
			{
				dispatcher = new Dispatcher(listener, this);
			}
			// The dispatcher starts before the listener thread, so run() never finds the
			// dispatcher missing when newMessageForClient enqueues a message.
			DoPrivileged.createAndStartThread(dispatcher, true);
			lThread = DoPrivileged.createAndStartThread(this, false);
		}
		long clientPingInterval = baseConfig.CLIENT_PING_INTERVAL;
		if (clientPingInterval > 0L)
		{
			// pingClock is reset just before the monitor starts, so the connection setup time does
			// not count as idle time.
			Volatile.Write(ref pingClock, java.lang.System.currentTimeMillis());
			connMon = DoPrivileged.createAndStartThread(new ConnectionMonitor(this), true);
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "ConnectorImpl");
		}
	}

	/// <summary>
	/// Argument mapping as passed to connect: str1 is the socket family, str2 the host, i the port,
	/// str3 and str4 the user and password, b1 whether to start threads, bc the configuration (null
	/// means the global one), and b2 whether the connection is durable. durable_connection and hear
	/// are assigned before connect runs because connect reads both of them.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public ConnectorImpl(string str1, string str2, int i, string str3, string str4, Listener l, bool b1, BaseConfig bc, bool b2)
	{
		int num = (b2 ? 1 : 0);
		int num2 = (b1 ? 1 : 0);
		interpId = 1;
		Volatile.Write(ref pingClock, java.lang.System.currentTimeMillis());
		pingCnt = 0;
		active = true;
		topicCache = new FastHashtable();
		clientId = null;
		publisherId = null;
		allDurableSubs = new Hashtable();
		allSubs = new Hashtable();
		durable_connection = false;
		have_matchspace = false;
		features = new FeatureSet();
		happy = null;
		rwr = 0L;
		rwfm = 0L;
		durable_connection = num != 0;
		have_matchspace = false;
		hear = l;
		connect(str1, str2, i, str3, str4, null, num2 != 0, bc);
	}

	/// <summary>
	/// Creates the Security object once, by reflection, from the class named in
	/// CLIENT_SECURITY_IMPL, calling its constructor that takes a BaseConfig with the current
	/// baseConfig. For that reason baseConfig must be set first, as connect does. Java exceptions
	/// are wrapped in an IOException with a reason string, and other exceptions are rethrown
	/// unchanged.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	private Security getSecurity(string user, string password)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "getSecurity");
		}
		if (security == null)
		{
			try
			{
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "getSecurity", new StringBuffer().append("Loading impl: ").append(BaseConfig.CLIENT_SECURITY_IMPL).toString());
				}
				security = (Security)Class.forName(BaseConfig.CLIENT_SECURITY_IMPL).getConstructor(new Class[]
				{
					baseConfigClass ?? (baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"))
				}).newInstance(new object[]
				{
					baseConfig
				});
			}
			catch (global::System.Exception x)
			{
				global::java.lang.Exception ex = ikvm.runtime.Util.mapException(x) as global::java.lang.Exception;
				if (ex == null)
				{
					throw;
				}
				string message = ExceptionBuilder.buildReasonString(111981380, new object[]
				{
					new ExceptionWrapper(ex)
				});
				throw new IOException(message);
			}
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "getSecurity", security);
		}
		return security;
	}

	/// <summary>
	/// Does nothing once have_matchspace is set. Otherwise it loads MinimalMatchMakerImpl. On
	/// failure it throws IOException and have_matchspace stays false.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void allocateMatchSupport()
	{
		bool flag = have_matchspace;
		if (!flag)
		{
			try
			{
				match = (MinimalMatchMaker)Class.forName("com.ibm.disthub2.impl.client.MinimalMatchMakerImpl").newInstance();
				have_matchspace = true;
			}
			catch (global::System.Exception x) when (ikvm.runtime.Util.mapException(x) is global::java.lang.Exception)
			{
				string message = ExceptionBuilder.buildReasonString(713132917, null);
				throw new IOException(message);
			}
		}
	}

	/// <summary>
	/// Builds an outgoing message with i1 as the message kind (choice 149), str in field 4 and i2
	/// as the priority byte in field 2. The other header fields start at zero, false or the empty
	/// array. Example: newMessage(3, "", 40) is the prebuilt ping reply.
	/// </summary>
	protected internal static MessageHandle newMessage(int i1, string str, int i2)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "newMessage", new Integer(i1), str, new Integer(i2));
		}
		MessageHandle messageHandle = SchemaRegistry.getMessageHandle();
		messageHandle.setByteArray(0, empty);
		messageHandle.setBoolean(1, false);
		messageHandle.setChoice(145, 0);
		messageHandle.setByte(2, (byte)i2);
		messageHandle.setBoolean(3, false);
		messageHandle.setString(4, str);
		messageHandle.setLong(5, 0L);
		messageHandle.setLong(6, 0L);
		messageHandle.setBoolean(7, false);
		messageHandle.setBoolean(8, false);
		messageHandle.setBoolean(9, false);
		messageHandle.setBoolean(10, false);
		messageHandle.setChoice(147, 1);
		messageHandle.setChoice(149, i1);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "newMessage", messageHandle);
		}
		return messageHandle;
	}

	/// <summary>
	/// Blocks until the reader returns the next frame. A null frame means the stream ended and is
	/// reported as EOFException. After each frame it re-arms the reader, stamps lastMRTime from
	/// pingClock and resets pingCnt.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual byte[] receive()
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "receive");
		}
		byte[] array = rdr.get();
		if (array == null)
		{
			string message = ExceptionBuilder.buildReasonString(-359372290, null);
			throw new EOFException(message);
		}
		rdr.prepGet(null);
		Volatile.Write(ref lastMRTime, Volatile.Read(ref pingClock));
		pingCnt = 0;
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "receive", array);
		}
		return array;
	}

	/// <summary>
	/// Decrypts and parses one incoming frame, then routes it on its kind (choice 149). Kind 1 goes
	/// to handleNormal, 2 is answered with pingReply, 3 is ignored, 4 goes to handleError, 5 to
	/// handleConnGrant, 6 raises an IOException, 7 goes to handleFeatureExchange, 8 updates the QOP
	/// and 10 goes to handleControl. Any other kind is answered with notUnderstood. An exception
	/// thrown here ends run() through setException.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual void handleMessage(byte[] barr)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "handleMessage", barr);
		}
		MessageEncrypter securityHandle = security.incoming(barr);
		MessageHandle messageHandleExplicitEncryption = SchemaRegistry.getMessageHandle(barr, securityHandle);
		// When QOP checking is on, a message is rejected if the QOP its content requires is higher
		// than the QOP stated in its frame. Both values are compared as signed bytes.
		if (baseConfig.ENABLE_QOP_SECURITY && (sbyte)security.getQop(messageHandleExplicitEncryption) > (sbyte)Framing.qop(barr))
		{
			string message = ExceptionBuilder.buildReasonString(1481488182, new object[]
			{
				new Byte(Framing.qop(barr)),
				new Byte(security.getQop(messageHandleExplicitEncryption)),
				new Integer(messageHandleExplicitEncryption.getChoice(149))
			});
			throw new IOException(message);
		}
		if (messageHandleExplicitEncryption != null)
		{
			switch (messageHandleExplicitEncryption.getChoice(149))
			{
				case 1:
					handleNormal(messageHandleExplicitEncryption);
					break;
				case 2:
					send(pingReply);
					break;
				case 3:
					break;
				case 4:
					handleError(messageHandleExplicitEncryption);
					break;
				case 5:
					handleConnGrant(messageHandleExplicitEncryption);
					break;
				case 6:
				{
					string message2 = ExceptionBuilder.buildReasonString(1024325086, null);
					throw new IOException(message2);
				}
				case 7:
					handleFeatureExchange(messageHandleExplicitEncryption);
					break;
				case 8:
					security.qopUpdate(messageHandleExplicitEncryption);
					break;
				case 10:
					handleControl(messageHandleExplicitEncryption);
					break;
				default:
					send(notUnderstood);
					break;
			}
			// Only messages whose priority differs from CONTROL_PRIORITY (40) advance rwfm, the
			// count that advanceRecvWindow measures the window against.
			int i = messageHandleExplicitEncryption.getByte(2);
			if (i != 40)
			{
				lock (this)
				{
					rwfm += 1L;
				}
			}
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "handleMessage");
		}
	}

	/// <summary>
	/// Does nothing while no failure is recorded. Once one is recorded, it drops the reader so
	/// run() stops, shuts the dispatcher and calls shutdown, which closes the socket and rethrows
	/// the failure. Every send and wait after a failure therefore throws.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual void checkException()
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "checkException");
		}
		if (lastException != null)
		{
			rdr = null;
			if (dispatcher != null)
			{
				dispatcher.shutdown();
			}
			shutdown();
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "checkException");
		}
	}

	/// <summary>
	/// Calls shutdownInput and shutdownOutput through reflection only when the socket's class has
	/// them, and ignores any failure there or in close. If a failure is recorded it is then
	/// rethrown: IOException and RuntimeException as they are, anything else wrapped in an
	/// IOException. With nothing recorded it returns normally, which is the path close takes.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	private void shutdown()
	{
		try
		{
			global::java.lang.reflect.Method method = java.lang.Object.instancehelper_getClass(socket).getMethod("shutdownInput", null);
			if (method != null)
			{
				method.invoke(socket, null);
			}
			method = java.lang.Object.instancehelper_getClass(socket).getMethod("shutdownOutput", null);
			if (method != null)
			{
				method.invoke(socket, null);
			}
		}
		catch (NoSuchMethodException)
		{
		}
		catch (global::System.Exception)
		{
		}
		try
		{
			socket.close();
		}
		catch (IOException)
		{
		}
		global::java.lang.Exception ex = lastException;
		bool flag3 = ex == null;
		if (!flag3)
		{
			if (ex is IOException)
			{
				throw (IOException)ex;
			}
			if (ex is RuntimeException)
			{
				throw (RuntimeException)ex;
			}
			string message = ExceptionBuilder.buildReasonString(322992620, new object[]
			{
				ex
			});
			throw new IOException(message);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	[Throws(new string[] {
		"java.io.IOException"
	})]
	internal virtual TopicImpl createTopicInternal(string name, bool temporary)
	{
		int num = (temporary ? 1 : 0);
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "createTopicInternal", name, new Boolean(num != 0));
		}
		TopicImpl topicImpl;
		bool flag2;
		if (num != 0)
		{
			flag2 = java.lang.String.instancehelper_startsWith(name, "\u0001TEMP/");
		}
		else
		{
			flag2 = false;
		}
		if (flag2)
		{
			topicImpl = new TopicImpl(name, true);
		}
		else
		{
			topicImpl = (TopicImpl)topicCache.get(name);
			if (topicImpl == null)
			{
				topicImpl = new TopicImpl(name);
				topicCache.put(name, topicImpl);
			}
			if (!topicImpl.propertiesSet)
			{
				requestProperties(name);
			}
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "createTopicInternal", topicImpl);
		}
		return topicImpl;
	}

	/// <summary>
	/// On a pre1_2 broker it sets default properties with no round trip, so the topic must already
	/// be in topicCache, as both callers ensure. Otherwise it sends control request 14 with one
	/// table row per TopicImpl property key and blocks. Reply 15 reaches registerTopicProperties
	/// before postTrack wakes this thread.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	[MethodImpl(MethodImplOptions.Synchronized)]
	protected internal virtual void requestProperties(string str)
	{
		if (pre1_2)
		{
			TopicImpl topicImpl = (TopicImpl)topicCache.get(str);
			topicImpl.setDefaultProperties();
			return;
		}
		int trackingNumber = getTrackingNumber();
		MessageHandle messageHandle = newControlMessage(14, trackingNumber);
		messageHandle.setString(65, str);
		MessageBodyHandle[] array = new MessageBodyHandle[TopicImpl.propertyKeys.Length];
		for (int num = 0; num < TopicImpl.propertyKeys.Length; num++)
		{
			array[num] = messageHandle.newTableRow(66);
			array[num].setString(0, TopicImpl.propertyKeys[num]);
		}
		messageHandle.setTable(66, array);
		send(messageHandle);
		waitFor(trackingNumber);
	}

	/// <summary>
	/// Returns the lowest free slot from 1 upward and marks it -1 (pending). When every slot is
	/// busy, both tables double in size. Example: with 8 slots and slots 1 to 7 in use, i reaches
	/// 8, the tables grow to 16, and 8 is returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	protected internal virtual int getTrackingNumber()
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "getTrackingNumber");
		}
		int i;
		for (i = 1; i < outReqs.Length; i++)
		{
			if (outReqs[i] == 0)
			{
				break;
			}
		}
		if (i == outReqs.Length)
		{
			int[] array = new int[outReqs.Length * 2];
			java.lang.System.arraycopy(outReqs, 0, array, 0, outReqs.Length);
			outReqs = array;
			object[] array2 = new object[responseHolders.Length * 2];
			java.lang.System.arraycopy(responseHolders, 0, array2, 0, responseHolders.Length);
			responseHolders = array2;
		}
		outReqs[i] = -1;
		int result = i;
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "getTrackingNumber", new Integer(result));
		}
		return result;
	}

	/// <summary>
	/// Builds a kind-10 control message with priority 4 and control type i1 (choice 162). A
	/// tracking number of 0 is sent as "none" (choice 161 = 0). Any other value goes in field 47,
	/// which the reply echoes back and postTrack reads.
	/// </summary>
	protected internal static MessageHandle newControlMessage(int i1, int i2)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "newControlMessage", new Integer(i1), new Integer(i2));
		}
		MessageHandle messageHandle = ConnectorImpl.newMessage(10, "", 4);
		if (i2 == 0)
		{
			messageHandle.setChoice(161, 0);
		}
		else
		{
			messageHandle.setInt(47, i2);
		}
		messageHandle.setChoice(162, i1);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "newControlMessage", messageHandle);
		}
		return messageHandle;
	}

	/// <summary>
	/// Synchronized, so whole frames from concurrent callers never interleave. A null message is
	/// rejected. checkException runs before writing, to refuse use of a failed connection, and
	/// again after writing, so that a write failure recorded through setException is thrown to this
	/// caller.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	[MethodImpl(MethodImplOptions.Synchronized)]
	public virtual void send(MessageHandle mh)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "send", mh);
		}
		if (mh == null)
		{
			string message = ExceptionBuilder.buildReasonString(-1124040193, null);
			throw new IllegalArgumentException(message);
		}
		checkException();
		mh = SchemaRegistry.reEncode(interpId, mh);
		// Only normal messages (kind 1) receive the next messageId, in field 11.
		if (mh.getChoice(149) == 1)
		{
			messageId = messageId + 1L;
			mh.setLong(11, messageId);
		}
		try
		{
			int num = security.getQop(mh);
			// Any schema propagation frames the message depends on are written before the message
			// itself.
			ByteSequence byteSequence = getPropagationMessages(mh.getSchemata());
			while (byteSequence != null)
			{
				outStream.write(byteSequence.frame, byteSequence.offset, byteSequence.framelen);
				byteSequence = byteSequence.next;
			}
			byte[] array;
			array = security.outgoing(mh, (byte)num);
			// Framing.fullLength decides how many bytes of the secured array are written.
			outStream.write(array, 0, Framing.fullLength(array));
			outStream.flush();
		}
		catch (global::System.Exception x)
		{
			global::java.lang.Exception e = ikvm.runtime.Util.mapException(x) as global::java.lang.Exception;
			if (e == null)
			{
				throw;
			}
			setException(e);
		}
		checkException();
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "send");
		}
	}

	/// <summary>
	/// Blocks until slot i leaves the pending state or a failure is recorded, ignoring interrupts.
	/// The wait releases this object's monitor, so the listener thread can run postTrack. It then
	/// frees the slot by setting it to 0 and returns the status. Example: if postTrack writes 5,
	/// waitFor returns 5. After a failure, checkException throws instead.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	[MethodImpl(MethodImplOptions.Synchronized)]
	protected internal virtual int waitFor(int i)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "waitFor", new Integer(i));
		}
		while (outReqs[i] == -1 && lastException == null)
		{
			try
			{
				java.lang.Object.instancehelper_wait(this);
			}
			catch (InterruptedException)
			{
				continue;
			}
		}
		checkException();
		int num = outReqs[i];
		outReqs[i] = 0;
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "waitFor", new Integer(num));
		}
		return num;
	}

	protected internal virtual string createTemporaryTopicString(string str)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "createTemporaryTopicString");
		}
		string result = new StringBuffer().append(this.tempTopicPrefix).append("/").append(str).toString();
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "createTemporaryTopicString", result);
		}
		return result;
	}

	/// <summary>
	/// On a pre1_2 broker, only mode 1 is accepted. The call becomes a non-durable SubscriptionInfo
	/// without a reconnId, and the return value is the subscription id.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual int subscribe(Topic t, string str, int i)
	{
		bool flag;
		if (pre1_2)
		{
			flag = (i != 1);
		}
		else
		{
			flag = false;
		}
		if (flag)
		{
			string message = ExceptionBuilder.buildReasonString(-535566704, new object[]
			{
				t
			});
			throw new IOException(message);
		}
		SubscriptionInfo subscriptionInfo = new SubscriptionInfo();
		subscriptionInfo.topic = java.lang.Object.instancehelper_toString(t);
		subscriptionInfo.rawtopic = t;
		subscriptionInfo.selector = str;
		subscriptionInfo.subMode = i;
		subscriptionInfo.reconnId = null;
		subscriptionInfo.isJMSdurable = false;
		return subscribeInternal(subscriptionInfo, false);
	}

	/// <summary>
	/// b selects the reactivate request. Mode 4 needs client-side matching. When matching is on,
	/// the target is registered before the request is sent and removed again if the request throws
	/// or returns a status of 0 or less, so no match entry outlives a failed subscription.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual int subscribeInternal(SubscriptionInfo si, bool b)
	{
		int num = (b ? 1 : 0);
		Topic rawtopic = si.rawtopic;
		string str = si.selector;
		int subMode = si.subMode;
		if (subMode == 4 && !have_matchspace)
		{
			int num2 = ERROR_NO_MATCHSPACE;
			string message = ExceptionBuilder.buildReasonString(713132917, null);
			throw new MinimalIOException(num2, message);
		}
		if (have_matchspace)
		{
			try
			{
				match.addMatchTarget(rawtopic, str, si);
			}
			catch (IOException)
			{
				match.removeSubscription(si);
				throw;
			}
		}
		// Every mode except 4 is non-durable. The subscription stays inactive until
		// completeSubscribe handles the reply.
		si.nonDurable = (subMode != 4);
		si.active = false;
		int num3;
		try
		{
			num3 = subscribeInternalReqReply(si, num != 0);
			if (have_matchspace && num3 <= 0)
			{
				match.removeSubscription(si);
			}
		}
		catch (IOException)
		{
			if (have_matchspace)
			{
				match.removeSubscription(si);
			}
			throw;
		}
		return num3;
	}

	/// <summary>
	/// Under this object's lock, it stores si in responseHolders so the reply handler can fill it
	/// in, sends either a reactivate request (22) or a subscribe request (1), and waits. Each known
	/// negative status becomes a MinimalIOException with that code; any other status must be
	/// positive and is returned as the subscription id.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual int subscribeInternalReqReply(SubscriptionInfo si, bool b)
	{
		int num = (b ? 1 : 0);
		string str = si.rawtopic.toStringInternal();
		string str2 = si.selector;
		int subMode = si.subMode;
		int num3;
		lock (this)
		{
			if (java.lang.String.instancehelper_startsWith(str, "\u0001TEMP/") && !java.lang.String.instancehelper_startsWith(str, this.tempTopicPrefix))
			{
				string message = ExceptionBuilder.buildReasonString(32172136, new object[]
				{
					str
				});
				throw new IllegalArgumentException(message);
			}
			// str2 is the selector used by the subscribe branch (trimmed there) and in error
			// texts. The reactivate branch writes si.selector as it stands.
			str2 = ((str2 != null) ? str2 : "");
			int trackingNumber = getTrackingNumber();
			responseHolders[trackingNumber] = si;
			MessageHandle messageHandle;
			if (num != 0)
			{
				messageHandle = ConnectorImpl.newControlMessage(22, trackingNumber);
				messageHandle.setString(75, si.reconnId);
				messageHandle.setString(76, str);
				messageHandle.setString(77, si.selector);
				// Sends the Delivered vector as (pid, stamp) rows, which tells the broker what the
				// checkpoint already holds.
				MessageBodyHandle[] array = new MessageBodyHandle[si.Delivered.size()];
				Enumeration enumeration = si.Delivered.allElements();
				for (int num2 = 0; enumeration.hasMoreElements(); num2++)
				{
					StampPair stampPair = (StampPair)enumeration.nextElement();
					array[num2] = messageHandle.newTableRow(78);
					array[num2].setLong(0, stampPair.pid);
					array[num2].setLong(1, stampPair.stamp);
				}
				messageHandle.setTable(78, array);
			}
			else
			{
				messageHandle = ConnectorImpl.newControlMessage(1, trackingNumber);
				messageHandle.setString(48, str);
				messageHandle.setString(49, java.lang.String.instancehelper_trim(str2));
				// Only modes 1 to 4 are accepted.
				if (subMode != 3 && subMode != 2 && subMode != 1 && subMode != 4)
				{
					string message2 = ExceptionBuilder.buildReasonString(2004894880, new object[]
					{
						new Integer(subMode)
					});
					throw new IllegalArgumentException(message2);
				}
				// enableMulticast returns false in this class, so the multicast branch is used
				// only when a subclass overrides it.
				if (this.enableMulticast() && si.multicastEnabled)
				{
					messageHandle.setInt(50, 2);
					messageHandle.setChoice(164, 1);
					messageHandle.setBoolean(52, true);
					messageHandle.setBoolean(53, si.multicastReliable);
				}
				else
				{
					messageHandle.setChoice(164, 0);
					messageHandle.setInt(50, subMode);
				}
				if (si.appName == null)
				{
					messageHandle.setString(51, null);
				}
				else
				{
					messageHandle.setString(51, si.appName);
				}
			}
			this.send(messageHandle);
			num3 = this.waitFor(trackingNumber);
			// Statuses with no case here, such as -23 or -26, fall to the default branch, whose
			// assertion requires a positive result.
			switch (num3)
			{
				case ERROR_CONNECTION_DROPPED:
					throw new MinimalIOException(ERROR_CONNECTION_DROPPED, ExceptionBuilder.buildReasonString(1024325086, null));
				case ERROR_SUBSCRIBE_NOT_AUTHORIZED:
					throw new MinimalIOException(ERROR_SUBSCRIBE_NOT_AUTHORIZED, ExceptionBuilder.buildReasonString(-1155560158, new object[]
					{
						str
					}));
				case ERROR_INVALID_SUBJECT_SYNTAX:
					throw new MinimalIOException(ERROR_INVALID_SUBJECT_SYNTAX, ExceptionBuilder.buildReasonString(-2048318799, new object[]
					{
						str,
						str2,
						new Integer(ERROR_INVALID_SUBJECT_SYNTAX)
					}));
				case ERROR_INVALID_QUERY_SYNTAX:
					throw new MinimalIOException(ERROR_INVALID_QUERY_SYNTAX, ExceptionBuilder.buildReasonString(-2048318799, new object[]
					{
						str,
						str2,
						new Integer(ERROR_INVALID_QUERY_SYNTAX)
					}));
				case ERROR_SECURITY_GENERAL:
					throw new MinimalIOException(ERROR_SECURITY_GENERAL, ExceptionBuilder.buildReasonString(-821104835, new object[]
					{
						str
					}));
				case ERROR_INVALID_SUBSCRIPTION_MODE:
					throw new MinimalIOException(ERROR_INVALID_SUBSCRIPTION_MODE, ExceptionBuilder.buildReasonString(731058151, new object[]
					{
						str,
						new Integer(subMode)
					}));
				case ERROR_DURSVC_TMP_UNAVAILABLE:
					throw new MinimalIOException(ERROR_DURSVC_TMP_UNAVAILABLE, ExceptionBuilder.buildReasonString(-1329786502, new object[]
					{
						str,
						str2,
						new Integer(subMode)
					}));
				case ERROR_INVALID_RECONNID:
					throw new MinimalIOException(ERROR_INVALID_RECONNID, ExceptionBuilder.buildReasonString(-468882815, null));
				case ERROR_PFS_PROBLEM:
					throw new MinimalIOException(ERROR_PFS_PROBLEM, ExceptionBuilder.buildReasonString(-827599405, new object[]
					{
						str,
						str2,
						new Integer(subMode)
					}));
				case ERROR_INVALID_CPID:
					throw new MinimalIOException(ERROR_INVALID_CPID, ExceptionBuilder.buildReasonString(-292024369, null));
				case ERROR_ILLEGAL_STATE:
					throw new MinimalIOException(ERROR_ILLEGAL_STATE, ExceptionBuilder.buildReasonString(-1329786502, new object[]
					{
						str,
						str2,
						new Integer(subMode)
					}));
				case ERROR_DS_NOT_EXIST:
					throw new MinimalIOException(ERROR_DS_NOT_EXIST, ExceptionBuilder.buildReasonString(-1725415636, new object[]
					{
						str,
						str2,
						new Integer(subMode)
					}));
				default:
					Assert.condition(num3 > 0);
					break;
			}
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "subscribe", new Integer(num3));
		}
		return num3;
	}

	/// <summary>
	/// Always false in this class. Subclasses may override it to let subscribeInternalReqReply
	/// request multicast delivery.
	/// </summary>
	public virtual bool enableMulticast()
	{
		return false;
	}

	/// <summary>
	/// Updates local state only and sends nothing to the broker. It drops the subscription from
	/// both tables and the matchmaker and marks it inactive under its own lock. Unless the
	/// subscription is JMS-durable, it also purges its queued messages from the dispatcher.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual void removeSubscription(SubscriptionInfo si)
	{
		if (si.subMode == 4)
		{
			allDurableSubs.remove(si.reconnId);
		}
		allSubs.remove(new Integer(si.subid));
		if (have_matchspace)
		{
			match.removeSubscription(si);
		}
		lock (si)
		{
			si.active = false;
		}
		if (!si.isJMSdurable && dispatcher != null)
		{
			dispatcher.purgeQ(si);
		}
	}

	/// <summary>
	/// Records only the first failure. Under the lock it stores the failure and calls notifyAll,
	/// which ends every waitFor loop. connectionDropped then runs outside the lock, and only for
	/// that first failure.
	/// </summary>
	protected internal virtual void setException(global::java.lang.Exception e)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "setException", e);
		}
		int num = 0;
		lock (this)
		{
			if (lastException == null)
			{
				lastException = e;
				num = 1;
				java.lang.Object.instancehelper_notifyAll(this);
			}
		}
		if (num != 0)
		{
			connectionDropped();
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "setException");
		}
	}

	/// <summary>
	/// In this class it is called only from setException, for the first failure recorded.
	/// </summary>
	protected internal virtual void connectionDropped()
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "connectionDropped");
		}
		// A durable connection reports the drop to the subscription listener as
		// ERROR_CONNECTION_DROPPED. Otherwise a null entry is queued to the dispatcher. Nothing is
		// reported before the dispatcher exists.
		bool flag2 = durable_connection;
		if (dispatcher == null)
		{
		}
		else if (flag2)
		{
			dispatcher.sublistener.exception(new MinimalIOException(-5, ExceptionBuilder.buildReasonString(-46578067, null)));
		}
		else
		{
			dispatcher.enqueue(null);
		}
		// active is cleared even when no dispatcher exists.
		active = false;
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "connectionDropped");
		}
	}

	/// <summary>
	/// Routes on the normal subtype (choice 152). Subtype 1 posts status 1, subtype 3 posts the
	/// status in field 16, and subtypes 4 and 5 are delivered as JMS messages. Any other subtype
	/// throws IOException, which ends the listener loop.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual void handleNormal(MessageHandle mh)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "handleNormal", mh);
		}
		switch (mh.getChoice(152))
		{
			case 1:
				postTrack(mh, 1);
				break;
			case 3:
			{
				int status = mh.getInt(16);
				postTrack(mh, status);
				break;
			}
			case 4:
			case 5:
				newJMSMessage(mh);
				break;
			default:
			{
				string message = ExceptionBuilder.buildReasonString(1024325086, null);
				throw new IOException(message);
			}
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "handleNormal");
		}
	}

	protected internal virtual void handleConnGrant(MessageHandle mh)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "handleConnGrant", mh);
		}
		int prefix1 = mh.getInt(35);
		int prefix2 = mh.getInt(36);
		// The value is widened to long before the shift so it fills the high 32 bits. Example: 3
		// gives 12884901888, so the first normal message sent gets id 12884901889.
		messageId = (long)mh.getInt(37) << 32;
		tempTopicPrefix = "\u0001TEMP/" + prefix1 + "/" + prefix2;
		if (mh.isPresent(38))
		{
			clientId = mh.getString(38);
		}
		else
		{
			if (debug.debugIt(16))
			{
				debug.debug(-153415734321212L, "congrant", " no clientid supplied ");
			}
		}
		if (mh.isPresent(39))
		{
			publisherId = mh.getString(39);
		}
		else
		{
			if (debug.debugIt(16))
			{
				debug.debug(-153415734321212L, "congrant", " no publisherid supplied ");
			}
		}
		if (debug.debugIt(16))
		{
			debug.debug(-153415734321212L, "congrant", new StringBuffer().append(" clientid=").append(clientId).append(" publisherId=").append(publisherId).toString());
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "handleConnGrant");
		}
	}

	/// <summary>
	/// Always throws IOException, which fails the connection once run() passes it to setException.
	/// Only ERROR_MIN_MAXEXCEEDED gets a specific reason.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	private void handleError(MessageHandle mh)
	{
		int code = mh.getInt(34);
		if (code != ERROR_MIN_MAXEXCEEDED)
		{
			string message = ExceptionBuilder.buildReasonString(1024325086, null);
			throw new IOException(message);
		}
		string message2 = ExceptionBuilder.buildReasonString(-300049318, null);
		throw new IOException(message2);
	}

	/// <summary>
	/// Routes on the control type (choice 162). Types 2, 4, 6, 8, 10, 15, 17, 19, 21, 23, 25 and 27
	/// are the replies to the requests this class sends with types 1, 3, 5, 7, 9, 14, 16, 18, 20,
	/// 22, 24 and 26. Each reply posts a status to its tracking slot. Types 28, 29 and 30 arrive
	/// without a request and post nothing. Any other type throws IOException.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual void handleControl(MessageHandle mh)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "handleControl", mh);
		}
		switch (mh.getChoice(162))
		{
			case 2:
			{
				int subid = mh.getInt(54);
				int track = mh.getInt(47);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "subscribeReply", "just in, for id=" + subid + " and track=" + track);
				}
				// completeSubscribe runs before postTrack, so the subscriber woken by postTrack
				// finds its SubscriptionInfo already filled in. A negative id is posted as the
				// error status.
				completeSubscribe(subid, track, mh, false);
				postTrack(mh, subid);
				break;
			}
			case 4:
			{
				int track = mh.getInt(47);
				int status;
				if (mh.isPresent(63))
				{
					status = mh.getInt(63);
				}
				else
				{
					// A reply without field 63 counts as status 1.
					status = 1;
				}
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "unsubscribeReply", "just in, status=" + status + " and track=" + track);
				}
				postTrack(mh, status);
				break;
			}
			case 6:
			case 8:
			case 10:
			{
				int track = mh.getInt(47);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "start/stopDel/disc reply", "just in, track=" + track);
				}
				postTrack(mh, 1);
				break;
			}
			case 13:
			{
				int status = mh.getInt(64);
				int track = mh.getInt(47);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "publishReply", "just in, status=" + status + " and track=" + track);
				}
				postTrack(mh, status);
				break;
			}
			case 15:
			{
				int track = mh.getInt(47);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "topicQueryReply", "just in, track=" + track);
				}
				registerTopicProperties(mh);
				postTrack(mh, 1);
				break;
			}
			case 17:
			{
				int track = mh.getInt(47);
				int status = mh.getInt(70);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "setClientIdReply", "just in, status=" + status + " and track=" + track);
				}
				postTrack(mh, status);
				break;
			}
			case 19:
			{
				int track = mh.getInt(47);
				int status = mh.getInt(72);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "setPublisherIdReply", "just in, status=" + status + " and track=" + track);
				}
				postTrack(mh, status);
				break;
			}
			case 21:
			{
				int track = mh.getInt(47);
				int status = mh.getInt(74);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "deactivateReply", "just in, status=" + status + " and track=" + track);
				}
				postTrack(mh, status);
				break;
			}
			case 23:
			{
				int subid = mh.getInt(80);
				int track = mh.getInt(47);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "reactivateReply", "just in, for id=" + subid + " and track=" + track);
				}
				completeSubscribe(subid, track, mh, true);
				postTrack(mh, subid);
				break;
			}
			case 25:
			{
				int track = mh.getInt(47);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "querySubscriptionseply", "just in, track=" + track);
				}
				// The results go into responseHolders before postTrack wakes querySubscriptions,
				// which reads them right after waitFor returns.
				extractQueryResults(mh, track);
				postTrack(mh, 0);
				break;
			}
			case 27:
			{
				int status = mh.getInt(88);
				int track = mh.getInt(47);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "releaseReply", "just in, status=" + status + " and track=" + track);
				}
				postTrack(mh, status);
				break;
			}
			case 28:
			{
				int subid = mh.getInt(89);
				this.signalCatchupComplete(mh, subid);
				break;
			}
			case 29:
			{
				int subid = mh.getInt(91);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "gap control", "just in, id=" + subid);
				}
				this.signalGap(mh, subid);
				break;
			}
			case 30:
			{
				// Without field 95 the id stays -1, and signalSilence then goes through every
				// durable subscription instead of one.
				int subid = -1;
				if (mh.isPresent(95))
				{
					subid = mh.getInt(95);
				}
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "silence control", "just in, id=" + subid);
				}
				this.signalSilence(mh, subid);
				break;
			}
			default:
			{
				string message = ExceptionBuilder.buildReasonString(1024325086, null);
				throw new IOException(message);
			}
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "handleControl");
		}
	}

	/// <summary>
	/// When flag 42 is false, the message carries the peer's feature table; each (name, value,
	/// info) row is stored in features and waiters are released. When flag 42 is true, it answers
	/// with its own exchange message, with flag 42 false and no table.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual void handleFeatureExchange(MessageHandle mh)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "handleFeatureExchange", mh);
		}
		if (!mh.getBoolean(42))
		{
			MessageBodyHandle[] table = mh.getTable(43);
			for (int i = 0; i < table.Length; i++)
			{
				string featureName = table[i].getString(0);
				string featureValue = table[i].getString(1);
				string featureInfo = table[i].getString(2);
				features.put(featureName, featureValue, featureInfo);
			}
			this.featureExchangeComplete();
		}
		else
		{
			MessageHandle messageHandle = ConnectorImpl.newMessage(7, "", 4);
			messageHandle.setBoolean(42, false);
			messageHandle.setTable(43, null);
			this.send(messageHandle);
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "handleFeatureExchange");
		}
	}

	/// <summary>
	/// Writes status into the slot named by field 47 and wakes every waiting thread. Each thread in
	/// waitFor checks its own slot, so the other threads go back to waiting.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	private void postTrack(MessageBodyHandle mh, int status)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "postTrack", mh, new Integer(status));
		}
		int track = mh.getInt(47);
		outReqs[track] = status;
		java.lang.Object.instancehelper_notifyAll(this);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "postTrack");
		}
	}

	/// <summary>
	/// If field 10 is present and true, the publisher (field 5) and tick (field 6) are read;
	/// otherwise both stay 0. Without matching, the message goes untargeted to the dispatcher. With
	/// matching and a subid in field 32, an unknown subid drops the message, and a match is
	/// delivered targeted unless getCatchup returns true for the publisher, which throws. Without a
	/// subid, matchAndDeliver handles it.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual void newJMSMessage(MessageHandle mh)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "newJMSMessage", mh);
		}
		long value = 0L;
		long value2 = 0L;
		int num = 0;
		bool flag2 = mh.isPresent(10);
		if (flag2)
		{
			num = (mh.getBoolean(10) ? 1 : 0);
			if (num != 0)
			{
				value = mh.getLong(5);
				value2 = mh.getLong(6);
			}
		}
		if (have_matchspace)
		{
			if (mh.isPresent(32))
			{
				int subid = mh.getInt(32);
				Integer key = new Integer(subid);
				SubscriptionInfo subscriptionInfo = (SubscriptionInfo)this.allSubs.get(key);
				if (subscriptionInfo == null)
				{
					return;
				}
				if (this.match.doesThisMatch(this, subscriptionInfo, mh))
				{
					if (subscriptionInfo.getCatchup(value))
					{
						string message = ExceptionBuilder.buildReasonString(-2055181549, new object[]
						{
							subscriptionInfo.reconnId,
							new Long(value)
						});
						throw new IOException(message);
					}
					MessageImpl messageImpl = this.constructMessageImpl(mh);
					messageImpl.subInfo = subscriptionInfo;
					messageImpl.targetted = true;
					this.newMessageForClient(subscriptionInfo, messageImpl);
				}
			}
			else
			{
				this.match.matchAndDeliver(this, num != 0, value, value2, mh);
			}
		}
		else
		{
			MessageImpl messageImpl2 = this.constructMessageImpl(mh);
			messageImpl2.subInfo = null;
			messageImpl2.targetted = false;
			this.newMessageForClient(null, messageImpl2);
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "newJMSMessage");
		}
	}

	/// <summary>
	/// Virtual factory for incoming messages, used by newJMSMessage and deliverUntargeted.
	/// </summary>
	public virtual MessageImpl constructMessageImpl(MessageHandle mh)
	{
		return new MessageImpl(mh, this);
	}

	/// <summary>
	/// Sets subInfo and queues the message for the dispatcher, which exists only when connect
	/// started threads.
	/// </summary>
	public virtual void newMessageForClient(SubscriptionInfo si, MessageImpl mi)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "newMessageForClient1", si, mi);
		}
		mi.subInfo = si;
		dispatcher.enqueue(mi);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "newMessageForClient");
		}
	}

	/// <summary>
	/// Loads each (pid, stamp) row of table 81 into Tmin and takes the reconnId from field 79.
	/// </summary>
	private void initTminFromReactivateReply(SubscriptionInfo si, MessageDataHandle mdh)
	{
		MessageBodyHandle[] table = mdh.getTable(81);
		for (int num = 0; num < table.Length; num++)
		{
			long pid = table[num].getLong(0);
			long stamp = table[num].getLong(1);
			si.Tmin.set(new Long(pid), stamp);
		}
		si.reconnId = mdh.getString(79);
	}

	/// <summary>
	/// A subscribe reply without table 56 fails with IOException. Otherwise each row goes into
	/// Tmin, and only mode 4 takes its reconnId from field 55.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	private void initTminFromSubReply(SubscriptionInfo si, MessageDataHandle mdh)
	{
		if (!mdh.isPresent(56))
		{
			if (debug.debugIt(2))
			{
				debug.debug(2L, "extractTmins", " no data present, return with nothing");
			}
			string message = ExceptionBuilder.buildReasonString(-534058329, new object[]
			{
				si.reconnId
			});
			throw new IOException(message);
		}
		MessageBodyHandle[] table = mdh.getTable(56);
		for (int num = 0; num < table.Length; num++)
		{
			long pid = table[num].getLong(0);
			long stamp = table[num].getLong(1);
			si.Tmin.set(new Long(pid), stamp);
		}
		if (si.subMode == 4)
		{
			si.reconnId = mdh.getString(55);
		}
	}

	/// <summary>
	/// Empty message used as the gap and silence markers put on the dispatcher queue.
	/// </summary>
	public virtual MessageImpl constructDummyMessageImpl()
	{
		return new MessageImpl();
	}

	/// <summary>
	/// Queues a silence marker for si that carries publisher l1 and tick l2. b decides whether the
	/// marker is targeted.
	/// </summary>
	protected internal virtual void signalSilence(SubscriptionInfo si, long l1, long l2, bool b)
	{
		int num = (b ? 1 : 0);
		MessageImpl messageImpl = this.constructDummyMessageImpl();
		messageImpl.subInfo = si;
		messageImpl.targetted = (num != 0);
		messageImpl.silenceMsg = true;
		messageImpl.gsPub = l1;
		messageImpl.gsTic = l2;
		this.newMessageForClient(si, messageImpl);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "signalSilence");
		}
	}

	/// <summary>
	/// Runs on the listener thread before postTrack. A negative id is an error reply, so nothing is
	/// recorded, and the waiting caller throws from the status. Otherwise it fills in the
	/// SubscriptionInfo left in slot i2: it sets subid, loads Tmin for modes other than 1, sets up
	/// catchup and allDurableSubs for mode 4, then registers the subscription in allSubs and marks
	/// it active.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	[MethodImpl(MethodImplOptions.Synchronized)]
	protected internal virtual void completeSubscribe(int i1, int i2, MessageDataHandle mdh, bool b)
	{
		int num = (b ? 1 : 0);
		if (i1 < 0)
		{
			return;
		}
		SubscriptionInfo subscriptionInfo = (SubscriptionInfo)this.responseHolders[i2];
		subscriptionInfo.subid = i1;
		if (subscriptionInfo.subMode != 1)
		{
			if (num != 0)
			{
				initTminFromReactivateReply(subscriptionInfo, mdh);
			}
			else
			{
				initTminFromSubReply(subscriptionInfo, mdh);
			}
		}
		if (debug.debugIt(16))
		{
			debug.debug(-153415734321212L, new StringBuffer().append("completeSubscribe: id=").append(i1).append(",,reconnId=").append(subscriptionInfo.reconnId).toString());
		}
		if (subscriptionInfo.subMode == 4)
		{
			if (num == 0)
			{
				// Only a fresh subscribe loads Delivered from table 57. Reactivation keeps the
				// Delivered vector taken from the checkpoint in reactivate.
				MessageBodyHandle[] table = mdh.getTable(57);
				for (int num2 = 0; num2 < table.Length; num2++)
				{
					long pid = table[num2].getLong(0);
					long stamp = table[num2].getLong(1);
					subscriptionInfo.Delivered.set(new Long(pid), stamp);
				}
			}
			subscriptionInfo.initializeCatchup();
			allDurableSubs.put(subscriptionInfo.reconnId, subscriptionInfo);
		}
		allSubs.put(new Integer(subscriptionInfo.subid), subscriptionInfo);
		subscriptionInfo.active = true;
	}

	/// <summary>
	/// Splits table 68 into parallel arrays, keys in [0] and values in [1]. Example: rows (a,1) and
	/// (b,2) give {{a,b},{1,2}}. The topic named in field 67 must already be in topicCache, as
	/// requestProperties' callers ensure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	[Throws(new string[] {
		"java.io.IOException"
	})]
	private void registerTopicProperties(MessageHandle mh)
	{
		MessageBodyHandle[] table = mh.getTable(68);
		string[][] array = new string[][]
		{
			new string[table.Length],
			new string[table.Length]
		};
		for (int num = 0; num < table.Length; num++)
		{
			array[0][num] = table[num].getString(0);
			array[1][num] = table[num].getString(1);
		}
		string topicName = mh.getString(67);
		TopicImpl topicImpl = (TopicImpl)topicCache.get(topicName);
		topicImpl.setProperties(array);
	}

	/// <summary>
	/// For a known subid, marks catchup complete for each publisher id in table 90. An unknown
	/// subid is only traced.
	/// </summary>
	protected internal virtual void signalCatchupComplete(MessageHandle mh, int i)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "signalCatchupComplete", new Integer(i));
		}
		Integer key = new Integer(i);
		SubscriptionInfo subscriptionInfo = (SubscriptionInfo)allSubs.get(key);
		if (subscriptionInfo == null)
		{
			if (debug.debugIt(2))
			{
				debug.debug(2L, "signalCatchupComplete", "attempted catchup on UNKNOWN subscriber subid=" + i);
			}
		}
		else
		{
			MessageBodyHandle[] table = mh.getTable(90);
			for (int num = 0; num < table.Length; num++)
			{
				long pid = table[num].getLong(0);
				subscriptionInfo.changeCatchup(new Long(pid), true);
				if (debug.debugIt(16))
				{
					debug.debug(16L, "signalCatchupComplete", "catchup state now complete for pub=" + pid);
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "signalCatchupComplete");
			}
		}
	}

	/// <summary>
	/// An unknown subid is ignored. For a known one, a targeted gap marker with publisher (field
	/// 92) and tick (field 94) is queued, unless getCatchup returns true for that publisher, which
	/// throws IOException.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual void signalGap(MessageHandle mh, int i)
	{
		if (debug.debugIt(2))
		{
			debug.debug(2L, "signalGap", new Integer(i));
		}
		Integer key = new Integer(i);
		SubscriptionInfo subscriptionInfo = (SubscriptionInfo)allSubs.get(key);
		bool flag2 = subscriptionInfo == null;
		if (!flag2)
		{
			long pub = mh.getLong(92);
			long tic = mh.getLong(94);
			if (subscriptionInfo.getCatchup(pub))
			{
				string message = ExceptionBuilder.buildReasonString(1329450079, new object[]
				{
					subscriptionInfo.reconnId,
					new Long(pub)
				});
				throw new IOException(message);
			}
			MessageImpl messageImpl = this.constructDummyMessageImpl();
			messageImpl.subInfo = subscriptionInfo;
			messageImpl.targetted = true;
			messageImpl.gapMsg = true;
			messageImpl.gsPub = pub;
			messageImpl.gsTic = tic;
			this.newMessageForClient(subscriptionInfo, messageImpl);
			if (debug.debugIt(2))
			{
				debug.debug(2L, "signalGap");
			}
		}
	}

	/// <summary>
	/// A negative i means every durable subscription whose getCatchup is true for the publisher in
	/// field 96 gets an untargeted silence marker. Otherwise only the named subscription gets a
	/// targeted one, and getCatchup returning true for it throws. Field 98 supplies the tick in
	/// both cases.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual void signalSilence(MessageHandle mh, int i)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "signalSilence", new Integer(i));
		}
		long pub = mh.getLong(96);
		if (i < 0)
		{
			Enumeration enumeration = allDurableSubs.elements();
			while (enumeration.hasMoreElements())
			{
				SubscriptionInfo subscriptionInfo = (SubscriptionInfo)enumeration.nextElement();
				if (subscriptionInfo.getCatchup(pub))
				{
					long tic = mh.getLong(98);
					this.signalSilence(subscriptionInfo, pub, tic, false);
				}
			}
		}
		else
		{
			Integer key = new Integer(i);
			SubscriptionInfo si = this.allSubs.containsKey(key) ? ((SubscriptionInfo)this.allSubs.get(key)) : null;
			bool flag3 = si == null;
			if (!flag3)
			{
				if (si.getCatchup(pub))
				{
					string message = ExceptionBuilder.buildReasonString(-1572478949, new object[]
					{
						si.reconnId,
						si.appName,
						new Long(mh.getLong(98)),
						new Long(pub)
					});
					throw new IOException(message);
				}
				long tic2 = mh.getLong(98);
				this.signalSilence(si, pub, tic2, true);
			}
		}
	}

	/// <summary>
	/// Joins each row's three strings with spaces and leaves the array in the request's
	/// responseHolders slot. Example: the row ("a","b","c") becomes "a b c".
	/// </summary>
	private void extractQueryResults(MessageDataHandle mdh, int track)
	{
		string[] array;
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "extractQueryResults");
		}
		int num = 0;
		MessageBodyHandle[] table = mdh.getTable(84);
		array = new string[table.Length];
		for (int i = 0; i < table.Length; i++)
		{
			string part1 = table[i].getString(0);
			string part2 = table[i].getString(1);
			string part3 = table[i].getString(2);
			array[num] = new StringBuffer().append(part1).append(" ").append(part2).append(" ").append(part3).toString();
			num++;
		}
		responseHolders[track] = array;
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "extractQueryResults");
		}
	}

	/// <summary>
	/// Clears the flag and notifies while holding the features lock, the same lock
	/// waitForFeatureExchange waits on.
	/// </summary>
	protected internal virtual void featureExchangeComplete()
	{
		if (debug.debugIt(32))
		{
			debug.debug(32L, "featureExchangeComplete");
		}
		lock (features)
		{
			setInFeatureExchange(false);
			java.lang.Object.instancehelper_notifyAll(features);
		}
		if (debug.debugIt(64))
		{
			debug.debug(64L, "featureExchangeComplete");
		}
	}

	/// <summary>
	/// Has Security frame each propagation message and chains the results in order. When there is
	/// nothing to propagate it returns null, and send then writes only the message itself.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	private ByteSequence getPropagationMessages(Schema[] schemata)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "getPropagationMessages", schemata);
		}
		ByteSequence byteSequence = SchemaRegistry.getPropagationMessages(schemata, this);
		ByteSequence byteSequence2 = null;
		while (byteSequence != null)
		{
			byte[] frame = this.security.framePropagationMessage(byteSequence.frame);
			if (byteSequence2 == null)
			{
				byteSequence2 = new ByteSequence(frame, 0, frame.Length);
			}
			else
			{
				byteSequence2.append(new ByteSequence(frame, 0, frame.Length));
			}
			byteSequence = byteSequence.next;
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "getPropagationMessages", byteSequence2);
		}
		return byteSequence2;
	}

	/// <summary>
	/// Always takes the non-temporary path, so the topic is cached and its properties are fetched.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual Topic createTopic(string str)
	{
		return createTopicInternal(str, false);
	}

	/// <summary>
	/// Removes a durable subscription by name. The request carries subscription id -1, field 61 set
	/// to i and field 62 set to str1. A -1 status is reported as an invalid reconnId. If str2 is
	/// not null, the local durable entry with that key is removed too.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void unsubscribe(string str1, string str2, int i)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "unsubscribe-DMS", new StringBuffer().append(str1).append(" ").append(i).toString());
		}
		// The rule shared by the durable operations below: pre1_2 is always refused, a durable
		// connection is always allowed, and a non-durable one is allowed only with client-side
		// matching. A refusal throws code -27, the value of ERROR_NO_DURCON.
		bool flag2;
		if (!this.pre1_2)
		{
			if (!this.durable_connection)
			{
				flag2 = !this.have_matchspace;
			}
			else
			{
				flag2 = false;
			}
		}
		else
		{
			flag2 = true;
		}
		if (flag2)
		{
			int num = -27;
			string message = ExceptionBuilder.buildReasonString(-661252090, null);
			throw new MinimalIOException(num, message);
		}
		int trackingNumber = getTrackingNumber();
		MessageHandle messageHandle = newControlMessage(3, trackingNumber);
		messageHandle.setInt(60, -1);
		messageHandle.setInt(61, i);
		messageHandle.setString(62, str1);
		send(messageHandle);
		int num2 = waitFor(trackingNumber);
		if (num2 == -1)
		{
			int num3 = -20;
			string message2 = ExceptionBuilder.buildReasonString(-468882815, null);
			throw new MinimalIOException(num3, message2);
		}
		if (str2 != null)
		{
			SubscriptionInfo subscriptionInfo = (SubscriptionInfo)allDurableSubs.get(str2);
			if (subscriptionInfo != null)
			{
				this.removeSubscription(subscriptionInfo);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "unsubscribe-DMS");
			}
		}
	}

	/// <summary>
	/// b decides whether the caller waits for the reply. Without waiting, the tracking number stays
	/// -1, and since that is not 0, newControlMessage still writes -1 into field 47. The vector
	/// clock goes out as (pid, stamp) rows in table 87. A -1 status from a waited reply throws
	/// IOException.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void release(string str, VectorClock vc, bool b)
	{
		int num = (b ? 1 : 0);
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "release-I", str, vc.toString());
		}
		bool flag2;
		if (!this.pre1_2)
		{
			if (!this.durable_connection)
			{
				flag2 = !this.have_matchspace;
			}
			else
			{
				flag2 = false;
			}
		}
		else
		{
			flag2 = true;
		}
		if (flag2)
		{
			int num2 = -27;
			string message = ExceptionBuilder.buildReasonString(-661252090, null);
			throw new MinimalIOException(num2, message);
		}
		int num3 = -1;
		if (num != 0)
		{
			num3 = this.getTrackingNumber();
		}
		MessageHandle messageHandle = ConnectorImpl.newControlMessage(26, num3);
		messageHandle.setString(85, str);
		messageHandle.setBoolean(86, num != 0);
		MessageBodyHandle[] array = new MessageBodyHandle[vc.size()];
		Enumeration enumeration = vc.allElements();
		int num4 = 0;
		while (enumeration.hasMoreElements())
		{
			StampPair stampPair = (StampPair)enumeration.nextElement();
			array[num4] = messageHandle.newTableRow(87);
			array[num4].setLong(0, stampPair.pid);
			array[num4].setLong(1, stampPair.stamp);
			num4++;
		}
		messageHandle.setTable(87, array);
		this.send(messageHandle);
		if (num != 0)
		{
			int num5 = this.waitFor(num3);
			if (num5 == -1)
			{
				string message2 = ExceptionBuilder.buildReasonString(1616081624, null);
				throw new IOException(message2);
			}
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "release-I");
		}
	}

	protected internal void setInFeatureExchange(bool b)
	{
		int num = (b ? 1 : 0);
		this.inFeatureExchange = (num != 0);
	}

	protected internal bool getInFeatureExchange()
	{
		return this.inFeatureExchange;
	}

	/// <summary>
	/// Sets the same defaults as the public constructor but does not connect, so the socket,
	/// Security and the tracking tables stay unset.
	/// </summary>
	protected internal ConnectorImpl()
	{
		interpId = 1;
		Volatile.Write(ref pingClock, java.lang.System.currentTimeMillis());
		pingCnt = 0;
		active = true;
		topicCache = new FastHashtable();
		clientId = null;
		publisherId = null;
		allDurableSubs = new Hashtable();
		allSubs = new Hashtable();
		durable_connection = false;
		have_matchspace = false;
		features = new FeatureSet();
		happy = null;
		rwr = 0L;
		rwfm = 0L;
	}

	/// <summary>
	/// Returns the BaseConfig Class, loading and caching it on first use.
	/// </summary>
	protected internal virtual Class configClass()
	{
		return baseConfigClass ?? (baseConfigClass = classForName("com.ibm.disthub2.impl.client.BaseConfig"));
	}

	/// <summary>
	/// Builds a kind-1 message with priority 4 and subtype i1 (choice 152), which handleNormal
	/// routes on when such messages arrive. A null str2 or a zero i2 sets the matching choice to 0
	/// in place of field 12 or field 13. Field 11 is left at 0, and send stamps the real messageId.
	/// </summary>
	internal static MessageHandle newNormalMessage(string str, int i1, string str2, int i2)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "normalMessage", str, new Integer(i1), str2, new Integer(i2));
		}
		MessageHandle messageHandle = ConnectorImpl.newMessage(1, str, 4);
		if (str2 == null)
		{
			messageHandle.setChoice(150, 0);
		}
		else
		{
			messageHandle.setString(12, str2);
		}
		if (i2 == 0)
		{
			messageHandle.setChoice(151, 0);
		}
		else
		{
			messageHandle.setInt(13, i2);
		}
		messageHandle.setChoice(152, i1);
		messageHandle.setLong(11, 0L);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "normalMessage", messageHandle);
		}
		return messageHandle;
	}

	/// <summary>
	/// Returns the first failure recorded, or null while the connection is healthy.
	/// </summary>
	public virtual global::java.lang.Exception getException()
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "getException");
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "getException", lastException);
		}
		return lastException;
	}

	/// <summary>
	/// Not cached. The name is placed under this connection's prefix, so only this connection can
	/// subscribe to it.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual Topic createTemporaryTopic(string str)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "createTemporaryTopic");
		}
		TopicImpl topicImpl = new TopicImpl(createTemporaryTopicString(str), true);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "createTemporaryTopic", topicImpl);
		}
		return topicImpl;
	}

	/// <summary>
	/// Temporary topics are left alone. For any other topic, ti becomes the cached instance if none
	/// exists, properties are fetched if unset, and a different cached instance passes its
	/// properties on to ti.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	[MethodImpl(MethodImplOptions.Synchronized)]
	public virtual void initTopic(TopicImpl ti)
	{
		bool flag = ti.isTemporary();
		if (!flag)
		{
			TopicImpl topicImpl = (TopicImpl)topicCache.get(ti.fullName);
			if (topicImpl == null)
			{
				topicCache.put(ti.fullName, ti);
				topicImpl = ti;
			}
			if (!topicImpl.propertiesSet)
			{
				requestProperties(topicImpl.fullName);
			}
			if (topicImpl != ti)
			{
				ti.setProperties(topicImpl);
			}
		}
	}

	/// <summary>
	/// Sends control request 5 and blocks until its reply is posted. The reply always posts status
	/// 1, and the returned status is not checked.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void startDelivery()
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "startDelivery");
		}
		int trackingNumber = getTrackingNumber();
		send(newControlMessage(5, trackingNumber));
		waitFor(trackingNumber);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "startDelivery");
		}
	}

	/// <summary>
	/// Same pattern as startDelivery, using control request 7.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void stopDelivery()
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "stopDelivery");
		}
		int trackingNumber = getTrackingNumber();
		send(newControlMessage(7, trackingNumber));
		waitFor(trackingNumber);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "stopDelivery");
		}
	}

	/// <summary>
	/// Default mode: 1 on a pre1_2 broker, 2 otherwise.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual int subscribe(Topic t, string str)
	{
		int result;
		if (pre1_2)
		{
			result = subscribe(t, str, 1);
		}
		else
		{
			result = subscribe(t, str, 2);
		}
		return result;
	}

	/// <summary>
	/// Removes a subscription by id, with field 60 set to i and choice 170 set to 0. After the
	/// reply, any local entry for that id is removed, whatever the status.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void unsubscribe(int i)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "unsubscribe", new Integer(i));
		}
		int trackingNumber = getTrackingNumber();
		MessageHandle messageHandle = newControlMessage(3, trackingNumber);
		messageHandle.setInt(60, i);
		messageHandle.setChoice(170, 0);
		send(messageHandle);
		waitFor(trackingNumber);
		SubscriptionInfo subscriptionInfo = this.allSubs.containsKey(new Integer(i)) ? ((SubscriptionInfo)this.allSubs.get(new Integer(i))) : null;
		if (subscriptionInfo != null)
		{
			removeSubscription(subscriptionInfo);
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "unsubscribe");
		}
	}

	/// <summary>
	/// Does nothing if the reader is already gone. b true skips the orderly disconnect request (9).
	/// Steps run in order: drop the reader so run() exits, shut the dispatcher, close the socket,
	/// stop the listener thread. An IOException is stored straight into lastException, without
	/// setException, so connectionDropped does not run.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public virtual void close(bool b)
	{
		int num = (b ? 1 : 0);
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "close", new Boolean(num != 0));
		}
		if (rdr == null)
		{
			return;
		}
		try
		{
			if (num == 0)
			{
				int trackingNumber = getTrackingNumber();
				send(newControlMessage(9, trackingNumber));
				waitFor(trackingNumber);
			}
			rdr = null;
			if (dispatcher != null)
			{
				dispatcher.shutdown();
			}
			shutdown();
			if (lThread != null)
			{
				lThread.stop();
			}
		}
		catch (IOException ex)
		{
			lastException = ex;
		}
		active = false;
		java.lang.Object.instancehelper_notifyAll(this);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "close");
		}
	}

	/// <summary>
	/// Listener loop. Each frame is received and handled until the reader is dropped. Any Java
	/// exception, including the EOFException at end of stream, is recorded through setException,
	/// which also ends the loop.
	/// </summary>
	public virtual void run()
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "run");
		}
		try
		{
			while (rdr != null)
			{
				byte[] array = receive();
				Volatile.Write(ref lastMRTime, Volatile.Read(ref pingClock));
				pingCnt = 0;
				handleMessage(array);
			}
		}
		catch (global::System.Exception x)
		{
			global::java.lang.Exception e = ikvm.runtime.Util.mapException(x) as global::java.lang.Exception;
			if (e == null)
			{
				throw;
			}
			setException(e);
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "run");
		}
	}

	protected internal virtual bool isActive()
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "isActive");
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "isActive", new Boolean(active));
		}
		return active;
	}

	/// <summary>
	/// si must be non-null, as the assertion checks. When field 10 is true and getCatchup returns
	/// false for the publisher in field 5, the message is dropped. Otherwise it is queued
	/// untargeted for si. Example: a flagged message from a publisher whose getCatchup returns
	/// false is not delivered.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual void deliverUntargeted(SubscriptionInfo si, MessageHandle mh)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "deliverUntargeted", si.topic, mh);
		}
		MessageImpl messageImpl = constructMessageImpl(mh);
		bool flag2 = si != null;
		Assert.condition(flag2);
		if (debug.debugIt(16))
		{
			debug.debug(-153415734321212L, "deliverUntargeted:subInfo!=null");
		}
		int deliver = 1;
		if (mh.isPresent(10))
		{
			int num = mh.getBoolean(10) ? 1 : 0;
			if (num != 0)
			{
				long pub = mh.getLong(5);
				bool catchup = si.getCatchup(pub);
				if (!catchup)
				{
					deliver = 0;
				}
			}
		}
		if (deliver != 0)
		{
			if (debug.debugIt(16))
			{
				debug.debug(-153415734321212L, "deliverUntargeted: in if (deliver)");
			}
			messageImpl.subInfo = si;
			messageImpl.targetted = false;
			if (debug.debugIt(16))
			{
				debug.debug(-153415734321212L, "deliverUntargeted: before newMessageForClient");
			}
			newMessageForClient(si, messageImpl);
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "deliverUntargeted");
		}
	}

	/// <summary>
	/// A non-persistent message is written and the method returns. A persistent message is refused
	/// on pre1_2; otherwise it gets a tracking number in field 13 and waits. Only status 100 is
	/// success: 101 and 102 have their own reasons, and any other status throws a generic
	/// IOException.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void send(Message m)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "sendMessage", m);
		}
		MessageImpl messageImpl = (MessageImpl)m;
		messageImpl.prepareToSend(this);
		if (!messageImpl.getPersistent())
		{
			send(messageImpl.cursor);
		}
		else
		{
			if (pre1_2)
			{
				string message = ExceptionBuilder.buildReasonString(-535566704, new object[]
				{
					messageImpl.getTopic()
				});
				throw new IOException(message);
			}
			int trackingNumber = getTrackingNumber();
			messageImpl.cursor.setInt(13, trackingNumber);
			send(messageImpl.cursor);
			int num = waitFor(trackingNumber);
			if (num == 101)
			{
				string message2 = ExceptionBuilder.buildReasonString(877951616, null);
				throw new IOException(message2);
			}
			if (num == 102)
			{
				string message3 = ExceptionBuilder.buildReasonString(-535566704, new object[]
				{
					messageImpl.getTopic()
				});
				throw new IOException(message3);
			}
			if (num != 100)
			{
				string message4 = ExceptionBuilder.buildReasonString(-175032159, null);
				throw new IOException(message4);
			}
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "sendMessage");
		}
	}

	/// <summary>
	/// Built once from the remote address, remote port and local port, separated by ':', then
	/// returned from the cache.
	/// </summary>
	public virtual string hostandportString()
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "hostandportString");
		}
		if (happy == null)
		{
			happy = new StringBuffer().append(socket.getInetAddress().toString()).append(':').append(socket.getPort()).append(':').append(socket.getLocalPort()).toString();
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "hostandportString", happy);
		}
		return happy;
	}

	public virtual string getClientId()
	{
		return clientId;
	}

	/// <summary>
	/// Uses the same durable rule as unsubscribe. Status 0 stores the id locally. -24, -23 and -22
	/// map to their own codes, and any other status is reported as -28 (broker error).
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void setClientId(string str)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "setClientId", str);
		}
		bool flag2;
		if (!this.pre1_2)
		{
			if (!this.durable_connection)
			{
				flag2 = !this.have_matchspace;
			}
			else
			{
				flag2 = false;
			}
		}
		else
		{
			flag2 = true;
		}
		if (flag2)
		{
			int num = -27;
			string message = ExceptionBuilder.buildReasonString(-661252090, null);
			throw new MinimalIOException(num, message);
		}
		int trackingNumber = getTrackingNumber();
		MessageHandle messageHandle = newControlMessage(16, trackingNumber);
		messageHandle.setString(69, str);
		send(messageHandle);
		int num2 = waitFor(trackingNumber);
		if (num2 == 0)
		{
			clientId = str;
		}
		else
		{
			switch (num2)
			{
				case -24:
				{
					int num5 = -24;
					string message2 = ExceptionBuilder.buildReasonString(569731919, null);
					throw new MinimalIOException(num5, message2);
				}
				case -23:
				{
					int num6 = -23;
					string message3 = ExceptionBuilder.buildReasonString(-2131585332, new object[]
					{
						"client",
						str
					});
					throw new MinimalIOException(num6, message3);
				}
				case -22:
				{
					int num7 = -22;
					string message4 = ExceptionBuilder.buildReasonString(-292024369, null);
					throw new MinimalIOException(num7, message4);
				}
				default:
				{
					int num8 = -28;
					string message5 = ExceptionBuilder.buildReasonString(1024325086, null);
					throw new MinimalIOException(num8, message5);
				}
			}
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "setClientId");
		}
	}

	public virtual string getPublisherId()
	{
		return publisherId;
	}

	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void setPublisherId(string str)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "setPublisherId", str);
		}
		// Stricter than the other durable operations: a non-durable connection is refused even
		// when it has client-side matching.
		bool flag2;
		if (!this.pre1_2)
		{
			if (!this.durable_connection)
			{
				flag2 = true;
			}
			else
			{
				flag2 = false;
			}
		}
		else
		{
			flag2 = true;
		}
		if (flag2)
		{
			int num = -27;
			string message = ExceptionBuilder.buildReasonString(-661252090, null);
			throw new MinimalIOException(num, message);
		}
		int trackingNumber = getTrackingNumber();
		MessageHandle messageHandle = newControlMessage(18, trackingNumber);
		messageHandle.setString(71, str);
		send(messageHandle);
		int num2 = waitFor(trackingNumber);
		if (num2 == 0)
		{
			publisherId = str;
		}
		else
		{
			switch (num2)
			{
				case -24:
				{
					int num5 = -24;
					string message2 = ExceptionBuilder.buildReasonString(569731919, null);
					throw new MinimalIOException(num5, message2);
				}
				case -23:
				{
					if (debug.debugIt(2))
					{
						debug.debug(-175584356845707L, "Attempting to set a duplicate publisher id");
					}
					int num6 = -23;
					string message3 = ExceptionBuilder.buildReasonString(-2131585332, new object[]
					{
						"publisher",
						str
					});
					throw new MinimalIOException(num6, message3);
				}
				case -22:
				{
					int num7 = -22;
					string message4 = ExceptionBuilder.buildReasonString(-292024369, null);
					throw new MinimalIOException(num7, message4);
				}
				default:
				{
					int num8 = -28;
					string message5 = ExceptionBuilder.buildReasonString(1024325086, null);
					throw new MinimalIOException(num8, message5);
				}
			}
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "setPublisherId");
		}
	}

	/// <summary>
	/// Needs a durable connection and a broker that is not pre1_2. Subscribes in mode 4 and returns
	/// the reconnId that completeSubscribe copied from the reply's field 55.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual string newSubscription(Topic t, string str)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "newSubscription-1", "pre-id");
		}
		bool flag2;
		if (!this.pre1_2)
		{
			flag2 = !this.durable_connection;
		}
		else
		{
			flag2 = true;
		}
		if (flag2)
		{
			string message = ExceptionBuilder.buildReasonString(-661252090, null);
			throw new IOException(message);
		}
		SubscriptionInfo subscriptionInfo = new SubscriptionInfo();
		subscriptionInfo.topic = java.lang.Object.instancehelper_toString(t);
		subscriptionInfo.rawtopic = t;
		subscriptionInfo.selector = str;
		subscriptionInfo.subMode = 4;
		subscriptionInfo.reconnId = null;
		subscriptionInfo.isJMSdurable = false;
		subscribeInternal(subscriptionInfo, false);
		return subscriptionInfo.reconnId;
	}

	/// <summary>
	/// Always throws: an explicit start point is not supported.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual string newSubscription(Topic t, string str, Checkpoint c)
	{
		string message = ExceptionBuilder.buildReasonString(-1699776069, new object[]
		{
			"Explicit Start Point"
		});
		throw new IOException(message);
	}

	/// <summary>
	/// Always throws, the same as the Checkpoint overload.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual string newSubscription(Topic t, string str, long l)
	{
		string message = ExceptionBuilder.buildReasonString(-1699776069, new object[]
		{
			"Explicit Start Point"
		});
		throw new IOException(message);
	}

	/// <summary>
	/// Rebuilds a mode-4 SubscriptionInfo from the checkpoint's topic, selector and vector clock
	/// under the given reconnId. The topic is resolved with createTopic, which may query
	/// properties. The reactivate path then sends the Delivered vector to the broker.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void reactivate(string str, Checkpoint c)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "reactivate", str);
		}
		bool flag2;
		if (!this.pre1_2)
		{
			flag2 = !this.durable_connection;
		}
		else
		{
			flag2 = true;
		}
		if (flag2)
		{
			string message = ExceptionBuilder.buildReasonString(-661252090, null);
			throw new IOException(message);
		}
		SubscriptionInfo subscriptionInfo = new SubscriptionInfo();
		CheckpointImpl checkpointImpl = (CheckpointImpl)c;
		subscriptionInfo.topic = checkpointImpl.topic;
		subscriptionInfo.selector = checkpointImpl.selector;
		subscriptionInfo.Delivered = checkpointImpl.vc.clonep();
		subscriptionInfo.subMode = 4;
		subscriptionInfo.reconnId = str;
		subscriptionInfo.rawtopic = createTopic(subscriptionInfo.topic);
		subscribeInternal(subscriptionInfo, true);
	}

	/// <summary>
	/// Sends control request 20 for the reconnId. A -1 status is reported as an invalid reconnId.
	/// Afterwards the local durable entry, if present, is removed without a further message.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void deactivate(string str)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "deactivate", str);
		}
		bool flag2;
		if (!this.pre1_2)
		{
			if (!this.durable_connection)
			{
				flag2 = !this.have_matchspace;
			}
			else
			{
				flag2 = false;
			}
		}
		else
		{
			flag2 = true;
		}
		if (flag2)
		{
			int num = -27;
			string message = ExceptionBuilder.buildReasonString(-661252090, null);
			throw new MinimalIOException(num, message);
		}
		int trackingNumber = getTrackingNumber();
		MessageHandle messageHandle = newControlMessage(20, trackingNumber);
		messageHandle.setString(73, str);
		send(messageHandle);
		int num2 = waitFor(trackingNumber);
		if (num2 == -1)
		{
			int num3 = -20;
			string message2 = ExceptionBuilder.buildReasonString(-468882815, null);
			throw new MinimalIOException(num3, message2);
		}
		SubscriptionInfo subscriptionInfo = (SubscriptionInfo)allDurableSubs.get(str);
		if (subscriptionInfo != null)
		{
			removeSubscription(subscriptionInfo);
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "deactivate");
		}
	}

	/// <summary>
	/// Uses str both as the name sent to the broker and as the key of the local durable entry, with
	/// mode 0.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void unsubscribe(string str)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "unsubscribe", str);
		}
		this.unsubscribe(str, str, 0);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "unsubscribe");
		}
	}

	/// <summary>
	/// The reply handler fills this request's responseHolders slot before postTrack runs. The slot
	/// is cleared after it is read, so the array is returned only once.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual string[] querySubscriptions(Topic t, string str)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "querySubscriptions", t, str);
		}
		bool flag2;
		if (!this.pre1_2)
		{
			if (!this.durable_connection)
			{
				flag2 = !this.have_matchspace;
			}
			else
			{
				flag2 = false;
			}
		}
		else
		{
			flag2 = true;
		}
		if (flag2)
		{
			int num = -27;
			string message = ExceptionBuilder.buildReasonString(-661252090, null);
			throw new MinimalIOException(num, message);
		}
		int trackingNumber = getTrackingNumber();
		MessageHandle messageHandle = newControlMessage(24, trackingNumber);
		messageHandle.setString(82, java.lang.Object.instancehelper_toString(t));
		messageHandle.setString(83, str);
		send(messageHandle);
		waitFor(trackingNumber);
		string[] result = (string[])this.responseHolders[trackingNumber];
		this.responseHolders[trackingNumber] = null;
		return result;
	}

	/// <summary>
	/// Releases without waiting for a reply, using the checkpoint's vector clock.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void release(string str, Checkpoint c)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "release", str);
		}
		CheckpointImpl checkpointImpl = (CheckpointImpl)c;
		this.release(str, checkpointImpl.vc, false);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "release");
		}
	}

	/// <summary>
	/// The named durable subscription must be known locally. If an event is given, it must be the
	/// subscription's latest message. The snapshot of Delivered is taken under the subscription's
	/// lock, so it lines up with that message.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual Checkpoint checkpoint(com.ibm.disthub2.client.Event e, string str)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "checkpoint-full", str);
		}
		bool flag2;
		if (!this.pre1_2)
		{
			if (!this.durable_connection)
			{
				flag2 = !this.have_matchspace;
			}
			else
			{
				flag2 = false;
			}
		}
		else
		{
			flag2 = true;
		}
		if (flag2)
		{
			int num = -27;
			string message = ExceptionBuilder.buildReasonString(-661252090, null);
			throw new MinimalIOException(num, message);
		}
		SubscriptionInfo subscriptionInfo = (SubscriptionInfo)allDurableSubs.get(str);
		if (subscriptionInfo == null)
		{
			string message2 = ExceptionBuilder.buildReasonString(-468882815, null);
			throw new IOException(message2);
		}
		CheckpointImpl result;
		lock (subscriptionInfo)
		{
			if (e != null)
			{
				MessageImpl messageImpl = (MessageImpl)e;
				if (messageImpl != subscriptionInfo.latest)
				{
					string message3 = ExceptionBuilder.buildReasonString(317394304, null);
					throw new IOException(message3);
				}
			}
			result = new CheckpointImpl(subscriptionInfo.topic, subscriptionInfo.selector, subscriptionInfo.Delivered.clonep());
		}
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "checkpoint-full");
		}
		return result;
	}

	/// <summary>
	/// Uses the same checks as the full checkpoint, but returns only the change in Delivered since
	/// the vector clock of the older checkpoint c.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual global::com.ibm.disthub2.client.Checkpoint.Increment checkpoint(com.ibm.disthub2.client.Event e, string str, Checkpoint c)
	{
		if (debug.debugIt(32))
		{
			debug.debug(-165922073994779L, "checkpoint-incr", str);
		}
		bool flag2;
		if (!this.pre1_2)
		{
			if (!this.durable_connection)
			{
				flag2 = !this.have_matchspace;
			}
			else
			{
				flag2 = false;
			}
		}
		else
		{
			flag2 = true;
		}
		if (flag2)
		{
			int num = -27;
			string message = ExceptionBuilder.buildReasonString(-661252090, null);
			throw new MinimalIOException(num, message);
		}
		SubscriptionInfo subscriptionInfo = (SubscriptionInfo)allDurableSubs.get(str);
		if (subscriptionInfo == null)
		{
			string message2 = ExceptionBuilder.buildReasonString(-468882815, null);
			throw new IOException(message2);
		}
		CheckpointImpl checkpointImpl = (CheckpointImpl)c;
		VectorClock increment;
		lock (subscriptionInfo)
		{
			if (e != null)
			{
				MessageImpl messageImpl = (MessageImpl)e;
				if (messageImpl != subscriptionInfo.latest)
				{
					string message3 = ExceptionBuilder.buildReasonString(317394304, null);
					throw new IOException(message3);
				}
			}
			increment = subscriptionInfo.Delivered.getIncrementFromOld(checkpointImpl.vc);
		}
		CheckpointImpl.IncrementImpl result = new CheckpointImpl.IncrementImpl(increment);
		if (debug.debugIt(64))
		{
			debug.debug(-142394261359015L, "checkpoint-incr");
		}
		return result;
	}

	/// <summary>
	/// Always true, whatever name is passed.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual bool isInitiallyGapless(string str)
	{
		return true;
	}

	/// <summary>
	/// Active only with client flow control on. The window end is rwfm+i, and it may never fall
	/// below rwr. An update is sent only when the growth is at least half of maxWindowSize.
	/// Example: rwfm 10, i 6, rwr 0 and max 20 give a growth of 16; 32 ≥ 20, so start 1 and length
	/// 16 are sent and rwr becomes 16. With max 40 nothing is sent.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	public virtual void advanceRecvWindow(int i)
	{
		bool flag = !this.baseConfig.ENABLE_CLIENT_FLOW_CONTROL;
		if (!flag)
		{
			Assert.condition(i >= 0);
			lock (this)
			{
				if (this.rwfm + i < this.rwr)
				{
					Assert.failure(new StringBuffer().append("regression on receive window from ").append(this.rwr).append(" to ").append(this.rwfm + i).toString());
				}
				bool flag3 = this.rwfm + i == this.rwr;
				if (!flag3)
				{
					long num = this.rwfm + i - this.rwr;
					if (maxWindowSize > 0L && num * 2L >= maxWindowSize)
					{
						MessageHandle messageHandle = ConnectorImpl.newControlMessage(31, 0);
						messageHandle.setLong(99, this.rwr + 1L);
						messageHandle.setLong(100, num);
						this.send(messageHandle);
						this.rwr += num;
					}
				}
			}
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public virtual void setMaxWindowSize(int i)
	{
		maxWindowSize = i;
	}

	public virtual FeatureSet getFeatureSet()
	{
		return features;
	}

	/// <summary>
	/// Waits while an exchange is still running or feature str is still unknown. The condition is
	/// tested outside the lock and the wait happens on the features monitor. Interrupts are
	/// ignored. Once the loop ends, checkException throws if a failure was recorded.
	/// </summary>
	[Throws(new string[] {
		"java.io.IOException"
	})]
	protected internal virtual void waitForFeatureExchange(string str)
	{
		if (debug.debugIt(32))
		{
			debug.debug(32L, "waitForFeatureExchange");
		}
		while (this.getInFeatureExchange() || this.features.get(str) == null)
		{
			lock (this.features)
			{
				try
				{
					java.lang.Object.instancehelper_wait(this.features);
				}
				catch (InterruptedException)
				{
				}
			}
		}
		checkException();
		if (debug.debugIt(64))
		{
			debug.debug(64L, "waitForFeatureExchange");
		}
	}
}
}

#pragma warning restore 1591
