/*
 * Tears down and sets up a remote queue-manager conversation over a transport supplied by
 * protocol-specific subclasses. The setup side, initSess, builds an initial-data ID structure from
 * the channel definition and sends it. It reads the server's reply and narrows the shared fields
 * (flags, FAP level, sizes, heartbeat, code page, compression, sharing conversations) to what both
 * sides accept, resending when the server asks, for at most ten rounds. It may start a receive
 * thread through setUpAsyncMode. The teardown side, disconnect, marks every session disconnected,
 * ends security exits, optionally sends a final header flow, and closes the transport through
 * protocolDisconnect.
 */
using System;

namespace com.ibm.mq.jmqi.remote.impl
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using System.Runtime.CompilerServices;

	#region OMITTED TYPE IMPORTS

	using com.ibm.mq.exits;
	using com.ibm.mq.jmqi;
	using com.ibm.mq.jmqi.remote.api;
	using com.ibm.mq.jmqi.remote.exit;
	using com.ibm.mq.jmqi.remote.rfp;
	using com.ibm.mq.jmqi.remote.util;
	using com.ibm.mq.jmqi.system;

	#endregion

	public abstract partial class RemoteConnection : JmqiObject
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void disconnect(RemoteTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "disconnect(RemoteTls)", tls);

			// The sessions collection is walked under sessionsMutex so it cannot change while
			// every session is marked disconnected.
			lock (sessionsMutex)
			{
				java.util.Iterator it = sessions.iterator();
				while (it.hasNext())
				{
					RemoteSession session = (RemoteSession)it.next();
					session.setDisconnected();
				}
			}

			// connected is cleared only on this branch; without a channel security exit it is left
			// as it was.
			if (channelSecurityExit != null)
			{
				channelSecurityExit.termExits(negotiatedChannel, fapLevel);
				connected = false;
			}

			// When multiplexing is enabled this header is not sent here. The flow is header-only:
			// the transmission length equals the header size.
			if (!multiplexingEnabled)
			{
				try
				{
					RfpTSH tsh = allocateTSH(0, 5, null);
					tsh.setControlFlags1(8);
					tsh.setTransLength(tsh.hdrSize());
					sendTSH(tls, tsh, null);

				}
				catch (JmqiException e)
				{
					// A send failure is traced and swallowed so that the receive thread and the
					// transport are still shut down below.
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "disconnect(RemoteTls)", e);
				}
			}

			// The receive thread exists only after setUpAsyncMode has run. It is told to stop
			// before protocolDisconnect closes the transport.
			if (rcvThread != null)
			{
				rcvThread.setDisconnecting();
			}

			protocolDisconnect();

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "disconnect(RemoteTls)");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initSess()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSess()");

			// Starts at zero and is only ever lowered toward the server's batch value; nothing
			// later in the method reads it.
			int adjustedSharingConvs = 0;

			// Avoid casting on each jmqiEnv or sysEnv call
			JmqiSystemEnvironment sysEnv = (JmqiSystemEnvironment)env;

			// The component TLS is passed to every send and receive in the handshake, and the JMQI
			// TLS is used for string conversions into and out of the ID structure.
			RemoteTls tls = (RemoteTls)sysEnv.getComponentTls(fap.getJmqiCompId());

			JmqiTls jtls = sysEnv.getJmqiTls(tls);
			if (sslConfig != null)
			{
				secureKeyResetCount = sslConfig.getKeyResetCount();
			}

			flags |= 2;
			flags |= 32;
			flags2 |= 80;
			flags2 |= 1;
			flags2 &= ~128;

			// When async mode is supported, sharing conversations is forced to 1 only if
			// connection option bit 65536 is set. Otherwise the channel's own value is kept. When
			// async mode is not supported it is forced to 0.
			if (protocolSupportsAsyncMode())
			{
				if ((connectionOptions & 65536) != 0)
				{
					negotiatedChannel.setSharingConversations(1);
				}
			}
			else
			{
				negotiatedChannel.setSharingConversations(0);
			}

			channelName = negotiatedChannel.getChannelName();

			// The normal flow is that we send a flow, and then get a flow in reply.
			// Each iteration sends a flow first when controlSendFlow is set.
			bool controlRecvFlow = true;
			bool controlSendFlow = true;
			// Go around this loop a maximum of 10 times
			int count = 10;
			// Each pass uses up one of the ten attempts. The loop continues only while the
			// previous reply set controlRecvFlow, which happens when its control flags carry bit
			// 2.
			for (; count > 0 && controlRecvFlow; count--)
			{
				RfpTSH sendFlow;
				if (controlSendFlow)
				{

					//Create the FAP
					sendFlow = allocInitialDataTsh(1);
					int expLength;
					// The payload length grows with the FAP level because each higher level
					// appends more fields below. For example, FAP 9 gives hdrSize() + 160. Levels
					// above 12 fall to the default, which is the same as FAP 9.
					switch (fapLevel)
					{
						case 1:
						case 2:
							expLength = sendFlow.hdrSize() + 44;
							break;
						case 3:
							expLength = sendFlow.hdrSize() + 48;
							break;
						case 4:
						case 5:
						case 6:
						case 7:
						case 8:
							expLength = sendFlow.hdrSize() + 128;
							break;
						case 9:
							expLength = sendFlow.hdrSize() + 160;
							break;
						case 10:
						case 11:
						case 12:
							expLength = sendFlow.hdrSize() + 208;
							break;
						default:
							expLength = sendFlow.hdrSize() + 160;
							break;
					}

					sendFlow.setTransLength(expLength);
					sendFlow.setControlFlags1(1);
					// The ID structure is written in place in the send buffer, directly after the
					// transmission header.
					RfpID x = new RfpID(env, sendFlow.getRfpBuffer(), sendFlow.getRfpOffset() + sendFlow.hdrSize());

					// Set all the values in turn.
					x.initEyecatcher();
					x.setFapLevel(fapLevel);
					x.setIDFlags(flags);
					x.setIDEFlags(0);
					x.setErrFlags(0);

					x.setMaxMessageSize(negotiatedChannel.getMaxMsgLength(), swap);
					x.setMaxMessagesPerBatch(0, swap);
					x.setMaxTransmissionSize(maxTransmissionSize, swap);
					x.setMessageSequenceWrapValue(0, swap);
					x.setChannelName(channelName, codepage, jtls);

					if (fapLevel >= 3)
					{
						x.setQueueManagerName(qMgrName, codepage, jtls);
						x.setCcsid(localCcsid, swap);
						x.setIDFlags2(flags2);
						x.setIDEFlags2(0);
					}

					if (fapLevel >= 4)
					{
						x.setHeartbeatInterval(negotiatedChannel.getHeartbeatInterval(), swap);
						x.setEFLLength(0, swap);
					}

					// Both compression lists must hold at least one entry, because element 0 of
					// each is read as the current choice. Compression counts as required if either
					// first entry is neither 0 nor -1.
					if (fapLevel >= 8)
					{
						//JAVA TYPE: int[]
						int[] hdrList = negotiatedChannel.getHdrCompList();
						x.setHdrCompList(hdrList);
						curHdrCompression = hdrList[0];
						//JAVA TYPE: int[]
						int[] msgList = negotiatedChannel.getMsgCompList();
						x.setMsgCompList(msgList);
						curMsgCompression = msgList[0];
						if (((curHdrCompression != 0) && (curHdrCompression != -1)) || ((curMsgCompression != 0)
							&& (curMsgCompression != -1)))
						{
							compressionRequired = true;
						}
						else
						{
							compressionRequired = false;
						}

						x.setSSLKeyReset(secureKeyResetCount, swap);
						x.setErrFlags2(0);
						x.setEFLLength(swap);
					}

					if (fapLevel >= 9)
					{
						x.setConvPerSocket(negotiatedChannel.getSharingConversations(), swap);
						x.setIDFlags3(flags3);
						x.setIDEFlags3(0);
						x.setProcessIdentifier(0, swap);
						x.setThreadIdentifier(0, swap);
						x.setTraceIdentifier(RemoteFAP.getTraceIdentifier(), swap);
						string productId = env.getProductIdentifier();
						x.setProductIdentifier(productId, codepage, jtls);
					}

					if (fapLevel >= 10)
					{
						x.setQueueManagerId(remoteQMID, codepage, jtls);
					}

					// Sent once per pass only when controlSendFlow is set. A pass entered with it
					// clear only waits for the next reply.
					sendTSH(tls, sendFlow, null);
				}

				// Now get back a response
				sendFlow = receiveTSH(null, tls, null);
				try
				{
					// Both flags start false on every reply, so the loop ends unless the handling
					// below asks for another round.
					controlRecvFlow = false;
					controlSendFlow = false;
					int structType = sendFlow.getSegmentType();
					switch (structType)
					{
						case 1:
							{
								RfpID resp = new RfpID(env, sendFlow.getRfpBuffer(), sendFlow.getRfpOffset() + sendFlow.hdrSize());

								bool okayFlag = true;
								bool restartFlag = true;

								//
								// check Encoding/CCSID/TRANSLATION/CODEPAGE
								if (resp.getFapLevel() >= 3)
								{
									// The server's CCSID and encodings come from the reply's
									// transmission header, not from the ID structure.
									int settingFromServer = sendFlow.getCcsid(swap);
									remoteEncoding = sendFlow.getEncoding();

									// Check the CCSID
									if (localCcsid != settingFromServer)
									{
										// CCSID is incorrect so look up the manager tables and change to it
										// if possible
										if ((flags2 & 4) == 0)
										{
											JmqiCodepage backupCp = codepage;
											codepage = JmqiCodepage.getJmqiCodepage(env, settingFromServer);
											if (codepage == null)
											{
												//It didn't work, so disable code page conversion from now on.
												flags2 |= 4;
												codepage = backupCp;

												// Go around again with the new CCSID flag.
												controlSendFlow = true;
												okayFlag = false;
												restartFlag = false;
											}
											else
											{
												// Change CCSID to that specified by the server.
												localCcsid = settingFromServer;
											}
										}
										else
										{
											JmqiException e = new JmqiException(env, com.ibm.mq.jmqi.JmqiException.AMQ9503, new string[] { null, null, getChannelName() }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2539, null);
											if (Trace.isOn)
												Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSess()", e, 1);
											throw e;
										}
									}

									// Set the MQ encoding
									remoteMQEncoding = sendFlow.getMQEncoding(swap);
								}

								if ((sendFlow.getControlFlags1() & 2) != 0)
								{
									controlRecvFlow = true;
									// Error flag bits 1 or 2 request a resend unless flags2 bit 4
									// is already set, in which case negotiation fails.
									if ((resp.getErrFlags() & 1) != 0 || (resp.getErrFlags() & 2) != 0)
									{
										if ((flags2 & 4) != 0)
										{
											JmqiException e = new JmqiException(env, com.ibm.mq.jmqi.JmqiException.AMQ9503, new string[] { null, null, getChannelName() }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2539, null);
											if (Trace.isOn)
												Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSess()", e, 2);
											throw e;
										}
										else
										{
											controlSendFlow = true;
											restartFlag = false;
										}
									}

									// The server's adjustments are applied only when neither the
									// CCSID handling nor the error flags demanded a resend.
									if (((okayFlag) && restartFlag))
									{
										if (resp.getFapLevel() >= 4)
										{
											negotiatedChannel.setQMgrName(resp.getQueueManagerName(codepage, jtls).Trim());
										}

										if ((resp.getErrFlags() & 4) != 0)
										{
											// The transmission size only ever shrinks to the
											// server's value. It is then rounded down to a
											// multiple of four, for example 32766 becomes 32764.
											int sendingMaxTransSize = resp.getMaxTransmissionSize(swap);
											if (maxTransmissionSize > sendingMaxTransSize)
											{
												maxTransmissionSize = sendingMaxTransSize;
											}
										}

										// Now round down to the 4 byte boundary for
										// performance reasons.
										roundedTransmissionSize = (maxTransmissionSize & ~0x03);

										if ((resp.getIDEFlags() & 4) != 0)
										{
											flags &= ~4;
											// The message length is tied to the unrounded
											// transmission size, for example 32768 - 28 = 32740.
											negotiatedChannel.setMaxMsgLength(maxTransmissionSize - 28);
										}

										if ((resp.getIDEFlags() & 64) != 0)
										{
											flags |= 64;

											// Server has requested a server sec exit.
											serverSecurityExit = true;
										}

										if ((resp.getErrFlags() & 8) != 0)
										{
											// Adopting the server's FAP level also lowers the
											// fapLevel used in later sends and in the checks after
											// this switch.
											fapLevel = resp.getFapLevel();

											// No compression at HDR or MSG if we need to downgrade.
											// Zero out the compression lists instead of nulling them for easier
											// code
											if (fapLevel < 8)
											{
												//JAVA TYPE: int[]
												int[] tmpList = new int[16];
												negotiatedChannel.setHdrCompList(tmpList);
												negotiatedChannel.setMsgCompList(tmpList);
												flags2 &= ~128;
											}

											if (fapLevel < 4)
											{
												flags2 &= 2;
												negotiatedChannel.setHeartbeatInterval(0);
											}
											if (fapLevel < 3)
											{
												flags2 = 0;
											}
											// Server cannot support anything below FAP 2
											if (fapLevel < 2)
											{
												JmqiException e = new JmqiException(env, com.ibm.mq.jmqi.JmqiException.AMQ9503, new string[] { null, null, getChannelName() }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2539, null);
												if (Trace.isOn)
													Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSess()",
														e, 3);
												throw e;
											}
										}

										// Check that the amount of data the server
										// can handle is the same as that our
										// client can send.  If not, pick the minimum
										if ((resp.getErrFlags() & 16) != 0)
										{
											// The smaller of the client's and the server's maximum
											// message sizes is kept.
											int serverMaxSize = resp.getMaxMessageSize(swap);
											if (negotiatedChannel.getMaxMsgLength() > serverMaxSize)
											{
												negotiatedChannel.setMaxMsgLength(serverMaxSize);
											}
										}

										if ((resp.getErrFlags() & 32) != 0)
										{
											int serverMaxBatch = resp.getMaxMessagesPerBatch(swap);
											if (adjustedSharingConvs > serverMaxBatch)
											{
												adjustedSharingConvs = serverMaxBatch;
											}
										}

										// This error bit fails with reason 2059 rather than the
										// 2539 used elsewhere in the handshake.
										if ((resp.getErrFlags() & 64) != 0)
										{
											JmqiException e = new JmqiException(env, com.ibm.mq.jmqi.JmqiException.AMQ9503, new string[] { null, null, getChannelName() }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2059, null);
											if (Trace.isOn)
												Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSess()",
													e, 4);
											throw e;
										}

										if (resp.getFapLevel() >= 3)
										{
											// s holds the flags2 bits the client set but the
											// server did not. They are merged into the reply's
											// IDEFlags2, so the checks below clear them from
											// flags2. For example, if the client has bits 1 and 16
											// and the server only bit 1, then s is 16 and bit 16
											// is dropped.
											if (resp.getIDFlags2() != flags2)
											{
												// Work out any flags to override
												int s = flags2 & (resp.getIDFlags2() ^ -1);
												resp.setIDEFlags2(resp.getIDEFlags2() | s);
											}

											if ((resp.getIDEFlags2() & 2) != 0)
											{
												flags2 &= ~2;
											}

											if ((resp.getIDEFlags2() & 16) != 0)
											{
												flags2 &= ~16;
											}

											if ((resp.getIDEFlags2() & 64) != 0)
											{
												flags2 &= ~64;
											}
										}

										if (resp.getFapLevel() >= 4)
										{
											if ((resp.getErrFlags() & 128) != 0)
											{
												int heartbeat = resp.getHeartbeatInterval(swap);
												// The server's heartbeat is taken when it is larger
												// or zero. For example, client 60 and server 300
												// gives 300, and client 300 and server 0 gives 0.
												if ((negotiatedChannel.getHeartbeatInterval() < heartbeat) || (heartbeat == 0))
												{
													negotiatedChannel.setHeartbeatInterval(heartbeat);
												}
											}

											if ((resp.getIDEFlags2() & 1) != 0)
											{
												flags2 &= ~1;
											}

											if ((resp.getIDEFlags2() & 4) != 0)
											{
												flags2 &= ~4;
											}
										}

										if ((resp.getFapLevel() >= 7) && ((resp.getIDEFlags2() & 8) != 0))
										{
											flags2 &= ~8;
										}

										if (resp.getFapLevel() >= 8)
										{
											if ((resp.getErrFlags2() & 1) != 0)
											{
												negotiatedChannel.setHdrCompList(resp.getHdrCompList());
											}
											if ((resp.getErrFlags2() & 2) != 0)
											{
												negotiatedChannel.setMsgCompList(resp.getMsgCompList());
											}

											if ((resp.getErrFlags2() & 4) != 0)
											{
												JmqiException e = new JmqiException(env, com.ibm.mq.jmqi.JmqiException.AMQ9503, new string[] { null, null, getChannelName() }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2539, null);
												if (Trace.isOn)
													Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSess()",
														e, 5);
												throw e;
											}
										}
										// controlRecvFlow is true here, so an accepted reply that
										// asked for more causes the adjusted ID to be sent again
										// next pass.
										controlSendFlow = controlRecvFlow;
									}
								}
								else if (resp.getFapLevel() >= 4)
								{
									negotiatedChannel.setQMgrName(resp.getQueueManagerName(codepage, jtls).Trim());
									if (Trace.isOn)
										Trace.data(this, "initSess()", "Setting queue manager name.", null);
								}

								// A pending resend skips the rest of the reply handling until the
								// server answers the corrected flow.
								if (!restartFlag)
									break;

								// This uses the local fapLevel, which may already have been
								// lowered from this reply.
								if (fapLevel >= 9)
								{
									// The flags are read but not used
									resp.getIDFlags3();
									resp.getIDEFlags3();
									remoteProductId = resp.getProductId(swap, codepage, jtls);

									// Server has returned the number it can handle
									negotiatedChannel.setSharingConversations(resp.getConvPerSocket(swap));
									// A nonzero conversations-per-socket value from the server
									// starts the multiplexed receive thread, but only once.
									if (resp.getConvPerSocket(swap) != 0)
									{
										if (!multiplexingEnabled)
										{
											setUpAsyncMode();
										}
									}
								}
								else
								{
									// If the server doesn't support FAP 9 then don't
									// share conversations even if the user set that value
									negotiatedChannel.setSharingConversations(1);
								}

								if (fapLevel >= 10)
								{
									remoteQMID = resp.getQueueManagerId(codepage, jtls);
								}
								// Only the first message-compression entry decides the level: 2
								// maps to 3, 4 maps to 9, and any other value maps to 0.
								if (fapLevel >= 8 && (curHdrCompression != 0 || curMsgCompression != 0))
								{
									compressionLevel = 0;
									if (curMsgCompression == 2)
									{
										compressionLevel = 3;
									}
									else if (curMsgCompression == 4)
									{
										compressionLevel = 9;
									}
								} // end if compression is needed
								break;
							}

						// This segment type ends negotiation with reason 2539.
						case 5:
							{
								JmqiException e = new JmqiException(env, com.ibm.mq.jmqi.JmqiException.AMQ9503, new string[] { null, null, getChannelName() }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2539, null);
								if (Trace.isOn)
									Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSess()",
										e, 8);
								throw e;
							}

						case 6:
							{
								// The increment cancels the loop's decrement, so this pass costs
								// no attempt. Clearing controlRecvFlow then ends negotiation
								// without reading an ID structure, and the count check after the
								// loop does not fire.
								count++;
								controlRecvFlow = false;
								break;
							}

						default:
							{
								// Any other segment type records an FFST holding the segment type
								// and control flags, then fails as an unexpected error.
								java.util.HashMap m = new java.util.HashMap();
								m.put("SegmentType", java.lang.Integer.valueOf(sendFlow.getSegmentType()));
								m.put("ControlFlags1", java.lang.Integer.valueOf(sendFlow.getControlFlags1()));
								m.put("Description", "Unexpected flow received during negotiation");

								Trace.ffst(this, "initSess()", "02", m, null);

								JmqiException e = new JmqiException(env, com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
								if (Trace.isOn)
									Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSess()",
										e, 6);
								throw e;
							}

					} // end switch

				}
				finally
				{
					if (Trace.isOn)
						Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSess()");
					// Free the initial get buffer
					releaseReceivedTSH(sendFlow);
				}

			} // end for loop

			// If we haven't succeeded yet throw generic exception
			if (count == 0)
			{
				JmqiException e = new JmqiException(env, com.ibm.mq.jmqi.JmqiException.AMQ9503, new string[]
				{
					null,
					null,
					getChannelName()
				}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2539, null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSess()",
						e, 7);
				throw e;
			}

			// Only after the loop finishes is the negotiated heartbeat pushed to the transport and
			// the security or user-id flows sent.
			protocolSetHeartbeatInterval(negotiatedChannel.getHeartbeatInterval());

			if (channelSecurityExit == null)
			{
				sendUidFlow(tls);
			}
			else
			{
				channelSecurityExit.sendSecurityFlows(tls, negotiatedChannel, this);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initSess()");
		}

		internal abstract void protocolConnect();

		internal abstract void protocolDisconnect();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getChannelName()
		{
			string tmp = channelName;
			// Lazily fills and caches channelName from the negotiated channel. It returns null
			// when both are null.
			if (channelName == null && this.negotiatedChannel != null)
			{
				channelName = this.negotiatedChannel.getChannelName();
				tmp = channelName;
			}
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getChannelName()", "getter", tmp);
			return tmp;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setUpAsyncMode()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "setUpAsyncMode()");

			// multiplexingEnabled is set first, which later stops disconnect from sending its own
			// header flow and stops initSess from calling this again.
			multiplexingEnabled = true;
			protocolSetupAsyncMode();
			rcvThread = new RemoteRcvThread(env, this);
			// The receive thread runs on the environment's shared thread pool rather than on a
			// thread of its own, and disconnect later signals it through setDisconnecting.
			env.getThreadPoolFactory().getThreadPool().enqueue(rcvThread);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "setUpAsyncMode()");
		}
	}

}
