using java.lang;
using java.util;

using com.ibm.mq.@internal;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.mq.jmqi.remote.util;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;


namespace com.ibm.mq.jmqi.remote.impl
{
	
	public abstract partial class RemoteConnection : JmqiObject
	{
		/// <summary>
		/// Sends the user id and password from the connection's MQCSP, possibly changed by a
		/// channel security exit, to the server and checks its reply. Returns early without sending
		/// when neither source gives an MQCSP.
		/// </summary>
		internal virtual void  initOAMUserAuth(RemoteTls tls, com.ibm.mq.exits.MQCSP csp, RemoteSession seg)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initOAMUserAuth(RemoteTls,MQCSP,RemoteSession)", new object[]{tls, csp, seg});
			}
			
			JmqiTls jmqiTls = ((JmqiSystemEnvironment)env).getJmqiTls(tls);
			
			// Blank out or set values
			string userIdentifier = null;
			// The user id and password each keep two lengths: the actual length sent and a maximum
			// length declared in the segment.
			int cspUserLen = 0;
			int outbuflen4 = 0;
			
			string password = null;
			int outbuflen5 = 0;
			int cspPasswordLen = 0;
			
			com.ibm.mq.exits.MQCSP tempCsp = csp;
			if (tempCsp != null)
			{
				userIdentifier = tempCsp.getCspUserId();
				if (userIdentifier != null)
				{
					cspUserLen = userIdentifier.Length;
					outbuflen4 = cspUserLen;
				}
				
				password = tempCsp.getCspPassword();
				if (password != null)
				{
					outbuflen5 = password.Length;
					cspPasswordLen = outbuflen5;
				}
			}
			
			// Call the channel security exit for OAM
			if (channelSecurityExit != null)
			{
				// The exit may replace the credentials object; a value it returns wins over the
				// caller's, and a null return ends the flow below without sending anything.
				tempCsp = channelSecurityExit.callScyExitSecParms(tls, tempCsp, negotiatedChannel, this, seg);
				
				if (tempCsp != null)
				{
					// Check if the channel security exit has set the user identifier
					string sCnUserIdentifier = tempCsp.getCspUserId();
					if (sCnUserIdentifier != null)
					{
						userIdentifier = sCnUserIdentifier;
						cspUserLen = userIdentifier.Length;
						// Max length takes the larger of the caller's and the exit's user id
						// lengths, so the advertised buffer size never shrinks below what either
						// side supplied, while the actual length follows the exit's value.
						if (cspUserLen > outbuflen4)
						{
							outbuflen4 = cspUserLen;
						}
					}
					
					// Check if the channel security exit has set the password
					string sCnPassword = tempCsp.getCspPassword();
					if (sCnPassword != null)
					{
						password = sCnPassword;
						outbuflen5 = password.Length;
						// Same rule for the password: the actual length comes from the exit, the
						// max length is the larger of the two.
						if (outbuflen5 > cspPasswordLen)
						{
							cspPasswordLen = outbuflen5;
						}
					}
				}
			}
			
			// With no credentials object from either the caller or the exit, no authentication
			// segment is sent and the server is not contacted.
			if (tempCsp == null)
			{
				//User id/pass is not provided in the connection environment and not by the channel security exit. 
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initOAMUserAuth(RemoteTls,MQCSP,RemoteSession)", 1);
				}
				return;
			}
			
			RfpTSH tsh = seg.allocateTSH(10, 0, null);
			
			com.ibm.mq.jmqi.remote.rfp.RfpCAUT.PreloadType();
			RfpCAUT rfpCAUT = new RfpCAUT(env, tsh.getRfpBuffer(), tsh.getRfpOffset() + tsh.hdrSize());
			
			rfpCAUT.initEyecatcher();
			rfpCAUT.setAuthType(tempCsp.getAuthenticationType(), swap);
			rfpCAUT.setUserIDMaxLen(outbuflen4, swap);
			rfpCAUT.setPasswdMaxLen(cspPasswordLen, swap);
			rfpCAUT.setUserIDLen(cspUserLen, swap);
			rfpCAUT.setPasswordLen(outbuflen5, swap);
			
			if (cspUserLen != 0)
			{
				rfpCAUT.setUserId(userIdentifier, codepage, jmqiTls);
			}
			
			if (outbuflen5 != 0)
			{
				// The password is written after the user id, so the user id length is passed as
				// its offset within the payload; changing the order of these fields breaks that
				// offset.
				rfpCAUT.setPassword(password, cspUserLen, codepage, jmqiTls);
			}
			
			// The transmission length is the header plus 24 fixed bytes of authentication fields,
			// then the user id and password lengths; e.g. user "app" (3) and password "secret" (6)
			// add 33 bytes after the header and fixed fields. Keep this in step with the fields
			// set above, or the server reads a short or overlong segment.
			tsh.setTransLength(tsh.hdrSize() + 24 + cspUserLen + outbuflen5);
			
			seg.sendTSH(tls, tsh);
			
			// The reply must be read before returning, even when it holds only an error, so that
			// the next exchange on this session does not see a stale segment.
			RfpTSH replyTsh = seg.receiveTSH(tls, null /* filter */);
			
			try
			{	
				// Look at the reply sent by other side.
				switch (replyTsh.getSegmentType())
				{
					case 5:
						// Only a reply of type 5 is accepted; when control flag bit 2 is set it
						// carries an error, which analyseErrorSegment handles. Without that bit
						// the reply counts as success.
						if ((replyTsh.getControlFlags1() & 2) != 0)
						{
							analyseErrorSegment(replyTsh);
						}
						break;
					// Any other segment type is a protocol breach: it is recorded and reported as
					// an unexpected error.
					default:
				{
						HashMap debugInfo = new HashMap();
						
						debugInfo.put("SegmentType", Integer.valueOf(replyTsh.getSegmentType()));
						debugInfo.put("ControlFlags1", Integer.valueOf(replyTsh.getControlFlags1()));
						debugInfo.put("Description", "Unknown response fron other side during OAM flows");
						Trace.ffst(this, "initOAMUserAuth(RemoteTls,MQCSP,RemoteSession)", "01", debugInfo, null);
						
						JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, CMQC.MQRC_UNEXPECTED_ERROR, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initOAMUserAuth(RemoteTls,MQCSP,RemoteSession)", ex);
						throw ex;
						
					}
					
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initOAMUserAuth(RemoteTls,MQCSP,RemoteSession)");
				}
				
				// The received segment is released on every path, including the exception paths
				// above, so its buffer is returned to the pool.
				releaseReceivedTSH(replyTsh);
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initOAMUserAuth(RemoteTls,MQCSP,RemoteSession)", 2);
			}
		}
		
		public virtual string getThreadIdentifier()
		{
			StringBuffer sb = new StringBuffer();
			
			getThreadIdentifier(sb);
			
			sb.append("]");
			return sb.toString();
		}
		
		
		/// <summary> Receiver thread delivers an unrequested TSH to the pending queue for delivery
		/// to an application thread.
		/// </summary>
		internal virtual void  deliverTSH(RfpTSH tsh)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "deliverTSH(RfpTSH)", new object[]{tsh});
			}
			
			// Appending and pulsing under one lock lets a thread waiting on asyncTshLock wake and
			// find the segment already queued.
			lock (asyncTshLock) {
				asyncTshQueue.addLast(tsh);
				System.Threading.Monitor.Pulse(asyncTshLock);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "deliverTSH(RfpTSH)");
			}
		}
		
		/// <summary> A serviceable event has been received for the queue manager associated with
		/// this connection tag. Notify any associated open sessions to check inhibit
		/// status on any object handles.
		/// </summary>
		internal virtual void  qmQuiescing()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "qmQuiescing()");
			}
			
			// The sessions collection is walked under sessionsMutex so no session is added or
			// removed mid-iteration.
			lock (sessionsMutex) {
				Iterator elts = sessions.iterator();
				while (elts.hasNext())
				{
					RemoteSession session = (RemoteSession) elts.next();
					session.qmQuiescing();
				}
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "qmQuiescing()");
			}
		}
		
		internal virtual bool isDistListCapable()
		{
			bool distListCapable = (flags2 & 1) == 0x00 ? false:true;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "isDistListCapable()", "getter", Boolean.valueOf(distListCapable));
			}
			return distListCapable;
		}
		
		/// <summary> Whether the server fully supports Selection-Probe. Determines if we can use SPI for filtering. </summary>
		/// <returns> true if SPI is supported.
		/// </returns>
		public virtual bool isSPISupported()
		{
			bool spiSupported = (flags2 & 64) == 0x00 ? false:true;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "isSPISupported()", "getter", Boolean.valueOf(spiSupported));
			}
			return spiSupported;
		}
		
		
		internal virtual long getMaximumMessageLength()
		{
			long maxMsgLength = negotiatedChannel.getMaxMsgLength();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getMaximumMessageLength()", "getter", Long.valueOf(maxMsgLength));
			}
			return maxMsgLength;
		}
		
		/// <summary> Queue manager identifier (QMID) of the remote queue manager.</summary>
		internal virtual string getRemoteQMID()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getRemoteQMID()", "getter", remoteQMID);
			}
			return remoteQMID;
		}
		
		
		/// <summary> Command level of the remote queue manager.
		/// 
		/// </summary>
		/// <returns> command level
		/// </returns>
		internal virtual int getRemoteCmdLevel()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getRemoteCmdLevel()", "getter", Integer.valueOf(remoteCmdLevel));
			}
			return remoteCmdLevel;
		}
		
		/// <summary> Remote platform.  In practice, corresponds to one of the CMQC.MQPL_* manifest constants.</summary>
		internal virtual int getRemotePlatform()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getRemotePlatform()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getRemotePlatform()", Integer.valueOf(remotePlatform));
			}
			return remotePlatform;
		}
		
		/// <summary> Reads the data conversion encoding of the remote system</summary>
		internal virtual int getRemoteMQEncoding()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getRemoteMQEncoding()", "getter", Integer.valueOf(remoteMQEncoding));
			}
			return remoteMQEncoding;
		}
		
		internal virtual bool isSwap()
		{
			return swap;
		}
		
		
		internal virtual void  setSwap(bool swap)
		{
			this.swap = swap;
		}

		/// <summary> Gets the codepage in use for this connection. This codepage is used to
		/// convert strings to byte arrays and vice-versa.
		///
		/// </summary>
		/// <returns> The codepage for the connection
		/// </returns>
		internal virtual JmqiCodepage getCp()
		{
			return codepage;
		}
		
		
		/// <summary>  Gets the encoding negotiated for the NUMERIC/INTEGER data.
		/// 
		/// </summary>
		/// <returns> The encoding used for this connection.
		/// </returns>
		internal virtual int getRemoteEncoding()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getRemoteEncoding()", "getter", Integer.valueOf(remoteEncoding));
			}
			return remoteEncoding;
		}
		
		/// <summary>  Sets the encoding negotiated for the NUMERIC/INTEGER data.
		/// 
		/// </summary>
		/// <param name="encoding">The encoding used for this connection.
		/// </param>
		
		internal virtual void  setRemoteEncoding(int encoding)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "setRemoteEncoding(int)", "setter", Integer.valueOf(encoding));
			}
			this.remoteEncoding = encoding;
		}
		
		/// <summary> This method indicates whether we are going to attempt to reconnect to a
		/// queue manager after this connection is closed.
		/// 
		/// </summary>
		/// <returns> true if we will attempt to reconnect, false otherwise.
		/// </returns>
		internal virtual bool isReconnectRequested()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "isReconnectRequested()", "getter", Boolean.valueOf(reconnectRequested));
			}
			return reconnectRequested;
		}

		/// <summary> Return the productid of the remote QM partner.  Only valid post-negotiation.
		/// 
		/// </summary>
		/// <returns> Remote productid
		/// 
		/// </returns>
		internal virtual string getRemoteProductId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getRemoteProductId()", "getter", remoteProductId);
			}
			return remoteProductId;
		}

		
		// ------------------------------------------------------------------
		// Subordinate methods
		// ------------------------------------------------------------------
		internal virtual bool isConnected()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "isConnected()", "getter", Boolean.valueOf(connected));
			}
			return connected;
		}
		
		internal virtual int getFreeConversations()
		{
			// Can be zero or negative when the open sessions reach or pass the negotiated sharing
			// conversation limit.
			int freeConv = negotiatedChannel.getSharingConversations() - sessions.getSize();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getFreeConversations()", "getter", Integer.valueOf(freeConv));
			}
			
			return freeConv;
		}
		
		/// <summary> Return the tagpool used by this connection (assumed to be a singleton per
		/// queue manager).
		/// 
		/// </summary>
		/// <returns> The id tag pool
		/// </returns>
		internal virtual RemoteTagPool getIdTagPool()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getIdTagPool()");
			}
			
			// The tag pool is keyed by the queue manager id, so it cannot be fetched before that
			// id is known.
			if (remoteQMID == null)
			{
				HashMap debugInfo = new HashMap();
				debugInfo.put("Description", "Unexpected state: QMID not yet resolved.");
				Trace.ffst(this, "getIdTagPool()", "01", debugInfo, null);
				
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, CMQC.MQRC_UNEXPECTED_ERROR, null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getIdTagPool()", ex);
				throw ex;
			}
			// Created lazily on first use; this check is not guarded by a lock.
			if (idTagPool == null)
			{
				idTagPool = RemoteTagPool.getInstance(env, 24, remoteQMID);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getIdTagPool()", idTagPool);
			}
			return idTagPool;
		}
		
		internal virtual RemoteCommsBufferPool getCommsBufferPool()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getCommsBufferPool()", "getter", commsBufferPool);
			}
			return commsBufferPool;
		}
		
		/// <summary> Return the number of bytes of data transferred over a connection since the last
		/// SSL key reset or the start of conversation if a reset has yet to be performed
		/// </summary>
		internal virtual int getBytesSinceKeyReset()
		{
			lock (sslResetCountSync) {
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getBytesSinceKeyReset()", "getter", Integer.valueOf(bytesSinceKeyReset));
				}
				return bytesSinceKeyReset;
			}
		}
		
		/// <summary> Set the number of bytes of data transferred over a connection since the last
		/// SSL key reset or the start of conversation if a reset has yet to be performed
		/// </summary>
		internal virtual void  setBytesSinceKeyReset(int bytesSinceKeyReset)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "setBytesSinceKeyReset(int)", "setter", Integer.valueOf(bytesSinceKeyReset));
			}
			lock (sslResetCountSync) {
				this.bytesSinceKeyReset = bytesSinceKeyReset;
			}
		}
		
		/// <summary> Sets the value of the 'heartbeatKeyResetRequired' flag.
		/// 
		/// </summary>
		internal virtual void  setHeartbeatKeyResetRequired(bool heartbeatKeyResetRequired)
		{
			int heartbeatKeyResetRequired_int = heartbeatKeyResetRequired?1:0;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "setHeartbeatKeyResetRequired(boolean)", "setter", Boolean.valueOf(heartbeatKeyResetRequired_int != 0));
			}
			this.heartbeatKeyResetRequired = (heartbeatKeyResetRequired_int != 0);
		}
		
		/// <summary> May return null if not found.</summary>
		internal virtual RemoteSession getSessionByConvId(int convid)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getSessionByConvId(int)", new object[]{Integer.valueOf(convid)});
			}
			
			RemoteSession found;
			
			lock (sessionsMutex) {
				found = (RemoteSession) sessions.get(convid);
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getSessionByConvId(int)", found);
			}
			return found;
		}
		
		/// <summary> Sets a reference to the MQCD which is result of the channel negotiation.
		/// </summary>
		internal virtual void  setNegotiatedChannel(com.ibm.mq.exits.MQCD negotiatedChannel)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "setNegotiatedChannel(MQCD)", "setter", negotiatedChannel);
			}
			this.negotiatedChannel = negotiatedChannel;
		}
		
		/// <summary> Check if the CCSID override is set, and force that CCSID for all client->server messages
		/// if the parameter has been set.
		/// 
		/// </summary>
		/// <param name="ccsidOverride">value of the MQJMS_PROPERTY_MQCCSIDOVERRIDE parameter
		/// </param>
		
		internal virtual void  checkAndSetCcsidOverride(int ccsidOverride)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "checkAndSetCcsidOverride(int)", new object[]{Integer.valueOf(ccsidOverride)});
			}
			
			// Zero or negative values leave the current codepage unchanged. An override whose
			// codepage cannot be resolved is only traced and also leaves the codepage unchanged.
			if (ccsidOverride > 0)
			{
				JmqiCodepage cp = JmqiCodepage.getJmqiCodepage(env, ccsidOverride);
				if (cp == null)
				{
					if (Trace.isOn)
					{
						Trace.data(this, "checkAndSetCcsidOverride(int)", "Unable to determine Java codepage for CCSID override " + ccsidOverride);
					}
				}
				else
				{
					// localCcsid and codepage are set together so that they always describe the
					// same character set.
					localCcsid = ccsidOverride;
					codepage = cp;
				}
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "checkAndSetCcsidOverride(int)");
			}
		}
		
		/// <summary> An asynchrnous event has notified us that the connection is unhealthy.
		/// 
		/// </summary>
		/// <param name="tls">
		/// </param>
		/// <param name="reason">true if the connection is to be put into reconnect mode
		/// </param>
		/// <exception cref="JmqiException"> if unable to handle the event.
		/// </exception>
		
		internal virtual void  notifyReconnect(RemoteTls tls, bool reason)
		{
			int reason_int = reason?1:0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "notifyReconnect(RemoteTls,boolean)", new object[]{tls, Boolean.valueOf(reason_int != 0)});
			}
			// True reports the failure to every session through asyncFailureNotify with
			// reconnection requested. Errors from that call are only traced, so this method does
			// not throw them.
			if (reason_int != 0)
			{
				// Enter reconnect mode
				JmqiException exception = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, CMQC.MQRC_CONNECTION_BROKEN, null);
				try {
					// Set before the failure is reported, so code reacting to the notification
					// already sees the reconnect request.
					reconnectRequested = true;
					//note that we need to trickle the event that we "dropped" the connection to every "session".
					// Since every session has to have a reference to us, just go there.
					asyncFailureNotify(tls, exception, false);
				} catch (JmqiException e) {
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "notifyReconnect(RemoteTls,boolean)", e);
				}
			}
			else
			{
				// The application has "told us" that it has gone into reconnection and 
				// we no longer want to try and do anything with old sessions.
				lock (sessionsMutex) {
					Iterator elts = sessions.iterator();
					while (elts.hasNext())
					{
						RemoteSession session = (RemoteSession) elts.next();
						session.disableReconnect();
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "notifyReconnect(RemoteTls,boolean)");
			}
		}
		private static readonly byte[] PADDING_BUFFER = new byte[3];
		static RemoteConnection()
		{
			if (Trace.isOn)
			Trace.data("com.ibm.mq.jmqi.remote.impl.RemoteConnection", "static", "SCCS id", sccsid);

		}
	}
}
