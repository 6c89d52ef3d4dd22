/*
 * Runs one conversation over a shared remote connection: it builds outgoing segments (TSHs),
 * appends user data, sends them through the parent connection, and receives replies either by
 * reading the connection into its own comms buffer or, with multiplexing, from a queue that
 * deliverTSH fills from another thread. exchangeTSH links a request entry with a fresh odd id,
 * sends, and sleeps on it until deliverExchangeReply stores the reply or asyncFailureNotify
 * records a failure. Received segments pass through the receive exits, one at a time, and then
 * decompression in processReceivedTsh. getConnection throws connection-broken once disconnected,
 * and queue-manager details load lazily into info.
 */
using System;
using System.Threading;
using IKVM.Runtime;

using com.ibm.msg.client.commonservices.trace;

using com.ibm.mq.constants;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.remote.exit;
using com.ibm.mq.exits;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.remote.util;
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.mq.jmqi.remote.rfp.spi;

using Integer = java.lang.Integer;
using Boolean = java.lang.Boolean;
using Long = java.lang.Long;
using StringBuffer = java.lang.StringBuffer;
using HashMap = java.util.HashMap;
using LinkedList = java.util.LinkedList;
using ByteBuffer = java.nio.ByteBuffer;

namespace com.ibm.mq.jmqi.remote.impl
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	/// <summary>
	/// The env field used throughout is the one handed to the RemoteIntHashtableEntry base
	/// constructor.
	/// </summary>
	public class RemoteSession : RemoteIntHashtableEntry
	{
	   internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, " + "5655-R36, 5724-L26, 5655-L82" + "                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US" + " Government Users Restricted Rights - Use, duplication or disclosure " + "restricted by GSA ADP Schedule Contract with IBM Corp.";
	   public const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/impl/RemoteSession.java";

	    /// <summary>
	    /// The connection this session talks through. getCp, isSwap, getFapLevel and a few others
	    /// read it directly and so still work after disconnect, while calls made through
	    /// getConnection refuse it once disconnected is set.
	    /// </summary>
	    private RemoteConnection parentConnection = null;

	    /// <summary>
	    /// rcvExitLock is the monitor and rcvExitLockTSH the current holder (null when free) of a
	    /// token that lets only one received TSH at a time be inside the receive exits.
	    /// </summary>
	    private Object rcvExitLock;
	    private RfpTSH rcvExitLockTSH = null;

	    private byte[] connectionId = null;
	    private String connectionIdString = null;

	    /// <summary>
	    /// Either chain may be null, meaning no exits of that kind; disconnect and
	    /// processReceivedTsh test for null before using them.
	    /// </summary>
	    private RemoteExitChain connSendExits = null;
	    private RemoteExitChain connRcvExits = null;

	    private String userIdentifier = null;
	    private byte[] accountingToken = null;

	    /// <summary>
	    /// Failure reported from another thread. Once non-null it ends the waits in exchangeTSH and
	    /// receiveAsyncTsh, and it becomes the cause of the connection-broken exceptions thrown
	    /// afterwards. It is volatile so that waiting threads see the write on their next check.
	    /// </summary>
	    private volatile Exception asyncFailure = null;

	    private Object asyncTshLock;

	    /// <summary>
	    /// FIFO of TSHs delivered by deliverTSH and taken by receiveAsyncTsh, used only when
	    /// multiplexing; every access holds asyncTshLock.
	    /// </summary>
	    private LinkedList asyncTshQueue = new LinkedList();

	    /// <summary>
	    /// disconnected is set by setDisconnected and makes getConnection and exchangeTSH throw.
	    /// connBroken is set when a wait ends through asyncFailure and is reported by
	    /// connectionBroken.
	    /// </summary>
	    private bool disconnected = false;
	    private bool connBroken = false;
	    /// <summary>
	    /// Until securityFlowsComplete(true) is called, callSendExits and processReceivedTsh pass
	    /// TSHs through without calling any exits.
	    /// </summary>
	    private bool securityComplete = false;

	    private int xaState = 0;
	    /// <summary>
	    /// rmid stays -1 until setRmid is called; neither value is read anywhere else in this
	    /// class.
	    /// </summary>
	    private int rmid    = -1;

	    /// <summary>
	    /// Guards exchangeRequests and cachedExchangeRequest. When an entry's own lock is also
	    /// needed, this lock is taken first.
	    /// </summary>
	    private RequestEntryMutex requestEntryMutex;
	    /// <summary>
	    /// Head of a doubly linked list of outstanding exchange requests; new entries go in at the
	    /// head.
	    /// </summary>
	    private RemoteRequestEntry exchangeRequests = null;
	    /// <summary>
	    /// At most one released entry is kept here for reuse, so back-to-back exchanges do not
	    /// allocate a new entry each time.
	    /// </summary>
	    private RemoteRequestEntry cachedExchangeRequest = null;
	    /// <summary>
	    /// Stamped onto every multiplexed header built by allocateMQAPI and allocateTSH, and into
	    /// the start-conversation request.
	    /// </summary>
	    private int conversationId = 0;

	    /// <summary>
	    /// One reusable structure per index 0 to 23, filled on first use by getRfp; getRfp's range
	    /// check matches the array's 24 slots.
	    /// </summary>
	    private RfpStructure[] rfpStructCache = new RfpStructure[24];
	    /// <summary>
	    /// 36 slots indexed by (spiVerb - 1) * 3 + structType; getSpiStruct and putSpiStruct do the
	    /// indexing.
	    /// </summary>
	    private RfpVERBSTRUCT[] spiStructCache = new RfpVERBSTRUCT[36];

	    private RfpINSPI inSpi = null;

	    /// <summary>
	    /// Queue-manager details, loaded on first need by loadInfo and then kept for the life of
	    /// the session.
	    /// </summary>
	    private QueueManagerInfo info = null;

	    /// <summary>
	    /// Receive buffer used by receiveOneTSH: the bytes at dataUsed up to dataUsed +
	    /// dataAvailable have been received but not yet handed out as TSHs.
	    /// </summary>
	    private RemoteCommsBuffer commsBuffer = null;
	    /// <summary>
	    /// Null until configureCompression runs; compress and the decompression step in
	    /// processReceivedTsh use it without a null check.
	    /// </summary>
	    private RemoteCompressor compressor = null;

	    private RemoteHconn hconn = null;
	    private bool previouslyReconnectable = false;

	    private bool reconnectionBegun = false;
	    private bool terminatedByExit = false;
	    private bool endRequested = false;
	    private String originalQueueManagerName = null;
	    private MQSCO mqsco = null;
	    /// <summary>
	    /// Result of spiQuerySpi, cached by getVerbArray; it stays null, and the query is repeated,
	    /// until a query returns an array.
	    /// </summary>
	    private RfpVerbArray[] verbArrays = null;
	    /// <summary>
	    /// Milliseconds per wait slice in exchangeTSH; zero or a negative value makes that wait
	    /// untimed.
	    /// </summary>
	    private int rmtReqEntMaxPollTime;

		/// <summary>
		/// Has no body. Calling it triggers the explicit static constructor, which runs before the
		/// first access to any static member.
		/// </summary>
		public static void EnsureInitialized()
		{
		}

		public RemoteSession(JmqiEnvironment env, RemoteConnection connection, RemoteExitChain connSendExits, RemoteExitChain connRcvExits)
		    : base(env)
		{
		    // The three lock objects are created before anything else, so no lock is ever taken on
		    // a null monitor.
		    rcvExitLock = new RcvExitLock(this);
		    asyncTshLock = new AsyncTshLock(this);
		    requestEntryMutex = new RequestEntryMutex(this);

		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "<init>(JmqiEnvironment,RemoteConnection,RemoteExitChain,RemoteExitChain)", env, connection, connSendExits, connRcvExits);

		    Configuration config = env.getConfiguration();
		    // The poll time comes from configuration once per session; later changes to the
		    // setting do not affect this session.
		    rmtReqEntMaxPollTime = config.getIntValue(Configuration.ENV_MQRMTREQ_POLLTIME);
		    parentConnection = connection;
		    this.connSendExits = connSendExits;
		    this.connRcvExits = connRcvExits;

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "<init>(JmqiEnvironment,RemoteConnection,RemoteExitChain,RemoteExitChain)");
		}

		    /**
		     * Obtains the setting of the parentConnection property
		     */
		public virtual RemoteConnection getParentConnection()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getParentConnection()", "getter", parentConnection);
		    return parentConnection;
		}

		/// <summary>
		/// Throws connection-broken, with asyncFailure as the cause, only when the session is
		/// disconnected and there is no hconn or the hconn has failed. A disconnected session whose
		/// hconn has not failed returns without error.
		/// </summary>
		public virtual void checkIfDisconnected() 
		{
		    if (Trace.isOn)
		       Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "checkIfDisconnected()");

		    // Reads the field once, so both null tests and hasFailed act on the same object even
		    // if setHconn runs concurrently.
		    RemoteHconn hconn = this.hconn;
		    if (disconnected)
		    {
		        if (hconn == null || (hconn != null && hconn.hasFailed()))
		        {
		            JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, asyncFailure);
		            if (Trace.isOn)
		                Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "checkIfDisconnected()", e);
		            throw e;
		        }
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "checkIfDisconnected()");
		}

		public virtual MQSCO getMqsco()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getMqsco()", "getter", mqsco);
		    return mqsco;
		}
		    /**
		     * Obtains the codepage information from the connection
		     */
		public virtual JmqiCodepage getCp() 
		{
		    // Goes to parentConnection directly rather than through getConnection, so it does not
		    // check the disconnected state; it fails only if the parent connection is null.
		    return parentConnection.getCp();
		}
		public virtual bool isSwap() 
		{
		    return parentConnection.isSwap();
		}

		public virtual int getFapLevel()
		{
		    int answer = parentConnection.getFapLevel();
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getFapLevel()", "getter", Integer.valueOf(answer));
		    return answer;
		}
		public virtual void setHconn(RemoteHconn hconn)
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setHconn(RemoteHconn)", "setter", hconn);

		    this.hconn = hconn;
		}
		public virtual void setOriginalQueueManagerName(string name) 
		{
	    if (Trace.isOn)
	        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setOriginalQueueManagerName(String)", "setter", name);
	    originalQueueManagerName = name;
		}


		/// <summary>
		/// Same as allocateMQAPI(segmentType, false): it uses the ordinary MQAPI slot 1, not the
		/// notify slot.
		/// </summary>
		public virtual RfpMQAPI allocateMQAPI(int segmentType) 
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "allocateMQAPI(int)", Integer.valueOf(segmentType));

			RfpMQAPI outgoingApi = allocateMQAPI(segmentType, false);

    		if (Trace.isOn)
    			Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "allocateMQAPI(int)", outgoingApi);

			return outgoingApi;
		  
		}
		    /**
		    * Get the specified RFP Structure from the SegmentCache for the Hconn.
		    *
		    * @param rfpStructIndex The index of the RFP struct to be fetched.
		    * @param parentRfp The RFP struct which contains the RFP struct we want to fetch. May be null, in which case we get the RFP struc from our own cache (i.e. instead of fetching it from the parent rfp).
		    * @param offset Position of rfp we are retrieving
		    *
		    * @return The RfpStructure.
		    */
		public virtual RfpStructure getRfp(int rfpStructIndex, RfpStructure parentRfp, int offset) 
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getRfp(int,RfpStructure,int)", Integer.valueOf(rfpStructIndex), parentRfp, Integer.valueOf(offset));

		    // With no parent structure, the cached structure is pointed at a null buffer, and the
		    // caller must give it a buffer before reading or writing through it.
		    byte[] sendTo = null;
		    if (parentRfp != null)
		    {
		        sendTo = parentRfp.getRfpBuffer();
		    }
		    // Indices outside 0 to 23 would fall outside rfpStructCache, so they are reported as
		    // an internal error with a diagnostic record instead of an index exception.
		    if (rfpStructIndex < 0 || rfpStructIndex > 23)
		    {
		        JmqiException jmqiException = new JmqiException(
		                env,
		                JmqiException.NO_AMQ_MESSAGE,
		                null,
		                CMQC.MQCC_FAILED,
		                MQException.MQRC_INTERNAL_ERROR,
		                null);
		        HashMap inserts = new HashMap();

		        inserts.put("rfpStructIndex", Integer.valueOf(rfpStructIndex));
		        inserts.put("Description", "Invalid RFP structure index");
		        Trace.ffst(this, "getRfp(int,RfpStructure,int)", "01", inserts, null);
		        if (Trace.isOn)
		            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getRfp(int,RfpStructure,int)", jmqiException);

		        throw jmqiException;
		    }

		    // Each index holds one shared instance: a later call with the same index repoints that
		    // same object at a new buffer and offset, so a caller must be done with the structure
		    // from an earlier call before asking again.
		    if (rfpStructCache[rfpStructIndex] == null)
		    {
		        rfpStructCache[rfpStructIndex] = RfpStructure.newRfp(env, rfpStructIndex, sendTo, offset);
		    }
		    else
		    {
		        rfpStructCache[rfpStructIndex].setRfpBuffer(sendTo);
		        rfpStructCache[rfpStructIndex].setRfpOffset(offset);
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getRfp(int,RfpStructure,int)", rfpStructCache[rfpStructIndex]);

		    return rfpStructCache[rfpStructIndex];
		}
		public virtual void sendTSH(RemoteTls tls, RfpTSH tsh) 
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "sendTSH(RemoteTls,RfpTSH)", tls, tsh);

		    // Once an end has been requested no more data is sent; the caller gets
		    // connection-broken, with any async failure as the cause.
		    if (isEndRequested())
		    {
		        JmqiException jmqiException = new JmqiException(
		                env,
		                JmqiException.NO_AMQ_MESSAGE,
		                null,
		                CMQC.MQCC_FAILED,
		                MQException.MQRC_CONNECTION_BROKEN,
		                asyncFailure);

		        if (Trace.isOn)
		            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "sendTSH(RemoteTls,RfpTSH)", jmqiException);

		        throw jmqiException;
		    }

		    RemoteConnection connection = getConnection();

		    // Returns zero when the TSH carries no user data, and then the TSH is sent as it
		    // stands.
		    int userDataBufferLength = calculateUserDataBufferLength(tsh, isMultiplexingEnabled());
		    if (userDataBufferLength > 0)
		    {
		        int rfpBufferLength = tsh.getRfpBuffer().Length;
		        // Under multiplexing the user data starts on a 4-byte boundary: a header
		        // transLength of 29 gives (29 + 3) & ~3 = 32, and 32 stays 32.
		        int topOfBuffer = tsh.getTransLength();

		        if (isMultiplexingEnabled()) 
		        {
		            topOfBuffer = (topOfBuffer + 3) & (~3);
		        } //if

		        // Grows the buffer when header plus user data will not fit. For example,
		        // transLength 29 with 10 bytes of multiplexed user data needs 32 + 12 = 44 bytes,
		        // so a 40-byte buffer is replaced by a 44-byte one holding a copy of the first 32
		        // bytes.
		        if (userDataBufferLength + topOfBuffer > rfpBufferLength)
		        {
                    
					byte[] largerBuffer = new byte[userDataBufferLength + topOfBuffer];					

		            ByteCodeHelper.arraycopy_primitive_1(
                            tsh.getRfpBuffer(),
		                    0,
                            largerBuffer,
		                    0,
		                    topOfBuffer);
		            tsh.setRfpBuffer(largerBuffer);
		        }

		        byte[] buffer = tsh.getRfpBuffer();
		        int offset = tsh.getRfpOffset();

		        // destPos is recomputed from transLength rather than reused from topOfBuffer, and
		        // the user data is written at offset + destPos within the buffer.
		        int destPos = tsh.getTransLength();
		        if (isMultiplexingEnabled())
		        {
		            destPos = (destPos + 3) & (~3);
		        } //if
		        if (tsh.getUserDataBuffer() != null)
		        {
		            // The single-buffer case copies getUserDataLength bytes straight after the
		            // aligned header.
		            ByteCodeHelper.arraycopy_primitive_1(tsh.getUserDataBuffer(), 0, buffer, offset + destPos, tsh.getUserDataLength());
		            destPos += tsh.getUserDataLength();

		            // Detaches the user data now that it has been copied in, so sending the same
		            // TSH again would not append it a second time.
		            tsh.setUserDataSingle(null, 0);

		            if (isMultiplexingEnabled())
		            {
		                destPos = (destPos + 3) & (~3);
		            } //if

		            // transLength now covers the header plus the user data, padded to a multiple
		            // of 4 under multiplexing: 32 + 10 = 42 becomes 44.
		            tsh.setTransLength(destPos);
		            // Sets bits 16 and 32 of control flags 1. receiveSpannedMQIData keeps reading
		            // while bit 32 is clear and rejects a follow-on segment that has bit 16 set,
		            // so a TSH carrying both is complete in one segment.
		            tsh.setControlFlags1(tsh.getControlFlags1() | 16 | 32);
		        }
		        else if (tsh.getUserDataBuffers() != null)
		        {
		            // The multi-buffer case concatenates the first getNumUserDataBuffers buffers
		            // in order, each from its position, with the same length calculation as
		            // calculateUserDataBufferLength so the sizes agree.
		            ByteBuffer[] bufs = tsh.getUserDataBuffers();
		            for (int i = 0; i < tsh.getNumUserDataBuffers(); i++)
		            {
		                byte[] data = bufs[i].array();
		                int len = bufs[i].remaining();
		                int start = bufs[i].position();

		                ByteCodeHelper.arraycopy_primitive_1(
                                data,
		                        start,
                                buffer,
		                        offset + destPos,
		                        len - start);

		                destPos += len - start;
		            }

		            // Detaches the buffer list for the same reason as the single-buffer case;
		            // padding and the flag bits are then applied once to the combined length.
		            tsh.setUserDataMulti(null, 0);

		            if (isMultiplexingEnabled())
		            {
		                destPos = (destPos + 3) & (~3);
		            } //if

		            tsh.setTransLength(destPos);
		            tsh.setControlFlags1(tsh.getControlFlags1() | 16 | 32);
		        }
		    }
		    // The parent connection does the actual transmission; this session is passed along so
		    // that its send exits and compression can be used for this conversation.
		    connection.sendTSH(tls, tsh, this);
		    
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "sendTSH(RemoteTls,RfpTSH)");
		}

		/// <summary>
		/// Receives the next TSH for this session and returns it viewed as an MQAPI structure; the
		/// caller owns the received TSH and must release it.
		/// </summary>
		public virtual RfpMQAPI receiveMQIFlow(RemoteTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveMQIFlow(RemoteTls)", tls);

		    RfpTSH tsh = receiveTSH(tls, null);
		    // Slot 1 of the cache is reused, so the returned object is the same one allocateMQAPI
		    // hands out for outgoing calls; the header fields and buffer are copied across so it
		    // overlays the received bytes.
		    RfpMQAPI mqApi = (RfpMQAPI) getRfp(1, tsh, 0);

		    mqApi.setParentBuffer(tsh.getParentBuffer());
		    mqApi.setTransLength(tsh.getTransLength());
		    mqApi.setTshType(tsh.getTshType());
		    mqApi.setRfpBuffer(tsh.getRfpBuffer());
		    mqApi.setRfpOffset(tsh.getRfpOffset());

		    // A segment shorter than the MQAPI header cannot be parsed, so it is recorded and
		    // reported as an internal error rather than read past its end.
		    if (mqApi.getTransLength() < mqApi.hdrSize())
		    {
		        HashMap inserts = new HashMap();
		        
		        inserts.put("transLength", Integer.valueOf(mqApi.getTransLength()));
		        inserts.put("hdrSize", Integer.valueOf(mqApi.hdrSize()));
		        inserts.put("Description", "Invalid MQI structure recieved");
		        Trace.ffst(this, "deliverExchangeReply(RemoteTls,int,RfpTSH)","01",inserts, null);
		        JmqiException e = new JmqiException(env,JmqiException.NO_AMQ_MESSAGE,null,CMQC.MQCC_FAILED, MQException.MQRC_INTERNAL_ERROR, null);
		        
		        if (Trace.isOn)
		            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveMQIFlow(RemoteTls)", e);
		        
		        throw e;
		    }
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveMQIFlow(RemoteTls)", mqApi);
		    return mqApi;
		}
		/// <summary>
		/// Ends the exits and detaches the session from its connection. A second call, or a call
		/// with no parent connection, does nothing.
		/// </summary>
		public virtual void disconnect(RemoteTls tls)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "disconnect(RemoteTls)", tls);
		    if (!disconnected && parentConnection != null)
		    {
		        MQCD negotiatedChannel = parentConnection.getNegotiatedChannel();
		        int fapLevel = parentConnection.getFapLevel();

		        try
		        {
		            // Receive exits are ended before send exits, both with the negotiated channel
		            // and FAP level.
		            if (connRcvExits != null)
		            {
		                connRcvExits.termExits(negotiatedChannel, fapLevel);
		            }
		            if (connSendExits != null)
		            {
		                connSendExits.termExits(negotiatedChannel, fapLevel);
		            }


		        }
		        catch (JmqiException e)
		        {
		            if (Trace.isOn)
		                Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "disconnect(RemoteTls)", e);
		            // A connection-broken failure while ending exits is tolerated so that the
		            // session is still removed. Any other reason is rethrown, and then the session
		            // is neither removed nor marked disconnected.
		            if (e.getReason() != MQException.MQRC_CONNECTION_BROKEN)
		            {
		                if (Trace.isOn)
		                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "disconnect(RemoteTls)", e);

		                throw e;
		            }
		        }
		        // The session is removed from the connection before it is marked disconnected,
		        // because getConnection would refuse the connection afterwards.
		        parentConnection.removeSession(tls, this, true);
		        setDisconnected();
		    }
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "disconnect(RemoteTls)");
		}

		public virtual void setConnectionId(byte[] connectionId)
		{
		    if (Trace.isOn)
		        Trace.data(env, "receiveSpannedMQIData(RemoteTls,RfpMQAPI,int,ByteBuffer,int)", "RemoteHconn.setConnectionId(byte [ ])", connectionId);
		    this.connectionId = connectionId;
		    // The hex string is computed once here and returned unchanged by
		    // getConnectionIdAsString.
		    connectionIdString = JmqiTools.arrayToHexString(connectionId);
		}
		public virtual void setMqsco(MQSCO mqsco)
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setMqsco(MQSCO)", "setter", mqsco);
		    this.mqsco = mqsco;
		}

		/// <summary>
		/// Releases a TSH received for this session: the receive-exit token is freed first if this
		/// TSH holds it, then the TSH goes back to the connection.
		/// </summary>
		public virtual void releaseReceivedTSH(RfpTSH rTSH) 
		{

		    if (Trace.isOn) 
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "releaseReceivedTSH(RfpTSH)", rTSH);
		    RemoteConnection connection;
		    try
		    {
		        connection = getConnection();
		    }
		    finally
		    {
		        if (Trace.isOn)
		            Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "releaseReceivedTSH(RfpTSH)");
		        // Runs in finally so that the token is freed even when getConnection throws
		        // because the session is disconnected; in that case the TSH is not passed back to
		        // the connection and the exception propagates.
		        unlockRcvExitForTSH(rTSH);
		    }
		    if (connection != null)
		    {
		        connection.releaseReceivedTSH(rTSH);
		    }
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "releaseReceivedTSH(RfpTSH)");
		}

		public virtual bool isDistListCapable() 
		{
		    RemoteConnection connection = getConnection();
		    // Goes through getConnection, so asking after disconnect throws connection-broken
		    // instead of returning false.
		    int answer = connection.isDistListCapable() ? 1 : 0;
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "isDistListCapable()", "getter", Boolean.valueOf(answer != 0));
		    return answer != 0;
		}
		public virtual bool isMultiplexingEnabled() 
		{
		    RemoteConnection connection = getConnection();
		    int answer = connection.isMultiplexingEnabled() ? 1 : 0;
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "isMultiplexingEnabled()", "getter", Boolean.valueOf(answer != 0));
		    return answer != 0;
		}

		/// <summary>
		/// Looks up the verb array for verbId. The arrays are queried from the server once and
		/// cached; when no array matches, a dummy array is returned instead of null.
		/// </summary>
		public virtual RfpVerbArray getVerbArray(int verbId, Pint compCode, Pint reason, bool enterCall)
		{
		    int intEnterCall = enterCall ? 1 : 0;
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getVerbArray(int,com.ibm.mq.jmqi.handles.Pint,com.ibm.mq.jmqi.handles.Pint,boolean)", Integer.valueOf(verbId), compCode, reason, Boolean.valueOf(intEnterCall != 0));

		    // The query runs only while no array has been cached; if it returns null, compCode and
		    // reason keep the values it set, and the next call queries again.
		    if (verbArrays == null)
		    {
		        if (Trace.isOn)
		            Trace.data(this, "getVerbArray(int,com.ibm.mq.jmqi.handles.Pint,com.ibm.mq.jmqi.handles.Pint,boolean)", "arrays was null", null);
		        verbArrays = getRemoteFap().spiQuerySpi(this, compCode, reason, intEnterCall != 0);
		        if (Trace.isOn)
		        {
		            Trace.data(this, "getVerbArray(int,com.ibm.mq.jmqi.handles.Pint,com.ibm.mq.jmqi.handles.Pint,boolean)", "spiQuerySpi CC = ", compCode);
		            Trace.data(this, "getVerbArray(int,com.ibm.mq.jmqi.handles.Pint,com.ibm.mq.jmqi.handles.Pint,boolean)", "spiQuerySpi RC = ", reason);
		        }
		    }

		    // On a cached or freshly queried array, compCode and reason are reset to OK and none
		    // before the search, even when no verb matches.
		    if (verbArrays != null)
		    {
		        compCode.x = CMQC.MQCC_OK;
		        reason.x = MQException.MQRC_NONE;
		        for (int i = 0; i < verbArrays.Length; i++)
		        {
		            if (verbArrays[i].getVerbId() == verbId)
		            {
		                if (Trace.isOn)
		                    Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getVerbArray(int,com.ibm.mq.jmqi.handles.Pint,com.ibm.mq.jmqi.handles.Pint,boolean)", verbArrays[i], 1);
		                return verbArrays[i];
		            }
		        }
		    }
		    // Reached when no array exists or no array has the verb id; the caller receives a
		    // dummy from RfpVerbArray.getDummy rather than null.
		    RfpVerbArray dummyArray = RfpVerbArray.getDummy(env);
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getVerbArray(int,com.ibm.mq.jmqi.handles.Pint,com.ibm.mq.jmqi.handles.Pint,boolean)", dummyArray, 2);
		    return dummyArray;
		}

		/// <summary>
		/// Prepares the cached MQAPI structure for an outgoing call, with a fresh header and zeroed
		/// completion code, reason and handle.
		/// </summary>
		public virtual RfpMQAPI allocateMQAPI(int segmentType, bool isSpiNotifyCall) 
		{
		    int intIsSpiNotifyCall = isSpiNotifyCall ? 1 : 0;
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "allocateMQAPI(int,boolean)", Integer.valueOf(segmentType), Boolean.valueOf(intIsSpiNotifyCall != 0));

		    RemoteConnection connection = getConnection();
		    RfpMQAPI outgoingApi;
		    // Notify calls use cache slot 23 and all others slot 1, so a notify can be built while
		    // an ordinary call's structure in slot 1 is still in use.
		    if (intIsSpiNotifyCall != 0)
		    {
		        outgoingApi = (RfpMQAPI) getRfp(23, null,0);
		    }
		    else
		    {
		        outgoingApi = (RfpMQAPI) getRfp(1, null,0);
		    }

		    // Multiplexed headers (type 2) carry this session's conversation id and request id 0;
		    // exchangeTSH later overwrites the request id. Without multiplexing a type 0 header is
		    // used.
		    if (connection.isMultiplexingEnabled())
		    {
		        connection.allocateTSH(2, segmentType, outgoingApi);
		        outgoingApi.setConvId(conversationId);
		        outgoingApi.setRequestId(0);
		    }
		    else
		    {
		        connection.allocateTSH(0, segmentType, outgoingApi);
		    }
		    // Reason, completion code and handle are written with the connection's byte order,
		    // since the structure is reused and may still hold values from an earlier call.
		    outgoingApi.setReasonCode(MQException.MQRC_NONE, connection.isSwap());

		    /*
		     * Reset CompCode and Reason to 0
		     */
		    outgoingApi.setCompCode(CMQC.MQCC_OK, connection.isSwap());
		    outgoingApi.setHandle(0, connection.isSwap());

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "allocateMQAPI(int,boolean)", outgoingApi);

		    return outgoingApi;
		}

		/// <summary>
		/// Sends a request and blocks until its reply arrives. The reply is delivered by
		/// deliverExchangeReply, matched by request id, and the caller owns the returned TSH.
		/// </summary>
		public virtual RfpTSH exchangeTSH(RemoteTls tls, RfpTSH requestTsh)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "exchangeTSH(RemoteTls,RfpTSH)", tls, requestTsh);

            // A disconnected session fails here, before a request id is taken; connBroken is set
            // and a connection-broken event is raised on the hconn when there is one.
            if (disconnected) {
	            JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null,
	                    CMQC.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, asyncFailure);
	            connBroken = true;
	            if (hconn!=null) hconn.raiseEvent(MQException.MQRC_CONNECTION_BROKEN);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "exchangeTSH(RemoteTls,RfpTSH)", e, 1);
	            throw e;
            }

		    // The entry is linked in before sending, so a reply that comes back at once always
		    // finds it. Bit 1 of control flags 1 is set on the request alongside the request id.
		    RemoteRequestEntry entry = allocateRequestEntry();
		    requestTsh.setRequestId(entry.getRequestId());
		    requestTsh.setControlFlags1(requestTsh.getControlFlags1() | 1);

		    sendTSH(tls, requestTsh);

		    if (Trace.isOn)
		        Trace.data(env, "exchangeTSH(RemoteTls,RfpTSH)", "Polling RemoteRequest Value = ", "" + rmtReqEntMaxPollTime);

		    lock(entry)
		    {
		        try
		        {
		            // The reply is checked under the entry lock before each wait, and
		            // deliverExchangeReply sets it under the same lock, so a reply that arrives
		            // before the first wait is not missed.
		            while (entry.getReply() == null)
		            {
		                // A timed wait does not end the exchange; when the slice runs out the loop
		                // just checks the reply and asyncFailure again.
		                if (asyncFailure == null)
		                    Monitor.Wait(entry, rmtReqEntMaxPollTime > 0 ? rmtReqEntMaxPollTime : Timeout.Infinite);
		                // A failure reported by asyncFailureNotify, before or during the wait, ends
		                // it even though no reply will arrive. The original failure is carried as the
		                // cause.
		                if (asyncFailure != null)
		                {
		                    JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null,
		                                        CMQC.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, asyncFailure);
		                    if (Trace.isOn)
		                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "exchangeTSH(RemoteTls,RfpTSH)", e, 2);
		                    throw e;
		                }
		            }
		        }
		        catch (ThreadInterruptedException e)
		        {
		            // An interrupted wait is treated as an internal error with a diagnostic record
		            // naming the request.
		            if (Trace.isOn)
		                Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "exchangeTSH(RemoteTls,RfpTSH)", e);
		            HashMap inserts = new HashMap();
		            inserts.put("requestId", Integer.valueOf(entry.getRequestId()));
		            inserts.put("request", entry.ToString());
		            inserts.put("Description", "Interrupted while waiting for exchange reply");
		            Trace.ffst(this, "exchangeTSH(RemoteTls,RfpTSH)","01",inserts, null);
		            JmqiException internalException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null,
		                                    CMQC.MQCC_FAILED, MQException.MQRC_INTERNAL_ERROR, null);
		            if (Trace.isOn)
		                Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "exchangeTSH(RemoteTls,RfpTSH)", internalException, 3);
		            throw internalException;
		        }
		    }

		    // The entry is unlinked only after the reply has been read from it, because releasing
		    // may make it the cached entry that the next allocateRequestEntry clears.
		    RfpTSH replyTsh = entry.getReply();

		    releaseRequestEntry(entry);

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "exchangeTSH(RemoteTls,RfpTSH)", replyTsh);

		    return replyTsh;
		}

		

		    /**
		    * Obtains the maximum message length that can be transmitted according to the current negotiated settings of this connection.
		    */
		public virtual long getMaximumMessageLength() 
		{
		    // Like the other connection getters, this throws connection-broken after disconnect.
		    RemoteConnection connection = getConnection();
		    long answer = connection.getMaximumMessageLength();
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getMaximumMessageLength()", "getter", Long.valueOf(answer));
		    return answer;
		}

		public virtual RemoteHconn getHconn()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getHconn()", "getter", hconn);
		    return hconn;
		}

		/// <summary>
		/// Reads a follow-on get reply directly from the connection into this session's comms
		/// buffer, bypassing the async queue, then runs the receive exits and decompression.
		/// </summary>
		public virtual RfpTSH receiveNextGetReplyTSH(RemoteTls tls)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveNextGetReplyTSH(RemoteTls)", tls);

		    RfpTSH replyTsh = receiveOneTSH(tls);
		    processReceivedTsh(tls, replyTsh);
		 
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveNextGetReplyTSH(RemoteTls)", replyTsh);

		    return replyTsh;
		}

		/// <summary>
		/// Reads the first get reply the same way and overlays the cached MQAPI structure in slot 1
		/// on it. Unlike receiveMQIFlow, it does not check that the segment is long enough for the
		/// MQAPI header.
		/// </summary>
		public virtual RfpMQAPI receive1stGetReplyTSH(RemoteTls tls) 
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receive1stGetReplyTSH(RemoteTls)", tls);

		    RfpTSH replyTsh = receiveOneTSH(tls);
		    processReceivedTsh(tls, replyTsh);
		    RfpMQAPI mqApi = (RfpMQAPI) getRfp(1, replyTsh, 0);
		    mqApi.setParentBuffer(replyTsh.getParentBuffer());
		    mqApi.setTransLength(replyTsh.getTransLength());
		    mqApi.setTshType(replyTsh.getTshType());
		    mqApi.setRfpBuffer(replyTsh.getRfpBuffer());
		    mqApi.setRfpOffset(replyTsh.getRfpOffset());

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receive1stGetReplyTSH(RemoteTls)", mqApi);

		    return mqApi;
		}

		/// <summary>
		/// Gathers a message whose payload spans several segments into dataBuffer's backing array,
		/// starting at index 0, and returns the number of bytes copied, which never exceeds
		/// dataLength.
		/// </summary>
		public virtual int receiveSpannedMQIData(RemoteTls tls, RfpMQAPI firstMQIFlow, int headerLengthP, ByteBuffer dataBuffer, int dataLength)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveSpannedMQIData(RemoteTls,RfpMQAPI,int,ByteBuffer,int)", tls, firstMQIFlow, Integer.valueOf(headerLengthP), dataBuffer, Integer.valueOf(dataLength));

		    RfpTSH partialTSH = firstMQIFlow;
		    int segmentType = firstMQIFlow.getSegmentType();
		    int dataReceived = 0;
		    int headerLength = headerLengthP;
		    // The first flow's payload is everything after headerLengthP; each later segment's
		    // payload is everything after its own header.
		    int payloadDataWideLength = partialTSH.getTransLength() - headerLength;
		    byte[] target = dataBuffer.array() ;

		    bool newBuffer = false;
		    try
		    {
		        while (payloadDataWideLength > 0)
		        {
		            // Caps the copy at the space left. With dataLength 50 and a first payload of
		            // 60, only 50 bytes are copied; later segments are still read to the last one
		            // but copy 0 bytes each, so the stream stays aligned on segment boundaries.
		            if (dataReceived + payloadDataWideLength > dataLength)
		            {
		                if (Trace.isOn)
		                {
		                    Trace.data(env, "receiveSpannedMQIData(RemoteTls,RfpMQAPI,int,ByteBuffer,int)", "Available data", Integer.toString(dataReceived + payloadDataWideLength));
		                    Trace.data(env, "receiveSpannedMQIData(RemoteTls,RfpMQAPI,int,ByteBuffer,int)", "Data length", Integer.toString(dataLength));
		                }
		                payloadDataWideLength = dataLength - dataReceived;
		            }
		            byte[] sendTo = partialTSH.getRfpBuffer();
		            int offset = partialTSH.getRfpOffset() + headerLength;
		            ByteCodeHelper.arraycopy_primitive_1(sendTo, offset, target, dataReceived, payloadDataWideLength);
		            dataReceived += payloadDataWideLength;

		            // Bit 32 clear means another segment follows and has to be read; bit 32 set
		            // ends the loop after this copy.
		            if ((partialTSH.getControlFlags1() & 32) == 0)
		            {
		                // Each follow-on TSH is released once its bytes are copied. The first flow
		                // belongs to the caller and is never released here, which is what
		                // newBuffer tracks.
		                if (newBuffer)
		                {
		                    releaseReceivedTSH(partialTSH);
		                    partialTSH = null;
		                }
		                partialTSH = receiveTSH(tls, null);
		                newBuffer = true;
		                headerLength = partialTSH.hdrSize();

		                // A follow-on segment must have the first flow's segment type and must not
		                // have bit 16 set; anything else is recorded and reported as an internal
		                // error.
		                if (partialTSH.getSegmentType() != segmentType || (partialTSH.getControlFlags1() & 16) != 0)
		                {
		                    HashMap inserts = new HashMap();
		                    
		                    inserts.put("SegmentType", Integer.valueOf(partialTSH.getSegmentType()));
		                    inserts.put("ControlFlags1", Integer.valueOf(partialTSH.getControlFlags1()));
		                    inserts.put("Description", "Invalid follow on TSH received");
		                    Trace.ffst(this, "receiveSpannedMQIData(RemoteTls,RfpMQAPI,int,ByteBuffer,int)", "01", inserts, null);
		                    JmqiException jmqiException = new JmqiException(env,
		                            JmqiException.NO_AMQ_MESSAGE,
		                            null,
		                            CMQC.MQCC_FAILED,
		                            MQException.MQRC_INTERNAL_ERROR,
		                            null);
		                    
		                    if (Trace.isOn)
		                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveSpannedMQIData(RemoteTls,RfpMQAPI,int,ByteBuffer,int)", jmqiException);

		                    throw jmqiException;
		                }
		                payloadDataWideLength = partialTSH.getTransLength() - headerLength;
		            }
		            else
		            {
		                payloadDataWideLength = 0;
		            }
		        } // while
		    }
		    finally
		    {
		        if (Trace.isOn)
		            Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveSpannedMQIData(RemoteTls,RfpMQAPI,int,ByteBuffer,int)");
		        // Releases the last follow-on TSH, both on normal exit and when an exception
		        // escapes the loop.
		        if (newBuffer && partialTSH != null)
		        {
		            releaseReceivedTSH(partialTSH);
		        }
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveSpannedMQIData(RemoteTls,RfpMQAPI,int,ByteBuffer,int)", Integer.valueOf(dataReceived));
		    return dataReceived;
		}

		public virtual String getRemoteQmgrName()
		{
		    RemoteConnection connection = getConnection();
		    String answer = connection.getRemoteQmgrName();
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getRemoteQmgrName()", "getter", answer);
		    return answer;
		}
		public virtual String getOriginalQueueManagerName() 
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getOriginalQueueManagerName()", "getter", originalQueueManagerName);
		    return originalQueueManagerName;
		}
		public virtual int getXaState()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getXaState()", "getter", Integer.valueOf(xaState));
		    return xaState;
		}
		public virtual int getRmid()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getRmid()", "getter", Integer.valueOf(rmid));
		    return rmid;
		}
		public virtual void setXaState(int xaState)
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setXaState(int)", "setter", Integer.valueOf(xaState));
		    this.xaState = xaState;
		}
		public virtual void setRmid(int rmid)
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setRmid(int)", "setter", Integer.valueOf(rmid));
		    this.rmid = rmid;
		}
		/// <summary>
		/// The name always comes from the lazily loaded info, which may require a round trip to the
		/// queue manager on first use.
		/// </summary>
		public virtual String getName() 
		{
		    if (info == null)
		    {
		        loadInfo();
		    }
		    String answer = info.getName();
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getName()", "getter", answer);
		    return answer;
		}
		public virtual int getNumberOfSharingConversations()
		{
		    // Returns -1 when there is no parent connection or no negotiated channel yet.
		    int answer = -1;
		    if (parentConnection != null)
		    {
		        MQCD negChannel = parentConnection.getNegotiatedChannel();
		        if (negChannel != null)
		        {
		            answer = negChannel.getSharingConversations();
		        }
		    }
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getNumberOfSharingConversations()", "getter", Integer.valueOf(answer));

		    return answer;
		}
		public virtual int getPlatform() 
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getPlatform()");

		    // A negative platform from the connection means it is not known there, and the value
		    // is then taken from the queue-manager info.
		    int platform = parentConnection.getRemotePlatform();
		    if (platform < 0)
		    {
		        if (info == null)
		        {
		            loadInfo();
		        }
		        platform = info.getPlatform();
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getPlatform()", Integer.valueOf(platform));

		    return platform;
		}

		public virtual RemoteFAP getRemoteFap() 
		{
		    RemoteFAP answer = parentConnection.getRemoteFap();
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getRemoteFap()", "getter", answer);
		    return answer;
		}

		public virtual String getUid() 
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getUid()");

		    String answer;
		    // Below FAP level 10 the identifier comes from the queue-manager info; from level 10
		    // up the connection's remote queue manager id is used and no inquiry is made.
		    if (getFapLevel() < 10)
		    {
		        if (info == null)
		        {
		            loadInfo();
		        }
		        answer = info.getUid();
		    }
		    else
		    {
		        answer = parentConnection.getRemoteQMID();
		    }
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getUid()", answer);

		    return answer;
		}

		public virtual bool isReconnectionBegun()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "isReconnectionBegun()", "getter", Boolean.valueOf(reconnectionBegun));
		    return reconnectionBegun;
		}
		public virtual void setReconnectionBegun()
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setReconnectionBegun()");

		    reconnectionBegun = true;

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setReconnectionBegun()");
		}
		public virtual bool isDisconnected()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "isDisconnected()", "getter", Boolean.valueOf(disconnected));
		    return disconnected;
		}

		/// <summary>
		/// Builds a header on tshP or a new TSH through the connection; the requestId argument is
		/// used only when multiplexing, because the type 0 header has no request id.
		/// </summary>
		public virtual RfpTSH allocateTSH(int segmentType, int requestId, RfpTSH tshP)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "allocateTSH(int,int,RfpTSH)", Integer.valueOf(segmentType), Integer.valueOf(requestId), tshP);

		    RfpTSH tsh = tshP;
		    RemoteConnection conn = getConnection();

		    if (parentConnection.isMultiplexingEnabled())
		    {
		        tsh = conn.allocateTSH(2, segmentType, tsh);
		        tsh.setConvId(conversationId);
		        tsh.setRequestId(requestId);
		    }
		    else
		    {
		        tsh = conn.allocateTSH(0, segmentType, tsh);
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "allocateTSH(int,int,RfpTSH)", tsh);

		    return tsh;
		}
		public virtual Exception getAsyncFailure() 
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getAsyncFailure()", "getter", asyncFailure);
		    return asyncFailure;
		}

		
		/// <summary>
		/// Reads the field directly without tracing, so it works whatever state the session is in.
		/// </summary>
		public override String toString()
		{
		    StringBuffer buffer = new StringBuffer();
		    buffer.append(GetType().FullName);
		    buffer.append("[connectionId=");
		    buffer.append(JmqiTools.arrayToHexString(connectionId));
		    buffer.append("]");
		    return buffer.toString();
		}
		public virtual byte[] getConnectionId()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getConnectionId()", "getter", connectionId);
		    return connectionId;
		}
		public virtual String getConnectionIdAsString()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getConnectionIdAsString()", "getter", connectionIdString);
		    return connectionIdString;
		}
		public virtual int getCcsid()
		{
		    int answer = parentConnection.getCp().ccsid;
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getCcsid()", "getter", Integer.valueOf(answer));
		    return answer;
		}
		public virtual int getCmdLevel()
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getCmdLevel()");

		    RemoteConnection connection = getConnection();
		    int cmdLevel = connection.getRemoteCmdLevel();

		    if (cmdLevel < 0)
		    {
		        if (info == null)
		        {
		            loadInfo();
		        }
		        cmdLevel = info.getCommandLevel();
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getCmdLevel()", Integer.valueOf(cmdLevel));

		    return cmdLevel;
		}
		public virtual RemoteTagPool getIdTagPool()
		{
		    RemoteConnection connection = getConnection();
		    RemoteTagPool answer = connection.getIdTagPool();
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getIdTagPool()", "getter", answer);
		    return answer;
		}
		public virtual void asyncFailureNotify(Exception e) 
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "asyncFailureNotify(Throwable)", e);

		    // Records the failure and wakes every thread waiting in receiveAsyncTsh, since each of
		    // them ends its wait once asyncFailure is set.
		    lock(asyncTshLock)
		    {
		        setAsyncFailure(e);
		        Monitor.PulseAll(asyncTshLock);
		    }
		    // A thread in exchangeTSH waits on its own request entry, not on asyncTshLock, so
		    // each outstanding entry is woken too, to see the failure.
		    lock(requestEntryMutex)
		    {
		        // Every entry is pulsed while the list lock is held, so no entry can be unlinked
		        // in the meantime; this keeps the list-then-entry lock order used by
		        // deliverExchangeReply.
		        for (RemoteRequestEntry next = exchangeRequests; next != null; next = next.getNext())
		        {
		            lock(next)
		            {
		                Monitor.Pulse(next);
		            }
		        }
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "asyncFailureNotify(Throwable)");
		}
		public virtual void setAsyncFailure(Exception e)
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setAsyncFailure(Throwable)", "setter", e);
		    asyncFailure = e;
			// The full fence goes beyond the volatile write, making the new value visible before
			// any following pulse.
			Thread.MemoryBarrier();
		}
		public virtual bool isSPISupported() 
		{
		    int answer = getConnection().isSPISupported() ? 1 : 0;
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "isSPISupported()", "getter", Boolean.valueOf(answer != 0));
		    return answer != 0;
		}
		public virtual String getQsgName()
		{
		    String qsgName = null;

		    // The queue sharing group name is looked up only when getPlatform reports z/OS; on any
		    // other platform this returns null without an inquiry.
		    if (getPlatform() == CMQC.MQPL_ZOS)
		    {
		        if (info == null)
		        {
		            loadInfo();
		        }
		        qsgName = info.getQsgName();
		    }
		    else
		    {
		        if (Trace.isOn)
		            Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getQsgName()", "Remote platform reported as non-z/OS, so skipping qsgName inquire");
		    }
		    return qsgName;
		}
		public virtual void setTerminatedByExit(bool b)
		{
		    int intB = b ? 1 : 0;
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setTerminatedByExit(boolean)", "setter", Boolean.valueOf(intB != 0));
		    terminatedByExit = intB != 0;
		}
		public virtual void configureCompression(int compLevel)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "configureCompression(int)", Integer.valueOf(compLevel));

		    // Replaces any earlier compressor, so this must run before the first compress or
		    // decompress call on this session.
		    compressor = new RemoteCompressor(env, compLevel);

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "configureCompression(int)");
		}
		public virtual void setConversationId(int conversationId)
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setConversationId(int)", "setter", Integer.valueOf(conversationId));
		    this.conversationId = conversationId;
		}
		public virtual int getConversationId() 
		{
		    if (Trace.isOn) 
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getConversationId()", "getter", Integer.valueOf(conversationId));
		    return conversationId;
		}
		public virtual bool isTerminatedByExit()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "isTerminatedByExit()", "getter", Boolean.valueOf(terminatedByExit));
		    return terminatedByExit;
		}
		public virtual void setEndRequested(bool b)
		{
		    int intB = b ? 1 : 0;
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setEndRequested(boolean)", "setter", Boolean.valueOf(intB != 0));
		    endRequested = intB != 0;
		}
		internal virtual void setDisconnected() 
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setDisconnected()");
		    disconnected = true;
		    // Also marks the hconn, when one is set, so that it sees the disconnect.
		    if (hconn!=null) hconn.setDisconnected();
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setDisconnected()");
		}


		/// <summary>
		/// With multiplexing, TSHs for this session arrive through deliverTSH and are taken from
		/// the queue, and partialTSH is not used. Without it the connection reads the next TSH
		/// itself for this session.
		/// </summary>
		public virtual RfpTSH receiveTSH(RemoteTls tls, RfpTSH partialTSH) 
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveTSH(RemoteTls,RfpTSH)", tls, partialTSH);

			RemoteConnection connection = getConnection();
			RfpTSH answer;
			if (connection.isMultiplexingEnabled())
			{
				answer = receiveAsyncTsh();
			}
			else
			{
				answer = connection.receiveTSH(this, tls, partialTSH);
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveTSH(RemoteTls,RfpTSH)", answer);

			return answer;
		}
		internal virtual bool hasSendExits() 
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "hasSendExits()");
		    int answer = connSendExits == null ? 0 : 1;
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "hasSendExits()", Boolean.valueOf(answer != 0));
		    return answer != 0;
		}



		internal virtual byte[] compress(RfpTSH tsh) 
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "compress(RfpTSH)", tsh);

			// Compression uses the connection's current header and message compression settings,
			// maximum transmission size and byte order; the result is the compressed segment
			// bytes.
			byte[] answer = compressor.compressMsgSegment(tsh,
					parentConnection.getCurHdrCompression(),
					parentConnection.getCurMsgCompression(),
					parentConnection.getMaxTransmissionSize(),
					isSwap());

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "compress(RfpTSH)", answer);

			return answer;
		}

		internal virtual RfpTSH callSendExits(RfpTSH tsh) 
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "callSendExits(RfpTSH)", tsh);

		    RfpTSH answer;
		    // Before the security flows finish, the TSH is returned unchanged. Afterwards
		    // connSendExits is used without a null test, so send exits must be configured by then.
		    if (securityComplete)
		    {
		        answer = connSendExits.callSendExit(getRemoteFap().getTls(), getParentConnection(), this, tsh);
		    }
		    else
		    {
		        answer = tsh;
		    }

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "callSendExits(RfpTSH)", answer);

			return answer;
		}

		    /**
		     * Processes a TSH that has been received. Once the security flows are
		     * complete, passes the TSH through the receive exits; if the exits fail
		     * with certain reason codes, the session is disconnected. Then
		     * decompresses the segment if required.
		     *
		     * @param tls The TLS on which the TSH was received.
		     * @param tsh The received TSH.
		     */
		internal virtual void processReceivedTsh(RemoteTls tls, RfpTSH tsh)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "processReceivedTsh(RemoteTls,RfpTSH)", tls, tsh);

		    RfpTSH localTsh = tsh;

		    // The exits run only after security is complete and only when receive exits exist;
		    // decompression below runs in either case.
		    if (connRcvExits != null && securityComplete)
		    {
		        // The buffer is saved so that the code can tell afterwards whether the exit
		        // replaced it.
		        byte[] savedBuffer = localTsh.getRfpBuffer();
		        // Takes the receive-exit token for this TSH, so received TSHs pass through the
		        // exits one at a time.
		        lockRcvExitForTSH(localTsh);
		        try
		        {
		            localTsh = connRcvExits.callRcvExit(tls, parentConnection, this, localTsh);
		        }
		        catch (JmqiException e)
		        {
		            if (Trace.isOn)
		                Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "processReceivedTsh(RemoteTls,RfpTSH)", e);
		            // These three reasons disconnect the session before the exception is rethrown;
		            // every other reason is rethrown and leaves the session connected.
		            switch (e.getReason())
		            {
		            case MQException.MQRC_Q_MGR_NOT_AVAILABLE:
		            case MQException.MQRC_SECURITY_ERROR:
		            case MQException.MQRC_CHANNEL_NOT_AVAILABLE:
		                this.disconnect(tls);
		                break;
		            }
		            if (Trace.isOn)
		                Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "processReceivedTsh(RemoteTls,RfpTSH)", e);
		            throw e;
		        }
		        finally
		        {
		            if (Trace.isOn)
		                Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "processReceivedTsh(RemoteTls,RfpTSH)");
		            // If the exit kept the same buffer, the token is freed here. If it replaced
		            // the buffer, the token stays held until releaseReceivedTSH is called with the
		            // holding TSH, and any other receive blocks in lockRcvExitForTSH until then.
		            if (savedBuffer == localTsh.getRfpBuffer())
		            {
		                unlockRcvExitForTSH(localTsh);
		            }
		        }
		    }
		    int curMsgCompress = parentConnection.getCurMsgCompression();
		    // Bit 1 or bit 2 of control flags 2 marks the segment as compressed, and it is
		    // decompressed in place with the current message compression setting.
		    if ((localTsh.getControlFlags2() & 1) != 0
		            || (localTsh.getControlFlags2() & 2) != 0)
		    {
		        compressor.decompressMsgSegment(localTsh, curMsgCompress, parentConnection.getMaxTransmissionSize(), isSwap());
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "processReceivedTsh(RemoteTls,RfpTSH)");
		}

		public virtual RemoteHconn getParentHconn() 
		{
		    RemoteHconn answer = null;
		    if (hconn != null) 
		    {
		        answer = hconn.getParent();
		    }
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getParentHconn()", "getter", answer);
		    return answer;
		}
		public virtual void deliverException(Exception e, int flag, int @event)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "deliverException(Throwable,int,int)", e, Integer.valueOf(flag), Integer.valueOf(@event));

            // With an hconn the exception goes to it. Without one it is recorded as an async
            // failure, which wakes this session's waiting threads and ends their waits.
            if (hconn != null)
            {
                hconn.deliverException(e, flag, @event);
            }
            else
            {
                asyncFailureNotify(e);
            }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "deliverException(Throwable,int,int)");
		}
		    /**
		     * Passes a queue manager quiescing notification on to the hconn, if any.
		     */

		public virtual void qmQuiescing() 
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "qmQuiescing()");
		    if (hconn != null)
		        hconn.qmQuiescing();
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "qmQuiescing()");
		}
		    /**
		     * If the session is reconnectable, mark it as not reconnectable. This
		     * also submits a request to the session's hconn to mark any other
		     * reconnectable sessions as non-reconnectable.
		     */
		internal virtual void disableReconnect() 
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "disableReconnect()");

		    // Takes one snapshot of hconn, so a concurrent setHconn cannot change it between the
		    // null test and the call.
		    RemoteHconn hconn = this.hconn;
		    if (hconn != null)
		    {
		        try
		        {
		            // A failure to mark the hconn ineligible is traced and swallowed, so
		            // disableReconnect never throws.
		            hconn.eligibleForReconnect(this, false);
		        }
		        catch (JmqiException ex)
		        {
		            if (Trace.isOn)
		                Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "disableReconnect()", ex);
		        }
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "disableReconnect()");
		}

		internal virtual void securityFlowsComplete(bool b) 
		{
		    int intB = b ? 1 : 0;
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "securityFlowsComplete(boolean)", Boolean.valueOf(intB != 0));
		    // Controls whether callSendExits and processReceivedTsh call the exits; it can be
		    // turned off again by passing false.
		    securityComplete = intB != 0;
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "securityFlowsComplete(boolean)");
		}

		internal virtual void startConversation(RemoteTls tls)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "startConversation(RemoteTls)", tls);

		    bool swap = parentConnection.isSwap();

		    // Uses a type 1 header with segment type 12 and a 20-byte body after the header for
		    // the request fields set below.
		    RfpTSH tsh = parentConnection.allocateTSH(1, 12, null);
		    tsh.setTransLength(tsh.hdrSize() + 20);

		    RfpSOCKACT sockAct = new RfpSOCKACT(env, tsh.getRfpBuffer(),tsh.getRfpOffset() + tsh.hdrSize());
		    // Fields are written in the connection's byte order; the trace identifier goes into
		    // the second parameter.
		    sockAct.setConversationId(conversationId, swap);
		    sockAct.setRequestId(0, swap);
		    sockAct.setType(1, swap);
		    sockAct.setParm1(0, swap);
		    sockAct.setParm2(RemoteFAP.getTraceIdentifier(), swap);

		    // Sent through the parent connection with no session, so this session's send exits and
		    // compression are not applied.
		    parentConnection.sendTSH(tls, tsh,null);

		    // Under multiplexing this waits on the async queue, so the connection must already
		    // route this conversation's replies to deliverTSH.
		    RfpTSH replyTsh =  receiveTSH(tls,null);
		    
		    try
		    {
		        switch (replyTsh.getSegmentType())
		        {
		        // A type 5 reply is accepted unless bit 2 of control flags 1 is set, in which case
		        // the start fails with reason 2273.
		        case 5:
		            if ((replyTsh.getControlFlags1() & 2) != 0)
		            {
		                JmqiException internalException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null,
		                                                        CMQC.MQCC_FAILED, 2273, null);
		                if (Trace.isOn)
		                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "startConversation(RemoteTls)", internalException, 1);
		                throw internalException;
		            }
		            break;
		        // A type 12 reply is accepted only when its body's type field is 8; any other
		        // value is recorded and fails with reason 2273.
		        case 12:
		            sockAct = new RfpSOCKACT(env,replyTsh.getRfpBuffer(), replyTsh.getRfpOffset() + replyTsh.hdrSize());
		            if (sockAct.getType(swap) != 8)
		            {
		                HashMap inserts = new HashMap();
		                inserts.put("SegmentType", Integer.valueOf(replyTsh.getSegmentType()));
		                inserts.put("getType", Integer.valueOf(sockAct.getType(swap)));
		                inserts.put("Description", "Unknown SockACT from server for START_CONV");
		                Trace.ffst(this, "startConversation(RemoteTls)", "01", inserts,null);
		                JmqiException internalException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null,
		                                                        CMQC.MQCC_FAILED, 2273, null);
		                if (Trace.isOn)
		                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "startConversation(RemoteTls)", internalException, 2);
		                throw internalException;
		            }
		            break;
		        // Any other segment type is recorded and fails with reason 2273.
		        default:
		            HashMap inserts2 = new HashMap();
		            inserts2.put("SegmentType", Integer.valueOf(replyTsh.getSegmentType()));
		            inserts2.put("getType", Integer.valueOf(sockAct.getType(swap)));
		            inserts2.put("Description", "Unknown SegmentType from server for START_CONV");
		            Trace.ffst(this, "startConversation(RemoteTls)", "02", inserts2,null);
		            JmqiException internalException2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null,
		                                                    CMQC.MQCC_FAILED, 2273, null);
		            if (Trace.isOn)
		                Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "startConversation(RemoteTls)", internalException2, 3);
		            throw internalException2;
		        }
		    }
		    finally
		    {
		        if (Trace.isOn)
		            Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "startConversation(RemoteTls)");
		        // The reply is released on every path, including the failure paths.
		        releaseReceivedTSH(replyTsh);
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "startConversation(RemoteTls)");
		}

		internal virtual bool connectionBroken() 
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "connectionBroken()");
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "connectionBroken()", Boolean.valueOf(connBroken));
		    // Set only by the failure paths in exchangeTSH and receiveAsyncTsh; a plain disconnect
		    // does not set it.
		    return connBroken;
		}
		public virtual bool isEndRequested()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "isEndRequested()", "getter", Boolean.valueOf(endRequested));
		    return endRequested;
		}

		internal virtual void deliverTSH(RfpTSH tsh)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "deliverTSH(RfpTSH)", tsh);
		    lock(asyncTshLock)
		    {
		        // Appends at the tail and wakes one waiter, so TSHs are taken in arrival order.
		        asyncTshQueue.addLast(tsh);
		        Monitor.Pulse(asyncTshLock);
		    }
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "deliverTSH(RfpTSH)");
		}
		internal virtual void deliverExchangeReply(RemoteTls tls, int requestId, RfpTSH tsh)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "deliverExchangeReply(RemoteTls,int,RfpTSH)", tls, Integer.valueOf(requestId), tsh);

		    // The reply goes through the receive exits and decompression before it is handed over,
		    // so exchangeTSH receives a processed TSH.
		    processReceivedTsh(tls, tsh);

		    // The list lock is held while searching and while the reply is set, so the entry
		    // cannot be unlinked or reused in between.
		    lock(requestEntryMutex)
		    {
		        RemoteRequestEntry next;
		        for (next = exchangeRequests; next != null; next = next.getNext())
		        {
		            if (next.getRequestId() == requestId)
		                break;
		        }
		        // A reply whose id matches no outstanding request is recorded and reported as an
		        // internal error, and the TSH is not stored anywhere.
		        if (next == null)
		        {
		            HashMap inserts = new HashMap();
		            inserts.put("requestId", Integer.valueOf(requestId));
		            inserts.put("Description", "No request with this id found");
		            Trace.ffst(this, "deliverExchangeReply(RemoteTls,int,RfpTSH)","01",inserts,null);
		            JmqiException internalException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE,null,CMQC.MQCC_FAILED, MQException.MQRC_INTERNAL_ERROR, null);
		            if (Trace.isOn)
		                Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "deliverExchangeReply(RemoteTls,int,RfpTSH)", internalException);
		            throw internalException;
		        }
		        // Setting the reply and pulsing under the entry's lock pairs with the
		        // check-then-wait in exchangeTSH.
		        lock(next)
		        {
		            next.setReply(tsh);
                    Monitor.Pulse(next);
                }
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "deliverExchangeReply(RemoteTls,int,RfpTSH)");
		}

		/// <summary>
		/// Blocks until no TSH holds the token, then makes tsh the holder; this is the acquire half
		/// of the pair with unlockRcvExitForTSH.
		/// </summary>
		private void lockRcvExitForTSH(RfpTSH tsh)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "lockRcvExitForTSH(RfpTSH)", tsh);

		    lock(rcvExitLock)
		    {
		        // Interruptions are ignored: the thread keeps waiting until the token is actually
		        // free.
		        while (rcvExitLockTSH != null)
		        {
		            try
		            {
		                Monitor.Wait(rcvExitLock);
		            }
		            catch (ThreadInterruptedException e)
		            {
		                if (Trace.isOn)
		                    Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "lockRcvExitForTSH(RfpTSH)", e);
		                // Ignore the interruption and continue to wait
		            }
		        }
		        rcvExitLockTSH = tsh;
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "lockRcvExitForTSH(RfpTSH)");
		}

		private void unlockRcvExitForTSH(RfpTSH tsh)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "unlockRcvExitForTSH(RfpTSH)", tsh);

		    lock(rcvExitLock)
		    {
		        // Only the holding TSH can free the token; a call with any other TSH, including
		        // null, changes nothing, so releaseReceivedTSH can call this for every TSH.
		        if (rcvExitLockTSH == tsh)
		        {
		            rcvExitLockTSH = null;
		            Monitor.Pulse(rcvExitLock);
		        }
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "unlockRcvExitForTSH(RfpTSH)");
		}

		/// <summary>
		/// The parent connection is handed out only while the session is connected; otherwise
		/// connection-broken is thrown, with any async failure as the cause.
		/// </summary>
		private RemoteConnection getConnection()
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getConnection()");
		    RemoteConnection connection = parentConnection;
		    if (disconnected || connection == null)
		    {
		        JmqiException internalException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, asyncFailure);
		        if (Trace.isOn)
		            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getConnection()", internalException);
		        throw (internalException);
		    }
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getConnection()", connection);
		    return connection;
		}

		/// <summary>
		/// Computes the bytes of user data to append. A single buffer contributes its length.
		/// Several buffers each contribute remaining minus position, and the sum is padded once.
		/// Under multiplexing 10 becomes 12, and buffers giving 5 and 6 give 11, padded to 12.
		/// </summary>
		private int calculateUserDataBufferLength(RfpTSH tsh, bool multiplexing)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "calculateUserDataBufferLength(RfpTSH,boolean)", tsh, Boolean.valueOf(multiplexing));

		    int answer = 0;
		    if (tsh.getUserDataBuffer() != null)
		    {
		        if (multiplexing)
		        {
		            answer = (tsh.getUserDataLength() + 3) & ~3;
		        }
		        else
		        {
		            answer = tsh.getUserDataLength();
		        }
		    }
		    else if (tsh.getUserDataBuffers() != null)
		    {
		        ByteBuffer[] bufs = tsh.getUserDataBuffers();
		        for (int i = 0; i < tsh.getNumUserDataBuffers(); i++)
		        {
		            int len = bufs[i].remaining();
		            int start = bufs[i].position();

		            answer += len - start;
		        }

		        if (multiplexing)
		        {
		            answer = (answer + 3) & ~3;
		        }
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "calculateUserDataBufferLength(RfpTSH,boolean)", Integer.valueOf(answer));

		    return answer;
		}

		private RfpTSH receiveAsyncTsh()
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveAsyncTsh()");

		    lock(asyncTshLock)
		    {
		        // Waits while the queue is empty and no failure has been recorded; a TSH already
		        // queued is returned even if a failure arrives later.
		        while ((asyncTshQueue.isEmpty()) && (asyncFailure == null))
		        {
		            try
		            {
		                long startWait = java.lang.System.currentTimeMillis();
		                long maxWait = 5000L;
		                Monitor.Wait(asyncTshLock, (int) maxWait);
		                // Waits in 5-second slices. Only a slice that ran its full length checks
		                // whether the parent connection is still connected; if it is not, the wait
		                // ends with connection-broken.
		                if (java.lang.System.currentTimeMillis() >= startWait + maxWait)
		                {
		                    /*
		                     * If the connection was marked as no longer
		                     * connected, allow the receive to error out rather
		                     * than waiting indefinitely for a reply that will
		                     * never arrive.
		                     */
		                    if (!getParentConnection().isConnected())
		                    {
		                        JmqiException internalException = new JmqiException(env, JmqiException.AMQ9213, null, CMQC.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, null);
		                        if (Trace.isOn)
		                            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveAsyncTsh()", internalException, 1);
		                        throw(internalException);
		                    }
		                }
		            }
		            catch (ThreadInterruptedException e)
		            {
		                if (Trace.isOn)
		                    Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveAsyncTsh()", e);
		                // Interrupt we will ignore and we will wait again...
		            }
		        }

		        // A recorded failure ends the receive with connection-broken, sets connBroken and
		        // raises the event on the hconn when there is one.
		        if (asyncFailure != null)
		        {
		            connBroken = true;
                    if (hconn!=null) hconn.raiseEvent(MQException.MQRC_CONNECTION_BROKEN);
		            JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, asyncFailure);
		            if (Trace.isOn)
		                Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveAsyncTsh()", e, 2);
		            throw e;
		        }

		        RfpTSH answer = (RfpTSH) asyncTshQueue.removeFirst();

		        if (Trace.isOn)
		            Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveAsyncTsh()", answer);

		        return answer;
		    }
		}

		private int receiveBuffer()
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveBuffer()");

		    int dataAvailable = commsBuffer.getDataAvailable();
		    // New bytes are appended after those already present. With dataUsed 60 and
		    // dataAvailable 40, reading starts at index 100 and may fill up to the end of the
		    // buffer.
		    int firstFree = dataAvailable + commsBuffer.getDataUsed();
		    int answer = 0;
		    byte[] buffer = commsBuffer.getBuffer();

		    try
		    {
		        answer = getConnection().receive(buffer, firstFree, buffer.Length - firstFree);
		    }
		    catch (JmqiException e)
		    {
		        if (Trace.isOn)
		            Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveBuffer()", e);
		        JmqiException internalException = new JmqiException(env, JmqiException.AMQ9208, new String[]{Integer.toString(answer), Integer.toHexString(answer), getConnection().getRemoteHostDescr(), getConnection().getTrpType()},
		                                                CMQC.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, null);
		        if (Trace.isOn)
		            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveBuffer()", internalException, 1);
		        throw(internalException);
		    }
		    // A negative count from the connection is reported with the same AMQ9208
		    // connection-broken error as an exception from the receive.
		    if (answer < 0)
		    {
		        JmqiException internalException = new JmqiException(env, JmqiException.AMQ9208, new String[]{Integer.toString(answer), Integer.toHexString(answer), getConnection().getRemoteHostDescr(), getConnection().getTrpType()},
		                                                CMQC.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, null);
		        if (Trace.isOn)
		            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveBuffer()", internalException, 2);
		        throw (internalException);
		    }
		    if (answer > 0)
		    {
		        commsBuffer.setDataAvailable(dataAvailable + answer);
		        // Bytes are counted toward the key reset only on a secure connection with a
		        // positive reset count.
		        if (getConnection().getSecureKeyResetCount() > 0 && getConnection().isSecure())
		        {
		            getConnection().setBytesSinceKeyReset(getConnection().getBytesSinceKeyReset() + answer);
		        }
		        // From FAP level 8, once the count passes the limit a key reset is requested
		        // through the heartbeat; with a limit of 1000, 990 counted bytes plus 20 received
		        // gives 1010 and sets the flag.
		        if (getConnection().getFapLevel() >= 8 && getConnection().getBytesSinceKeyReset() > getConnection().getSecureKeyResetCount() && getConnection().isSecure())
		        {
		            getConnection().setHeartbeatKeyResetRequired(true);
		        }
		    }
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveBuffer()", Integer.valueOf(answer));
		    return answer;
		}

		private RemoteRequestEntry allocateRequestEntry()
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "allocateRequestEntry()");

		    RemoteRequestEntry entry;
		    lock(requestEntryMutex)
		    {
		        // The cached entry is reused with its old reply cleared, so exchangeTSH's wait
		        // loop does not see a stale reply.
		        if (cachedExchangeRequest != null)
		        {
		            entry = cachedExchangeRequest;
		            cachedExchangeRequest = null;
		            entry.setReply(null);
		        }
		        else
		        {
		            entry = new RemoteRequestEntry(env);
		        }

		        // Ids start at 3 and each new id is placed above every outstanding one by steps of
		        // 2, so ids stay odd and unique among live entries. With 3 and 7 outstanding, the
		        // new entry gets 9.
		        int id = 3;
		        for (RemoteRequestEntry next = exchangeRequests; next != null; next = next.getNext())
		        {
		            if (next.getRequestId() >= id)
		            {
		                id = next.getRequestId() + 2;
		            }
		        }

		        // The new entry becomes the list head, with the old head's prev pointing back at
		        // it.
		        entry.setRequestId(id);
		        if (exchangeRequests != null)
		        {
		            exchangeRequests.setPrev(entry);
		        }
		        entry.setNext(exchangeRequests);
		        entry.setPrev(null);
		        exchangeRequests = entry;
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "allocateRequestEntry()", entry);

		    return entry;
		}

		private void releaseRequestEntry(RemoteRequestEntry req)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "releaseRequestEntry(RemoteRequestEntry)", req);
		    lock(requestEntryMutex)
		    {
		        RemoteRequestEntry request = req;
		        RemoteRequestEntry prev = request.getPrev();
		        RemoteRequestEntry next = request.getNext();
		        // Unlinks the entry from either end or the middle of the list. An entry without
		        // prev is the head, so the head moves to its next.
		        if (prev == null)
		        {
		            exchangeRequests = next;
		        }
		        else
		        {
		            prev.setNext(next);
		        }
		        if (next != null)
		        {
		            next.setPrev(prev);
		        }
		        // Keeps the entry for reuse only when the cache is empty; otherwise it is dropped.
		        if (cachedExchangeRequest == null)
		            cachedExchangeRequest = request;
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "releaseRequestEntry(RemoteRequestEntry)");
		}

		/// <summary>
		/// Returns the next complete TSH from the comms buffer, reading from the connection until
		/// one is whole; the TSH points into the buffer and is not copied.
		/// </summary>
		private RfpTSH receiveOneTSH(RemoteTls tls)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveOneTSH(RemoteTls)", tls);

		    int dataAvailable = 0;
		    RfpTSH tsh = new RfpTSH(env, null, 0);

		    while (tsh != null)
		    {
		        // At least 8 bytes must be present before the header's eyecatcher and length are
		        // read.
		        if (commsBuffer != null && (dataAvailable = commsBuffer.getDataAvailable()) >= 8)
		        {
		            int dataUsed = commsBuffer.getDataUsed();
		            tsh.setRfpBuffer(commsBuffer.getBuffer());
		            tsh.setRfpOffset(dataUsed);
		            tsh.setParentBuffer(commsBuffer);
		            tsh.checkEyecatcher();
		            int segLength = tsh.getTransLength();
		            // Hands out the segment only when all of it is present. For example, with 100
		            // bytes available and a 60-byte segment, dataUsed goes from 0 to 60 and
		            // dataAvailable from 100 to 40.
		            if (segLength <= dataAvailable)
		            {
		                // Adds a use to the buffer, since the returned TSH refers to its bytes.
		                commsBuffer.addUseCount(1);
		                commsBuffer.setDataAvailable(dataAvailable - segLength);
		                commsBuffer.setDataUsed(dataUsed + segLength);
		                if (Trace.isOn)
		                    Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveOneTSH(RemoteTls)", tsh, 1);
		                return tsh;
		            }
		        }
		        // A fresh buffer of maximum transmission size plus 8 replaces the old one on every
		        // read.
		        RemoteCommsBuffer buffer = getConnection().getCommsBufferPool().allocBuffer(getConnection().getMaxTransmissionSize() + 8);
		        // Leftover bytes of a partly received segment move to the start of the new buffer.
		        // With 40 leftover bytes of an 80-byte segment, those 40 are copied and the rest
		        // is read after them.
		        if (dataAvailable != 0)
		        {
		            ByteCodeHelper.arraycopy_primitive_1(commsBuffer.getBuffer(), commsBuffer.getDataUsed(), buffer.getBuffer(), 0, dataAvailable);
		            buffer.setDataAvailable(dataAvailable);
		        }
		        if (commsBuffer != null)
		        {
		            commsBuffer.free();
		        }
		        commsBuffer = buffer;
		        int received = 0;
		        received = receiveBuffer();
		        if (received < 0)
		        {
		            tsh = null;
		        }
		    }

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "receiveOneTSH(RemoteTls)", null, 2);


		    return null;
		}
		private void loadInfo() 
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "loadInfo()");
		    if (info == null)
		    {
		        // Looks up the queue-manager details with this session's hconn; the other getters
		        // call this only while info is null, so the lookup is made at most once unless it
		        // returns null.
		        info = JmqiTools.getQueueManagerInfo(env, getRemoteFap(), hconn);
		    }
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "loadInfo()");
		}

		public virtual RfpVERBSTRUCT getSpiStruct(int spiVerb, int structType)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getSpiStruct(int,int)", Integer.valueOf(spiVerb), Integer.valueOf(structType));

		    // Each verb has three consecutive slots: spiVerb 2 with structType 1 reads index 4. An
		    // index outside 0 to 35 raises the runtime's index exception.
		    RfpVERBSTRUCT @struct = spiStructCache[(spiVerb -1)*3 + structType];

		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getSpiStruct(int,int)", @struct);

		    return @struct;
		}

		public virtual void putSpiStruct(int spiVerb, int structType, RfpVERBSTRUCT @struct)
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "putSpiStruct(int,int,RfpVERBSTRUCT)", Integer.valueOf(spiVerb), Integer.valueOf(structType), @struct);
		    // Overwrites whatever structure was in that slot, using the same indexing as
		    // getSpiStruct.
		    spiStructCache[(spiVerb - 1) * 3 + structType] = @struct;
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "putSpiStruct(int,int,RfpVERBSTRUCT)");
		}
		public virtual String getUserIdentifier()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getUserIdentifier()", "getter", userIdentifier);
		    return userIdentifier;
		}
		public virtual void setUserIdentifier(String userIdentifier)
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setUserIdentifier(String)", "setter", userIdentifier);
		    this.userIdentifier = userIdentifier;
		}
		public virtual byte[] getAccountingToken()
		{
		    if (Trace.isOn)
		        Trace.data(this, "RemoteHconn.getAccountingToken()", accountingToken);
		    return accountingToken;
		}
		public virtual void setAccountingToken(byte[] accountingToken)
		{
		    if (Trace.isOn)
		        Trace.data(this, "RemoteHconn.setAccountingToken(byte [ ])", accountingToken);
		    this.accountingToken = accountingToken;
		}
		public virtual int getMQEncoding()
		{
		    RemoteConnection connection = getConnection();
		    int remoteMQEncoding = connection.getRemoteMQEncoding();
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getMQEncoding()", "getter", Integer.valueOf(remoteMQEncoding));
		    return remoteMQEncoding;
		}
		public virtual void setParentConnection(RemoteConnection parentConnection)
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setParentConnection(RemoteConnection)", "setter", parentConnection);
		    this.parentConnection = parentConnection;
		}
		public virtual QueueManagerInfo getInfo()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getInfo()", "getter", info);
		    return info;
		}
		public virtual void setInSpi(RfpINSPI inSpi)
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "setInSpi(RfpINSPI)", "setter", inSpi);
		    this.inSpi = inSpi;
		}

		public virtual RfpINSPI getInSpi()
		{
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "getInSpi()", "getter", inSpi);
		    return inSpi;
		}
		public virtual bool isReconnectable()
		{
		    // True whenever an hconn is set.
		    int answer = hconn != null ? 1 : 0;
		    if (Trace.isOn)
		        Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "isReconnectable()", "getter", Boolean.valueOf(answer != 0));
		    return answer != 0;
		}
		public virtual bool wasReconnectable()
		{
		    if (Trace.isOn)
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "wasReconnectable()");
		    int answer = previouslyReconnectable ? 1 : 0;
		    if (Trace.isOn)
		        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteSession", "wasReconnectable()", Boolean.valueOf(answer != 0));
		    return answer != 0;
		}

		static RemoteSession()
		{
		  // Traces the source identifier once, when the class is first used.
		  if (Trace.isOn)
		      Trace.data("com.ibm.mq.jmqi.remote.impl.RemoteSession", "static", "SCCS id", sccsid);
		}

	    /// <summary>
	    /// Monitor object for asyncTshQueue and the async waits; keeping it distinct from the other
	    /// locks lets queue waits and pulses proceed apart from receive-exit and request-list
	    /// locking.
	    /// </summary>
	    internal sealed class AsyncTshLock : java.lang.Object
		{
		    internal RemoteSession session = null;
		    internal AsyncTshLock(RemoteSession session)
		    {
		        this.session = session;
		        
		        if (Trace.isOn)
		            Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.AsyncTshLock", "<init>()");
		        if (Trace.isOn)
		            Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.AsyncTshLock", "<init>()");
		    }
		}

	    /// <summary>
	    /// Monitor object for the receive-exit token in rcvExitLockTSH.
	    /// </summary>
	    internal sealed class RcvExitLock : java.lang.Object
		{
		    internal RemoteSession session = null;
		    internal RcvExitLock(RemoteSession session){
		        this.session = session;
		        
		        if (Trace.isOn)
		            Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RcvExitLock", "<init>()");
		        if (Trace.isOn)
		            Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RcvExitLock", "<init>()");
		    }
		}

	    /// <summary>
	    /// Monitor object for the request list and cached entry.
	    /// </summary>
	    internal sealed class RequestEntryMutex : java.lang.Object
		{
		    internal RemoteSession session = null;
		    internal RequestEntryMutex(RemoteSession session)
		    {
		        this.session = session;
		        if (Trace.isOn)
		            Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RequestEntryMutex", "<init>()");
		        if (Trace.isOn)
		            Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RequestEntryMutex", "<init>()");
		    }
		}

	    /// <summary>
	    /// A node in the outstanding-request list. Its own monitor is what exchangeTSH waits on and
	    /// what deliverExchangeReply and asyncFailureNotify pulse.
	    /// </summary>
	    internal sealed class RemoteRequestEntry : JmqiObject
	    {
		    private RemoteRequestEntry next;
		    private RemoteRequestEntry prev;
		    private int requestId;
		    private RfpTSH reply = null;

		    internal int getRequestId()
		    {
		        if (Trace.isOn)
		            Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteRequestEntry", "getRequestId()", "getter", Integer.valueOf(requestId));
		        return requestId;
		    }

		    internal RemoteRequestEntry getNext()
		    {
		        if (Trace.isOn)
		            Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteRequestEntry", "getNext()", "getter", next);
		        return next;
		    }

		    /// <summary>
		    /// Read and written under the entry's lock in the exchange path, or under the list lock
		    /// when allocateRequestEntry clears a reused entry.
		    /// </summary>
		    internal void setReply(RfpTSH reply)
		    {
		        if (Trace.isOn)
		            Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteRequestEntry", "setReply(RfpTSH)", "setter", reply);
		        this.reply = reply;
		    }

		    internal RemoteRequestEntry(JmqiEnvironment env)
                : base(env)
		    {
		        reply = null;
		        if (Trace.isOn)
		            Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteRequestEntry", "<init>(JmqiEnvironment)", env);
		        if (Trace.isOn)
		            Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteRequestEntry", "<init>(JmqiEnvironment)");
		    }
		    
		    internal void setRequestId(int requestId)
		    {
		        if (Trace.isOn)
		            Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteRequestEntry", "setRequestId(int)", "setter", Integer.valueOf(requestId));
		        this.requestId = requestId;
		    }

		    internal void setPrev(RemoteRequestEntry prev)
		    {
		        if (Trace.isOn)
		            Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteRequestEntry", "setPrev(RemoteRequestEntry)", "setter", prev);
		        this.prev = prev;
		    }

		    internal void setNext(RemoteRequestEntry next)
		    {
		        if (Trace.isOn)
		            Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteRequestEntry", "setNext(RemoteRequestEntry)", "setter", next);
		        this.next = next;
		    }

		    internal RemoteRequestEntry getPrev()
		    {
		        if (Trace.isOn)
		            Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteRequestEntry", "getPrev()", "getter", prev);
		        return prev;
		    }

		    internal RfpTSH getReply()
		    {
		        if (Trace.isOn)
		            Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteRequestEntry", "getReply()", "getter", reply);
		        return reply;
		    }
	    }
	}
}
