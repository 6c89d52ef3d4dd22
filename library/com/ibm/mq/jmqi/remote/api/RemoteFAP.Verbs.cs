using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system.zrfp;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.msg.client.commonservices.trace;
using java.nio;

namespace com.ibm.mq.jmqi.remote.api
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;

	/// <summary>
	/// The MQI verbs of the client transport. Each request is an RfpMQAPI header (segment type of the
	/// verb, the object handle in its handle field) followed by the structures the verb carries, each
	/// laid out by its own class (writeToBuffer with 4-byte pointers, in the connection's byte order and
	/// code page); the reply has the request type plus 16 and brings the completion and reason codes in
	/// its RfpMQAPI header, followed by the same structures as the server updated them.
	/// </summary>
	public partial class RemoteFAP
	{
		/// <summary>The character set a descriptor with an undefined one gets on z/OS (EBCDIC US, 500).</summary>
		private const int DEFAULT_CCSID_ZOS = 500;

		/// <summary>The character set a descriptor with an undefined one gets on IBM i (EBCDIC, 37).</summary>
		private const int DEFAULT_CCSID_ISERIES = 37;

		/// <summary>The character set a descriptor with an undefined one gets elsewhere (ISO 8859-1, 819).</summary>
		private const int DEFAULT_CCSID_DIST = 819;

		private const string CLASS = "com.ibm.mq.jmqi.remote.api.RemoteFAP";

		/// <summary>The thread that reconnects failed reconnectable connections; made on first use.</summary>
		private RemoteReconnectThread reconnectThread;

		internal virtual RemoteReconnectThread getReconnectThread()
		{
			lock (reconnectThreadLock)
			{
				if (reconnectThread == null)
				{
					reconnectThread = new RemoteReconnectThread(env, this);
				}
				return reconnectThread;
			}
		}

		/// <summary>Reads a reply whose structures lie in its buffer from offset (after the RfpMQAPI header) to end.</summary>
		private delegate void ReplyReader(RfpMQAPI reply, int offset, int end);

		/// <summary>The work of a verb inside its call on a client connection.</summary>
		private delegate void ConnectionCall(RemoteTls tls, RemoteHconn remoteHconn, RemoteSession session);

		/// <summary>
		/// Sends an MQI request on the session and receives its reply (for a get, the first segment of
		/// it), which must have segment type replyType (else an FFST and MQRC_UNEXPECTED_ERROR). The
		/// reply's completion and reason codes go into pCompCode and pReason; read, when given, reads the
		/// reply, which is released after it.
		/// </summary>
		private void mqiExchange(RemoteTls tls, RemoteSession session, RfpMQAPI request, int replyType, string fid, Pint pCompCode, Pint pReason, ReplyReader read = null, bool getReply = false)
		{
			bool swap = session.isSwap();
			session.sendTSH(tls, request);
			RfpMQAPI reply = getReply ? session.receive1stGetReplyTSH(tls) : session.receiveMQIFlow(tls);
			if (reply.getSegmentType() != replyType)
			{
				java.util.HashMap info = new java.util.HashMap();
				info.put("SegmentType", java.lang.Integer.valueOf(reply.getSegmentType()));
				info.put("ControlFlags1", java.lang.Integer.valueOf(reply.getControlFlags1()));
				info.put("Description", "Unexpected flow received from server");
				Trace.ffst(this, fid, "01", info, null);
				session.releaseReceivedTSH(reply);
				throw failure(fid, 2195);
			}
			pCompCode.x = reply.getCompCode(swap);
			pReason.x = reply.getReasonCode(swap);
			try
			{
				if (read != null)
				{
					int start = reply.getRfpOffset();
					read(reply, start + reply.hdrSize(), start + reply.getTransLength());
				}
			}
			finally
			{
				session.releaseReceivedTSH(reply);
			}
		}

		/// <summary>
		/// A request of the given segment type, carrying the object handle (0 for none); offset is where
		/// its structures start, after the RfpMQAPI header.
		/// </summary>
		private RfpMQAPI newRequest(RemoteSession session, int segmentType, int handle, out int offset)
		{
			RfpMQAPI request = session.allocateMQAPI(segmentType);
			request.setControlFlags1(48);
			request.setHandle(handle, session.isSwap());
			offset = request.getRfpOffset() + request.hdrSize();
			return request;
		}

		/// <summary>Ends a request whose structures end at offset end of its buffer: transmission and call lengths.</summary>
		private static void completeRequest(RfpMQAPI request, int end, int extraCallLength)
		{
			int length = end - request.getRfpOffset();
			request.setTransLength(length);
			request.setCallLength(length + extraCallLength);
		}

		private static int handleOf(Hobj hobj)
		{
			return hobj is RemoteHobj ? ((RemoteHobj)hobj).getIntegerHandle() : 0;
		}

		/// <summary>Sets the call's codes from a JmqiException and keeps it as the thread's last exception.</summary>
		private void failed(JmqiException e, string fid, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.catchBlock(this, CLASS, fid, e);
			}
			pCompCode.x = e.getCompCode();
			pReason.x = e.getReason();
			sysenv.getJmqiTls(getTls()).lastException = e;
		}

		/// <summary>The exception of a call that fails with MQCC_FAILED and reason, traced as thrown from fid (with its index when one is given).</summary>
		private JmqiException failure(string fid, int reason, int index = -1)
		{
			JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, reason, null);
			if (Trace.isOn)
			{
				if (index < 0)
				{
					Trace.throwing(this, CLASS, fid, e);
				}
				else
				{
					Trace.throwing(this, CLASS, fid, e, index);
				}
			}
			return e;
		}

		/// <summary>Trace entry (with args) and exit around call, and the flight recorder's under the name recorded when one is given.</summary>
		private void traced(string fid, string recorded, object[] args, System.Action call)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, fid, args);
			}
			if (recorded != null && flightRecorder.bcf)
			{
				flightRecorder.entry(recorded);
			}
			call();
			if (recorded != null && flightRecorder.bcf)
			{
				flightRecorder.exit(recorded);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, fid);
			}
		}

		/// <summary>Trace entry (with args) and exit around a call with a result, which the exit shows.</summary>
		private T traced<T>(string fid, object[] args, System.Func<T> call)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, fid, args);
			}
			T result = call();
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, fid, result);
			}
			return result;
		}

		/// <summary>
		/// A verb on a client connection: the codes start at 0 (and the thread's last exception is cleared
		/// when clearLast); the connection enters a call (callAllowedWhenAsyncStarted as given), its session
		/// must be connected, call does the work and the call is left with the reason. beforeEnter may refuse
		/// the call by throwing once the connection is known; afterLeave runs when the call was left without
		/// an exception. A JmqiException sets the codes (failed). Returns the connection's session (null
		/// when the handle is not a client connection).
		/// </summary>
		private RemoteSession onConnection(string fid, Hconn hconn, bool clearLast, bool callAllowedWhenAsyncStarted, Pint pCompCode, Pint pReason, ConnectionCall call, System.Action beforeEnter = null, ConnectionCall afterLeave = null)
		{
			RemoteTls tls = getTls();
			if (clearLast)
			{
				sysenv.getJmqiTls(tls).lastException = null;
			}
			pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
			pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
			RemoteSession session = null;
			try
			{
				RemoteHconn remoteHconn = getRemoteHconn(tls, hconn);
				session = remoteHconn.getSession();
				if (beforeEnter != null)
				{
					beforeEnter();
				}
				remoteHconn.enterCall(tls.isDispatchThread, callAllowedWhenAsyncStarted);
				try
				{
					session.checkIfDisconnected();
					call(tls, remoteHconn, session);
				}
				finally
				{
					remoteHconn.leaveCall(pReason.x);
				}
				if (afterLeave != null)
				{
					afterLeave(tls, remoteHconn, session);
				}
			}
			catch (JmqiException e)
			{
				failed(e, fid, pCompCode, pReason);
			}
			return session;
		}

		// ------------------------------------------------------------------ connect / disconnect

		public override void MQCONNX(string name, MQCNO cno, Phconn pHconn, Pint pCompCode, Pint pReason)
		{
			// MQCONNX is jmqiConnect with no JMQI connect options and no parent connection.
			traced("MQCONNX(String,MQCNO,Phconn,Pint,Pint)", "RemoteFAP.MQCONNX", new object[] { name, cno, pHconn, pCompCode, pReason }, () => jmqiConnect(name, null, cno, null, pHconn, pCompCode, pReason));
		}

		/// <summary>
		/// Connects through the channel of the MQCNO's client connection (MQCD): the connection pool
		/// gives a session on a connection to the queue manager (socket, initial data, user id), then the
		/// MQCONN flow (segment type 129) carries RfpMQCONN (queue manager name, application name and type,
		/// accounting token, options) and RfpFAPMQCNO (version, connection tag), followed by the
		/// reconnection id and queue manager id when the JMQI options have them. The reply (145) has the
		/// same layout; its RfpFAPMQCNO brings the connection id. Without a client connection the call
		/// fails with MQRC_Q_MGR_NAME_ERROR (2058).
		/// </summary>
		public override void jmqiConnect(string name, JmqiConnectOptions jmqiConnectOpts, MQCNO cnoP, Hconn parentHconn, Phconn pHconn, Pint pCompCode, Pint pReason)
		{
			const string fid = "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,Pint,Pint)";
			traced(fid, "RemoteFAP.jmqiConnect", new object[] { name, jmqiConnectOpts, cnoP, parentHconn, pHconn, pCompCode, pReason }, () =>
			{
				RemoteTls tls = getTls();
				JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
				jmqiTls.lastException = null;
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
				pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
				RemoteSession session = null;
				try
				{
					MQCNO cno = cnoP != null ? cnoP : env.newMQCNO();
					JmqiConnectOptions jco = jmqiConnectOpts != null ? jmqiConnectOpts : sysenv.newJmqiConnectOptions();
					string qmName = name == null ? "" : name;
					com.ibm.mq.exits.MQCD mqcd = cno.getClientConn();
					if (mqcd == null)
					{
						throw failure(fid, 2058, 1);
					}
					session = connectionFactory.getSession(tls, cno, cno.getSecurityParms(), mqcd, cno.getSslConfig(), qmName, jco.getFlags(), jco.getSslSocketFactory(), jco.getCrlCertStores(), jco.getUserIdentifier(), jco.getPassword(), jco.getSecurityExit(), jco.getSecurityExitUserData(), jco.getSendExits(), jco.getSendExitsUserData(), jco.getReceiveExits(), jco.getReceiveExitsUserData(), jco.getExitClassPath(), jco.getQueueManagerCCSID(), jco.getFapLevel());
					session.setOriginalQueueManagerName(qmName);

					bool swap = session.isSwap();
					JmqiCodepage cp = session.getCp();
					RfpMQAPI request = newRequest(session, 129, 0, out int offset);
					RfpMQCONN conn = (RfpMQCONN)session.getRfp(4, request, offset);
					conn.setQMgrName(qmName, cp, jmqiTls);
					string applName = jco.getApplicationName();
					conn.setApplName(applName == null ? "" : applName, cp, jmqiTls);
					conn.setApplType(28, swap);
					conn.setAcctToken(new byte[32]);
					conn.setOptions(cno.getOptions(), swap);
					conn.setXOptions(0, swap);
					RfpFAPMQCNO fapcno = (RfpFAPMQCNO)session.getRfp(8, request, offset + RfpMQCONN.SIZE_TO_FAPMQCNO);
					fapcno.initEyecatcher();
					fapcno.setVersion(RfpFAPMQCNO.rfpFAPMQCNO_CURRENT_VERSION, swap);
					byte[] connTag = cno.getConnTag();
					fapcno.setConnTag(connTag != null && connTag.Length >= 128 ? connTag : new byte[128]);
					int end = offset + RfpMQCONN.SIZE_TO_FAPMQCNO + RfpFAPMQCNO.SIZE_CURRENT;
					byte[] reconnectionId = jco.getReconnectionId();
					if (reconnectionId != null && reconnectionId.Length >= 24)
					{
						conn.setReconnectionId(reconnectionId);
						string reconnectionQmId = jco.getReconnectionQmId();
						conn.setReconnectionQmId(reconnectionQmId == null ? "" : reconnectionQmId, cp, jmqiTls);
						end += 24 + 48;
					}
					completeRequest(request, end, 0);

					string connectedName = null;
					mqiExchange(tls, session, request, 145, fid, pCompCode, pReason, (reply, replyOffset, replyEnd) =>
					{
						if (replyEnd >= replyOffset + RfpMQCONN.SIZE_FAP2)
						{
							RfpMQCONN replyConn = (RfpMQCONN)session.getRfp(4, reply, replyOffset);
							connectedName = replyConn.getQMgrName(cp, jmqiTls);
						}
						if (pCompCode.x != com.ibm.mq.constants.MQConstants.MQCC_FAILED && replyEnd >= replyOffset + RfpMQCONN.SIZE_TO_FAPMQCNO + RfpFAPMQCNO.SIZE_CURRENT)
						{
							RfpFAPMQCNO replyCno = (RfpFAPMQCNO)session.getRfp(8, reply, replyOffset + RfpMQCONN.SIZE_TO_FAPMQCNO);
							byte[] connectionId = new byte[24];
							replyCno.getConnectionId(connectionId);
							session.setConnectionId(connectionId);
						}
					});
					if (pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_FAILED)
					{
						session.disconnect(tls);
						session = null;
					}
					else
					{
						if (connectedName != null && connectedName.Trim().Length > 0)
						{
							qmName = connectedName.Trim();
						}
						else if (session.getRemoteQmgrName() != null)
						{
							qmName = session.getRemoteQmgrName().Trim();
						}
						RemoteHconn hconn = new RemoteHconn(env, session, qmName, cno);
						hconn.setJmqiConnectionOptions(jco);
						hconn.setApplicationName(applName);
						hconn.setShareOption(cno.getOptions() & (32 | 64 | 128));
						hconn.setParent(parentHconn as RemoteHconn);
						pHconn.setHconn(hconn);
					}
				}
				catch (JmqiException e)
				{
					failed(e, fid, pCompCode, pReason);
					if (session != null)
					{
						try
						{
							session.disconnect(tls);
						}
						catch (JmqiException e2)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, CLASS, fid, e2, 2);
							}
						}
					}
				}
				if (pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_FAILED)
				{
					pHconn.setHconn(com.ibm.mq.constants.CMQC.jmqi_MQHC_UNUSABLE_HCONN);
				}
			});
		}

		/// <summary>
		/// The MQDISC flow (segment type 130, reply 146) is the RfpMQAPI header alone; the session then
		/// leaves its connection whatever the reply, and the handle becomes unusable.
		/// </summary>
		public override void MQDISC(Phconn pHconn, Pint pCompCode, Pint pReason)
		{
			const string fid = "MQDISC(Phconn,Pint,Pint)";
			traced(fid, "RemoteFAP.MQDISC", new object[] { pHconn, pCompCode, pReason }, () =>
			{
				RemoteTls tls = getTls();
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
				pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
				RemoteHconn hconn = null;
				try
				{
					hconn = getRemoteHconn(tls, pHconn.getHconn());
					RemoteSession session = hconn.getSession();
					hconn.enterCall(tls.isDispatchThread, true);
					try
					{
						if (!session.isDisconnected())
						{
							RfpMQAPI request = newRequest(session, 130, 0, out int end);
							completeRequest(request, end, 0);
							try
							{
								mqiExchange(tls, session, request, 146, fid, pCompCode, pReason);
							}
							finally
							{
								hconn.setDisconnected();
								session.disconnect(tls);
							}
						}
					}
					finally
					{
						hconn.leaveCall(pReason.x);
					}
					pHconn.setHconn(com.ibm.mq.constants.CMQC.jmqi_MQHC_UNUSABLE_HCONN);
				}
				catch (JmqiException e)
				{
					failed(e, fid, pCompCode, pReason);
					if (hconn != null && pReason.x == 2009)
					{
						// A broken connection leaves nothing to disconnect from.
						pHconn.setHconn(com.ibm.mq.constants.CMQC.jmqi_MQHC_UNUSABLE_HCONN);
					}
				}
			});
		}

		// ------------------------------------------------------------------ open / close

		public override void MQOPEN(Hconn hconn, MQOD od, int options, Phobj pHobj, Pint pCompCode, Pint pReason)
		{
			traced("MQOPEN(Hconn,MQOD,int,Phobj,Pint,Pint)", "RemoteFAP.MQOPEN", new object[] { hconn, od, java.lang.Integer.valueOf(options), pHobj, pCompCode, pReason }, () => openInternal(hconn, od, options, null, pHobj, pCompCode, pReason));
		}

		/// <summary>
		/// spiOpen's working overload: the open of MQOPEN with the SPI options' open options; the
		/// defaults the queue manager returns (persistence, put response, read ahead) go back into the
		/// SPI options, with the property control it answers. Returns the session the call used.
		/// </summary>
		public virtual RemoteSession spiOpen(Hconn hconn, MQOD od, SpiOpenOptions options, Phobj phobj, Pint pCompCode, Pint pReason, object unused)
		{
			return traced("spiOpen(Hconn,MQOD,SpiOpenOptions,Phobj,Pint,Pint,Object)", new object[] { hconn, od, options, phobj, pCompCode, pReason }, () => openInternal(hconn, od, options.getOptions(), options, phobj, pCompCode, pReason));
		}

		/// <summary>
		/// The MQOPEN flow (segment type 131, reply 147): MQOD, the 4-byte open options and an
		/// RfpMQOPEN_PRIV (version 1). The reply carries the object handle in its RfpMQAPI header, then
		/// the MQOD with the resolved names, the options and the RfpMQOPEN_PRIV with the object's default
		/// persistence, put response type, read ahead and property control. A queue opened for input or browse on a
		/// multiplexed session gets a proxy queue, which the handle is registered with.
		/// </summary>
		private RemoteSession openInternal(Hconn hconn, MQOD od, int options, SpiOpenOptions spiOptions, Phobj pHobj, Pint pCompCode, Pint pReason)
		{
			const string fid = "openInternal(Hconn,MQOD,int,SpiOpenOptions,Phobj,Pint,Pint)";
			return onConnection(fid, hconn, true, false, pCompCode, pReason, (tls, remoteHconn, session) =>
			{
				bool swap = session.isSwap();
				JmqiCodepage cp = session.getCp();
				JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
				RfpMQAPI request = newRequest(session, 131, 0, out int offset);
				byte[] buffer = request.getRfpBuffer();
				int odStart = offset;
				// Over the channel the MQOD's strings carry only their text: the space a caller reserves for a reply (vsBufSize) is not sent, so the reader finds the options right after it.
				od.getObjectString().setRemote(true); od.getSelectionString().setRemote(true); od.getResObjectString().setRemote(true);
				offset = od.writeToBuffer(buffer, offset, 4, swap, cp, jmqiTls);
				int optionsOffset = offset;
				Int32Codec.writeI32(options, buffer, offset, swap);
				offset += 4;
				RfpMQOPEN_PRIV priv = (RfpMQOPEN_PRIV)session.getRfp(9, request, offset);
				priv.initEyecatcher();
				priv.setVersion(RfpMQOPEN_PRIV.rfpMQOPEN_PRIV_VERSION_1, swap);
				priv.setLength(RfpMQOPEN_PRIV.SIZE_V1, swap);
				priv.setDefPersistence(0, swap);
				priv.setDefPutResponseType(0, swap);
				priv.setDefReadAhead(0, swap);
				priv.setPropertyControl(spiOptions != null ? spiOptions.getPropertyControl() : 0, swap);
				offset += RfpMQOPEN_PRIV.SIZE_V1;
				completeRequest(request, offset, 0);

				RemoteProxyQueue proxyQueue = null;
				RemoteProxyQueueManager pqm = remoteHconn.getProxyQueueManager();
				if (pqm != null && (options & (1 | 2 | 4 | 8)) != 0)
				{
					proxyQueue = pqm.createProxyQueue(tls);
				}
				int handle = 0;
				int defPersistence = 0;
				int defPutResponse = 1;
				int defReadAhead = 0;
				int propertyControl = spiOptions != null ? spiOptions.getPropertyControl() : 0;
				mqiExchange(tls, session, request, 147, fid, pCompCode, pReason, (reply, replyOffset, replyEnd) =>
				{
					handle = reply.getHandle(swap);
					if (pCompCode.x != com.ibm.mq.constants.MQConstants.MQCC_FAILED && replyEnd >= replyOffset + (optionsOffset - odStart) + 4)
					{
						int afterOd = od.readFromBuffer(reply.getRfpBuffer(), replyOffset, 4, swap, cp, jmqiTls);
						int replyPriv = afterOd + 4;
						if (replyEnd >= replyPriv + RfpMQOPEN_PRIV.SIZE_V1)
						{
							RfpMQOPEN_PRIV rpriv = (RfpMQOPEN_PRIV)session.getRfp(9, reply, replyPriv);
							defPersistence = rpriv.getDefPersistence(swap);
							defPutResponse = rpriv.getDefPutResponseType(swap);
							defReadAhead = rpriv.getDefReadAhead(swap);
							propertyControl = rpriv.getPropertyControl(swap);
						}
					}
				});
				if (pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_FAILED)
				{
					pHobj.setHobj(com.ibm.mq.constants.CMQC.jmqi_MQHO_UNUSABLE_HOBJ);
				}
				else
				{
					RemoteHobj remoteHobj = new RemoteHobj(env, handle, proxyQueue, od.getObjectName(), od.getObjectType(), options, defPersistence, defPutResponse, defReadAhead, od);
					if (proxyQueue != null)
					{
						pqm.setIdentifier(tls, proxyQueue, remoteHobj);
					}
					if (spiOptions != null)
					{
						spiOptions.setDefPersistence(defPersistence);
						spiOptions.setDefPutResponseType(defPutResponse);
						spiOptions.setDefReadAhead(defReadAhead);
						spiOptions.setPropertyControl(propertyControl);
					}
					remoteHconn.addHobj(remoteHobj);
					pHobj.setHobj(remoteHobj);
				}
			});
		}

		/// <summary>
		/// A handle with a proxy queue closes through it; any other handle sends the MQCLOSE flow
		/// (segment type 132, reply 148): RfpMQCLOSE (the close options) after the RfpMQAPI header that
		/// names the handle. On success the handle becomes unusable.
		/// </summary>
		public override void MQCLOSE(Hconn hconn, Phobj pHobj, int options, Pint pCompCode, Pint pReason)
		{
			const string fid = "MQCLOSE(Hconn,Phobj,int,Pint,Pint)";
			traced(fid, "RemoteFAP.MQCLOSE", new object[] { hconn, pHobj, java.lang.Integer.valueOf(options), pCompCode, pReason }, () =>
			{
				RemoteHobj hobj = null;
				onConnection(fid, hconn, true, true, pCompCode, pReason, (tls, remoteHconn, session) =>
				{
					RemoteProxyQueue pq = hobj.getProxyQueue();
					if (pq != null)
					{
						pq.proxyMQCLOSE(tls, options, pCompCode, pReason);
					}
					else
					{
						RfpMQAPI request = newRequest(session, 132, hobj.getIntegerHandle(), out int offset);
						RfpMQCLOSE close = (RfpMQCLOSE)session.getRfp(5, request, offset);
						close.setOptions(options, session.isSwap());
						completeRequest(request, offset + RfpMQCLOSE.SIZE, 0);
						mqiExchange(tls, session, request, 148, fid, pCompCode, pReason);
					}
				}, () =>
				{
					hobj = pHobj.getHobj() as RemoteHobj;
					if (hobj == null)
					{
						throw failure(fid, 2019, 1);
					}
				}, (tls, remoteHconn, session) =>
				{
					// A quiescing close that leaves messages to consume (2458) keeps the handle open.
					if (pCompCode.x != com.ibm.mq.constants.MQConstants.MQCC_FAILED && pReason.x != 2458)
					{
						remoteHconn.removeHobj(hobj);
						pHobj.setHobj(com.ibm.mq.constants.CMQC.jmqi_MQHO_UNUSABLE_HOBJ);
					}
				});
			});
		}

		// ------------------------------------------------------------------ put / get

		/// <summary>
		/// The put flows: MQPUT (segment type 134, reply 150) names the handle in its RfpMQAPI header and
		/// carries MQMD, MQPMO, the 4-byte data length, an RfpMPH when properties (triplets) come with the
		/// message, and the data; MQPUT1 (135, reply 151) has the MQOD first. The data goes as the flow's
		/// user data (one buffer, or the buffers given). The reply has the same structures (MQOD for put1,
		/// MQMD with the message id set, MQPMO) and updates the caller's. Returns the session used.
		/// </summary>
		public virtual RemoteSession jmqiPutMessageWithProps(Hconn hconn, Hobj hobj, MQOD od, MQMD md, MQPMO pmo, int bufferLength, ByteBuffer buffer, ByteBuffer[] buffers, int numBuffers, Triplet[] triplets, int callType, Pint pCompCode, Pint pReason)
		{
			const string fid = "jmqiPutMessageWithProps(Hconn,Hobj,MQOD,MQMD,MQPMO,int,ByteBuffer,ByteBuffer[],int,Triplet[],int,Pint,Pint)";
			return traced(fid, new object[] { hconn, hobj, od, md, pmo, java.lang.Integer.valueOf(bufferLength), buffer, buffers, java.lang.Integer.valueOf(numBuffers), triplets, java.lang.Integer.valueOf(callType), pCompCode, pReason }, () => onConnection(fid, hconn, true, false, pCompCode, pReason, (tls, remoteHconn, session) =>
			{
				bool swap = session.isSwap();
				JmqiCodepage cp = session.getCp();
				JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
				bool put1 = callType == 135;
				RfpMQAPI request = newRequest(session, put1 ? 135 : 134, put1 ? 0 : handleOf(hobj), out int offset);
				byte[] rfpBuffer = request.getRfpBuffer();
				if (put1)
				{
					od.getObjectString().setRemote(true); od.getSelectionString().setRemote(true); od.getResObjectString().setRemote(true);
					offset = od.writeToBuffer(rfpBuffer, offset, 4, swap, cp, jmqiTls);
				}
				offset = md.writeToBuffer(rfpBuffer, offset, 4, swap, cp, jmqiTls);
				offset = pmo.writeToBuffer(rfpBuffer, offset, 4, swap, cp, jmqiTls);

				// The message data, as one array from the start or as the buffers given.
				int dataLength = 0;
				byte[] single = null;
				ByteBuffer[] multi = null;
				if (buffers != null && numBuffers > 0)
				{
					multi = buffers;
					for (int i = 0; i < numBuffers; i++)
					{
						dataLength += buffers[i].remaining();
					}
				}
				else if (buffer != null && bufferLength > 0)
				{
					// The data are the buffer's first bufferLength bytes, wherever its position stands.
					dataLength = bufferLength;
					if (buffer.hasArray())
					{
						single = buffer.array();
					}
					else
					{
						single = new byte[bufferLength];
						int position = buffer.position();
						buffer.position(0);
						buffer.get(single, 0, bufferLength);
						buffer.position(position);
					}
				}

				Int32Codec.writeI32(dataLength, rfpBuffer, offset, swap);
				offset += 4;
				if (triplets != null && triplets.Length > 0)
				{
					// The properties (RfpMPH: eyecatcher, version, length, the triplets) follow the
					// data length, written where they go.
					RfpMPH mph = new RfpMPH(env, rfpBuffer, offset);
					mph.setTriplets(triplets);
					offset = mph.writeToBuffer(4, swap, cp, jmqiTls);
				}
				completeRequest(request, offset, dataLength);
				if (multi != null)
				{
					request.setUserDataMulti(multi, numBuffers);
				}
				else if (single != null)
				{
					request.setUserDataSingle(single, dataLength);
				}

				mqiExchange(tls, session, request, put1 ? 151 : 150, fid, pCompCode, pReason, (reply, replyOffset, replyEnd) =>
				{
					byte[] replyBuffer = reply.getRfpBuffer();
					if (replyEnd > replyOffset)
					{
						if (put1)
						{
							replyOffset = od.readFromBuffer(replyBuffer, replyOffset, 4, swap, cp, jmqiTls);
						}
						replyOffset = md.readFromBuffer(replyBuffer, replyOffset, 4, swap, cp, jmqiTls);
						if (replyEnd > replyOffset)
						{
							pmo.readFromBuffer(replyBuffer, replyOffset, 4, swap, cp, jmqiTls);
						}
					}
				});
			}));
		}

		public override void jmqiPut1WithTriplets(Hconn hconn, MQOD od, MQMD md, MQPMO pmo, ByteBuffer[] buffers, Triplet[] triplets, Pint pCompCode, Pint pReason)
		{
			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteFAP.jmqiPut1WithTriplets");
			}
			int dataLength = (buffers != null) ? buffers.Length : 0;
			jmqiPutMessageWithProps(hconn, null, od, md, pmo, 0, null, buffers, dataLength, triplets, 135, pCompCode, pReason);
			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteFAP.jmqiPut1WithTriplets");
			}
		}

		public override void MQGET(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int bufferLength, ByteBuffer buffer, Pint pDataLength, Pint pCompCode, Pint pReason)
		{
			// The get goes through the handle's proxy queue when it has one, else as a single flow.
			traced("MQGET(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)", "RemoteFAP.MQGET", new object[] { hconn, hobj, md, gmo, java.lang.Integer.valueOf(bufferLength), buffer, pDataLength, pCompCode, pReason }, () => jmqiGetInternal(hconn, hobj, md, gmo, bufferLength, buffer, pDataLength, pCompCode, pReason));
		}

		/// <summary>
		/// The get as one exchange (segment type 133, reply 149), for handles without a proxy queue:
		/// MQMD, MQGMO and the 4-byte buffer length after the RfpMQAPI header naming the handle (the
		/// call length allows for the largest reply). The reply carries the message's MQMD, the MQGMO,
		/// the 4-byte data length and the data, which may span further segments; at most bufferLength
		/// bytes reach the buffer, pDataLength gets the message's length.
		/// </summary>
		public virtual void jmqiGetMessageWithProps(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int bufferLength, ByteBuffer buffer, Pint pDataLength, Triplet[] triplets, Pint pCompCode, Pint pReason)
		{
			const string fid = "jmqiGetMessageWithProps(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Triplet[],Pint,Pint)";
			traced(fid, null, new object[] { hconn, hobj, md, gmo, java.lang.Integer.valueOf(bufferLength), buffer, pDataLength, triplets, pCompCode, pReason }, () => onConnection(fid, hconn, false, false, pCompCode, pReason, (tls, remoteHconn, session) =>
			{
				bool swap = session.isSwap();
				JmqiCodepage cp = session.getCp();
				JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
				RfpMQAPI request = newRequest(session, 133, handleOf(hobj), out int offset);
				byte[] rfpBuffer = request.getRfpBuffer();
				offset = md.writeToBuffer(rfpBuffer, offset, 4, swap, cp, jmqiTls);
				offset = gmo.writeToBuffer(rfpBuffer, offset, 4, swap, cp, jmqiTls);
				Int32Codec.writeI32(bufferLength, rfpBuffer, offset, swap);
				offset += 4;
				completeRequest(request, offset, bufferLength);

				mqiExchange(tls, session, request, 149, fid, pCompCode, pReason, (reply, replyOffset, replyEnd) =>
				{
					byte[] replyBuffer = reply.getRfpBuffer();
					if (replyEnd > replyOffset)
					{
						replyOffset = md.readFromBuffer(replyBuffer, replyOffset, 4, swap, cp, jmqiTls);
						replyOffset = gmo.readFromBuffer(replyBuffer, replyOffset, 4, swap, cp, jmqiTls);
					}
					int dataLength = 0;
					if (replyEnd >= replyOffset + 4)
					{
						dataLength = Int32Codec.readI32(replyBuffer, replyOffset, swap);
						replyOffset += 4;
					}
					pDataLength.x = dataLength;
					if (dataLength > 0 && buffer != null && bufferLength > 0)
					{
						session.receiveSpannedMQIData(tls, reply, replyOffset - reply.getRfpOffset(), buffer, System.Math.Min(dataLength, bufferLength));
					}
				}, true);
			}));
		}

		// ------------------------------------------------------------------ inquire / set / stat

		/// <summary>
		/// MQINQ (segment type 137, reply 153) names the handle and carries RfpMQINQ (selector count,
		/// integer attribute count, character attribute length) and the selectors; the reply carries
		/// RfpMQINQ, the selectors, the integer attributes and the character attributes.
		/// </summary>
		public override void MQINQ(Hconn hconn, Hobj hobj, int selectorCount, int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, Pint pCompCode, Pint pReason)
		{
			attributes(true, hconn, hobj, selectorCount, selectors, intAttrCount, intAttrs, charAttrLength, charAttrs, pCompCode, pReason);
		}

		/// <summary>
		/// MQSET (segment type 136, reply 152) names the handle and carries RfpMQSET, the selectors, the
		/// integer attributes and the character attributes; the reply echoes them.
		/// </summary>
		public override void MQSET(Hconn hconn, Hobj hobj, int selectorCount, int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, Pint pCompCode, Pint pReason)
		{
			attributes(false, hconn, hobj, selectorCount, selectors, intAttrCount, intAttrs, charAttrLength, charAttrs, pCompCode, pReason);
		}

		private void attributes(bool inquire, Hconn hconn, Hobj hobj, int selectorCount, int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, Pint pCompCode, Pint pReason)
		{
			string fid = inquire ? "MQINQ(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)" : "MQSET(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)";
			traced(fid, inquire ? "RemoteFAP.MQINQ" : "RemoteFAP.MQSET", new object[] { hconn, hobj, java.lang.Integer.valueOf(selectorCount), selectors, java.lang.Integer.valueOf(intAttrCount), intAttrs, java.lang.Integer.valueOf(charAttrLength), charAttrs, pCompCode, pReason }, () => onConnection(fid, hconn, true, true, pCompCode, pReason, (tls, remoteHconn, session) =>
			{
				bool swap = session.isSwap();
				RfpMQAPI request = newRequest(session, inquire ? 137 : 136, handleOf(hobj), out int offset);
				byte[] rfpBuffer = request.getRfpBuffer();
				if (inquire)
				{
					RfpMQINQ inq = (RfpMQINQ)session.getRfp(6, request, offset);
					inq.setSelectorCount(selectorCount, swap);
					inq.setIntAttrCount(intAttrCount, swap);
					inq.setCharAttrLength(charAttrLength, swap);
					offset += RfpMQINQ.SIZE;
				}
				else
				{
					RfpMQSET set = (RfpMQSET)session.getRfp(7, request, offset);
					set.setSelectorCount(selectorCount, swap);
					set.setIntAttrCount(intAttrCount, swap);
					set.setCharAttrLength(charAttrLength, swap);
					offset += RfpMQSET.SIZE;
				}
				for (int i = 0; i < selectorCount; i++)
				{
					Int32Codec.writeI32(selectors[i], rfpBuffer, offset, swap);
					offset += 4;
				}
				if (!inquire)
				{
					for (int i = 0; i < intAttrCount; i++)
					{
						Int32Codec.writeI32(intAttrs[i], rfpBuffer, offset, swap);
						offset += 4;
					}
					if (charAttrLength > 0)
					{
						System.Array.Copy(charAttrs, 0, rfpBuffer, offset, charAttrLength);
						offset += charAttrLength;
					}
					completeRequest(request, offset, 0);
				}
				else
				{
					completeRequest(request, offset, 4 * intAttrCount + charAttrLength);
				}
				mqiExchange(tls, session, request, inquire ? 153 : 152, fid, pCompCode, pReason, (reply, replyOffset, replyEnd) =>
				{
					if (inquire && pCompCode.x != com.ibm.mq.constants.MQConstants.MQCC_FAILED)
					{
						byte[] replyBuffer = reply.getRfpBuffer();
						replyOffset += RfpMQINQ.SIZE + 4 * selectorCount;
						for (int i = 0; i < intAttrCount && replyOffset + 4 <= replyEnd; i++)
						{
							intAttrs[i] = Int32Codec.readI32(replyBuffer, replyOffset, swap);
							replyOffset += 4;
						}
						int chars = System.Math.Min(charAttrLength, replyEnd - replyOffset);
						if (chars > 0)
						{
							System.Array.Copy(replyBuffer, replyOffset, charAttrs, 0, chars);
						}
					}
				});
			}));
		}

		/// <summary>MQCMIT (segment type 138, reply 154): the RfpMQAPI header alone.</summary>
		public override void MQCMIT(Hconn hconn, Pint pCompCode, Pint pReason)
		{
			syncpoint(138, "MQCMIT(Hconn,Pint,Pint)", hconn, pCompCode, pReason);
		}

		/// <summary>MQBACK (segment type 139, reply 155): the RfpMQAPI header alone.</summary>
		public override void MQBACK(Hconn hconn, Pint pCompCode, Pint pReason)
		{
			syncpoint(139, "MQBACK(Hconn,Pint,Pint)", hconn, pCompCode, pReason);
		}

		private void syncpoint(int segmentType, string fid, Hconn hconn, Pint pCompCode, Pint pReason)
		{
			traced(fid, null, new object[] { hconn, pCompCode, pReason }, () => onConnection(fid, hconn, true, true, pCompCode, pReason, (tls, remoteHconn, session) =>
			{
				RfpMQAPI request = newRequest(session, segmentType, 0, out int end);
				completeRequest(request, end, 0);
				mqiExchange(tls, session, request, segmentType + 16, fid, pCompCode, pReason);
				remoteHconn.unsetInTransaction();
				remoteHconn.unsetTransactionDoomed();
			}));
		}

		/// <summary>
		/// MQSTAT (segment type 141, reply 157): RfpMQSTAT (the status type) and the MQSTS; the reply
		/// carries them with the MQSTS filled in.
		/// </summary>
		public override void MQSTAT(Hconn hconn, int type, MQSTS stat, Pint pCompCode, Pint pReason)
		{
			const string fid = "MQSTAT(Hconn,int,MQSTS,Pint,Pint)";
			traced(fid, null, new object[] { hconn, java.lang.Integer.valueOf(type), stat, pCompCode, pReason }, () => onConnection(fid, hconn, true, true, pCompCode, pReason, (tls, remoteHconn, session) =>
			{
				bool swap = session.isSwap();
				JmqiCodepage cp = session.getCp();
				JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
				RfpMQAPI request = newRequest(session, 141, 0, out int offset);
				RfpMQSTAT rstat = (RfpMQSTAT)session.getRfp(15, request, offset);
				rstat.setType(type, swap);
				offset += RfpMQSTAT.SIZE;
				offset = stat.writeToBuffer(request.getRfpBuffer(), offset, 4, swap, cp, jmqiTls);
				completeRequest(request, offset, 0);
				mqiExchange(tls, session, request, 157, fid, pCompCode, pReason, (reply, replyOffset, replyEnd) =>
				{
					if (replyEnd > replyOffset + RfpMQSTAT.SIZE)
					{
						stat.readFromBuffer(reply.getRfpBuffer(), replyOffset + RfpMQSTAT.SIZE, 4, swap, cp, jmqiTls);
					}
				});
			}));
		}
	}
}
