/*
 * Builds and sends transmission segments (TSHs) for a remote connection, and runs two control
 * exchanges on it. sendUidFlow writes user-id fields into an initial data TSH and sends it. When a
 * server security exit is set, it then answers each incoming segment of type 6 until one of type 5
 * arrives. startTSHSegment, wrapSend and endTSHSegment run in that order per thread and share
 * state through RemoteTls: start decides whether data is gathered in the thread's tshBuffer (the
 * session has send exits) or sent at once, wrapSend appends or sends, and end pushes gathered
 * bytes through compression and send exits. performSecureKeyResetMpx sends a reset request and
 * waits for the receive side to report completion, and receiveAsyncTsh blocks until a queued TSH
 * or a recorded failure is present.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using java.util;
namespace com.ibm.mq.jmqi.remote.impl
{
	public abstract partial class RemoteConnection : JmqiObject
	{
		/// <summary>
		/// Sends the user id and password to the partner during connection setup. The user id comes
		/// from the connection registry, and JmqiTools.getUsername() is used when that value is
		/// null or empty. The password is used as the registry returns it. Throws JmqiException if,
		/// while a server security exit is in use, a segment other than type 5 or 6 arrives.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 54, 103, 186, 178, 136, 127, 5, 108, 102,
			108, 109, 107, 102, 103, 246, 69, 110, 111, 104,
			105, 103, 130, 142, 138, 136, 137, 139, 227, 69,
			135, 107, 219, 136, 142, 127, 19, 105, 229, 69,
			99, 197, 103, 121, 121, 114, 115, 154, 103, 178,
			168, 165, 103, 146
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		private void sendUidFlow(RemoteTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendUidFlow(RemoteTls)", new object[]
				{
					tls
				});
			}
			// The thread-local JMQI state is passed with the connection codepage to each string
			// setter below.
			JmqiTls jmqiTls = ((JmqiSystemEnvironment)this.env).getJmqiTls(tls);
			RfpTSH rfpTSH = this.allocInitialDataTsh(8);
			RfpUID.EnsureInitialized();
			// The UID structure overlays the TSH's own buffer just after its header, so the fields
			// set below are written straight into the outgoing segment.
			RfpUID rfpUID = new RfpUID(this.env, rfpTSH.getRfpBuffer(), rfpTSH.getRfpOffset() + rfpTSH.hdrSize());
			// The structure is cleared for the current fapLevel before the eyecatcher and fields
			// are written.
			rfpUID.clearUIDStructure(this.fapLevel);
			rfpUID.initEyecatcher();
			string text = this.ConnectionRegistry.getUidFlowUserId();
			string password = this.ConnectionRegistry.getUidFlowPassword();
			if (text == null || text.Length == 0)
			{
				text = JmqiTools.getUsername();
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendUidFlow(RemoteTls)", "Using the value of Java System Property user.name as the User Identifier: ", text);
				}
			}
			rfpUID.setUserIdentifier(text, this.codepage, jmqiTls);
			rfpUID.setPassword(password, this.codepage, jmqiTls);
			// Length is header size plus body. With a header of h bytes, FAP level 4 gives h + 28,
			// and FAP level 5 or higher gives h + 132. Only the longer form also carries the long
			// user id.
			int num = rfpTSH.hdrSize();
			if (this.fapLevel < 5)
			{
				num += 28;
			}
			else
			{
				rfpUID.setLongUserId(text, this.codepage, jmqiTls);
				num += 132;
			}
			rfpTSH.setTransLength(num);
			this.sendTSH(tls, rfpTSH, null);
			// The loop ends only when a segment of type 5 is received. Each type 6 segment is
			// answered and the loop waits for the next segment.
			if (this.serverSecurityExit)
			{
				int num2 = 0;
				while (num2 == 0)
				{
					RfpTSH rfpTSH2 = this.receiveTSH(null, tls, null);
					int segmentType = rfpTSH2.getSegmentType();
					// Any type other than 5 or 6 records an FFST with the segment type and control
					// flags, then fails with MQRC_UNEXPECTED_ERROR.
					if (segmentType != 5)
					{
						if (segmentType != 6)
						{
							HashMap hashMap = new HashMap();
							hashMap.put("SegmentType", java.lang.Integer.valueOf(rfpTSH2.getSegmentType()));
							hashMap.put("ControlFlags1", java.lang.Integer.valueOf(rfpTSH2.getControlFlags1()));
							hashMap.put("Description", "Unexpected flow received during negotiation");
							Trace.ffst(this, "sendUidFlow(RemoteTls)", "02", hashMap, null);
							JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendUidFlow(RemoteTls)", ex);
							}
							throw ex;
						}
						// The reply is a new type 6 initial data TSH. Its body is a single 32-bit
						// zero placed right after the TSH header, so its length is the header size
						// plus 4.
						rfpTSH = this.allocInitialDataTsh(6);
						rfpTSH.setTransLength(rfpTSH.tshHdrSize() + 4);
						JmqiDC dC = ((JmqiSystemEnvironment)this.env).getDC();
						int offset = 0;
						byte[] rfpBuffer = rfpTSH.getRfpBuffer();
						int offset2 = rfpTSH.tshHdrSize();
						// littleEndian is true on any platform whose native byte order is not
						// big-endian.
						bool littleEndian = java.nio.ByteOrder.nativeOrder() != java.nio.ByteOrder.BIG_ENDIAN;
						dC.writeI32(offset, rfpBuffer, offset2, littleEndian);
						this.sendTSH(tls, rfpTSH, null);
					}
					else
					{
						num2 = 1;
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendUidFlow(RemoteTls)");
			}
		}

		/// <summary>
		/// Acquires rcvThreadSendMutex and must be paired with releaseRcvThreadSendLock.
		/// performSecureKeyResetMpx releases this lock first and takes it again before a normal
		/// return, so it expects its caller to hold it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			171, 26, 103, 176, 139, 103, 178
		})]
		internal virtual void requestRcvThreadSendLock()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "requestRcvThreadSendLock()");
			}
			this.rcvThreadSendMutex.@lock();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "requestRcvThreadSendLock()");
			}
		}

		/// <summary>
		/// Returns the thread's tshBuffer once it is at least transLength bytes. A larger buffer
		/// left from an earlier segment is returned unchanged, old bytes included.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			168, 252, 103, 191, 4, 136, 103, 182
		})]
		private byte[] getTlsTshBuffer(RemoteTls tls, int transLength)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getTlsTshBuffer(RemoteTls,int)", new object[]
				{
					tls,
					java.lang.Integer.valueOf(transLength)
				});
			}
			this.initializeTlsTshBuffer(tls, transLength);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getTlsTshBuffer(RemoteTls,int)", tls.tshBuffer);
			}
			return tls.tshBuffer;
		}

		/// <summary>
		/// Prepares the thread state for one segment before wrapSend runs. If the session has send
		/// exits, tshBuffer is reset to offset 0 and sized for transLength, buildingTsh is set so
		/// wrapSend gathers data, and tempTSH is allocated. Without exits, tempTSH is allocated
		/// only for compressible segments, so wrapSend can compress them. Otherwise nothing changes
		/// and wrapSend sends directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			157, 105, 98, 103, byte.MaxValue, 38, 69, 107, 103, 105,
			103, 113, 98, 99, 177, 103, 178
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		private void startTSHSegment(RemoteTls tls, RemoteSession remoteSession, bool compressible, int type, int exitFlag, int transLength)
		{
			int num = compressible ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "startTSHSegment(RemoteTls,RemoteSession,boolean,int,int,int)", new object[]
				{
					tls,
					remoteSession,
					java.lang.Boolean.valueOf(num != 0),
					java.lang.Integer.valueOf(type),
					java.lang.Integer.valueOf(exitFlag),
					java.lang.Integer.valueOf(transLength)
				});
			}
			if (remoteSession != null && remoteSession.hasSendExits())
			{
				tls.tshBufferOffset = 0;
				this.initializeTlsTshBuffer(tls, transLength);
				tls.buildingTsh = true;
				tls.tempTSH = this.allocateTSH(exitFlag, type, null);
			}
			else if (num != 0)
			{
				tls.tempTSH = this.allocateTSH(exitFlag, type, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "startTSHSegment(RemoteTls,RemoteSession,boolean,int,int,int)");
			}
		}

		/// <summary>
		/// Requests a secure key reset on a multiplexed connection and blocks until completion is
		/// reported. Throws JmqiException with AMQ9213 and reason 2538 if keyResetComplete is still
		/// false when the wait ends. On that path the send lock is not taken again and keyReset
		/// stays 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			169, 32, 103, 186, 135, 139, 111, 134, 127, 5,
			109, 109, 141, 110, 135, 159, 4, 107, 103, 103,
			102, 109, 98, 110, 117, 169, 141, 242, 72, 249,
			58, 98, 103, byte.MaxValue, 0, 56, 250, 78, 104, 154,
			103, 178, 136, 111, 134, 110, 103, 176
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		private void performSecureKeyResetMpx(RemoteTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "performSecureKeyResetMpx(RemoteTls)", new object[]
				{
					tls
				});
			}
			this.heartbeatKeyResetRequired = false;
			RfpTSH rfpTSH = this.allocateTSH(1, 12, null);
			// The length is the header plus a 20-byte socket-action body. It is hardened before
			// the body fields (conversation id 0, request id 0, type 4) are filled in.
			rfpTSH.setTransLength(rfpTSH.hdrSize() + 20);
			rfpTSH.hardenTransLength();
			RfpSOCKACT.EnsureSocketActionInitialized();
			RfpSOCKACT rfpSOCKACT = new RfpSOCKACT(this.env, rfpTSH.getRfpBuffer(), rfpTSH.offset + rfpTSH.hdrSize());
			rfpSOCKACT.setConversationId(0, this.swap);
			rfpSOCKACT.setRequestId(0, this.swap);
			rfpSOCKACT.setType(4, this.swap);
			// The full fence keeps the keyReset write ahead of the keyResetComplete write and the
			// send.
			this.keyReset = 1;
			Thread.MemoryBarrier();
			this.keyResetComplete = false;
			this.send(rfpTSH.getRfpBuffer(), rfpTSH.offset, rfpTSH.hdrSize() + 20, 12, rfpTSH.getTshType());
			// The parent buffer is freed once the request is sent, and the TSH's references to it
			// are cleared so the freed storage is not reached through this TSH.
			rfpTSH.getParentBuffer().free();
			rfpTSH.setParentBuffer(null);
			rfpTSH.setRfpBuffer(null);
			// The send lock is dropped for the whole wait and taken again only after a successful
			// wait.
			this.releaseRcvThreadSendLock();
			lock (this.keyResetSemaphore)
			{
				bool flag = true;
				// The deadline is fixed once, and the remaining time is recomputed after each
				// wake-up, so interrupts do not extend the total wait. Any normal return from wait
				// ends the loop, whether from a notify or a timeout, and keyResetComplete decides
				// the result. If PAUSE_DATA_SENDS_TIME_OUT is zero or less, no wait happens at
				// all.
				long num = java.lang.System.currentTimeMillis() + PAUSE_DATA_SENDS_TIME_OUT;
				long num2 = PAUSE_DATA_SENDS_TIME_OUT;
				while (flag && num2 > 0L)
				{
					try
					{
						java.lang.Object.instancehelper_wait(this.keyResetSemaphore, num2);
						flag = false;
					}
					catch (java.lang.InterruptedException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "performSecureKeyResetMpx(RemoteTls)", ex);
						}
					}
					num2 = num - java.lang.System.currentTimeMillis();
				}
				if (!this.keyResetComplete)
				{
					JmqiException ex4 = new JmqiException(this.env, JmqiException.AMQ9213, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2538, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "performSecureKeyResetMpx(RemoteTls)", ex4);
					}
					throw ex4;
				}
			}
			// Reached only on success. The lock is taken back for the caller, and keyReset is
			// cleared behind a fence.
			this.requestRcvThreadSendLock();
			this.keyReset = 0;
			Thread.MemoryBarrier();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "performSecureKeyResetMpx(RemoteTls)");
			}
		}

		/// <summary>
		/// Sends or buffers one piece of segment data. While buildingTsh is set, the bytes are only
		/// appended to tshBuffer at tshBufferOffset, and endTSHSegment sends them later. Otherwise
		/// they are padded when multiplexing is on, compressed when compressible, and passed to
		/// send with sendSync and headerType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			157, 99, 130, 103, byte.MaxValue, 53, 69, 99, 99, 99,
			203, 139, 138, 136, 103, 223, 18, 133, 101, 136,
			108, 195, 107, 37, 232, 72, 99, 104, 113, 131,
			108, 108, 172, 171, 108, 108, 130, 132, 231, 72,
			99, 108, 108, 108, 109, 108, 130, 109, 162, 116,
			174, 103, 178
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		private void wrapSend(RemoteTls tls, bool compressible, RemoteSession remoteSession, byte[] data, int off, int len, int sendSync, int headerType)
		{
			int num = compressible ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "wrapSend(RemoteTls,boolean,RemoteSession,byte [ ],int,int,int,int)", new object[]
				{
					tls,
					java.lang.Boolean.valueOf(num != 0),
					remoteSession,
					data,
					java.lang.Integer.valueOf(off),
					java.lang.Integer.valueOf(len),
					java.lang.Integer.valueOf(sendSync),
					java.lang.Integer.valueOf(headerType)
				});
			}
			byte[] array = data;
			int num2 = off;
			int num3 = len;
			if (!tls.buildingTsh)
			{
				if (this.isMultiplexingEnabled())
				{
					// Rounds the length up to a multiple of 4. For len 13, (13 + 3) & -4 is 16, so
					// 3 zero bytes are added. For len 16 the pad is 0 and this block is skipped.
					int num4 = (num3 + 3 & -4) - num3;
					if (num4 > 0)
					{
						if (Trace.isOn)
						{
							Trace.data(this, "wrapSend(RemoteTls,boolean,RemoteSession,byte [ ],int,int,int,int)", "Writing" + num4 + " padding bytes to TSH buffer", null);
						}
						num3 += num4;
						// A larger array is allocated only when the padded length exceeds the
						// whole array's length. The old contents are copied to the same positions.
						if (num3 > array.Length)
						{
							byte[] array2 = new byte[num3];
							ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
							array = array2;
						}
						int i = num3 - num4;
						while (i < num3)
						{
							array[i] = 0;
							i++;
						}
						i = 0;
						// When no tempTSH exists, one is allocated for this send only and dropped
						// afterwards. A TSH set up by startTSHSegment is therefore kept for
						// compression and endTSHSegment.
						if (tls.tempTSH == null)
						{
							tls.tempTSH = this.allocateTSH(headerType, sendSync, null);
							i = 1;
						}
						tls.tempTSH.setRfpBuffer(array);
						tls.tempTSH.setTransLength(num3);
						tls.tempTSH.setRfpOffset(num2);
						tls.tempTSH.hardenTransLength();
						// From here the data is taken from the TSH's buffer with its hardened
						// transmission length, starting at offset 0.
						array = tls.tempTSH.getRfpBuffer();
						num3 = tls.tempTSH.getTransLength();
						num2 = 0;
						if (i != 0)
						{
							tls.tempTSH = null;
						}
					}
				}
				// Compression uses the tempTSH that startTSHSegment allocated. The returned array
				// replaces the data, and the compressed length is read back from the TSH.
				if (num != 0)
				{
					tls.tempTSH.setRfpBuffer(array);
					tls.tempTSH.setTransLength(num3);
					tls.tempTSH.setRfpOffset(num2);
					array = remoteSession.compress(tls.tempTSH);
					num3 = tls.tempTSH.getTransLength();
					num2 = 0;
				}
				this.send(array, num2, num3, sendSync, headerType);
			}
			else
			{
				ByteCodeHelper.arraycopy_primitive_1(array, num2, tls.tshBuffer, tls.tshBufferOffset, num3);
				tls.tshBufferOffset += num3;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "wrapSend(RemoteTls,boolean,RemoteSession,byte [ ],int,int,int,int)");
			}
		}

		/// <summary>
		/// Finishes a segment begun by startTSHSegment. When data was gathered, it is padded,
		/// compressed if requested, hardened and passed through the session's send exits. The
		/// buffer, offset and length the exits return are then sent. tempTSH and buildingTsh are
		/// always reset afterwards, except when an exception propagates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			157, 75, 66, 103, byte.MaxValue, 28, 70, 139, 103, 98,
			199, 139, 137, 135, 103, 191, 17, 132, 101, 136,
			108, 195, 106, 37, 232, 73, 108, 108, 140, 99,
			109, 108, 108, 108, 172, 171, byte.MaxValue, 7, 82, 229,
			48, 98, 103, 242, 69, 159, 11, 150, 103, 178, 168,
			108, 109, 140, 238, 69, 103, 103, 103, 176
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		private void endTSHSegment(RemoteTls tls, RemoteSession remoteSession, bool compressible, int sendSync, int headerType)
		{
			int num = compressible ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "endTSHSegment(RemoteTls,RemoteSession,boolean,int,int,int)", new object[]
				{
					tls,
					remoteSession,
					java.lang.Boolean.valueOf(num != 0),
					java.lang.Integer.valueOf(sendSync),
					java.lang.Integer.valueOf(headerType)
				});
			}
			if (tls.buildingTsh)
			{
				byte[] array = tls.tshBuffer;
				int num2 = tls.tshBufferOffset;
				if (this.isMultiplexingEnabled())
				{
					// Uses the same rounding as wrapSend, applied to the gathered length. For
					// example, 22 bytes become 24 with 2 zero bytes.
					int num3 = (num2 + 3 & -4) - num2;
					if (num3 > 0)
					{
						if (Trace.isOn)
						{
							Trace.data(this, "endTSHSegment(RemoteTls,RemoteSession,boolean,int,int,int)", "Writing" + num3 + " padding bytes to TSH buffer", null);
						}
						num2 += num3;
						if (num2 > array.Length)
						{
							byte[] array2 = new byte[num2];
							ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
							array = array2;
						}
						int i = num2 - num3;
						while (i < num2)
						{
							array[i] = 0;
							i++;
						}
					}
				}
				tls.tempTSH.setRfpBuffer(array);
				tls.tempTSH.setTransLength(num2);
				tls.tempTSH.setRfpOffset(0);
				if (num != 0)
				{
					// Compression may return a different array and length. Both are written back
					// to tempTSH at offset 0 before hardening.
					array = remoteSession.compress(tls.tempTSH);
					num2 = tls.tempTSH.getTransLength();
					tls.tempTSH.setRfpBuffer(array);
					tls.tempTSH.setTransLength(num2);
					tls.tempTSH.setRfpOffset(0);
				}
				tls.tempTSH.hardenTransLength();
				try
				{
					// The exits may return a different TSH, so the buffer, offset and length sent
					// below come from the returned one.
					tls.tempTSH = remoteSession.callSendExits(tls.tempTSH);
				}
				catch (JmqiException ex3)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "endTSHSegment(RemoteTls,RemoteSession,boolean,int,int,int)", ex3);
					}
					// For reasons 2538, 2059 and MQRC_SECURITY_ERROR, the session is disconnected
					// using the parent connection's remote FAP TLS, then the exception is
					// rethrown. Other reasons are rethrown without disconnecting.
					if (ex3.getReason() == 2538 || ex3.getReason() == 2059 || ex3.getReason() == com.ibm.mq.constants.CMQC.MQRC_SECURITY_ERROR)
					{
						remoteSession.disconnect(remoteSession.getParentConnection().getRemoteFap().getTls());
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "endTSHSegment(RemoteTls,RemoteSession,boolean,int,int,int)", ex3);
					}
					throw ex3;
				}
				array = tls.tempTSH.getRfpBuffer();
				int rfpOffset = tls.tempTSH.getRfpOffset();
				num2 = tls.tempTSH.getTransLength();
				this.send(array, rfpOffset, num2, sendSync, headerType);
			}
			tls.tempTSH = null;
			tls.buildingTsh = false;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "endTSHSegment(RemoteTls,RemoteSession,boolean,int,int,int)");
			}
		}

		/// <summary>
		/// Releases rcvThreadSendMutex after a matching requestRcvThreadSendLock.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			171, 43, 103, 176, 139, 103, 178
		})]
		internal virtual void releaseRcvThreadSendLock()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "releaseRcvThreadSendLock()");
			}
			this.rcvThreadSendMutex.unlock();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "releaseRcvThreadSendLock()");
			}
		}

		/// <summary>
		/// Ensures tshBuffer holds at least size bytes. A buffer that is already big enough is kept
		/// with its contents; otherwise a new buffer of exactly size bytes replaces it. For
		/// example, a 100-byte buffer is kept for size 64 but replaced for size 200.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			169, 10, 103, 191, 4, 114, 172, 103, 178
		})]
		private void initializeTlsTshBuffer(RemoteTls tls, int size)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initializeTlsTshBuffer(RemoteTls,int)", new object[]
				{
					tls,
					java.lang.Integer.valueOf(size)
				});
			}
			if (tls.tshBuffer == null || tls.tshBuffer.Length < size)
			{
				tls.tshBuffer = new byte[size];
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "initializeTlsTshBuffer(RemoteTls,int)");
			}
		}

		/// <summary>
		/// Returns the first queued TSH once one is available, or rethrows a recorded failure. A
		/// failure takes precedence over queued entries and is rethrown on every call while set. A
		/// JmqiException or Error is thrown as is, and anything else is wrapped in a
		/// RuntimeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			171, 136, 103, 176, 109, 149, 250, 73, 242, 57,
			97, 103, 241, 70, 144, 139, 109, 109, 103, 179,
			168, 109, 109, 103, 179, 200, 109, 103, 179, 232,
			69, 114, 143, 103, 146
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		private RfpTSH receiveAsyncTsh()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveAsyncTsh()");
			}
			RfpTSH rfpTSH;
			lock (this.asyncTshLock)
			{
				// The wait has no timeout, so progress depends on a notify on asyncTshLock after a
				// TSH is queued or a failure recorded. Interrupts are traced and the wait resumes.
				while (this.asyncTshQueue.isEmpty() && this.asyncFailure == null)
				{
					try
					{
						java.lang.Object.instancehelper_wait(this.asyncTshLock);
					}
					catch (java.lang.InterruptedException ex3)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveAsyncTsh()", ex3);
						}
					}
				}
				if (this.asyncFailure != null)
				{
					if (this.asyncFailure is JmqiException)
					{
						JmqiException ex4 = (JmqiException)this.asyncFailure;
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveAsyncTsh()", ex4, 1);
						}
						throw ex4;
					}
					if (this.asyncFailure is java.lang.Error)
					{
						java.lang.Error ex5 = (java.lang.Error)this.asyncFailure;
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveAsyncTsh()", ex5, 2);
						}
						throw ex5;
					}
					java.lang.RuntimeException ex6 = new java.lang.RuntimeException(this.asyncFailure);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveAsyncTsh()", ex6, 3);
					}
					throw ex6;
				}
				rfpTSH = (RfpTSH)this.asyncTshQueue.removeFirst();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "receiveAsyncTsh()", rfpTSH);
			}
			return rfpTSH;
		}

		/// <summary>
		/// Subclasses supply a text description of the remote host.
		/// </summary>
		[Modifiers(Modifiers.Abstract)]
		internal abstract string getRemoteHostDescr();
	}
}
