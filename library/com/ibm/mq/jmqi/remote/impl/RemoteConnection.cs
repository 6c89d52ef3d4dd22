using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi.remote.impl {
public abstract partial class RemoteConnection : JmqiObject {

internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" + "                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

public new const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/impl/RemoteConnection.java";

/// <summary>
/// Upper bound, in bytes, for a single comms copy.
/// </summary>
private const int COMMS_COPY_MAX = 4096;

// An array of zeroes which can be used if we need to "pad" some bytes.

// The name of the application.
public const System.String DEFAULT_APPNAME = "WebSphere MQ Client for Java";

// Conversation Ids
public const int TSHM_CONVID_PRIMARY = 1;

// Bind attempts
private int MAX_BIND_ATTEMPTS;

/// <summary>
/// The four allocation outcomes (success, failure, retry, wait) are distinct values from 0 to 3 and
/// must stay unique.
/// </summary>
internal const int CONVERSATION_ALLOCATION_SUCCESS = 0;

internal const int CONVERSATION_ALLOCATION_FAILURE = 1;

internal const int CONVERSATION_ALLOCATION_RETRY = 2;

internal const int CONVERSATION_ALLOCATION_WAIT = 3;

// A heartbeat request.
public const int HEARTBEAT_REQUEST = 1;

// A heartbeat response.
public const int HEARTBEAT_RESPONSE = 2;

// Synchronization object for the sessions hashtable.
private object sessionsMutex;

// Comms buffer pool.
protected internal com.ibm.mq.jmqi.remote.util.RemoteCommsBufferPool commsBufferPool;

// We store the FAP level in the connection since the structure of
// logical TSH headers differs depending on the FAP level and the
// connection is the most convenient place from which to access it.
// The value is significant only after we have successfully negotiated
// a connection.
protected internal int fapLevel;

// We store the negotiated maximum size for a physical transmission in
// the connection.  This value is significant only after we have
// successfully negotiated a connection.
internal int maxTransmissionSize;

/// <summary>
/// Used as the base buffer size in allocateTSH in place of maxTransmissionSize. The multiplexing
/// overhead is added on top of this value.
/// </summary>
private int roundedTransmissionSize;

// Logical connection flags
private int flags;

// Logical connection flags 2
private int flags2;

// For use in FAP levels 8 and above
private int flags3;

// Do we have a customer-written exit on the server system?
private bool serverSecurityExit;

// Our local CCSID
private int localCcsid;

// The codepage object (if already created)
private com.ibm.mq.jmqi.system.JmqiCodepage codepage;

// Do we need to swap our outbound buffers, yes or no.
private bool swap;

// This is our remote encoding.
private int remoteEncoding;

// We also need the remote queue manager's MQ encoding.
private int remoteMQEncoding;

// Hdr Compression currently in use
private int curHdrCompression;

// Message data compression currently in use
private int curMsgCompression;

// Is this connection subject to having message data compressed (as determined by either the client or server)?
private bool compressionRequired;

// This counter is incremented for each attempt to do reset the keys
// on an SSL connection due to message back-logging at the client.
private int secureKeyResetCount;

// The bytes sent on the connection since the key was last reset.
private int bytesSinceKeyReset;

// Is the heartbeat sender requesting us to do a key reset (the heartbeat thread deals with this).
private bool heartbeatKeyResetRequired;

// Synchronization mutex for updating/reading the secureKeyResetCount.
private object sslResetCountSync;

// Send mutex.
private SendMutex sendMutex;

/// <summary>
/// A separate send mutex for sends issued from the receive thread.
/// </summary>
private RcvThreadSendMutex rcvThreadSendMutex;

/// <summary>
/// The key-reset states are held in the volatile keyReset field. NO_KEY_RESET (0) means no reset is
/// in progress.
/// </summary>
public const int NO_KEY_RESET = 0;

public const int CLIENT_KEY_RESET = 1;

public const int SERVER_KEY_RESET = 2;

// Keep track of whether we are in a key reset state or not.
private volatile int keyReset;

// ...and whether it has been completed (the heartbeat thread
// gets to make this assertion.)
private bool keyResetComplete;

/// <summary>
/// Public lock object used to coordinate threads waiting for a key reset to finish.
/// </summary>
public object keyResetSemaphore;

// The level to which we compress, as stated by the server
private int compressionLevel;

// The negotiated channel definition for this connection.
protected internal com.ibm.mq.exits.MQCD negotiatedChannel;

private com.ibm.mq.jmqi.remote.exit.RemoteExitChain channelSecurityExit;

// Our system's ID tag pool.
private com.ibm.mq.jmqi.remote.impl.RemoteTagPool idTagPool;

// The qmid of the queue manager to which we are connected, if we raised MQCNO_HANDSHAKE_ARM.
private string remoteQMID;

// The platform of the queue manager to which we are connected, if we raised MQCNO_HANDSHAKE_ARM.
private int remotePlatform;

// The command level of the queue manager to which we are connected, if we raised MQCNO_HANDSHAKE_ARM.
private int remoteCmdLevel;

// The connection options specified on this connection.   Needed by the handshake command level exit chains.
internal int connectionOptions;

// The remote MQCD this connection is connected as
protected internal com.ibm.mq.exits.MQCD clientConn;

// Contains the MQSCO from the connection attempt, if any SSL information was needed in the MQSCO.
protected internal MQSCO sslConfig;

// The JmqiFlags this connection is using.
protected internal int jmqiFlags;

// Flag to show whether connection is 'complete', in that the initial
// Connect command has been completed and Connected TSH has been
// received.
private bool connectionComplete;

// Protected by synchronization on this object.
private bool connected;

// This connection can use multiplexing and asynchronous message
// consumption.
private bool multiplexingEnabled;

// Receive thread (if any).
private RemoteRcvThread rcvThread;

// Hashtable of all RemoteSessions currently active for this
// conversation.  Key value is conversation id.
private com.ibm.mq.jmqi.remote.util.RemoteIntHashtable sessions;

// ID of the most recently allocated conversation.
private int lastAllocatedConvId;

// Did the conversation ids wrap?
private bool convIdsWrapped;

// Synchronization object for asynchronous TSH structures.
private object asyncTshLock;

// Queue of asynchronous messages which we may be
// holding up due to the semaphore.
private java.util.LinkedList asyncTshQueue;

// Has an async failure occurred?
private System.Exception asyncFailure;

internal string channelName;

// The remote productid for the QMGR connected to
private string remoteProductId;

protected internal com.ibm.mq.jmqi.remote.api.RemoteFAP fap;

protected internal string qMgrName;

private bool reconnectRequested;

internal RemoteConnectionSpecification ConnectionRegistry;

/// <summary>
/// Measured in milliseconds: 10000L is 10 seconds.
/// </summary>
private const long PAUSE_DATA_SENDS_TIME_OUT = 10000L;
    

protected internal long lastDataSend;

protected internal long lastDataRecv;

// ------------------------------------------------------------------------
// ------------------------------------------------------------------------

public abstract bool isSecure();

public abstract System.String getRemoteCertIssuerDN();

// Returns whether the protocol supports asynchronous mode.
// @throws JmqiException
protected internal abstract bool protocolSupportsAsyncMode();

// Informs the underlying protocol of the heart beat interval.
// @throws JmqiException
protected internal abstract void protocolSetHeartbeatInterval(int i);

// Sets up the protocol for asynchronous mode (if this connection/protocol supports it).
// @throws JmqiException
protected internal abstract void protocolSetupAsyncMode();

// Send method used primarily by RemoteSession.sendReceive/sendAsync/receiveResponse.
// @throws JmqiException
protected internal abstract void send(byte[] barr, int i1, int i2, int i3, int i4);

// @throws JmqiException
protected internal abstract void protocolSecureKeyReset();

// @throws JmqiException
public abstract int receive(byte[] barr, int i1, int i2);

public abstract void writeTraceInfo(java.lang.StringBuffer sb);

/// <summary>
/// Has an empty body, so calling it has no effect.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void InitializeStatics() {
}

// ------------------------------------------------------------------------

[MethodImpl(MethodImplOptions.NoInlining)]
public virtual int getFapLevel() {
    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getFapLevel()", "getter", java.lang.Integer.valueOf(fapLevel));
    }
    // Meaningful only after a connection has been negotiated. Before that it holds whatever
    // default the field had.
    return fapLevel;
}

public virtual bool isMultiplexingEnabled() {
    return this.multiplexingEnabled;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public virtual com.ibm.mq.exits.MQCD getClientConn() {
    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getClientConn()", "getter", this.clientConn);
    }
    return this.clientConn;
}

    
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual bool supportsReconnection() {
    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "supportsReconnection()");
    }
    // Held as an int and turned into a bool on return. Any non-zero value means reconnection is
    // possible.
    int canReconnect = 0;

    // We can reconnect if all of the following apply:
    // - Level 10 FAP is supported by the MQ version we connected to
    // - multiplexing is enabled

    if (fapLevel >= 10 && multiplexingEnabled == true) {
        // Both conditions depend on negotiated state. Before negotiation completes, fapLevel and
        // multiplexingEnabled carry no meaning, so this answer is only reliable afterwards.
        canReconnect = 1;
    }

    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "supportsReconnection()", java.lang.Boolean.valueOf(canReconnect != 0));
    }
    return canReconnect != 0;
}

/// <summary>
/// Completes the close of a session by disconnecting it.
/// </summary>
/// <exception cref="JmqiException"> </exception>

[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void completeClose(RemoteTls tls, RemoteSession remoteSession) {
    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "completeClose(RemoteTls,RemoteSession)", new object[]{tls, remoteSession});
    }
    // Disconnecting is the whole close step here. Any exception from the session propagates to the
    // caller, and no exit trace is written in that case.
    remoteSession.disconnect(tls);
    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "completeClose(RemoteTls,RemoteSession)");
    }
}

/// <summary>
/// Resets the secure key of the connection and clears the byte count since the last reset.
/// </summary>
/// <exception cref="JmqiException"> </exception>

[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void performSecureKeyReset() {
    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "performSecureKeyReset()");
    }
    // The protocol-level reset runs first and may throw. If it does, the byte counter and the
    // heartbeat request stay as they were, and the reset is still seen as pending.
    this.protocolSecureKeyReset();
    // The byte count is shared with the reset-count bookkeeping, so it is cleared under the same
    // lock used to read and update it.
    lock (sslResetCountSync) {
        bytesSinceKeyReset = 0;
    }
    // The heartbeat thread acts on this flag. Clearing it only after a successful reset stops that
    // thread from starting a second reset for the same backlog.
    heartbeatKeyResetRequired = false;
    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "performSecureKeyReset()");
    }
}

/// <summary>
/// Allocates a new TSH (RfpTSH) header and associated buffer.
/// </summary>
/// <exception cref="JmqiException">  If an error occurs building the header. </exception>

[MethodImpl(MethodImplOptions.NoInlining)]
public virtual com.ibm.mq.jmqi.remote.rfp.RfpTSH allocateTSH(int tshType, int segmentType, com.ibm.mq.jmqi.remote.rfp.RfpTSH tshHeaderP) {
    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "allocateTSH(int,int,RfpTSH)", new object[]{java.lang.Integer.valueOf(tshType), java.lang.Integer.valueOf(segmentType), tshHeaderP});
    }
    // First decide whether to allocate a new TSH object or whether
    // to just use one which has been passed in to us.
    com.ibm.mq.jmqi.remote.rfp.RfpTSH tsh = tshHeaderP;

    // Calculate buffer size.  Take into account extra 
    // space added by multiplexing (if necessary).
    int size = roundedTransmissionSize;
    // Multiplexed connections carry extra header bytes in each segment, so the buffer gets 8 more
    // bytes than the rounded transmission size. Without them a full-sized multiplexed segment
    // would not fit.
    if (isMultiplexingEnabled() == true) {
        size = size + 8;
    }

    // Allocate buffer.
    com.ibm.mq.jmqi.remote.util.RemoteCommsBuffer buffer = commsBufferPool.allocBuffer(size);

    if (tsh == null) {
        com.ibm.mq.jmqi.remote.rfp.RfpTSH.bib();
        // A fresh header is built at offset 0 of the pooled buffer. When a caller passes its own
        // header in, it is rebound to the new buffer below rather than replaced, so the caller's
        // reference stays valid.
        tsh = new com.ibm.mq.jmqi.remote.rfp.RfpTSH(env, buffer.getBuffer(), 0);
    } else {
        tsh.setRfpBuffer(buffer.getBuffer());
        tsh.setRfpOffset(0);
    }
    // The header keeps a link to the pooled buffer that owns its bytes, so whoever releases the
    // header can return that buffer to the pool.
    tsh.setParentBuffer(buffer);

    // Set TSH Type
    tsh.setTshType(tshType);

    // No user data yet
    tsh.setUserDataSingle(null, 0);
    // Both single and multi user-data slots are cleared, because a reused header may still point
    // at data from its previous transmission.
    tsh.setUserDataMulti(null, 0);

    // Initialize RfpTSH fields to defaults and set LUWID.
    tsh.initEyecatcher(tshType);
    // The eyecatcher and LUWID layout depend on the TSH type, so both are initialised only after
    // the type has been set above.
    tsh.clearLuwid(tshType);

    // Set the type of this chunk of RemoteFAP data.
    tsh.setSegmentType(segmentType);

    // Set encoding flag (1 when no swapping is needed, else 2).
    tsh.setEncoding(swap==false ? 1 : 2);

    // Set MQ encoding.
    tsh.setMQEncoding(com.ibm.mq.headers.CMQC.MQENC_NATIVE, swap);

    // Flags are 0 by default
    tsh.setControlFlags1(0);
    // Control flags start at zero. Callers set any flags they need after allocation.
    tsh.setControlFlags2(0);

    // Set CCSID field to the local CCSID.
    tsh.setCcsid(localCcsid, swap);

    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "allocateTSH(int,int,RfpTSH)", tsh);
    }
    return tsh;
}
}

}
