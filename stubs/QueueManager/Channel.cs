// Stands in for a queue manager: the server side of one client channel (one socket), answering each
// flow in the form the project's remote transport (com.ibm.mq.jmqi.remote) reads it. Segment headers
// and flow structures are read and built with the project's own classes (RfpTSH, RfpID, RfpUID,
// RfpMQAPI, RfpMQCONN, RfpFAPMQCNO, RfpMQCLOSE, RfpMQINQ, RfpMQSET, RfpSOCKACT, RfpREQUEST_MSGS,
// RfpASYNC_MESSAGE, RfpNOTIFICATION, RfpESH, MQMD, MQOD, MQPMO, MQGMO).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.mq.jmqi.system;

namespace QueueManager
{
	public partial class Channel
	{
		private static readonly JmqiEnvironment env = JmqiFactory.getInstance(new com.ibm.mq.jmqi.samples.SampleThreadPoolFactory(), new com.ibm.mq.jmqi.samples.SamplePropertyHandler());

		// MQI values the flows carry (reason codes as the client's code tests them).
		private const int MQCC_OK = com.ibm.mq.constants.CMQC.MQCC_OK;
		private const int MQCC_FAILED = com.ibm.mq.constants.CMQC.MQCC_FAILED;
		private const int MQRC_HOBJ_ERROR = com.ibm.mq.constants.CMQC.MQRC_HOBJ_ERROR;
		private const int MQRC_NO_MSG_AVAILABLE = com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE;
		private const int MQRC_Q_MGR_NAME_ERROR = 2058;
		private const int MQRC_SELECTOR_ERROR = 2067; // Value assigned here
		private const int MQRC_UNKNOWN_OBJECT_NAME = com.ibm.mq.constants.CMQC.MQRC_UNKNOWN_OBJECT_NAME;
		private const int MQRC_UNEXPECTED_ERROR = com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR;
		private const int MQRC_FUNCTION_NOT_SUPPORTED = com.ibm.mq.constants.CMQC.MQRC_FUNCTION_NOT_SUPPORTED;
		private const int MQOT_Q = com.ibm.mq.constants.CMQC.MQOT_Q;
		private const int MQOT_Q_MGR = 5;
		private const int MQGMO_WAIT = com.ibm.mq.constants.CMQC.MQGMO_WAIT;
		private const int MQGMO_BROWSE_FIRST = com.ibm.mq.constants.CMQC.MQGMO_BROWSE_FIRST;
		private const int MQGMO_BROWSE_NEXT = com.ibm.mq.constants.CMQC.MQGMO_BROWSE_NEXT;
		private const int MQGMO_MSG_UNDER_CURSOR = com.ibm.mq.constants.CMQC.MQGMO_MSG_UNDER_CURSOR;
		private const int MQGMO_BROWSE_MSG_UNDER_CURSOR = com.ibm.mq.constants.CMQC.MQGMO_BROWSE_MSG_UNDER_CURSOR;
		private const int MQMO_MATCH_MSG_ID = com.ibm.mq.constants.CMQC.MQMO_MATCH_MSG_ID;
		private const int MQMO_MATCH_CORREL_ID = com.ibm.mq.constants.CMQC.MQMO_MATCH_CORREL_ID;
		/// <summary>Client flags 2 the stand-in switches off in the initial data: 16 XA requests, 64 SPI requests.</summary>
		private const int FLAGS2_REFUSED = RfpConst.rfpICF2_XAREQUEST | RfpConst.rfpICF2_SPIREQUEST;
		private const int MAX_SEGMENT = 4194304 + 65536;

		private readonly Store store;
		private readonly TcpClient client;
		private readonly Stream stream;
		private readonly object sendLock = new object();
		private readonly Dictionary<int, OpenObject> handles = new Dictionary<int, OpenObject>();
		private int nextHobj = 1;
		private int globalMessageIndex;
		private int idRounds;
		private int fapLevel;
		/// <summary>The largest segment the client takes (its maximum transmission size from the initial data).</summary>
		private int maxTransmissionSize;
		private bool multiplexed;
		private int ccsid = 819;
		private JmqiCodepage cp;
		private volatile bool closed;
		private readonly string peer;

		public Channel(Store store, TcpClient client)
		{
			this.store = store;
			this.client = client;
			this.stream = client.GetStream();
			this.peer = client.Client.RemoteEndPoint.ToString();
			this.cp = JmqiCodepage.getJmqiCodepage(env, ccsid);
		}

		private static JmqiTls Tls()
		{
			return ((JmqiSystemEnvironment) env).getJmqiTls(null);
		}

		private static JmqiDC DC()
		{
			return ((JmqiSystemEnvironment) env).getDC();
		}

		public void Run()
		{
			Store.Log("channel from " + peer + " opened");
			try
			{
				byte[] seg;
				while (!closed && (seg = ReadSegment()) != null)
				{
					Serve(seg);
				}
			}
			catch (Exception e)
			{
				if (!closed)
				{
					Log(e.Message);
				}
			}
			finally
			{
				Close();
			}
		}

		private void Close()
		{
			if (!closed)
			{
				closed = true;
				client.Close();
				Store.Log("channel from " + peer + " closed");
			}
		}

		/// <summary>A line of the log about this channel.</summary>
		private void Log(string what)
		{
			Store.Log("channel from " + peer + ": " + what);
		}

		/// <summary>
		/// One segment: the 8 bytes that give its type and length (eyecatcher, transmission length), then the rest;
		/// or a frame of the bindings library, whose 8 bytes are "BND " and its length (see Bindings.cs).
		/// </summary>
		private byte[] ReadSegment()
		{
			byte[] head = new byte[8];
			if (!ReadFully(head, 0, 8))
			{
				return null;
			}
			RfpTSH probe = IsBindings(head) ? null : new RfpTSH(env, head, 0);
			probe?.checkEyecatcher();
			int length = probe == null ? BitConverter.ToInt32(head, 4) : probe.getTransLength();
			if (length < (probe == null ? 8 : RfpTSH.tshHdrSize(probe.getTshType())) || length > MAX_SEGMENT)
			{
				throw new IOException("segment length " + length + " out of range");
			}
			byte[] seg = new byte[length];
			Array.Copy(head, seg, 8);
			if (!ReadFully(seg, 8, length - 8))
			{
				return null;
			}
			return seg;
		}

		private bool ReadFully(byte[] b, int off, int len)
		{
			while (len > 0)
			{
				int n = stream.Read(b, off, len);
				if (n <= 0)
				{
					return false;
				}
				off += n;
				len -= n;
			}
			return true;
		}

		private void Send(byte[] b, int len)
		{
			lock (sendLock)
			{
				if (!closed)
				{
					stream.Write(b, 0, len);
					stream.Flush();
				}
			}
		}

		private void Serve(byte[] seg)
		{
			if (IsBindings(seg))
			{
				ServeBindings(seg);
				return;
			}
			RfpTSH tsh = new RfpTSH(env, seg, 0);
			tsh.checkEyecatcher();
			int type = tsh.getSegmentType();
			if (type >= 129)
			{
				ServeApi(seg, tsh);
				return;
			}
			switch (type)
			{
			case 1:
				InitialData(seg, tsh);
				break;
			case 5:
				// Status from the client; control flag 8 closes the channel (the client's disconnect without multiplexing).
				if ((tsh.getControlFlags1() & RfpConst.rfpTCF_CLOSE_CHANNEL) != 0)
				{
					Close();
				}
				break;
			case 8:
				UserId(seg, tsh);
				break;
			case 9:
				Heartbeat(tsh);
				break;
			case 10:
				// Connection authentication data (RfpCAUT): accepted, answered by a status segment without the error flag.
				Log("security data accepted");
				SendEmpty(tsh, 5, 0);
				break;
			case 12:
				SocketAction(seg, tsh);
				break;
			case 14:
				RequestMessages(seg, tsh);
				break;
			case 15:
				// A notification from the client; one sent as an exchange (odd request id above 1) gets its reply.
				if (tsh.getTshType() == RfpTSH.TSH_TYPE_TSHM && tsh.getRequestId() > 1 && tsh.getRequestId() % 2 != 0)
				{
					byte[] reply = (byte[]) seg.Clone();
					Send(reply, reply.Length);
				}
				break;
			default:
				// A flow the stand-in does not serve: an error status (flags 2 and 8, RfpESH return code 10, segment type unknown), then the channel ends.
				Log("segment type " + type + " not served");
				SendError(tsh, 10);
				Close();
				break;
			}
		}

		/// <summary>Starts a reply header in buf as the request's header: same TSH type, encodings, CCSID, conversation.</summary>
		private static void StartHeader(RfpTSH r, RfpTSH req, int segmentType, int requestId, int flags1)
		{
			bool swap = req.getEncoding() == 2;
			int tshType = req.getTshType();
			r.initEyecatcher(tshType);
			r.clearLuwid(tshType);
			r.setSegmentType(segmentType);
			r.setEncoding(req.getEncoding());
			r.setMQEncoding(req.getMQEncoding(), swap);
			r.setControlFlags1(flags1);
			r.setControlFlags2(0);
			r.setCcsid(req.getCcsid(), swap);
			if (tshType == RfpTSH.TSH_TYPE_TSHM)
			{
				r.setConvId(req.getConvId(swap));
				r.setRequestId(requestId);
			}
		}

		/// <summary>The request id a reply carries: the request's own on a conversation (TSHM), none on a plain TSH.</summary>
		private static int ReplyId(RfpTSH req)
		{
			return req.getTshType() == RfpTSH.TSH_TYPE_TSHM ? req.getRequestId() : 0;
		}

		private void SendEmpty(RfpTSH req, int segmentType, int flags1)
		{
			int len = RfpTSH.tshHdrSize(req.getTshType());
			byte[] b = new byte[len];
			RfpTSH r = new RfpTSH(env, b, 0);
			StartHeader(r, req, segmentType, ReplyId(req), flags1);
			r.setTransLength(len);
			Send(b, len);
		}

		/// <summary>A status segment with the error and close flags and an RfpESH carrying the return code.</summary>
		private void SendError(RfpTSH req, int returnCode)
		{
			bool swap = req.getEncoding() == 2;
			int hdr = RfpTSH.tshHdrSize(req.getTshType());
			byte[] b = new byte[hdr + RfpESH.SIZE];
			RfpTSH r = new RfpTSH(env, b, 0);
			StartHeader(r, req, 5, ReplyId(req), RfpConst.rfpTCF_ERROR | RfpConst.rfpTCF_CLOSE_CHANNEL);
			r.setTransLength(b.Length);
			RfpESH esh = new RfpESH(env, b, hdr);
			esh.setErrorDataLength(RfpESH.SIZE, swap);
			esh.setReturnCode(returnCode, swap);
			Send(b, b.Length);
		}

		/// <summary>
		/// Initial data (RfpID): the client's own offer comes back as accepted, with this queue manager's name
		/// and identifier. In the first round, when the client asks for XA or SPI requests, the reply carries
		/// control flag 2 with those flags 2 cleared (and no compression), so the client drops them and sends
		/// its initial data again; that round is accepted as it stands.
		/// </summary>
		private void InitialData(byte[] seg, RfpTSH tsh)
		{
			bool swap = tsh.getEncoding() == 2;
			ccsid = tsh.getCcsid(swap);
			cp = JmqiCodepage.getJmqiCodepage(env, ccsid);
			JmqiTls tls = Tls();
			RfpID id = new RfpID(env, seg, tsh.hdrSize());
			fapLevel = id.getFapLevel();
			maxTransmissionSize = id.getMaxTransmissionSize(swap);
			byte[] reply = (byte[]) seg.Clone();
			RfpTSH r = new RfpTSH(env, reply, 0);
			r.checkEyecatcher();
			RfpID rid = new RfpID(env, reply, r.hdrSize());
			rid.setErrFlags(0);
			rid.setIDEFlags(0);
			bool negotiate = idRounds++ == 0 && fapLevel >= 3 && (id.getIDFlags2() & FLAGS2_REFUSED) != 0;
			r.setControlFlags1(negotiate ? 2 : 0);
			if (fapLevel >= 3)
			{
				rid.setIDFlags2(id.getIDFlags2() & ~FLAGS2_REFUSED);
				rid.setIDEFlags2(0);
			}
			if (fapLevel >= 4)
			{
				rid.setQueueManagerName(store.Name, cp, tls);
			}
			if (fapLevel >= 8)
			{
				rid.setErrFlags2(0);
				if (negotiate)
				{
					rid.setHdrCompList(new int[2]);
					rid.setMsgCompList(new int[16]);
					rid.setErrFlags2(RfpConst.rfpIEF2_HDRCOMPLIST | RfpConst.rfpIEF2_MSGCOMPLIST);
				}
			}
			if (fapLevel >= 9)
			{
				multiplexed = id.getConvPerSocket(swap) != 0;
			}
			if (fapLevel >= 10)
			{
				rid.setQueueManagerId(store.Identifier, cp, tls);
			}
			Log("initial data, channel '" + id.getChannelName(cp, tls).Trim() + "', FAP level " + fapLevel
				+ ", CCSID " + ccsid + (negotiate ? ", asked to drop XA/SPI requests" : ", accepted") + (multiplexed ? ", shared conversations" : ""));
			Send(reply, reply.Length);
		}

		/// <summary>User id data (RfpUID): shown; the client expects no answer (no server security exit).</summary>
		private void UserId(byte[] seg, RfpTSH tsh)
		{
			JmqiTls tls = Tls();
			RfpUID uid = new RfpUID(env, seg, tsh.hdrSize());
			string user = uid.getUserIdentifier(cp, tls).Trim();
			if (fapLevel >= 5 && tsh.getTransLength() >= tsh.hdrSize() + RfpUID.SIZE_CURRENT)
			{
				user = uid.getLongUserId(cp, tls).Trim();
			}
			Log("user id '" + user + "'");
		}

		/// <summary>A heartbeat request is answered by a heartbeat with the response meaning of control flag 1.</summary>
		private void Heartbeat(RfpTSH tsh)
		{
			bool flagMeansRequest = fapLevel >= 10 || !multiplexed;
			bool flag = (tsh.getControlFlags1() & RfpConst.rfpTCF_CONFIRM_REQUEST) != 0;
			if (flag == flagMeansRequest)
			{
				SendEmpty(tsh, 9, flagMeansRequest ? 0 : 1);
			}
		}

		/// <summary>Socket actions (RfpSOCKACT): start conversation is accepted (type 8), end conversation drops its handles.</summary>
		private void SocketAction(byte[] seg, RfpTSH tsh)
		{
			bool swap = tsh.getEncoding() == 2;
			RfpSOCKACT sa = new RfpSOCKACT(env, seg, tsh.hdrSize());
			int action = sa.getType(swap);
			if (action == 1)
			{
				// The answer goes as a TSHM on the new conversation, request id 0: the client's new session waits for it there.
				int hdr = RfpTSH.tshHdrSize(RfpTSH.TSH_TYPE_TSHM);
				byte[] reply = new byte[hdr + 20];
				RfpTSH r = new RfpTSH(env, reply, 0);
				r.initEyecatcher(RfpTSH.TSH_TYPE_TSHM);
				r.clearLuwid(RfpTSH.TSH_TYPE_TSHM);
				r.setSegmentType(12);
				r.setEncoding(tsh.getEncoding());
				r.setMQEncoding(tsh.getMQEncoding(), swap);
				r.setControlFlags1(tsh.getControlFlags1());
				r.setControlFlags2(0);
				r.setCcsid(tsh.getCcsid(), swap);
				r.setConvId(sa.getConversationId(swap));
				r.setRequestId(0);
				r.setTransLength(reply.Length);
				Array.Copy(seg, tsh.hdrSize(), reply, hdr, 20);
				RfpSOCKACT ra = new RfpSOCKACT(env, reply, hdr);
				ra.setType(8, swap);
				ra.setRequestId(0, swap);
				Log("conversation " + sa.getConversationId(swap) + " started");
				Send(reply, reply.Length);
			}
			else if (action == 2)
			{
				Log("conversation " + sa.getConversationId(swap) + " ended");
			}
		}

		/// <summary>Builds and sends an MQI reply: the header of the request with reply segment type, RfpMQAPI fields, then body.</summary>
		private void SendApiReply(RfpTSH req, int segmentType, byte[] body, int bodyLength, int compCode, int reason, int handle)
		{
			bool swap = req.getEncoding() == 2;
			int hdr = RfpTSH.tshHdrSize(req.getTshType());
			byte[] b = new byte[hdr + 16 + bodyLength];
			RfpMQAPI r = new RfpMQAPI(env, b, 0);
			StartHeader(r, req, segmentType, ReplyId(req), RfpConst.rfpTCF_FIRST | RfpConst.rfpTCF_LAST);
			r.setTransLength(b.Length);
			r.setCallLength(b.Length);
			r.setCompCode(compCode, swap);
			r.setReasonCode(reason, swap);
			r.setHandle(handle, swap);
			if (bodyLength > 0)
			{
				Array.Copy(body, 0, b, r.hdrSize(), bodyLength);
			}
			Send(b, b.Length);
		}

		/// <summary>MQI flows (segment types 129 and up): the reply is the request type plus 16.</summary>
		private void ServeApi(byte[] seg, RfpTSH tsh)
		{
			RfpMQAPI api = new RfpMQAPI(env, seg, 0);
			api.checkEyecatcher();
			int type = tsh.getSegmentType();
			int bodyOffset = api.hdrSize();
			byte[] body = new byte[Math.Max(0, seg.Length - bodyOffset)];
			Array.Copy(seg, bodyOffset, body, 0, body.Length);
			try
			{
				switch (type)
				{
				case 129:
					Connect(seg, tsh, bodyOffset, body);
					break;
				case 130:
					Disconnect(ConvId(tsh));
					SendApiReply(tsh, 146, body, body.Length, MQCC_OK, 0, 0);
					break;
				case 131:
					Open(seg, tsh, bodyOffset, body);
					break;
				case 132:
					CloseObject(seg, tsh, api, bodyOffset, body);
					break;
				case 133:
					SyncGet(seg, tsh, api, bodyOffset);
					break;
				case 134:
					Put(seg, tsh, api, bodyOffset, false);
					break;
				case 135:
					Put(seg, tsh, api, bodyOffset, true);
					break;
				case 136:
					SetAttrs(seg, tsh, api, bodyOffset, body);
					break;
				case 137:
					Inquire(seg, tsh, api, bodyOffset);
					break;
				case 141:
					// MQSTAT: RfpMQSTAT (type) and the MQSTS the client sent come back as they are.
					Status(new RfpMQSTAT(env, seg, bodyOffset).getType(tsh.getEncoding() == 2));
					SendApiReply(tsh, 157, body, body.Length, MQCC_OK, 0, api.getHandle(tsh.getEncoding() == 2));
					break;
				case 138:
				case 139:
					Syncpoint(type == 138 ? "MQCMIT" : "MQBACK");
					SendApiReply(tsh, type + 16, body, body.Length, MQCC_OK, 0, 0);
					break;
				default:
					Log("MQI flow type " + type + " not served, reason " + MQRC_FUNCTION_NOT_SUPPORTED);
					SendApiReply(tsh, type + 16, body, body.Length, MQCC_FAILED, MQRC_FUNCTION_NOT_SUPPORTED, api.getHandle(tsh.getEncoding() == 2));
					break;
				}
			}
			catch (Exception e) when (!(e is IOException))
			{
				Log("MQI flow type " + type + " failed: " + e.Message);
				SendApiReply(tsh, type + 16, body, body.Length, MQCC_FAILED, MQRC_UNEXPECTED_ERROR, 0);
			}
		}

		/// <summary>
		/// MQCONN/MQCONNX: RfpMQCONN (queue manager name, application...), then an RfpFAPMQCNO when the flow is long
		/// enough. The reply echoes them, the FAPMQCNO with a connection id and no SPI capability. A queue manager name
		/// other than this one (blank or '*' taking any) is refused with reason 2058.
		/// </summary>
		private void Connect(byte[] seg, RfpTSH tsh, int bodyOffset, byte[] body)
		{
			bool swap = tsh.getEncoding() == 2;
			JmqiTls tls = Tls();
			RfpMQCONN conn = new RfpMQCONN(env, seg, bodyOffset);
			bool ok = Accepts(conn.getQMgrName(cp, tls), "by '" + conn.getApplName(cp, tls).Trim() + "'");
			if (body.Length >= RfpMQCONN.SIZE_TO_FAPMQCNO + RfpFAPMQCNO.SIZE_CURRENT)
			{
				RfpFAPMQCNO cno = new RfpFAPMQCNO(env, body, RfpMQCONN.SIZE_TO_FAPMQCNO);
				cno.setCapabilityFlags(RfpFAPMQCNO.rfpCF_SPCAP_NOT_SUPPORTED, swap);
				cno.setConnectionId(store.NewMsgId());
			}
			SendApiReply(tsh, 145, body, body.Length, ok ? MQCC_OK : MQCC_FAILED, ok ? 0 : MQRC_Q_MGR_NAME_ERROR, 0);
		}

		/// <summary>Whether a connect to queue manager qm is accepted: this one's name, blank or '*...' (any); shown with how it came.</summary>
		private bool Accepts(string qm, string how)
		{
			qm = qm.Trim();
			bool ok = qm.Length == 0 || qm.StartsWith("*") || qm == store.Name;
			Log("MQCONN to '" + qm + "' " + how + (ok ? "" : " refused, reason " + MQRC_Q_MGR_NAME_ERROR));
			return ok;
		}

		/// <summary>MQDISC: the handles the conversation opened are closed; the others stay with their own connections.</summary>
		private void Disconnect(int convId)
		{
			Log("MQDISC");
			lock (handles)
			{
				foreach (int h in new List<int>(handles.Keys))
				{
					if (handles[h].ConvId == convId)
					{
						handles.Remove(h);
					}
				}
			}
		}

		/// <summary>MQSTAT: every put completes at once, so there is no asynchronous put status to report.</summary>
		private void Status(int type)
		{
			Log("MQSTAT type " + type);
		}

		/// <summary>Commit/backout: every put and get takes effect at once, so there is nothing to complete or undo.</summary>
		private void Syncpoint(string verb)
		{
			Log(verb + " (nothing under syncpoint)");
		}

		/// <summary>
		/// MQOPEN: MQOD, the open options, then whatever follows (RfpMQOPEN_PRIV). The reply echoes them with the
		/// MQOD's resolved names and carries the new object handle in RfpMQAPI's handle. Queues are defined by
		/// their first open; the queue manager object opens for inquire.
		/// </summary>
		private void Open(byte[] seg, RfpTSH tsh, int bodyOffset, byte[] body)
		{
			bool swap = tsh.getEncoding() == 2;
			JmqiTls tls = Tls();
			MQOD od = env.newMQOD();
			int end = ReadOD(od, seg, bodyOffset, 4, swap, tls);
			int options = end + 4 <= seg.Length ? Int32Codec.readI32(seg, end, swap) : 0;
			int hobj = OpenObject(od, options, ConvId(tsh), out int reason);
			if (reason == 0)
			{
				od.writeToBuffer(body, 0, 4, swap, cp, tls);
			}
			SendApiReply(tsh, 147, body, body.Length, reason == 0 ? MQCC_OK : MQCC_FAILED, reason, hobj);
		}

		/// <summary>
		/// Opens the object the MQOD names (a queue, defined by its first open, or the queue manager) and sets the
		/// MQOD's resolved names; returns the new handle, or 0 with the reason it failed.
		/// </summary>
		private int OpenObject(MQOD od, int options, int convId, out int reason)
		{
			int objectType = od.getObjectType();
			string name = od.getObjectName() == null ? "" : od.getObjectName().Trim();
			reason = 0;
			if (objectType == MQOT_Q_MGR)
			{
				name = store.Name;
			}
			else if (objectType != MQOT_Q)
			{
				Log("MQOPEN of object type " + objectType + " not served, reason " + MQRC_FUNCTION_NOT_SUPPORTED);
				reason = MQRC_FUNCTION_NOT_SUPPORTED;
				return 0;
			}
			else if (name.Length == 0)
			{
				reason = MQRC_UNKNOWN_OBJECT_NAME;
				return 0;
			}
			else
			{
				// A model queue with a dynamic queue name opens a new queue: the name's trailing '*' becomes a unique suffix.
				string dynamic = od.getDynamicQName() == null ? "" : od.getDynamicQName().Trim();
				if (dynamic.Length > 0 && name.Contains("MODEL"))
				{
					string suffix = Store.Hex(store.NewMsgId()).Substring(24);
					name = dynamic.EndsWith("*") ? dynamic.Substring(0, dynamic.Length - 1) + suffix : dynamic;
					name = name.Length > 48 ? name.Substring(0, 48) : name;
					od.setObjectName(name);
				}
				store.Define(name);
			}
			od.setResolvedQName(objectType == MQOT_Q ? name : "");
			od.setResolvedQMgrName(store.Name);
			int hobj;
			lock (handles)
			{
				hobj = nextHobj++;
				handles[hobj] = new OpenObject { Name = name, Type = objectType, Options = options, ConvId = convId };
			}
			Log("MQOPEN '" + name + "' options " + options + " -> handle " + hobj);
			return hobj;
		}

		/// <summary>
		/// The MQOD a request carries: MQOD.readFromBuffer reads a reply's MQOD in this object's own version and skips
		/// the version, object type and dynamic queue name, so those come from the flow first.
		/// </summary>
		private int ReadOD(MQOD od, byte[] seg, int pos, int ptrSize, bool swap, JmqiTls tls)
		{
			od.setVersion(Int32Codec.readI32(seg, pos + 4, swap));
			od.setObjectType(Int32Codec.readI32(seg, pos + 8, swap));
			od.setDynamicQName(DC().readMQField(seg, pos + 108, 48, cp, tls));
			return od.readFromBuffer(seg, pos, ptrSize, swap, cp, tls);
		}

		/// <summary>The conversation a request came on (a TSHM names it; a TSH is the channel's only one).</summary>
		private static int ConvId(RfpTSH tsh)
		{
			return tsh.getTshType() == RfpTSH.TSH_TYPE_TSHM ? tsh.getConvId(tsh.getEncoding() == 2) : 0;
		}

		private OpenObject Handle(int hobj)
		{
			lock (handles)
			{
				return handles.TryGetValue(hobj, out OpenObject o) ? o : null;
			}
		}

		/// <summary>MQCLOSE: RfpMQCLOSE after RfpMQAPI, whose handle names the object; the reply echoes it.</summary>
		private void CloseObject(byte[] seg, RfpTSH tsh, RfpMQAPI api, int bodyOffset, byte[] body)
		{
			bool swap = tsh.getEncoding() == 2;
			int hobj = api.getHandle(swap);
			bool known = CloseHandle(hobj, new RfpMQCLOSE(env, seg, bodyOffset).getOptions(swap));
			SendApiReply(tsh, 148, body, body.Length, known ? MQCC_OK : MQCC_FAILED, known ? 0 : MQRC_HOBJ_ERROR, hobj);
		}

		/// <summary>MQCLOSE of a handle; false when the handle is not open.</summary>
		private bool CloseHandle(int hobj, int options)
		{
			bool known;
			lock (handles)
			{
				known = handles.Remove(hobj);
			}
			Log("MQCLOSE handle " + hobj + " options " + options + (known ? "" : " unknown, reason " + MQRC_HOBJ_ERROR));
			return known;
		}

		/// <summary>
		/// MQPUT (handle in RfpMQAPI): MQMD, MQPMO, then the data; MQPUT1 has an MQOD first. The data follows the
		/// MQPMO, after a 4-byte length and an RfpMPH (the message properties) when the flow carries them. The reply carries MQOD (put1), MQMD (with the
		/// message id, put date and time set) and MQPMO, with the 4-byte length when the request had it.
		/// </summary>
		private void Put(byte[] seg, RfpTSH tsh, RfpMQAPI api, int bodyOffset, bool put1)
		{
			bool swap = tsh.getEncoding() == 2;
			JmqiTls tls = Tls();
			int replyType = put1 ? 151 : 150;
			int pos = bodyOffset;
			MQOD od = null;
			int hobj = api.getHandle(swap);
			if (put1)
			{
				od = env.newMQOD();
				pos = ReadOD(od, seg, pos, 4, swap, tls);
			}
			MQMD md = env.newMQMD();
			pos = md.readFromBuffer(seg, pos, 4, swap, cp, tls);
			MQPMO pmo = env.newMQPMO();
			pos = pmo.readFromBuffer(seg, pos, 4, swap, cp, tls);
			// After the MQPMO: an optional 4-byte data length and an optional RfpMPH (message properties), then the
			// data. With shared conversations the client's RemoteSession.sendTSH pads the segment to a multiple of
			// 4 after the data, so a length field may be up to 3 bytes short of what remains.
			string properties = null;
			bool lengthField = false;
			int dataLength = 0;
			if (IsMph(seg, pos, tls))
			{
				pos = ReadMph(seg, pos, swap, tls, out properties);
			}
			else if (seg.Length - pos >= 4 && IsMph(seg, pos + 4, tls))
			{
				lengthField = true;
				dataLength = Int32Codec.readI32(seg, pos, swap);
				pos = ReadMph(seg, pos + 4, swap, tls, out properties);
			}
			if (!lengthField && seg.Length - pos >= 4)
			{
				int value = Int32Codec.readI32(seg, pos, swap);
				int remaining = seg.Length - pos;
				if (value >= remaining - 7 && value <= remaining - 4)
				{
					lengthField = true;
					dataLength = value;
					pos += 4;
				}
			}
			byte[] data = new byte[lengthField ? Math.Max(0, Math.Min(dataLength, seg.Length - pos)) : seg.Length - pos];
			Array.Copy(seg, pos, data, 0, data.Length);
			int reason = PutMessage(od, hobj, md, data, properties);
			if (reason != 0)
			{
				SendApiReply(tsh, replyType, new byte[0], 0, MQCC_FAILED, reason, hobj);
				return;
			}
			byte[] body = new byte[(od == null ? 0 : od.getRequiredBufferSize(4, cp)) + md.getRequiredBufferSize(4, cp) + pmo.getRequiredBufferSize(4, cp) + 4];
			int p = 0;
			if (od != null)
			{
				p = od.writeToBuffer(body, p, 4, swap, cp, tls);
			}
			p = md.writeToBuffer(body, p, 4, swap, cp, tls);
			p = pmo.writeToBuffer(body, p, 4, swap, cp, tls);
			if (lengthField)
			{
				Int32Codec.writeI32(data.Length, body, p, swap);
				p += 4;
			}
			SendApiReply(tsh, replyType, body, p, MQCC_OK, 0, hobj);
		}

		/// <summary>
		/// Puts a message on the queue the MQOD names (MQPUT1) or the handle has open (MQPUT): its message id (when
		/// none) and put date and time are set, and the MQOD's resolved names; returns the reason it failed, or 0.
		/// </summary>
		private int PutMessage(MQOD od, int hobj, MQMD md, byte[] data, string properties)
		{
			OpenObject o = od == null ? Handle(hobj) : null;
			if (od == null && (o == null || o.Type != MQOT_Q))
			{
				return MQRC_HOBJ_ERROR;
			}
			string queue = o != null ? o.Name : od.getObjectName() == null ? "" : od.getObjectName().Trim();
			if (queue.Length == 0)
			{
				return MQRC_UNKNOWN_OBJECT_NAME;
			}
			bool noMsgId = true;
			foreach (byte x in md.getMsgId())
			{
				noMsgId &= x == 0;
			}
			if (noMsgId)
			{
				md.setMsgId(store.NewMsgId());
			}
			DateTime now = DateTime.UtcNow;
			md.setPutDate(now.ToString("yyyyMMdd"));
			md.setPutTime(now.ToString("HHmmss") + (now.Millisecond / 10).ToString("00"));
			store.Put(queue, new StoredMessage { Md = md, Data = data, Properties = properties });
			if (od != null)
			{
				od.setResolvedQName(queue);
				od.setResolvedQMgrName(store.Name);
			}
			return 0;
		}

		/// <summary>Whether an RfpMPH (message properties, eyecatcher "MPH ") starts at pos.</summary>
		private bool IsMph(byte[] seg, int pos, JmqiTls tls)
		{
			return seg.Length - pos >= 12 && DC().readMQField(seg, pos, 4, cp, tls) == "MPH ";
		}

		/// <summary>Reads the RfpMPH at pos with the project's class; its properties as text, and the position after it (its length counts its header).</summary>
		private int ReadMph(byte[] seg, int pos, bool swap, JmqiTls tls, out string properties)
		{
			RfpMPH mph = new RfpMPH(env, seg, pos);
			int length = mph.getMPHLength(4, swap, cp, tls);
			mph.readFromBuffer(4, swap, cp, tls);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			com.ibm.mq.jmqi.system.zrfp.Triplet[] triplets = mph.getTriplets();
			if (triplets != null)
			{
				foreach (com.ibm.mq.jmqi.system.zrfp.Triplet t in triplets)
				{
					for (int i = 0; i < t.size(); i++)
					{
						sb.Append(sb.Length == 0 ? "" : ", ").Append(t.getLabel()).Append('.').Append(t.getKey(i)).Append('=').Append(t.getValue(i));
					}
				}
			}
			properties = sb.ToString();
			return pos + length;
		}

		/// <summary>Whether a message matches the message and correlation ids asked for by match options; an id of
		/// zeros (none) matches any message.</summary>
		private static Func<StoredMessage, bool> Matcher(int matchOptions, byte[] msgId, byte[] correlId)
		{
			return m =>
				((matchOptions & MQMO_MATCH_MSG_ID) == 0 || msgId == null || Array.TrueForAll(msgId, b => b == 0) || Same(m.Md.getMsgId(), msgId))
				&& ((matchOptions & MQMO_MATCH_CORREL_ID) == 0 || correlId == null || Array.TrueForAll(correlId, b => b == 0) || Same(m.Md.getCorrelId(), correlId));
		}

		private static bool Same(byte[] a, byte[] b)
		{
			if (a == null || b == null || a.Length != b.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != b[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>The message a get with these options takes now (browse first/next/under cursor, get under cursor, or destructive), or null.</summary>
		private StoredMessage Take(OpenObject o, int gmoOptions, Func<StoredMessage, bool> match)
		{
			StoredMessage m;
			if ((gmoOptions & MQGMO_BROWSE_FIRST) != 0)
			{
				m = store.Find(o.Name, 0, 0, match, false);
			}
			else if ((gmoOptions & MQGMO_BROWSE_NEXT) != 0)
			{
				m = store.Find(o.Name, o.BrowseCursor, 0, match, false);
			}
			else if ((gmoOptions & MQGMO_BROWSE_MSG_UNDER_CURSOR) != 0)
			{
				return o.BrowseCursor == 0 ? null : store.Find(o.Name, 0, o.BrowseCursor, null, false);
			}
			else if ((gmoOptions & MQGMO_MSG_UNDER_CURSOR) != 0)
			{
				return o.BrowseCursor == 0 ? null : store.Find(o.Name, 0, o.BrowseCursor, null, true);
			}
			else
			{
				return store.Find(o.Name, 0, 0, match, true);
			}
			if (m != null)
			{
				o.BrowseCursor = m.Seq;
			}
			return m;
		}

		/// <summary>
		/// MQGET as one exchange (handle in RfpMQAPI): MQMD, MQGMO, then the 4-byte buffer length. The reply
		/// carries the message's MQMD, the MQGMO, the 4-byte data length and the data; 2033 when none comes
		/// within the wait interval.
		/// </summary>
		private void SyncGet(byte[] seg, RfpTSH tsh, RfpMQAPI api, int bodyOffset)
		{
			bool swap = tsh.getEncoding() == 2;
			JmqiTls tls = Tls();
			int hobj = api.getHandle(swap);
			MQMD md = env.newMQMD();
			int pos = md.readFromBuffer(seg, bodyOffset, 4, swap, cp, tls);
			MQGMO gmo = env.newMQGMO();
			pos = gmo.readFromBuffer(seg, pos, 4, swap, cp, tls);
			OpenObject o = Handle(hobj);
			if (o == null || o.Type != MQOT_Q)
			{
				SendApiReply(tsh, 149, new byte[0], 0, MQCC_FAILED, MQRC_HOBJ_ERROR, hobj);
				return;
			}
			StoredMessage m = GetMessage(o, md, gmo);
			// Without a message the reply carries the request's MQMD and no data.
			MQMD replyMd = m == null ? md : m.Md;
			byte[] data = m == null ? new byte[0] : m.Data;
			byte[] body = new byte[replyMd.getRequiredBufferSize(4, cp) + gmo.getRequiredBufferSize(4, cp) + 4 + data.Length];
			int p = replyMd.writeToBuffer(body, 0, 4, swap, cp, tls);
			p = gmo.writeToBuffer(body, p, 4, swap, cp, tls);
			Int32Codec.writeI32(data.Length, body, p, swap);
			p += 4;
			Array.Copy(data, 0, body, p, data.Length);
			SendApiReply(tsh, 149, body, p + data.Length, m == null ? MQCC_FAILED : MQCC_OK, m == null ? MQRC_NO_MSG_AVAILABLE : 0, hobj);
		}

		/// <summary>
		/// The message a get with this MQMD and MQGMO takes from the queue open as o, waiting up to the wait
		/// interval; the MQGMO's resolved queue name is set. Null when none comes.
		/// </summary>
		private StoredMessage GetMessage(OpenObject o, MQMD md, MQGMO gmo)
		{
			Func<StoredMessage, bool> match = Matcher(gmo.getMatchOptions(), md.getMsgId(), md.getCorrelId());
			int wait = (gmo.getOptions() & MQGMO_WAIT) != 0 ? gmo.getWaitInterval() : 0;
			DateTime deadline = wait < 0 ? DateTime.MaxValue : DateTime.UtcNow.AddMilliseconds(wait);
			StoredMessage m;
			while ((m = Take(o, gmo.getOptions(), match)) == null && !closed && store.Wait(deadline))
			{
			}
			if (m != null)
			{
				gmo.setResolvedQName(o.Name);
			}
			return m;
		}

		/// <summary>
		/// A request for messages (RfpREQUEST_MSGS) from the client's proxy queue. One sent as an exchange (request
		/// flag 2) is answered with a notification segment at once. A message the get options take is sent as an
		/// RfpASYNC_MESSAGE; when none is there, a thread waits for one up to the wait interval. After that the
		/// client ends the get itself with 2033.
		/// </summary>
		private void RequestMessages(byte[] seg, RfpTSH tsh)
		{
			bool swap = tsh.getEncoding() == 2;
			RfpREQUEST_MSGS rq = new RfpREQUEST_MSGS(env, seg, tsh.hdrSize());
			int hobj = rq.getHobj(swap);
			int requestFlags = rq.getRequestFlags(swap);
			int gmoOptions = rq.getGetMsgOptions(swap);
			int wait = rq.getWaitInterval(swap);
			int requested = rq.getRequestedBytes(swap);
			int selectionIndex = 0;
			Func<StoredMessage, bool> match = null;
			if ((requestFlags & 16) != 0 && tsh.getTransLength() >= tsh.hdrSize() + RfpREQUEST_MSGS.SIZE_V1_SELECTION_FIXED_PART)
			{
				selectionIndex = rq.getSelectionIndex(swap);
				int matchOptions = rq.getMatchOptions(swap);
				int at = RfpREQUEST_MSGS.SIZE_V1_SELECTION_FIXED_PART;
				byte[] msgId = null;
				byte[] correlId = null;
				if ((matchOptions & MQMO_MATCH_MSG_ID) != 0)
				{
					msgId = new byte[24];
					rq.getMsgId(msgId, at);
					at += 24;
				}
				if ((matchOptions & MQMO_MATCH_CORREL_ID) != 0)
				{
					correlId = new byte[24];
					rq.getCorrelId(correlId, at);
				}
				match = Matcher(matchOptions, msgId, correlId);
			}
			OpenObject o = Handle(hobj);
			StoredMessage m = o == null || o.Type != MQOT_Q || requested <= 0 ? null : Take(o, gmoOptions, match);
			if (m != null)
			{
				SendAsyncMessage(tsh, hobj, o, m, selectionIndex);
			}
			// The exchange's answer follows the message it takes: the client looks in its proxy queue once the answer is in.
			if ((requestFlags & 2) != 0)
			{
				int hdr = tsh.hdrSize();
				byte[] b = new byte[hdr + RfpNOTIFICATION.SIZE_V1];
				RfpTSH r = new RfpTSH(env, b, 0);
				StartHeader(r, tsh, 15, ReplyId(tsh), RfpConst.rfpTCF_FIRST | RfpConst.rfpTCF_LAST);
				r.setTransLength(b.Length);
				RfpNOTIFICATION n = new RfpNOTIFICATION(env, b, hdr);
				n.setVersion(1, swap);
				n.setHobj(hobj, swap);
				n.setNotificationCode(0, swap);
				n.setValue(0, swap);
				Send(b, b.Length);
			}
			if (m != null || o == null || o.Type != MQOT_Q || requested <= 0 || wait == 0)
			{
				return;
			}
			DateTime deadline = wait < 0 ? DateTime.MaxValue : DateTime.UtcNow.AddMilliseconds(wait);
			byte[] header = (byte[]) seg.Clone();
			Thread waiter = new Thread(() =>
			{
				try
				{
					RfpTSH req = new RfpTSH(env, header, 0);
					req.checkEyecatcher();
					StoredMessage w;
					while ((w = Take(o, gmoOptions, match)) == null && !closed && Handle(hobj) == o && store.Wait(deadline))
					{
					}
					if (w != null)
					{
						SendAsyncMessage(req, hobj, o, w, selectionIndex);
					}
				}
				catch (Exception e)
				{
					Log("waiting get ended: " + e.Message);
				}
			});
			waiter.IsBackground = true;
			waiter.Start();
		}

		/// <summary>
		/// One message to the client's proxy queue with request id 1, as RfpASYNC_MESSAGE segments no longer than the
		/// client's maximum transmission size. The first (control flag 16) has the resolved queue name (48 bytes) at
		/// 55 and the MQMD where the client's addMessage looks for it (55 + ((48 + 2) &amp; ~3) + 1), then data; each
		/// further segment carries the first 24 bytes of RfpASYNC_MESSAGE, then data; the last has control flag 32.
		/// </summary>
		private void SendAsyncMessage(RfpTSH req, int hobj, OpenObject o, StoredMessage m, int selectionIndex)
		{
			bool swap = req.getEncoding() == 2;
			JmqiTls tls = Tls();
			const int qNameLength = com.ibm.mq.constants.CMQC.MQ_Q_NAME_LENGTH;
			int mdOffset = RfpASYNC_MESSAGE.SIZE_TO_QNAME_SEG0 + ((qNameLength + 2) & ~3) + 1;
			int hdr = RfpTSH.tshHdrSize(req.getTshType());
			int mdLength = m.Md.getRequiredBufferSize(4, cp);
			int max = maxTransmissionSize > hdr + mdOffset + mdLength ? maxTransmissionSize : int.MaxValue;
			int messageIndex = ++o.MessageIndex;
			int globalIndex = Interlocked.Increment(ref globalMessageIndex);
			List<byte[]> segments = new List<byte[]>();
			int sent = 0;
			for (int index = 0; index == 0 || sent < m.Data.Length; index++)
			{
				int start = index == 0 ? hdr + mdOffset + mdLength : hdr + RfpASYNC_MESSAGE.SIZE_TO_MSG_SEG1;
				int chunk = Math.Min(m.Data.Length - sent, max - start);
				bool last = sent + chunk == m.Data.Length;
				byte[] b = new byte[start + chunk];
				RfpTSH r = new RfpTSH(env, b, 0);
				StartHeader(r, req, 13, 1, (index == 0 ? 16 : 0) | (last ? 32 : 0));
				r.setTransLength(b.Length);
				RfpASYNC_MESSAGE a = new RfpASYNC_MESSAGE(env, b, hdr);
				a.setVersion(1, swap);
				a.setHobj(hobj, swap);
				a.setMessageIndex(messageIndex, swap);
				a.setGlobalMessageIndex(globalIndex, swap);
				a.setSegmentLength(chunk, swap);
				a.setSegmentIndex(index, swap);
				a.setSelectionIndex(selectionIndex, swap);
				a.setReasonCode(0, swap);
				if (index == 0)
				{
					a.setTotalMsgLength(m.Data.Length, swap);
					a.setActualMsgLength(m.Data.Length, swap);
					byte[] token = new byte[16];
					Array.Copy(BitConverter.GetBytes(m.Seq), token, 8);
					a.setMsgToken(token);
					a.setStatus((m.Md.getMsgFlags() & 31) << 1, swap);   // segment and group flags, one bit up
					b[hdr + RfpASYNC_MESSAGE.RESOLVEDQNAMELEN_OFFSET] = qNameLength;
					DC().writeField(o.Name, b, hdr + RfpASYNC_MESSAGE.SIZE_TO_QNAME_SEG0, qNameLength, cp, tls);
					m.Md.writeToBuffer(b, hdr + mdOffset, 4, swap, cp, tls);
				}
				Array.Copy(m.Data, sent, b, start, chunk);
				sent += chunk;
				segments.Add(b);
			}
			lock (sendLock)
			{
				foreach (byte[] b in segments)
				{
					Send(b, b.Length);
				}
			}
		}

		/// <summary>The length of a character attribute the stand-in answers on inquire (0: not answered).</summary>
		private static int CharAttrLength(int selector)
		{
			switch (selector)
			{
			case 2015: // MQCA_Q_MGR_NAME
			case 2016: // MQCA_Q_NAME
			case 2032: // MQCA_Q_MGR_IDENTIFIER: Value assigned here
			case com.ibm.mq.constants.CMQC.MQCA_BASE_Q_NAME:
			case com.ibm.mq.constants.CMQC.MQCA_DEAD_LETTER_Q_NAME:
			case com.ibm.mq.constants.CMQC.MQCA_BACKOUT_REQ_Q_NAME:
				return 48;
			case 2013: // MQCA_Q_DESC
			case 2014: // MQCA_Q_MGR_DESC
				return 64;
			case 2040: // MQCA_QSG_NAME
				return 4;
			default:
				return 0;
			}
		}

		private string CharAttr(OpenObject o, int selector)
		{
			switch (selector)
			{
			case 2015:
			case 2032:
				return selector == 2015 ? store.Name : store.Identifier;
			case 2016:
			case com.ibm.mq.constants.CMQC.MQCA_BASE_Q_NAME:
				return o.Type == MQOT_Q ? o.Name : null;
			case com.ibm.mq.constants.CMQC.MQCA_DEAD_LETTER_Q_NAME:
			case com.ibm.mq.constants.CMQC.MQCA_BACKOUT_REQ_Q_NAME:
			case 2013:
			case 2014:
			case 2040:
				return "";
			default:
				return null;
			}
		}

		/// <summary>An integer attribute of the queue manager or a queue; false when the stand-in has none for the selector.</summary>
		private bool IntAttr(OpenObject o, int selector, out int value)
		{
			if (o.Type == MQOT_Q && store.GetSetAttr(o.Name, selector, out value))
			{
				return true;
			}
			switch (selector)
			{
			case 2: // MQIA_CODED_CHAR_SET_ID
				value = ccsid;
				return true;
			case com.ibm.mq.constants.CMQC.MQIA_COMMAND_LEVEL:
				value = 750;
				return true;
			case 32: // MQIA_PLATFORM: Value assigned here
				value = 3;
				return true;
			case 13: // MQIA_MAX_MSG_LENGTH
				value = (int) RfpConst.rfpMAX_MESSAGE_SIZE;
				return true;
			case 14: // MQIA_MAX_PRIORITY
				value = 9;
				return true;
			case 30: // MQIA_SYNCPOINT
				value = 1;
				return true;
			case 187: // publish/subscribe mode: neither 0 nor 1, which the connection factory takes as unsuitable
				value = 2;
				return true;
			}
			if (o.Type == MQOT_Q)
			{
				switch (selector)
				{
				case 3: // MQIA_CURRENT_Q_DEPTH
					value = store.Depth(o.Name);
					return true;
				case com.ibm.mq.constants.CMQC.MQIA_Q_TYPE: // local
				case 7: // MQIA_DEFINITION_TYPE: predefined
					value = 1;
					return true;
				case 10: // MQIA_INHIBIT_PUT: Value assigned here
				case 9: // MQIA_INHIBIT_GET: Value assigned here
				case com.ibm.mq.constants.CMQC.MQIA_BACKOUT_THRESHOLD:
				case 78: // MQIA_NPM_CLASS: normal (10 would be high)
					value = 0;
					return true;
				}
			}
			value = 0;
			return false;
		}

		/// <summary>
		/// MQINQ (handle in RfpMQAPI): RfpMQINQ (selector count, integer count, character length), then the
		/// selectors. The reply carries RfpMQINQ, the selectors, the integer attributes and the character
		/// attributes, in selector order; an attribute the stand-in does not know fails the call with 2067.
		/// </summary>
		private void Inquire(byte[] seg, RfpTSH tsh, RfpMQAPI api, int bodyOffset)
		{
			bool swap = tsh.getEncoding() == 2;
			int hobj = api.getHandle(swap);
			RfpMQINQ inq = new RfpMQINQ(env, seg, bodyOffset);
			int count = inq.getSelectorCount(swap);
			int intCount = inq.getIntAttrCount(swap);
			int charLength = inq.getCharAttrLength(swap);
			int selectorsAt = bodyOffset + RfpMQINQ.SIZE;
			int intsAt = RfpMQINQ.SIZE + 4 * count;
			int charsAt = intsAt + 4 * intCount;
			byte[] body = new byte[charsAt + charLength];
			Array.Copy(seg, bodyOffset, body, 0, Math.Min(intsAt, seg.Length - bodyOffset));
			OpenObject o = Handle(hobj);
			int reason = o == null ? MQRC_HOBJ_ERROR : InquireAttributes(o, seg, selectorsAt, count, body, intsAt, intCount, charsAt, charLength, swap, body);
			SendApiReply(tsh, 153, body, body.Length, reason == 0 ? MQCC_OK : MQCC_FAILED, reason, hobj);
		}

		/// <summary>
		/// The attributes of o that count selectors (4-byte integers at selectorsAt) ask for, in selector order: the
		/// integers (at most intCount) into ints at intsAt, the characters (at most charLength) into chars at charsAt.
		/// Returns 2067 for an attribute the stand-in does not know, else 0.
		/// </summary>
		private int InquireAttributes(OpenObject o, byte[] selectors, int selectorsAt, int count, byte[] ints, int intsAt, int intCount, int charsAt, int charLength, bool swap, byte[] chars)
		{
			int intsDone = 0;
			int charsDone = 0;
			for (int i = 0; i < count; i++)
			{
				int selector = Int32Codec.readI32(selectors, selectorsAt + 4 * i, swap);
				if (selector >= 2001 && selector <= 4000)
				{
					int len = CharAttrLength(selector);
					string value = CharAttr(o, selector);
					if (len == 0 || value == null || charsDone + len > charLength)
					{
						Log("MQINQ selector " + selector + " not served");
						return MQRC_SELECTOR_ERROR;
					}
					DC().writeField(value, chars, charsAt + charsDone, len, cp, Tls());
					charsDone += len;
				}
				else
				{
					if (intsDone >= intCount || !IntAttr(o, selector, out int value))
					{
						Log("MQINQ selector " + selector + " not served");
						return MQRC_SELECTOR_ERROR;
					}
					Int32Codec.writeI32(value, ints, intsAt + 4 * intsDone, swap);
					intsDone++;
				}
			}
			return 0;
		}

		/// <summary>
		/// MQSET (handle in RfpMQAPI): RfpMQSET, the selectors, the integer attributes, the character attributes.
		/// Integer attributes of a queue are kept (and answered on inquire); the reply echoes the request.
		/// </summary>
		private void SetAttrs(byte[] seg, RfpTSH tsh, RfpMQAPI api, int bodyOffset, byte[] body)
		{
			bool swap = tsh.getEncoding() == 2;
			int hobj = api.getHandle(swap);
			RfpMQSET set = new RfpMQSET(env, seg, bodyOffset);
			int count = set.getSelectorCount(swap);
			int intCount = set.getIntAttrCount(swap);
			OpenObject o = Handle(hobj);
			if (o == null || o.Type != MQOT_Q)
			{
				SendApiReply(tsh, 152, body, body.Length, MQCC_FAILED, MQRC_HOBJ_ERROR, hobj);
				return;
			}
			int selectorsAt = bodyOffset + RfpMQSET.SIZE;
			SetAttributes(o, seg, selectorsAt, count, seg, selectorsAt + 4 * count, intCount, swap);
			SendApiReply(tsh, 152, body, body.Length, MQCC_OK, 0, hobj);
		}

		/// <summary>Keeps the integer attributes (at most intCount, at intsAt) that count selectors (at selectorsAt) name, on the queue open as o.</summary>
		private void SetAttributes(OpenObject o, byte[] selectors, int selectorsAt, int count, byte[] values, int intsAt, int intCount, bool swap)
		{
			int ints = 0;
			for (int i = 0; i < count; i++)
			{
				int selector = Int32Codec.readI32(selectors, selectorsAt + 4 * i, swap);
				if ((selector < 2001 || selector > 4000) && ints < intCount)
				{
					int value = Int32Codec.readI32(values, intsAt + 4 * ints, swap);
					ints++;
					store.SetAttr(o.Name, selector, value);
					Log("MQSET '" + o.Name + "' attribute " + selector + " = " + value);
				}
			}
		}
	}
}
