using System;

using ikvm.extensions;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.mq.jmqi.remote.util;
using com.ibm.mq.jmqi.@internal;

namespace com.ibm.mq.jmqi.remote.impl
{
	/// <summary>
	/// The Remote FAP Receive thread
	/// </summary>
	internal sealed class RemoteRcvThread : JmqiObject, java.lang.Runnable
	{
	
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	
		/// Source file name.
		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/impl/RemoteRcvThread.java";
	
		/// Constant '1' for reconnecting clients
		private const int RECONNECT_CLIENTS_YES = 1;
	
		/// Constant '0' for reconnecting clients
		private const int RECONNECT_CLIENTS_NO = 0;
	
		private RemoteConnection remoteConnection;
	
		private RemoteCommsBuffer commsBuffer;
	
		internal RemoteCommsBufferPool commsBufferPool;
	
		private bool disconnecting;
	
		/// <summary>
		/// Triggers the static initialisation of this class.
		/// </summary>
		public static void EnsureStaticInit()
		{
		}
	
		/// <summary>
		/// Mark this connection as disconnecting. This prevents it from reporting
		/// failure of the connection when the receive fails due to the
		/// sending side disconnecting the socket.
		/// </summary>
		internal void  setDisconnecting()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "setDisconnecting()");
			if (flightRecorder.isOn)
				flightRecorder.entry("RemoteRcvThread.setDisconnecting");
		
			disconnecting = true;
		
			if (flightRecorder.isOn)
				flightRecorder.exit("RemoteRcvThread.setDisconnecting");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "setDisconnecting()");
		}
	
		/// <summary>
		/// Constructor to receive replies for a FAP connection
		/// </summary>
		/// <param name="jmqiEnv">
		///				The Jmqi environment object
		/// </param>
		/// <param name="remoteConnection">
		///				The RemoteFAPConnection for which the replies are received.
		/// </param>
		internal RemoteRcvThread(JmqiEnvironment jmqiEnv, RemoteConnection remoteConnection) : base(jmqiEnv)
		{
			this.remoteConnection = null;
			commsBuffer = null;
			disconnecting = false;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "<init>(JmqiEnvironment,RemoteConnection)", new Object[]{jmqiEnv, remoteConnection});

			this.remoteConnection = remoteConnection;
			commsBufferPool = this.remoteConnection.getCommsBufferPool();
	
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "<init>(JmqiEnvironment,RemoteConnection)");
		}
	
		/// <summary>
		/// Routine to receive a FAP TSH. If there is data in the commsBuffer already
		/// it processes that and returns a TSH, otherwise it reads into the commsBuffer.
		/// If the command buffer hasnt got enough information in it, a new command buffer
		/// is obtained from the pool and the received data copied into it before performing
		/// the receive.
		/// </summary>
		/// <returns>
		/// The received TSH object
		/// </returns>
		/// <exception cref="com.ibm.mq.jmqi.JmqiException">
		/// If a receive failed
		/// </exception>
		private RfpTSH  receiveOneTSH()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "receiveOneTSH()");

			int dataAvail = 0;
			RfpTSH.EnsureStaticInit();
			RfpTSH tsh = new RfpTSH(env, null, 0);
			for (;;)
			{
				if (tsh == null)
					break;
	
				// Eight bytes are needed before a header can be read, because the eyecatcher and
				// the transmission length sit within those first bytes. With fewer, dataAvail
				// keeps the short count so the loop below can carry those bytes across into a new
				// buffer.
				if (commsBuffer != null && (dataAvail = commsBuffer.getDataAvailable()) >= 8)
				{
					// There is some data in the buffer that hasnt been consumed yet
					int dataUsed = commsBuffer.getDataUsed();
					tsh.setRfpBuffer(commsBuffer.getBuffer());
					tsh.setRfpOffset(dataUsed);
					tsh.setParentBuffer(commsBuffer);
					tsh.checkEyecatcher();
	
					int transLen = tsh.getTransLength();
					// The whole transmission has to be in the buffer before it is handed out.
					// Otherwise the partial bytes stay counted in dataAvail and get copied into a
					// fresh buffer on the next pass.
					if (transLen <= dataAvail)
					{
						// A whole TSH is present in the data
						commsBuffer.addUseCount(1);
						// Advancing dataUsed and shrinking dataAvail by transLen leaves the next
						// header at dataUsed. For example, with 100 available and transLen 40, 60
						// stay available and the offset moves on by 40.
						commsBuffer.setDataAvailable(dataAvail - transLen);
						commsBuffer.setDataUsed(dataUsed + transLen);
	
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "receiveOneTSH()", tsh, 1);
						return tsh;
					}
				}
	
				// Not enough data in the buffer, or no buffer at all. Allocate a new one
				RemoteCommsBuffer newCommsBuffer = commsBufferPool.allocBuffer(remoteConnection.getMaxTransmissionSize() + 8);
	
				// dataAvail is nonzero only when an existing buffer held an incomplete header or
				// transmission. Those bytes are moved to offset 0 so that nothing already received
				// is lost.
				if (dataAvail != 0)
				{ // Move what we have into the new buffer
					System.Array.Copy(commsBuffer.getBuffer(), commsBuffer.getDataUsed(), newCommsBuffer.getBuffer(), 0, dataAvail);
					newCommsBuffer.setDataAvailable(dataAvail);
				}
	
				if (commsBuffer != null)
					commsBuffer.free();
	
				commsBuffer = newCommsBuffer;
				// A negative count can only reach here while disconnecting, because receiveBuffer
				// throws in every other case. Setting tsh to null then ends the loop and makes the
				// method return null.
				int bytesread = receiveBuffer();
	
				if (bytesread < 0)
					tsh = null;
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "receiveOneTSH()", null, 2);
			return null;
		}
	
		/// <summary>
		/// Receive a fresh buffer into the comms buffer, returning the number of bytes received
		/// </summary>
		/// <exception cref="com.ibm.mq.jmqi.JmqiException">
		/// If a receive failed or the remote end disconnected cleanly
		/// </exception>
		private int  receiveBuffer()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "receiveBuffer()");
			if (flightRecorder.isOn)
				flightRecorder.entry("RemoteRcvThread.receiveBuffer");
		
			int dataAvail = commsBuffer.getDataAvailable();
			// New data is appended after the unread bytes. In a freshly allocated buffer dataUsed
			// is 0, so reception starts right after any bytes carried over.
			int receivePos = dataAvail + commsBuffer.getDataUsed();
			byte[] buffer = commsBuffer.getBuffer();
		
			int bytesRecvd = 0;
			try
			{
				bytesRecvd = remoteConnection.receive(buffer, receivePos, buffer.Length - receivePos);
			}
			catch (JmqiException e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "receiveBuffer()", e);
				// While disconnecting, a failed receive just ends the receive thread.
				// Otherwise the failure is passed on.
				if (!disconnecting)
				{
					if (flightRecorder.isOn)
						flightRecorder.exit("RemoteRcvThread.receiveBuffer throwing (1) " + e);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "receiveBuffer()", e, 1);
					throw e;
				}
				else
				{
					bytesRecvd = - 1;
				}
			}
		
			// A negative count outside disconnect is reported as a broken connection. The message
			// carries the count in both decimal and hex.
			if (!disconnecting && bytesRecvd < 0)
			{
				JmqiException e = new JmqiException(env, JmqiException.AMQ9208, new System.String[]{System.Convert.ToString(bytesRecvd), System.Convert.ToString(bytesRecvd, 16), remoteConnection.getRemoteHostDescr(), remoteConnection.getTrpType()}, MQException.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, null);
				if (flightRecorder.isOn)
					flightRecorder.exit("RemoteRcvThread.receiveBuffer throwing (1) " + e);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "receiveBuffer()", e, 2);
				throw e;
			}
		
			if (bytesRecvd > 0)
			{
				commsBuffer.setDataAvailable(dataAvail + bytesRecvd);
		
				// Bytes are counted only while key resets are configured and the connection is
				// secure. This running count is what drives the reset check below.
				if (remoteConnection.getSecureKeyResetCount() > 0 && remoteConnection.isSecure())
				{ // Track how many bytes have been read
					remoteConnection.setBytesSinceKeyReset(remoteConnection.getBytesSinceKeyReset() + bytesRecvd);
				}
		
				// From FAP level 8 the reset is triggered by byte count here. Below level 8 it is
				// handled when a heartbeat arrives, further down.
				if (remoteConnection.getFapLevel() >= 8 && remoteConnection.getBytesSinceKeyReset() > remoteConnection.getSecureKeyResetCount() && remoteConnection.isSecure())
				{ // Time for client to set next key
					remoteConnection.setHeartbeatKeyResetRequired(true);
				}
			}
		
			if (flightRecorder.isOn)
				flightRecorder.exit("RemoteRcvThread.receiveBuffer bytesRead = " + bytesRecvd);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "receiveBuffer()", java.lang.Integer.valueOf(bytesRecvd));
			return bytesRecvd;
		}
	
		/// <summary>
		/// Main loop for the receive thread.
		/// </summary>
		/// <remarks>
		/// 
		/// The body of the receive thread code which loops receiving 
		/// data and handing it off to the parent object for processing.
		/// </remarks>
		public void  run()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()");
			if (flightRecorder.isOn)
				flightRecorder.entry("RemoteRcvThread.run");
		
			String rcvThreadName = "RcvThread: " + remoteConnection.ToString();
			try
			{
				// Naming the thread is cosmetic, so any failure is only traced and the thread
				// carries on.
				java.lang.Thread.currentThread().setName(rcvThreadName);
			}
			catch (System.Exception e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()", e, 1);
			}
		
			RemoteTls tls = remoteConnection.getRemoteFap().getTls();
			// Marks this thread's TLS as the receive thread for the duration of run. The finally
			// block clears the flag again.
			tls.isReceiveThread = true;
		
			int qmgrQuiescing = 0;
			int sendLockGranted = 0;
			try
			{
				for (;;)
				{
					RfpTSH ftsh = receiveOneTSH();
					if (ftsh == null)
					{
						if (flightRecorder.isOn)
							flightRecorder.data("null TSH");
						break;
					}
		
					// The remote encoding is taken from each header. A change flips the byte-swap
					// setting used to read every later id.
					if (remoteConnection.getRemoteEncoding() != ftsh.getEncoding())
					{
						remoteConnection.setRemoteEncoding(ftsh.getEncoding());
						if (remoteConnection.getRemoteEncoding() == 1)
						{
							remoteConnection.setSwap(false);
						}
						else if (remoteConnection.getRemoteEncoding() == 2)
						{
							remoteConnection.setSwap(true);
						}
						else
						{
		
							// Don't NLS - FFST only message
							java.util.HashMap debug = new java.util.HashMap();
							debug.put("encoding", java.lang.Integer.valueOf(ftsh.getEncoding()));
							debug.put("Description", "UnknownEncoding");
							Trace.ffst(this, "run()", "01", debug, null);
		
							JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, null);
							if (flightRecorder.isOn)
								flightRecorder.data(e);
							if (Trace.isOn)
								Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()", e, 1);
							throw e;
						}
					}
		
					// Decide whether we need to distribute the received TSH to the session
					// that it is for...
					int useIdSwap = (remoteConnection.isSwap()?1:0);

					// For exchange TSHs, the session is given the header once the encoding is
					// known, using a conversation id read with the current byte-swap setting.
					// Replies to exchanges (odd request ids from 3) are processed by
					// deliverExchangeReply; sync replies (0) and async flows (1) only here.
					int earlyRequestId = ftsh.getRequestId(useIdSwap != 0);
					if (ftsh.getTshType() == 2 && (earlyRequestId % 2 == 0 || earlyRequestId == 1))
					{
						int convId = ftsh.getConvId(useIdSwap != 0);
						RemoteSession session = remoteConnection.getSessionByConvId(convId);
						if (session != null)
						{
							session.processReceivedTsh(tls, ftsh);
						}
					}
					switch (ftsh.getTshType())
					{
						case 2:
							// ============================================
							// Exchange
							//
							// Exchanges may just be normal MSG traffic, destined for a Session. Otherwise
							// they are a part of connection establishment (ie. Hconn 1)
							// ============================================
		       
							int convId = ftsh.getConvId(useIdSwap != 0);
							int requestId = ftsh.getRequestId(useIdSwap != 0);
		        
							// get the session by conv id
							RemoteSession session = remoteConnection.getSessionByConvId(convId);
							// Traffic for a session that is ending is dropped without being
							// delivered.
							if (session != null && session.isEndRequested())
							{
								// ignore TSH for stopped asynchronous consumer
								if (Trace.isOn)
									Trace.data(this, "run()", "Ignored TSH for conversation " + convId + ". RequestID", java.lang.Integer.valueOf(requestId));
								break;
							}
		
							// Request id 0 is a synchronous reply. Conversation 1 with no session
							// belongs to connection establishment and so goes to the connection
							// itself.
							if (requestId == 0)
							{ // Sync request
								if (session != null)
								{
									session.deliverTSH(ftsh);
								}
								else if (convId==1)
								{
									remoteConnection.deliverTSH(ftsh);
								}
								else
								{
									if (Trace.isOn)
										Trace.data(this, "run()", "Ignored sync TSH for unknown Hconn. RequestID", java.lang.Integer.valueOf(requestId));
									if (flightRecorder.isOn)
										flightRecorder.data("Ignored sync TSH for unknown Hconn");
								}
							}
							else if (requestId == 1)
							{
								if (session == null)
								{
									if (Trace.isOn)
										Trace.data(this, "run()", "Ignored async TSH for unknown Hconn. RequestID", java.lang.Integer.valueOf(requestId));
									if (flightRecorder.isOn)
										flightRecorder.data("Ignored async TSH for unknown Hconn");
								}
								else
								{
									// Setup asynchronous return to the appropriate Session (conversation)
									int flowType = ftsh.getSegmentType();
									if (flowType == 13 || flowType == 15)
									{
										RemoteProxyQueueManager rpqmgr = session.getHconn().getProxyQueueManager();
										if (rpqmgr == null)
										{ // This should not happen
		
											// Don't NLS - FFST only message
											java.util.HashMap debug = new java.util.HashMap();
											debug.put("Session", session);
											debug.put("Description", "Flow received for non-multiplexed connection");
											Trace.ffst(this, "run()", "02", debug, null);
		
											JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQException.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, null);
											if (flightRecorder.isOn)
												flightRecorder.data(e);
											if (Trace.isOn)
												Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()", e, 2);
											throw e;
										}
										else if (flowType == 13)
										{
											rpqmgr.addMessage(tls, ftsh);
										}
										else if (flowType == 15)
										{
											rpqmgr.receiveNotification(tls, ftsh);
										}
										// The TSH is released after the proxy queue manager has
										// consumed it, on both the 13 and 15 paths.
										session.releaseReceivedTSH(ftsh);
									}
									else
									{ // Something is seriously wrong if we get an async reply from the server

										// Don't NLS - FFST only message
										java.util.HashMap debug = new java.util.HashMap();
										debug.put("SegmentType", java.lang.Integer.valueOf(ftsh.getSegmentType()));
										debug.put("ControlFlags1", java.lang.Integer.valueOf(ftsh.getControlFlags1()));
										debug.put("Description", "Unexpected flow received from server");
										Trace.ffst(this, "run()", "03", debug, null);
		
										JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQException.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, null);
										if (flightRecorder.isOn)
											flightRecorder.data(e);
		        
										if (Trace.isOn)
											Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()", e, 3);
										throw e;
									}
								}
							}
							else if (requestId % 2 != 0)
							{
								// Odd request ids are replies to exchanges
								if (session == null)
								{
									if (Trace.isOn)
										Trace.data(this, "run()", "Ignored exchange TSH for unknown Hconn. RequestID", java.lang.Integer.valueOf(requestId));
									if (flightRecorder.isOn)
										flightRecorder.data("Ignored exchange TSH for unknown Hconn");
								}
								else
								{
									session.deliverExchangeReply(tls, requestId, ftsh);
								}
							}
							else
							{
								String informErrorString = "Invalid request identifier in TSH";
					
								if (flightRecorder.isOn)
									flightRecorder.data(informErrorString);
								
								java.lang.StringBuffer rfpBufferFormatted = new java.lang.StringBuffer();
								JmqiTools.hexDump(ftsh.getRfpBuffer(), null, ftsh.getRfpOffset(), ftsh.getTransLength(), rfpBufferFormatted);
					
								/* FFST only message */
								java.util.HashMap debug = new java.util.HashMap();
								debug.put("Requestid", java.lang.Integer.valueOf(requestId));
								debug.put("rfpBuffer", rfpBufferFormatted);
								debug.put("Description", informErrorString);
								Trace.ffst(this, "sendTSH(RemoteTls,RfpTSH,RemoteSession)", "01", debug, null);
								
							}
							break;
		
						case 1:
							// ============================================
							// Data
							//
							// Data TSH with flow type 12, are socket adapter
							// messages and act according to their particular
							// socket action TCF flag
							// ============================================
							if (ftsh.getSegmentType() == 12)
							{
								RfpSOCKACT.EnsureSocketActionInitialized();
								RfpSOCKACT fsa = new RfpSOCKACT(env, ftsh.getRfpBuffer(), ftsh.getRfpOffset() + ftsh.hdrSize());
								if (flightRecorder.isOn)
									flightRecorder.data(fsa);
								
								switch (fsa.getType(useIdSwap != 0))
								{
									case 2: // end of conversation
										int conversationFailed = 0;
										// Control flag bit 1 marks the conversation as failed when
										// its session is removed.
										if ((ftsh.getControlFlags1() & 1) != 0)
										{ // Confirm requested of connection termination
											if (Trace.isOn)
												Trace.data(this, "run()", "rfpSAT_END_CONV request with rfpTCF_CONFIRM_REQUEST received", null);
											conversationFailed = 1;
										}
		
										int hconn = fsa.getConversationId(useIdSwap != 0);
										RemoteSession remSess = remoteConnection.getSessionByConvId(hconn);
										if (remSess != null)
										{ // finish conversation
											remoteConnection.removeSession(tls, remSess, conversationFailed != 0);
											JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQException.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, null);
											remSess.asyncFailureNotify(ex);
										}
										else if (hconn == 1)
										{ // connection termination
											JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQException.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, null);
											remoteConnection.asyncFailureNotify(tls, ex, false);
										}
										else
										{
											if (Trace.isOn)
												Trace.data(this, "run()", "hConn not recognised by connection", java.lang.Integer.valueOf(fsa.getConversationId(useIdSwap != 0)));
										}
		
										break;
		
									case 1:
										// Cases that use continue skip releaseReceivedTSH at the
										// end of this case.
										continue;
		
									case 5:
									{ // Time to generate a new key
										remoteConnection.performSecureKeyReset();
		
										// Send back an ack
										RfpTSH newTsh = remoteConnection.allocateTSH(1, 12, null);
										newTsh.setTransLength(48);
										RfpSOCKACT.EnsureSocketActionInitialized();
										RfpSOCKACT sa = new RfpSOCKACT(env, newTsh.getRfpBuffer(), newTsh.getRfpOffset() + 28);
										sa.setConversationId(0, useIdSwap != 0);
										sa.setRequestId(0, useIdSwap != 0);
										sa.setType(6, useIdSwap != 0);
										remoteConnection.sendTSH(tls, newTsh, null);
										if (remoteConnection.getKeyReset() == 1)
										{
											remoteConnection.notifyKeyReset();
										}
										else
										{
											remoteConnection.releaseSendLock();
											sendLockGranted = 0;
										}
									}
									break;
		
									case 4:
									{
										// With multiplexing on and keyReset already 1, the request
										// is ignored.
										if (remoteConnection.isMultiplexingEnabled() && remoteConnection.getKeyReset() == 1)
										{
											continue;
										}
		
										// Stop sending just about anything until we are done with this
										remoteConnection.requestSendLock();
										sendLockGranted = 1;
		        
										remoteConnection.setKeyReset(2);
		        
										RfpTSH newTsh = remoteConnection.allocateTSH(1, 12, null);
										newTsh.setTransLength(48);
										RfpSOCKACT.EnsureSocketActionInitialized();
										RfpSOCKACT sa = new RfpSOCKACT(env, newTsh.getRfpBuffer(), newTsh.getRfpOffset() + 28);
										sa.setConversationId(0, useIdSwap != 0);
										sa.setRequestId(0, useIdSwap != 0);
										sa.setType(4, useIdSwap != 0);
		
										remoteConnection.sendTSH(tls, newTsh, null);
										break;
									}
		
									case 6:
										continue;
		
									case 3:
									{
										JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQException.MQCC_FAILED, MQException.MQRC_CONNECTION_QUIESCING, null);
										// qmgrQuiescing is 1 only after an action 7 has been seen
										// earlier on this connection.
										remoteConnection.asyncFailureNotify(tls, ex, qmgrQuiescing != 0);
										continue;
									}
		
									case 7:
									{ // Connection remains intact, but the queue manager is about to close down
										// The connection is kept open. This flag changes how a
										// later action 3 is reported.
										qmgrQuiescing = 1;
										remoteConnection.qmQuiescing();
									}
									break;
		
		
									case 9:
									{
										int value = fsa.getParm1(useIdSwap != 0);
										// Any parameter value other than 0 or 1 is ignored.
										if (value == RECONNECT_CLIENTS_NO)
										{
											remoteConnection.notifyReconnect(tls, false);
										}
										else if (value == RECONNECT_CLIENTS_YES)
										{
											remoteConnection.notifyReconnect(tls, true);
										}
									}
									break;
								}
							}
							else
							{ // TCF flag is checked for err, keepAlive
								if ((ftsh.getControlFlags1() & 8) != 0)
								{ // Analyse the error message and throw appropriate error
									remoteConnection.analyseErrorSegment(ftsh);
								}
								else if (ftsh.getSegmentType() == 9)
								{
									// Heartbeats are handled differently depending on FAP level.
									// From level 10 only headers with flag bit 1 set are answered;
									// below 10 only headers without it. All others are skipped.
									if (remoteConnection.getFapLevel() >= 10)
									{
										if ((ftsh.getControlFlags1() & 1) == 0)
											continue;
									}
									else if ((ftsh.getControlFlags1() & 1) != 0)
									{
										continue;
									}
									// Check key reset state
									if (remoteConnection.getFapLevel() < 8 && remoteConnection.getSecureKeyResetCount() > 0 && remoteConnection.isSecure())
									{
										remoteConnection.performSecureKeyReset();
									}
									// Send interactive heartbeat
									remoteConnection.sendHeartbeat(tls, 2);
								}
								else if (ftsh.getSegmentType() == 11)
								{
									remoteConnection.performSecureKeyReset();
		
									// Estalish a new key
									RfpTSH newTsh = remoteConnection.allocateTSH(1, 5, null);
									newTsh.setTransLength(newTsh.hdrSize());
									newTsh.setControlFlags1(64);
									remoteConnection.sendTSH(tls, newTsh, null);
								}
							}
							// Release TSH once it has been distributed and processed
							remoteConnection.releaseReceivedTSH(ftsh);
							break;
		
						default:
						{
							if (flightRecorder.isOn)
								flightRecorder.data("Invalid TSH received on multiplexed connection");
		    
							// Don't NLS - FFST only message
							java.util.HashMap debug = new java.util.HashMap();
							debug.put("Description", "Invalid TSH received on multiplexed connection");
							Trace.ffst(this, "run()", "03", debug, null);
							JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQException.MQCC_FAILED, MQException.MQRC_CONNECTION_BROKEN, null);
							if (Trace.isOn) 
								Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()", e, 4);
							throw e;
						}
					}
				}
			}
			catch (Exception e)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()", e, 2);
				
				JmqiException ex;
				// Any exception other than JmqiException is recorded with its first stack frame
				// and its cause, then wrapped as an unexpected error, so sessions always receive a
				// JmqiException.
				if (e is JmqiException) 
					ex = (JmqiException) e;
				else
				{			
					String exLoc = null;
					java.lang.StackTraceElement[] stak = e.getStackTrace();
					if (stak.Length > 0)
					{			
						java.lang.StackTraceElement tracePoint = stak[0];			
						String clazz = tracePoint.getClassName();
						String func = tracePoint.getMethodName();
						int line = tracePoint.getLineNumber();			
						java.lang.StringBuffer exLocationBuffer = new java.lang.StringBuffer();
						exLocationBuffer.append(clazz);
						exLocationBuffer.append(".");
						exLocationBuffer.append(func);
						exLocationBuffer.append(" ");
						exLocationBuffer.append("[");
						exLocationBuffer.append(line);
						exLocationBuffer.append("]");
						exLoc = exLocationBuffer.toString();
					} 
					
					
					String exCause = null;
					Exception xC = e.getCause();
					if (xC != null)
					{
						exCause = JmqiTools.getExSumm(xC);
					}
		
					
					// Don't NLS - FFST only message
					java.util.HashMap debug = new java.util.HashMap();
					debug.put("Exception summary", JmqiTools.getExSumm(e));
					debug.put("Exception Location", exLoc);
					debug.put("Exception cause", exCause);
					debug.put("Description", "Unexpected Exception");
					Trace.ffst(this, "run()", "04", debug, null);
					ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, e);
				}
				
				// A failure while sending out failure notices is traced or recorded and then
				// dropped, so the finally block and the disconnect below still run.
				try
				{
					if (remoteConnection != null)
						remoteConnection.asyncFailureNotify(tls, ex, false);
				}
				catch (JmqiException jx)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()", jx, 3);
				}
				catch (Exception t6)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()", t6, 4);
		
					String exCause6 = null;
					Exception Xcause6 = t6.getCause();
					if (Xcause6 != null)
					{
						exCause6 = Xcause6.getMessage();
					}

		        
					// Don't NLS - FFST only message
					java.util.HashMap debug6 = new java.util.HashMap();
					debug6.put("Exception summary", JmqiTools.getExSumm(t6));
					debug6.put("Exception cause message", exCause6);
					debug6.put("Description", "Unexpected Exception");
					debug6.put("exeception", t6);
					Trace.ffst(this, "run()", "05", debug6, t6.getClass());
				}
			}
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()");

				// Releases a send lock taken by action 4 whose reset never finished. Without this
				// release, sending would stay blocked after the thread ends.
				if (sendLockGranted != 0)
				{ // re-establish free sending
					remoteConnection.releaseSendLock();
				}
				tls.isReceiveThread = false;
			}
		
			// When the loop ends without setDisconnecting having been called, this thread closes
			// the connection itself. When a disconnect is already in progress, this step is
			// skipped so the disconnect is not repeated.
			if (!disconnecting)
			{
				try
				{
					if (remoteConnection != null)
						remoteConnection.disconnect(tls);
				}
				catch (JmqiException ex)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()", ex, 5);
				}
				catch (Exception e)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()", e, 6);
					String exCause = null;
					Exception xC = e.getCause();
					if (xC != null)
					{
						exCause = xC.getMessage();
					}
		
		        
					// Don't NLS - FFST only message
					java.util.HashMap debug = new java.util.HashMap();
					debug.put("Exception summary", JmqiTools.getExSumm(e));
					debug.put("Exception cause message", exCause);
					debug.put("Description", "Unexpected Throwable");
					debug.put("exeception", e);
					Trace.ffst(this, "run()", "05", debug, e.getClass());
				}
			}
			if (flightRecorder.isOn)
				flightRecorder.exit("RemoteRcvThread.run");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "run()");
		}
	
	static RemoteRcvThread()
	{
		if (Trace.isOn)
		{
			Trace.data("com.ibm.mq.jmqi.remote.impl.RemoteRcvThread", "static", "SCCS id", sccsid);
		}
	}
}
}
