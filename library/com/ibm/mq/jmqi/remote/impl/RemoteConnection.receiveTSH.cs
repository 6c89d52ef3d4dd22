using System;
namespace com.ibm.mq.jmqi.remote.impl
{
	using RemoteCommsBuffer = com.ibm.mq.jmqi.remote.util.RemoteCommsBuffer;
	using RemoteFAP = com.ibm.mq.jmqi.remote.api.RemoteFAP;
	using RfpESH = com.ibm.mq.jmqi.remote.rfp.RfpESH;
	using RfpTSH = com.ibm.mq.jmqi.remote.rfp.RfpTSH;
	using MQCD = com.ibm.mq.exits.MQCD;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using ByteBuffer = java.nio.ByteBuffer;
	using HashMap = java.util.HashMap;
	using StringBuffer = java.lang.StringBuffer;

	public abstract partial class RemoteConnection : JmqiObject
	{
		/// <summary>
		/// Handle an error segment </summary>
		/// <exception cref="JmqiException"> Always thrown, describing the error. </exception>
		public virtual void analyseErrorSegment(RfpTSH rTSH)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "analyseErrorSegment(RfpTSH)", new object[] {rTSH});
			}

			int eshRetcode = -1;
			int tshHdrsize = rTSH.hdrSize();

			// The ESH is read only when the segment is long enough for the header plus 8 more
			// bytes; a shorter segment keeps the return code at -1 and falls to the default case.
			if (rTSH.getTransLength() >= tshHdrsize + 8)
			{
				RfpESH rESH = (RfpESH) com.ibm.mq.jmqi.remote.rfp.RfpStructure.newRfp(env, 21, rTSH.getRfpBuffer(), rTSH.getRfpOffset() + tshHdrsize);
				// Encoding 2 on the TSH tells the ESH to read its return code with bytes swapped.
				eshRetcode = rESH.getReturnCode(rTSH.getEncoding() == 2);
			}
			if (Trace.isOn)
			{
				Trace.data(this, "analyseErrorSegment(RfpTSH)", "eshRetcode=", Convert.ToInt32(eshRetcode));
			}

			int jmqiEx;
			int reason;
			// For several codes the reason depends on whether the connection was already
			// established, so an error during connect is reported apart from one on a live
			// connection.
			switch (eshRetcode)
			{
				case 2:
					jmqiEx = JmqiException.AMQ9547;
					reason = 2539;
					break;
				case 23:
					jmqiEx = JmqiException.AMQ9496;
					reason = 2537;
					break;
				case 22:
					jmqiEx = JmqiException.AMQ9558;
					reason = 2537;
					break;
				case 1:
					jmqiEx = JmqiException.AMQ9520;
					reason = 2540;
					break;
				case 3:
					jmqiEx = JmqiException.AMQ9524;
					reason = connected ? 2009 : 2059;
					break;
				case 5:
					jmqiEx = JmqiException.AMQ9525;
					reason = connected ? 2009 : 2059;
					break;
				case 7:
					jmqiEx = JmqiException.AMQ9528;
					reason = connected ? 2009 : 2059;
					break;
				case 24:
					jmqiEx = JmqiException.AMQ9641;
					reason = 2397;
					break;
				case 25:
					jmqiEx = JmqiException.AMQ9643;
					reason = 2397;
					break;
				case 28:
					jmqiEx = JmqiException.AMQ9714;
					reason = 2397;
					break;
				case 32:
					jmqiEx = JmqiException.AMQ9487;
					reason = 2543;
					break;
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 16:
				case 18:
					jmqiEx = JmqiException.AMQ9523;
					reason = 2539;
					break;
				default:
					if (connected)
					{
						jmqiEx = JmqiException.AMQ9999; // Other error
						reason = 2009;
					}
					else
					{
						jmqiEx = JmqiException.AMQ9503; // Channel not activated
						reason = 2059;
					}
					break;
			}

			// Create a JmqiException that represents this error.
			JmqiException jmqiExc = new JmqiException(env, jmqiEx, new string[] {null, null, getChannelName()}, com.ibm.mq.constants.CMQC.MQCC_FAILED, reason, null);

			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "analyseErrorSegment(RfpTSH)", jmqiExc);
			}
			// This method never returns normally; callers rely on it to end processing of an error
			// segment.
			throw jmqiExc;
		} // ----- analyseErrorSegment

		/// <summary>
		/// Gets count of number of resets </summary>
		public virtual int getSecureKeyResetCount()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getSecureKeyResetCount()", "getter", Convert.ToInt32(secureKeyResetCount));
			}
			return secureKeyResetCount;
		}

		/// <summary>
		/// Build and send a HEARTBEAT TSH. We write a header
		/// but don't expect anything back.
		/// </summary>
		public virtual void sendHeartbeat(RemoteTls tls, int heartBeatType)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendHeartbeat(RemoteTls,int)", new object[] {tls, Convert.ToInt32(heartBeatType)});
			}

			// Heartbeats use TSH type 1 on multiplexed connections and type 0 otherwise.
			RfpTSH tsh = allocateTSH(isMultiplexingEnabled() ? 1 : 0, 9, null);

			// This is a control message only.
			tsh.setTransLength(tsh.hdrSize());

			// The meaning of bit 1 in control flags 1 is reversed for multiplexed connections
			// below FAP level 10. A heartBeatType other than 1 or 2 leaves the flags unchanged.
			if (fapLevel >= 10 || !isMultiplexingEnabled())
			{
				switch (heartBeatType)
				{
					case 1:
						tsh.setControlFlags1(tsh.getControlFlags1() | 1);
						break;
					case 2:
						tsh.setControlFlags1(tsh.getControlFlags1() & ~1);
						break;
				}
			}
			else
			{
				switch (heartBeatType)
				{
					case 1:
						tsh.setControlFlags1(tsh.getControlFlags1() & ~1);
						break;
					case 2:
						tsh.setControlFlags1(tsh.getControlFlags1() | 1);
						break;
				}
			}
			sendTSH(tls, tsh, null);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendHeartbeat(RemoteTls,int)");
			}
			return;
		} // ----- sendHeartbeat

		/// <summary>
		/// Returns the FAP to the caller - mainly for the diagnostic message builders
		/// </summary>
		public virtual RemoteFAP getRemoteFap()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getRemoteFap()", "getter", fap);
			}
			return fap;
		} // ----- getRemoteFap

		/// <summary>
		/// Returns the Channel definition as negotiated.
		/// @return Negotiated channel.
		/// </summary>
		public virtual MQCD getNegotiatedChannel()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getNegotiatedChannel()", "getter", negotiatedChannel);
			}
			return negotiatedChannel;
		} // ----- getNegotiatedChannel

		/// <summary>
		/// Returns the maximum transmission size
		/// @return Maximum Transmission Size.
		/// </summary>
		public virtual int getMaxTransmissionSize()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getMaxTransmissionSize()", "getter", Convert.ToInt32(maxTransmissionSize));
			}
			return maxTransmissionSize;
		} // ----- getMaxTransmissionSize

		/// <summary>
		/// Build the initial TSH for the supplied segment type.
		/// </summary>
		public virtual RfpTSH allocInitialDataTsh(int segmentType)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "allocInitialDataTsh(int)", new object[] {Convert.ToInt32(segmentType)});
			}

			RfpTSH tsh;
			if (isMultiplexingEnabled())
			{
				// A multiplexed initial segment uses TSH type 2 with conversation id 1 and request
				// id 0.
				tsh = allocateTSH(2, segmentType, null);
				tsh.setConvId(1);
				tsh.setRequestId(0);
			}
			else
			{
				tsh = allocateTSH(0, segmentType, null);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "allocInitialDataTsh(int)", tsh);
			}
			return tsh;
		} // ----- allocInitialDataTsh

		/// <summary>
		/// Frees storage of recevied TSH after data has been extracted </summary>
		public virtual void releaseReceivedTSH(RfpTSH rTSH)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "releaseReceivedTSH(RfpTSH)", new object[] {rTSH});
			}

			// The parent buffer is freed and both references are cleared, so the TSH cannot be
			// read afterwards and must be released only once.
			rTSH.getParentBuffer().free();
			rTSH.setParentBuffer(null);
			rTSH.setRfpBuffer(null);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "releaseReceivedTSH(RfpTSH)");
			}
			return;
		} // ----- releaseReceivedTSH

		/// <summary>
		/// Receive a TSH from the remote end.
		/// <p>
		/// Heartbeat and secure key reset segments are answered and reading goes on
		/// until a data segment has been received.
		/// 
		/// @return RfpTSH   received TSH is returned
		/// @param   RfpTSH  If non-null, the supplied TSH is used to
		///                  receive the TSH.
		/// </summary>
		/// <exception cref="JmqiException"> Thrown if a socket error occurs </exception>
		public virtual RfpTSH receiveTSH(RemoteSession session, RemoteTls tls, RfpTSH rTSHP)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", new object[] {session, tls, rTSHP});
			}

			RfpTSH rTSH = rTSHP;

			// Multiplexed connections receive through the asynchronous path and never enter the
			// read loop below.
			if (isMultiplexingEnabled())
			{
				rTSH = receiveAsyncTsh();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", rTSH, 1);
				}
				return rTSH;
			}

			bool readMoreData = true;
			RemoteCommsBuffer comBuf = null;
			int position = 0;
			int bytesInBuffer = 0;
			int tshSize = 0;

			int done = 0;
			while (done == 0)
			{
				// allocate a new buffer for the incoming data.
				int bufsize = maxTransmissionSize;
				if (isMultiplexingEnabled())
				{
					bufsize += 8;
				}
				comBuf = commsBufferPool.allocBuffer(bufsize);

				byte[] b = comBuf.getBuffer();

				// A new TSH starts at offset -1 because no header has been located yet; the offset
				// is set once at least 28 bytes are buffered.
				if (rTSH == null)
				{
					// if the TSH is null, first create an RfpTSH to wrap with an offset of -1
					rTSH = new RfpTSH(env, b, -1);
				}
				else
				{

					// if the TSH is not null, we must copy some data into it
					Array.Copy(rTSH.getRfpBuffer(), rTSH.getParentBuffer().getDataPosition(), b, 0, rTSH.getParentBuffer().getDataAvailable());

					rTSH.setRfpBuffer(b);
					rTSH.setRfpOffset(0);

					// synchronise the buffer position/available with the TSH.
					comBuf.setDataAvailable(rTSH.getParentBuffer().getDataAvailable());
					comBuf.setDataPosition(rTSH.getParentBuffer().getDataPosition());
				}

				rTSH.setParentBuffer(comBuf);

				// set up position and bytesInBuffer from the buffer
				position = comBuf.getDataPosition();
				bytesInBuffer = comBuf.getDataAvailable();

				// a sanity check
				if (bytesInBuffer == 0)
				{
					position = 0;
				}

				while (done == 0)
				{
					// sanity check the buffer state
					if (bytesInBuffer < 0 || position < 0)
					{
						HashMap Ffstdata = new HashMap();
						Ffstdata.put("bytesInBuffer", Convert.ToInt32(bytesInBuffer));
						Ffstdata.put("tshPosition", Convert.ToInt32(position));
						Ffstdata.put("Description", "Unexpected buffer state");
						Trace.ffst(this, "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", "01", Ffstdata, null);
						JmqiException jmqiExc1 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", jmqiExc1, 1);
						}
						throw jmqiExc1;
					}

					// get the segment length from the TSH, if we've got a transport header and some data.
					if (bytesInBuffer >= 28)
					{
						// The TSH is moved onto the current read position so the header is parsed
						// where the next segment begins.
						rTSH.setRfpOffset(position);
						rTSH.checkEyecatcher();
						// Once a full header is buffered, its length field gives the segment size;
						// reading stops only when the whole segment, not just the header, is in
						// the buffer.
						if (bytesInBuffer >= (tshSize = rTSH.getTransLength()))
						{
							readMoreData = false;
						}
					}
					// if space at end of buffer isn't sufficient for a TSH, move the data
					// down to the start of the buffer.
					if (readMoreData && (position + bytesInBuffer >= b.Length) && position != 0)
					{
						for (int i = position; i < position + bytesInBuffer; i++)
						{
							b[(i - position)] = b[i];
						}
						position = 0;
					}

					// Read the data we need to determine the segment length.
					if (readMoreData)
					{
						int bytesRead;
						try
						{
							// A negative count from receive is treated as a failed read and raised
							// as an exception.
							bytesRead = receive(b, position + bytesInBuffer, b.Length - (position + bytesInBuffer));
							if (bytesRead < 0)
							{
								JmqiException jmqiExc2 = new JmqiException(env, JmqiException.AMQ9208, new string[] {Convert.ToString(bytesRead), bytesRead.ToString("x"), getRemoteHostDescr(), getTrpType()}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2009, null);
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", jmqiExc2, 2);
								}
								throw jmqiExc2;
							}
							bytesInBuffer += bytesRead;
							// Bytes are counted towards the key reset only when resets are
							// configured and the link is secure; the lock is taken because the
							// counter is also reached through sslResetCountSync elsewhere.
							if ((secureKeyResetCount > 0) && isSecure())
							{
								lock (sslResetCountSync)
								{
									bytesSinceKeyReset += bytesRead;
								}
							}
						}
						catch (JmqiException jmqiExc)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", jmqiExc);
							}
							// Any receive failure, including the negative-count case thrown above,
							// disconnects the connection before the exception is rethrown.
							disconnect(tls);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", jmqiExc, 3);
							}
							throw jmqiExc;
						}
					}
					else
					{
						break;
					}
				} // inner while

				// sanity check the buffer state
				if (tshSize < 0 || position + tshSize > bytesInBuffer)
				{
					HashMap ffstdata = new HashMap();
					ffstdata.put("bytesInBuffer", Convert.ToInt32(bytesInBuffer));
					ffstdata.put("tshSize", Convert.ToInt32(tshSize));
					ffstdata.put("tshPosition", Convert.ToInt32(position));
					ffstdata.put("Description", "Unexpected buffer state");
					Trace.ffst(this, "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", "02", ffstdata, null);
					JmqiException jmqiExc3 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", jmqiExc3, 4);
					}
					throw jmqiExc3;
				}

				// Pass the RfpTSH to a matching conversation.
				if (session != null)
				{
					if (Trace.isOn)
					{
						ByteBuffer buff = ByteBuffer.wrap(rTSH.getRfpBuffer());
						buff.position(rTSH.getRfpOffset());
						buff.limit(rTSH.getRfpOffset() + tshSize);
						Trace.data(this, "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", "Received data", buff);
					}
					session.processReceivedTsh(tls, rTSH);
					if (Trace.isOn)
					{
						ByteBuffer buff = ByteBuffer.wrap(rTSH.getRfpBuffer());
						buff.position(rTSH.getRfpOffset());
						buff.limit(rTSH.getRfpOffset() + tshSize);
						Trace.data(this, "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", "postProcessed data", buff);
					}
				}

				// if no error, check the segment type, if we got server heartbeat
				// we aren't expected to do anything other than send them a heartbeat
				// so do that then amend our logic to wait for more data
				if ((rTSH.getControlFlags1() & 8) != 0)
				{
					analyseErrorSegment(rTSH);
				}
				else if (rTSH.getSegmentType() == 9)
				{
					// Return this buffer to the buffer pool
					releaseReceivedTSH(rTSH);

					// prior to FAP level 8 the secure key reset is done
					// while handling the remote heartbeat
					if (fapLevel < 8 && secureKeyResetCount > 0 && isSecure())
					{
						performSecureKeyReset();
					}

					// all done - send our heartbeat response
					RfpTSH rTSHWrite = allocateTSH(rTSH.getTshType(), 9, null);

					// The heartbeat TSH has no segment contents
					rTSHWrite.setTransLength(rTSH.hdrSize());
					sendTSH(tls, rTSHWrite, null);
					// Setting readMoreData makes the loop read the next segment, since a heartbeat
					// is not data for the caller.
					readMoreData = true;

					if (fapLevel >= 8 && secureKeyResetCount > 0 && isSecure())
					{
						heartbeatKeyResetRequired = true;
					}
				}
				else if (rTSH.getSegmentType() == 11)
				{
					// Return this buffer to the buffer pool
					releaseReceivedTSH(rTSH);
					// obey the command to reset the secure channel
					performSecureKeyReset();

					// all done - send our response
					RfpTSH rTSHWrite = allocateTSH(rTSH.getTshType(), 5, null);

					// The response TSH has no segment contents
					rTSHWrite.setTransLength(rTSH.hdrSize());
					// A key-reset request is answered with a segment of type 5 with control flags
					// 64 and no payload.
					rTSHWrite.setControlFlags1(64);
					sendTSH(tls, rTSHWrite, null);
					readMoreData = true;
				}
				else
				{
					done = 1;     // "Real" data received, exit do..while loop
				}

				// update the position to byte *afer* the end of the TSH
				bytesInBuffer -= tshSize;
				if (bytesInBuffer == 0)
				{
					position = 0;
				}
				else
				{
					position += tshSize;
				}
			} // outer while

			// Write buffer position and bytes available back to the buffer
			comBuf.setDataPosition(position);
			comBuf.setDataAvailable(bytesInBuffer);

			// The endianness of the TSH header we just received may be different
			// from whatever we received previously.
			if (remoteEncoding != rTSH.getEncoding())
			{
				remoteEncoding = rTSH.getEncoding();

				if (remoteEncoding == 1)
				{
					swap = false;
				}
				else if (remoteEncoding == 2)
				{
					swap = true;
				}
				else
				{
					// Unknown encoding received
					HashMap ffstdata = new HashMap();
					ffstdata.put("remoteEncoding", Convert.ToInt32(remoteEncoding));
					ffstdata.put("Description", "Unknown encoding received from queue manager");
					Trace.ffst(this, "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", "03", ffstdata, null);
					JmqiException jmqiExc4 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", jmqiExc4, 5);
					}
					throw jmqiExc4;
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveTSH(RemoteSession,RemoteTls,RfpTSH)", rTSH, 2);
			}
			return rTSH;
		} // ----- receiveTSH


		// ----------------------------------------------------------------------------
		// Public methods - get capability values sent in the handshake
		// ----------------------------------------------------------------------------

		/// <summary>
		/// Returns the remote QMgr name.
		/// @return Queue Manager name.
		/// </summary>
		public virtual string getRemoteQmgrName()
		{
			// This reads from the negotiated channel, so it is only meaningful after negotiation
			// has set that channel.
			string qmgrName = negotiatedChannel.getQMgrName();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getRemoteQmgrName()", "getter", qmgrName);
			}
			return qmgrName;
		} // ----- getRemoteQmgrName

		/// <summary>
		/// Gets current level of message header compression </summary>
		public virtual int getCurHdrCompression()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getCurHdrCompression()", "getter", Convert.ToInt32(curHdrCompression));
			}
			return curHdrCompression;
		} // ----- getCurHdrCompression

		/// <summary>
		/// Gets current level of message data compression </summary>
		public virtual int getCurMsgCompression()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getCurMsgCompression()", "getter", Convert.ToInt32(curMsgCompression));
			}
			return curMsgCompression;
		} // ----- getCurMsgCompression


		// --------------------------------------------------------------------------
		// Public String method
		// --------------------------------------------------------------------------

		/// <summary>
		/// Generates a detailed String
		/// @return String.
		/// </summary>
		public override string toString()
		{
			StringBuffer buf = new StringBuffer();
			getThreadIdentifier(buf);
			buf.append(",hConns=");
			buf.append(sessions.getSize());
			buf.append(",LastDataSend=");
			buf.append(lastDataSend);
			buf.append(" (");
			// The elapsed time is the current clock minus the last send time in milliseconds; for
			// example 1500 now and 1000 last sent gives 500ms ago.
			buf.append(java.lang.System.currentTimeMillis() - lastDataSend);
			buf.append("ms ago),LastDataRecv=");
			buf.append(lastDataRecv);
			buf.append(" (");
			buf.append(java.lang.System.currentTimeMillis() - lastDataRecv);
			buf.append("ms ago),");
			buf.append("]");
			return buf.toString();
		} // ----- toString
	} // ----- RemoteConnection
}
