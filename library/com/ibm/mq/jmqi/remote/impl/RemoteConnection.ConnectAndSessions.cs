using System;
using System.Threading;
using com.ibm.msg.client.commonservices.cssystem;

using com.ibm.mq.exits;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.remote.exit;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.mq.jmqi.remote.util;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using java.util;


namespace com.ibm.mq.jmqi.remote.impl
{
	using CSSystem = com.ibm.msg.client.commonservices.cssystem.CSSystem;

	/// <summary>
	/// Abstract class containing default/generic communications
	/// method definitions
	/// </summary>
public abstract partial class RemoteConnection : JmqiObject
{
	/// <summary>
	/// Retrieve our transport type.
	/// </summary>
	/// <returns> The transport type of this connection </returns>
	internal abstract string getTrpType();

	/// <summary>
	/// Append a string which gives the effective connection
	/// this will include the class name and identity hash code
	/// together with the communication specifiers for the connection
	/// e.g. FAP level/CCSID/qm name/conv sharing state/Hbeat int etc
	/// </summary>
	/// <param name="traceBuff"> The buffer the description is appended to </param>
	public virtual void getThreadIdentifier(java.lang.StringBuffer traceBuff)
	{
		traceBuff.append(java.lang.Object.instancehelper_getClass(this).getName());
		traceBuff.append("@");
		traceBuff.append(java.lang.System.identityHashCode(this));
		traceBuff.append("[qmid=");
		// remoteQMID is trimmed and must not be null; the constructor sets a placeholder so that
		// it is never null before negotiation.
		traceBuff.append(java.lang.String.instancehelper_trim(this.remoteQMID));
		traceBuff.append(",fap=");
		traceBuff.append(this.fapLevel);
		traceBuff.append(",");
		traceBuff.append("channel=");
		traceBuff.append(this.channelName);
		traceBuff.append(",ccsid=");
		traceBuff.append(this.localCcsid);
		traceBuff.append(",sharecnv=");
		// Sharing conversations and heartbeat interval are shown as N/A until a channel has been
		// negotiated.
		traceBuff.append(negotiatedChannel != null ? java.lang.Integer.toString(this.negotiatedChannel.getSharingConversations()) : "N/A");
		traceBuff.append(",hbint=");
		traceBuff.append(negotiatedChannel != null ? java.lang.Integer.toString(this.negotiatedChannel.getHeartbeatInterval()) : "N/A");
		
		// The subclass adds its own transport details after these common fields.
		this.writeTraceInfo(traceBuff);
	}

	/// <summary>
	/// Notifies this <seealso cref="RemoteConnection"/> that there has been a failure on the
	/// asynchronous channel. The exception that describes the communicatuions failure
	/// is passed as a parameter.
	/// </summary>
	/// <param name="tls">  The {@link RemoteTls} that may be released, as the communications are going to be discarded. </param>
	/// <param name="exception"> Thrown </param>
	/// <param name="rcvThreadDetected">  Setting this indicates that the problem was detected on this (the receive)
	///                  thread rather than on a synchronous MQI call </param>
	/// <exception cref="JmqiException"> </exception>
	internal virtual void asyncFailureNotify(RemoteTls tls, Exception exception, bool rcvThreadDetected)
	{
		int rcvThreadDetect = rcvThreadDetected ? 1 : 0;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "asyncFailureNotify(RemoteTls,Throwable,boolean)", new object[]{tls, exception, java.lang.Boolean.valueOf(rcvThreadDetect != 0)});
		}
		// The failure is recorded and waiters on asyncTshLock are woken before the conversations
		// are told, so a thread waiting for a reply sees asyncFailure once it wakes.
		lock (asyncTshLock)
		{
			asyncFailure = exception;
			java.lang.Object.instancehelper_notifyAll(this.asyncTshLock);
		}

		int notifyCondition = 256;
		int reason = 2202;

		// A JmqiException with reason 2009, or any exception that is not a JmqiException, is
		// reported as condition 2 with reason 2009; any other JmqiException keeps condition 256
		// with reason 2202.
		if (exception is JmqiException && ((JmqiException) exception).getReason() == 2009 || !(exception is JmqiException))
		{
			notifyCondition = 2;
			reason = 2009;
		}

		// Every conversation without a parent hconn is notified before any that has one, so the
		// two passes must not be merged into one loop.
		lock (sessionsMutex)
		{
			for (Iterator it = sessions.iterator();it.hasNext();)
			{
				RemoteSession rs = (RemoteSession) it.next();
				if (rs.getParentHconn() == null)
				{
					rs.deliverException(exception, notifyCondition, reason);
				}
			}
			for (Iterator it = sessions.iterator();it.hasNext();)
			{
				RemoteSession rs = (RemoteSession) it.next();
				if (rs.getParentHconn() != null)
				{
					rs.deliverException(exception, notifyCondition, reason);
				}
			}
		}


		// The connection leaves the registry so that no new conversation is placed on a link that
		// has failed.
		lock (ConnectionRegistry.getConnectionsLock())
		{
			ConnectionRegistry.removeConnection(this);
		}

		// The receive thread disconnects only when it did not detect the failure itself; when it
		// did, connected and the link are left unchanged here.
		if (rcvThreadDetect == 0)
		{
			connected = false;
			disconnect(tls);
		}

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "asyncFailureNotify(RemoteTls,Throwable,boolean)");
		}
	}

	/// <summary>
	/// Constructor for a new instance of a RemoteConnection. Call the parent
	/// class constructor to setup the tracing.
	/// </summary>
	/// <param name="env"> Instance of JmqiEnvironmnet </param>
	/// <exception cref="JmqiException">
	///      If there is a problem getting a jmqi codepage object for
	///      the assigned {@link #localCcsid}. Should never happen, but
	///      the {@link JmqiCodepage#getJmqiCodepage(int)} method is quite
	///      generic and can throw an exception in this situation. </exception>
	protected internal RemoteConnection(JmqiEnvironment env) : base(env)
	{
		// Note that these defaults are set before trace entry and before the platform check below,
		// which may lower fapLevel from 12 to 10.
		this.MAX_BIND_ATTEMPTS = 10;
		sessionsMutex = new RemoteConnection.SessionsMutex(this);
		this.commsBufferPool = null;
		this.fapLevel = 12;

		this.maxTransmissionSize = 32758;
		this.roundedTransmissionSize = this.maxTransmissionSize;

		this.flags = 4;
		this.flags2 = 0;
		this.flags3 = 0;
		this.serverSecurityExit = false;
		this.localCcsid = 819;
		this.swap = false;

		this.curHdrCompression = -1;
		this.curMsgCompression = -1;
		this.compressionRequired = false;

		this.secureKeyResetCount = 0;
		this.bytesSinceKeyReset = 0;
		this.heartbeatKeyResetRequired = false;
		this.sslResetCountSync = new RemoteConnection.SslResetCountSync(this);
		this.sendMutex = new RemoteConnection.SendMutex(this);
		this.rcvThreadSendMutex = new RemoteConnection.RcvThreadSendMutex(this);
		this.keyReset = 0;
		Thread.MemoryBarrier();
		this.keyResetComplete = false;
		this.keyResetSemaphore = new RemoteConnection.KeyResetSemaphore(this);

		this.compressionLevel = 0;

		this.channelSecurityExit = null;
		this.idTagPool = null;

		// This placeholder queue manager id stays until the real one is set, and it is what the
		// trace string shows until then.
		this.remoteQMID = "CANNED_DATA";
		this.remotePlatform = -1;
		this.remoteCmdLevel = -1;
		this.connectionComplete = false;
		this.connected = false;
		this.multiplexingEnabled = false;

		this.rcvThread = null;
		this.sessions = null;
		// Starts at -1 so that the first id given out by assignSession, -1 plus 2, is 1.
		this.lastAllocatedConvId = -1;
		this.convIdsWrapped = false;

		this.asyncTshLock = new RemoteConnection.AsyncTshLock(this);
		this.asyncTshQueue = new LinkedList();
		this.asyncFailure = null;

		this.channelName = null;

		this.reconnectRequested = false;
		this.lastDataSend = 0;
		this.lastDataRecv = 0;

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "<init>(JmqiEnvironment)", new object[]{env});
		}

		if (CSSystem.currentPlatform().equals(CSSystem.Platform.PLATFORM_NSS))
		{
			this.fapLevel = 10;
		}

		// The codepage comes from the default CCSID of 819. If it is null, the constructor writes
		// an FFST and throws reason 2195, so the object is never built without one.
		this.codepage = JmqiCodepage.getJmqiCodepage(env, localCcsid);

		if (this.codepage == null)
		{
			java.util.HashMap traceData = new java.util.HashMap();
			traceData.put("localCcsid", java.lang.Integer.valueOf(this.localCcsid));
			traceData.put("Description", "Unable to find character set supported by JRE for CCSID");
			com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "<init>(JmqiEnvironment)", "01", traceData, null);
			JmqiException jmqie = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "<init>(JmqiEnvironment)", jmqie);
			}
			throw jmqie;
		}

		// The sessions table is created only after the codepage check, so a failed construction
		// never gets one.
		this.sessions = new com.ibm.mq.jmqi.remote.util.RemoteIntHashtable(env);

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "<init>(JmqiEnvironment)");
		}
	}

	/// <summary>
	/// Protected method to protect assignmemt and removal of sessions. This method
	/// will protect the variables not maintained by the connection registry. Callers to this method should
	/// ensure that they hold the registry lock already to protect all variables
	/// </summary>
	/// <param name="remoteExitChain"> The exit chain for the new session </param>
	/// <param name="remoteSecChain"> The security exit chain for the new session </param>
	/// <exception cref="JmqiException"> </exception>
	internal virtual RemoteSession assignSession(RemoteExitChain remoteExitChain, RemoteExitChain remoteSecChain)
	{
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "assignSession(RemoteExitChain,RemoteExitChain)", new object[]{remoteExitChain, remoteSecChain});
		}

		RemoteSession rs = new RemoteSession(env, this, remoteExitChain, remoteSecChain);

		rs.configureCompression(compressionLevel);

		// Without a receive thread no id is handed out here, so the session is stored under
		// whatever id it already holds.
		if (rcvThread != null)
		{
			// Conversation ids go up in steps of 2, so they keep the parity of the first one; from
			// -1 the first id given out is 1, then 3, 5 and so on.
			int newConvId = lastAllocatedConvId + 2;

			//
			// If the new convId is < lastAllocatedConvdId then we have wrapped around.
			// Set convIdsWrapped to true to trigger testing for use by other
			// existing conversations.
			//
			if (newConvId < lastAllocatedConvId)
			{
				convIdsWrapped = true;
			}

			//
			// Only test the new convId if the conv Ids have wrapped
			//
			if (convIdsWrapped)
			{
				// An id still held by a live conversation is skipped 2 at a time; this loop ends
				// only if some id of the same parity is free.
				while (sessions.get(newConvId) != null)
				{
					newConvId += 2;
				}
			}

			//
			// Assign the new convId
			//
			rs.setConversationId(newConvId);

			//
			// lastAllocatedConvId is always set to the convId that
			// has just been assigned.
			//
			lastAllocatedConvId = newConvId;
		}

		sessions.put(rs.getConversationId(), rs);

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "assignSession(RemoteExitChain,RemoteExitChain)", rs);
		}

		return rs;
	}

	/// <summary>
	/// Disassociate a remote session with the connection.
	/// Protected method to protect assignmemt and removal of sessions. This method
	/// will protect the variables not maintained by the connection registry. Callers to this method should
	/// ensure that they hold the registry lock already to protect all variables
	/// </summary>
	/// <param name="tls">           RemoteTls communications link </param>
	/// <param name="session">       Remote session assocaited with the connection </param>
	/// <param name="notifyServer">  Notify the listener the conversation is to be ended </param>
	/// <exception cref="JmqiException">  Remote exception occured </exception>
	internal virtual void removeSession(RemoteTls tls, RemoteSession session, bool notifyServer)
	{
		int notify = notifyServer ? 1 : 0;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "removeSession(RemoteTls,RemoteSession,boolean)", new object[]{tls, session, java.lang.Boolean.valueOf(notify != 0)});
		}

		RemoteSession rs = session;

		// Removing a session that this connection does not own is treated as an internal error: an
		// FFST is written and reason 2195 is thrown.
		if (!this.sessions.contains(rs))
		{
			java.util.HashMap traceData = new java.util.HashMap();
			traceData.put("Connection.toString", toString());
			traceData.put("Session.toString", rs.toString());
			traceData.put("Description", "Sessoion is not associated with this connection");
			com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "removeSession(RemoteTls,RemoteSession,boolean)", "01", traceData, null);
			JmqiException jmqie = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "removeSession(RemoteTls,RemoteSession,boolean)", jmqie, 1);
			}
			throw jmqie;
		}

		int lastConversation = 0;

		lock (ConnectionRegistry.getConnectionsLock())
		{
			this.sessions.remove(rs.getConversationId(), rs);

			// When the last conversation goes, the connection leaves the registry and the receive
			// thread is warned so it does not treat the coming disconnect as a failure; otherwise
			// it is added back, but only if no async failure has been recorded.
			if (this.sessions.getSize() == 0)
			{
				this.ConnectionRegistry.removeConnection(this);
				lastConversation = 1;
				if (this.rcvThread != null)
				{
					rcvThread.setDisconnecting();
				}
			}
			else if (this.asyncFailure == null)
			{
				this.ConnectionRegistry.addConnection(this);
			}


			//
			// If we are multiplexing then it is required to send FAPFlags 1
			// to tell the server.
			// If this connection has been rebound then we are performing
			// a server rundown. The server does not want to be informed.
			//
			if (this.multiplexingEnabled && notify != 0)
			{
				RfpTSH lRfpTSH = this.allocateTSH(1, 12, null);
				// The transmission length is the TSH header plus a 20-byte SOCKACT body.
				lRfpTSH.setTransLength(lRfpTSH.hdrSize() + 20);
				RfpSOCKACT lRfpSockAct = new RfpSOCKACT(env, lRfpTSH.getRfpBuffer(), lRfpTSH.getRfpOffset() + lRfpTSH.hdrSize());
				lRfpSockAct.setConversationId(rs.getConversationId(), this.swap);
				lRfpSockAct.setRequestId(0, this.swap);
				lRfpSockAct.setType(2, this.swap);
				// The terminated-by-exit marker goes in parm1 only at FAP level 10 or above.
				if (rs.isTerminatedByExit() && this.getFapLevel() >= 10)
				{
					lRfpSockAct.setParm1(1, this.swap);
				}

				try
				{
					this.sendTSH(tls, lRfpTSH, null);
				}
				catch (JmqiException jmqie)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "removeSession(RemoteTls,RemoteSession,boolean)", jmqie);
					}

					// Reason 2009 from the send is swallowed, because the link may already be
					// down, and removal carries on; any other reason is rethrown before the
					// session is marked as ending.
					if (jmqie.getReason() != 2009) // Receive thread could have disconnected between unlock above
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "removeSession(RemoteTls,RemoteSession,boolean)", jmqie, 2);
						}
						throw jmqie;
					}
				}
			}

			rs.setEndRequested(true);

			// The physical link is closed only after the last conversation is removed, and while
			// the registry lock is still held.
			if (lastConversation != 0)
			{
				disconnect(tls);
			}
		}

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "removeSession(RemoteTls,RemoteSession,boolean)");
		}
	}

	/// <summary>
	/// Connect for a new session with this set of channel properties
	/// </summary>
	/// <param name="tls"> RemoteTls communications link which may be interrupted </param>
	/// <param name="csp"> CSP user and password properties </param>
	/// <exception cref="JmqiException">  Remote exception occured </exception>
	internal virtual void connect(RemoteTls tls, com.ibm.mq.exits.MQCSP csp)
	{
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "connect(RemoteTls,MQCSP)", new object[]{tls, csp});
		}

		bool bSessInit = false;

		try
		{
			// When connectionComplete is already set, this call does nothing beyond tracing.
			if (!this.connectionComplete)
			{
				protocolConnect();
				// This is set only after protocolConnect succeeds, so protocolDisconnect is tried
				// only for a link that was actually opened.
				bSessInit = true;

				// Send InitSess and receive InitConf.
				initSess();

				// Connect OK, so mark connection connected.
				connected = true;
			}
		}
		catch (JmqiException jmqie)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "connect(RemoteTls,MQCSP)", jmqie, 1);
			}

			//
			// Record the problem and then rethrow the original exception
			//
			if (asyncFailure == null)
			{
				asyncFailure = jmqie;
			}


			if (bSessInit)
			{
				// Send TerminateQm and receive TerminateQmConf.
				try
				{
					// A failure during this cleanup is only traced, so the caller always gets the
					// original connect exception.
					this.protocolDisconnect();
				}
				catch (Exception e)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "connect(RemoteTls,MQCSP)", e, 2);
					}
				}
			}

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "connect(RemoteTls,MQCSP)", jmqie);
			}
			throw jmqie;
		}
		finally
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "connect(RemoteTls,MQCSP)");
			}
		}

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "connect(RemoteTls,MQCSP)");
		}
	}

	/// <summary>
	/// Save the channel properties and amend the security exit
	/// user data if supplied
	/// </summary>
	/// <param name="negChl">    Our outbound negotiation message </param>
	/// <param name="chlName">   The channel name for the connection. A String if we are running on zOS,
	///                   otherwise this will be bytes containing the EBCDIC encoding of the channel name. </param>
	/// <param name="secExitUserData">  The user data string for the channel security exit. </param>
	/// <param name="connName">  The connection name for the connection </param>
	/// <exception cref="JmqiException">  When the userid is embedded in the
	///    {@link MQCD#getSecurityUserData} then a dataLength error
	///    results from setupSecurityExits </exception>
	internal virtual void initSecurityExits(com.ibm.mq.exits.MQCD negChl, object chlName, string secExitUserData, string connName)
	{
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSecurityExits(MQCD,Object,String,String)", new object[]{negChl, chlName, secExitUserData, connName});
		}

		object lChlName = chlName;
		// A channel name given as a string that is empty or all blanks counts as no name. A name
		// given in any other form is kept as it is.
		if (lChlName is string)
		{
			string achlName = (string) lChlName;
			if (java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(achlName)) == 0)
			{
				lChlName = null;
			}
		}

		string secExit = negChl.getSecurityExit();
		// A security exit chain is built only when there is a channel name or a non-blank security
		// exit name; otherwise channelSecurityExit stays null.
		if (lChlName != null || secExit != null && java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(secExit)) > 0)
		{
			this.channelSecurityExit = new RemoteExitChain(env, 11);
			this.channelSecurityExit.loadExits(negChl, lChlName, this, secExitUserData, connName);

			if (secExitUserData != null)
			{
				negChl.setSecurityUserData(secExitUserData);
			}

			this.channelSecurityExit.initExits(negChl, this.fapLevel, true);
			// The exit can only lower the FAP level; zero from the exit, or a level above the
			// current one, leaves fapLevel unchanged.
			if (this.channelSecurityExit.getExitFapLevel() != 0 && this.channelSecurityExit.getExitFapLevel() < this.fapLevel)
			{
				this.fapLevel = this.channelSecurityExit.getExitFapLevel();
			}
		}

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSecurityExits(MQCD,Object,String,String)");
		}
	}
}

}
