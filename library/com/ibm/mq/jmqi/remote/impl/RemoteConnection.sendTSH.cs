/*
 * Splits one TSH flow, a header buffer plus optional user data held in a single array or in
 * several ByteBuffers, into segments no larger than roundedTransmissionSize and writes them to the
 * connection. sendTSH checks the TSH type against the multiplexing mode and takes the send locks.
 * It then cuts the data into segments, each bracketed by startTSHSegment and endTSHSegment, and
 * counts the bytes toward a secure key reset. When done it frees the TSH's parent buffer.
 * requestSendLock and releaseSendLock must be called as a pair, and sendTSH skips both on the
 * receive thread; setKeyReset and notifyKeyReset publish key-reset state to other threads.
 */
using System;

namespace com.ibm.mq.jmqi.remote.impl
{
	using global::java.lang;
	using global::java.nio;

	public abstract partial class RemoteConnection : com.ibm.mq.jmqi.JmqiObject
	{
		/// <summary>
		/// The TSH cannot be reused after this returns or throws, because the finally block frees
		/// its parent buffer and clears its RFP buffer. Its user data is also detached before any
		/// send.
		/// </summary>
		public virtual void sendTSH(RemoteTls tls, com.ibm.mq.jmqi.remote.rfp.RfpTSH tsh, RemoteSession remoteSession)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendTSH(RemoteTls,RfpTSH,RemoteSession)", new object[]{tls, tsh, remoteSession});
			// Type 0 is accepted only when multiplexing is off, and types 1 and 2 only when it is
			// on. Any other combination, or any other type, writes an FFST record and throws
			// MQRC_UNEXPECTED_ERROR before any lock is taken.
			switch (tsh.getTshType())
			{
				
				case 0: 
				{
					if (!isMultiplexingEnabled())
						break;
					java.util.HashMap m = new java.util.HashMap();
					m.put("Description", "Attempt to send TSH flow over multiplexed channel");
					com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "sendTSH(RemoteTls,RfpTSH,RemoteSession)", "01", m, null);
					JmqiException exc = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendTSH(RemoteTls,RfpTSH,RemoteSession)", exc, 1);
					throw exc;
				}
				
				case 1: 
				case 2: 
				{
					if (isMultiplexingEnabled())
						break;
					java.util.HashMap m = new java.util.HashMap();
					m.put("Description", "Attempt to send TSHC/TSHM flow over non-multiplexed channel");
					com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "sendTSH(RemoteTls,RfpTSH,RemoteSession)", "01", m, null);
					JmqiException exc = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendTSH(RemoteTls,RfpTSH,RemoteSession)", exc, 2);
					throw exc;
				}
				
				default: 
				{
					java.util.HashMap m = new java.util.HashMap();
					m.put("TSH type", Integer.valueOf(tsh.getTshType()));
					m.put("Description", "Invalid TSH type");
					com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "sendTSH(RemoteTls,RfpTSH,RemoteSession)", "01", m, null);
					JmqiException exc = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendTSH(RemoteTls,RfpTSH,RemoteSession)", exc, 3);
					throw exc;
				}
				
			}
			// The receive thread skips the send lock, and the matching release in the finally
			// block is skipped on the same condition.
			if (!tls.isReceiveThread)
				this.requestSendLock();
			int segType = tsh.getSegmentType();
			bool compress = false;
			// Compression is turned on only when there is a session, compression was negotiated,
			// and the segment type is one of the five listed. Every other type is sent
			// uncompressed.
			if (remoteSession != null && compressionRequired)
			{
				switch (segType)
				{
					
				case 129: 
				case 131: 
				case 134: 
				case 135: 
				case 133: 
					compress = true;
					break;
					
				}
			}
			// On a secure connection this second lock is also held for the whole send and is
			// released in the finally block before the send lock.
			if (isSecure())
				this.requestRcvThreadSendLock();
			byte[] userDataBuffer = tsh.getUserDataBuffer();
			int userDataLen = tsh.getUserDataLength();
			ByteBuffer[] userDataBuffers = tsh.getUserDataBuffers();
			int numUserDataBuffers = tsh.getNumUserDataBuffers();
			int bufferIdx = 0;
			byte[] rfpBuffLocal;
			int rfpCurrentBuffLength;
			int startPlace;
			int totalLength;
			// totalLength counts the user buffers still to place: 1 for a single array,
			// numUserDataBuffers for a ByteBuffer list, and 0 for none. A flow is the last one
			// once bufferIdx reaches it.
			if (userDataBuffer != null)
			{
				totalLength = 1;
				rfpBuffLocal = userDataBuffer;
				startPlace = 0;
				rfpCurrentBuffLength = userDataLen;
				tsh.setUserDataSingle(null, 0);
			}
			else if (userDataBuffers != null)
			{
				totalLength = numUserDataBuffers;
				rfpBuffLocal = userDataBuffers[0].array();
				startPlace = userDataBuffers[0].position();
				rfpCurrentBuffLength = userDataBuffers[0].remaining();
				// The per-thread scratch arrays grow to the list length but never shrink, so later
				// sends on this thread reuse them.
				if (tls.buffsForTsh.Length < userDataBuffers.Length)
				{
					tls.buffsForTsh = new byte[userDataBuffers.Length][];
					tls.lengthsForTsh = new int[userDataBuffers.Length];
					tls.skipInBuffForTsh = new int[userDataBuffers.Length];
				}
				tsh.setUserDataMulti(null, 0);
			}
			else
			{
				rfpBuffLocal = null;
				startPlace = 0;
				rfpCurrentBuffLength = 0;
				totalLength = 0;
			}
			int tshHdrSize = tsh.tshHdrSize();
			byte[] tshInitBufferLocal = tsh.getRfpBuffer();
			int tshInitRfpOffset = tsh.getRfpOffset();
			int bytesInTshBuffer = tsh.getTransLength();
			int offset = 0;
			int lastBufferUsedLimit = 0;
			int flowCount = 0;
			
			try
			{
				while (true)
				{
					// A negative value means the header buffer alone already exceeds one segment,
					// and it is flushed in full-size pieces first.
					int tshBytesAvailable = this.roundedTransmissionSize - bytesInTshBuffer;
					if (tshBytesAvailable < 0)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.data(this, "sendTSH(RemoteTls,RfpTSH,RemoteSession)", "Multiple TSH segments to send, tshBytesAvailable: " + tshBytesAvailable + ", bytesInTshBuffer: " + bytesInTshBuffer, null);
						// After negation this is the excess. For example, with a segment size of
						// 100, a 28-byte header, offset 0 and 250 bytes in the buffer, the excess
						// is 150 and each piece carries 72 data bytes. Three pieces then send
						// bytes 28 to 244, and the 6 leftover bytes move behind the header, so
						// bytesInTshBuffer becomes 34.
						tshBytesAvailable = - tshBytesAvailable;
						byte[] tshBuffer = getTlsTshBuffer(tls, roundedTransmissionSize);
						int position = tshInitRfpOffset + tshHdrSize;
						int tshBlockSize = roundedTransmissionSize - tshHdrSize;
						// Flag 16 marks only the first of these pieces, and it is cleared after
						// each send. Because flowCount is then above zero, the main loop will not
						// set 16 again.
						tsh.setControlFlags1(16);
						tsh.setTransLength(roundedTransmissionSize);
						tsh.hardenTransLength();
						while (tshBytesAvailable > 0)
						{
							Array.Copy(tshInitBufferLocal, tshInitRfpOffset, tshBuffer, 0, tshHdrSize);
							Array.Copy(tshInitBufferLocal, position, tshBuffer, tshHdrSize, tshBlockSize);
							send(tshBuffer, 0, roundedTransmissionSize, segType, tsh.getTshType());
							position = position + tshBlockSize;
							flowCount ++;
							tshBytesAvailable = tshBytesAvailable - tshBlockSize;
							tsh.setControlFlags1(0);
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								com.ibm.msg.client.commonservices.trace.Trace.data(this, "sendTSH(RemoteTls,RfpTSH,RemoteSession)", "Completed TSH send, tshBytesAvailable: " + tshBytesAvailable + " flows sent: " + flowCount, null);
						}
						// This moves the unsent tail up behind the header so that the normal path
						// below continues from it. The flags on the TSH are then cleared.
						bytesInTshBuffer = bytesInTshBuffer - position;
						Array.Copy(tshInitBufferLocal, position, tshInitBufferLocal, tshInitRfpOffset + tshHdrSize, bytesInTshBuffer);
						bytesInTshBuffer = bytesInTshBuffer + tshHdrSize;
						tsh.setControlFlags1(0);
					}
					startTSHSegment(tls, remoteSession, compress, segType, tsh.getTshType(), roundedTransmissionSize);
					int tshBytesToSend = bytesInTshBuffer;
					int buffCnt = 0;
					// This fills the room left in the current segment, first from the current
					// buffer starting at offset and then from whole following buffers.
					// lastBufferUsedLimit records where the last buffer used stopped, so that the
					// next segment resumes there.
					if (bufferIdx < totalLength)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.data(this, "sendTSH(RemoteTls,RfpTSH,RemoteSession)", "bufferIdx (" + bufferIdx + ") less than buffCnt (" + totalLength + ")", null);
						tls.lengthsForTsh[buffCnt] = global::System.Math.Min(rfpCurrentBuffLength - offset, tshBytesAvailable);
						tshBytesAvailable = tshBytesAvailable - tls.lengthsForTsh[buffCnt];
						tshBytesToSend = tshBytesToSend + tls.lengthsForTsh[buffCnt];
						tls.buffsForTsh[buffCnt] = rfpBuffLocal;
						tls.skipInBuffForTsh[buffCnt] = startPlace;
						lastBufferUsedLimit = offset + tls.lengthsForTsh[buffCnt];
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.data(this, "sendTSH(RemoteTls,RfpTSH,RemoteSession)", "Added buffer " + buffCnt + " length: " + tls.lengthsForTsh[buffCnt], null);
						buffCnt ++;
						// bufferIdx only moves past a buffer once room remains after taking all of
						// it. Reaching totalLength here is how the final segment is detected.
						while (tshBytesAvailable > 0)
						{
							bufferIdx ++;
							if (bufferIdx >= totalLength)
								break;
							rfpBuffLocal = userDataBuffers[bufferIdx].array();
							rfpCurrentBuffLength = userDataBuffers[bufferIdx].remaining();
							startPlace = userDataBuffers[bufferIdx].position();
							tls.lengthsForTsh[buffCnt] = global::System.Math.Min(rfpCurrentBuffLength, tshBytesAvailable);
							tshBytesAvailable = tshBytesAvailable - tls.lengthsForTsh[buffCnt];
							tshBytesToSend = tshBytesToSend + tls.lengthsForTsh[buffCnt];
							tls.buffsForTsh[buffCnt] = rfpBuffLocal;
							tls.skipInBuffForTsh[buffCnt] = startPlace;
							lastBufferUsedLimit = tls.lengthsForTsh[buffCnt];
							buffCnt ++;
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								com.ibm.msg.client.commonservices.trace.Trace.data(this, "sendTSH(RemoteTls,RfpTSH,RemoteSession)", "Added buffer (step 2) " + buffCnt + " length: " + tls.lengthsForTsh[buffCnt - 1], null);
						}
					}
					// Flag 16 is added on the first flow and flag 32 on the flow that carries the
					// last user byte. The combined value is written back to the TSH only on that
					// last flow; for a single-flow send both are set.
					int flowControlFlags = tsh.getControlFlags1();
					int flowNum = flowCount;
					flowCount ++;
					if (flowNum == 0)
					{
						flowControlFlags = flowControlFlags | 16;
					}
					if (bufferIdx == totalLength)
					{
						flowControlFlags = flowControlFlags | 32;
						tsh.setControlFlags1(flowControlFlags);
					}
					// Bytes are counted toward a key reset only while no reset is in progress. The
					// count is updated under sslResetCountSync, and a reset runs once the count
					// reaches secureKeyResetCount or a heartbeat has asked for one.
					if (keyReset == 0 && secureKeyResetCount > 0 && isSecure())
					{
						lock (sslResetCountSync) {
							bytesSinceKeyReset += tshBytesToSend;
						}
						if (bytesSinceKeyReset >= secureKeyResetCount || heartbeatKeyResetRequired)
						{
							if (isMultiplexingEnabled())
							{
								performSecureKeyResetMpx(tls);
							}
							else
							{
								performSecureKeyReset();
							}
						}
					}
					// The length must be set and hardened before the header bytes are copied into
					// the user buffer or sent below.
					tsh.setTransLength(tshBytesToSend);
					tsh.hardenTransLength();
					// This is a zero-copy path. When a single user buffer has at least tshHdrSize
					// spare bytes before its data and the header buffer holds only the header, the
					// header is written into that gap and both go
					// in one send. For example, with startPlace+offset = 40 and a 28-byte header,
					// the header goes at 12. The overwritten bytes are saved first and restored in
					// the finally, so the caller's buffer is left as it was even if the send
					// fails.
					if (buffCnt == 1 && startPlace + offset >= tshHdrSize && bytesInTshBuffer == tshHdrSize)
					{
						int prefixOffset = startPlace + offset - tshHdrSize;
						if (tls.tshBackupBuff == null || tls.tshBackupBuff.Length < tshHdrSize)
						{
							tls.tshBackupBuff = new byte[tshHdrSize];
						}
						Array.Copy(rfpBuffLocal, prefixOffset, tls.tshBackupBuff, 0, tshHdrSize);
						Array.Copy(tshInitBufferLocal, tshInitRfpOffset, rfpBuffLocal, prefixOffset, tshHdrSize);

						try
						{
							wrapSend(tls, compress, remoteSession, rfpBuffLocal, prefixOffset, tls.lengthsForTsh[0] + tshHdrSize, segType, tsh.getTshType());
						}
						finally
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendTSH(RemoteTls,RfpTSH,RemoteSession)", 1);
							Array.Copy(tls.tshBackupBuff, 0, rfpBuffLocal, prefixOffset, tshHdrSize);
						}
					}
					else
					{
						// Buffers up to COMMS_COPY_MAX bytes are copied after the header so that
						// they go out in one send. Copying stops at the first larger buffer, which
						// is sent in place together with all the buffers after it.
						int k = 0;
						while (k < buffCnt)
						{
							
							if (tls.lengthsForTsh[k] <= COMMS_COPY_MAX)
							{
								Array.Copy(tls.buffsForTsh[k], tls.skipInBuffForTsh[k] + offset, tshInitBufferLocal, tshInitRfpOffset + bytesInTshBuffer, tls.lengthsForTsh[k]);
								bytesInTshBuffer = bytesInTshBuffer + tls.lengthsForTsh[k];
								// offset applies only to the first buffer of a segment, the one
								// continuing from the previous segment, so it is reset after that
								// buffer is used.
								offset = 0;
								k++;
							}
							else
							{
								break;
							}
						}
						wrapSend(tls, compress, remoteSession, tshInitBufferLocal, tshInitRfpOffset, bytesInTshBuffer, segType, tsh.getTshType());
						while (k < buffCnt)
						{
							wrapSend(tls, compress, remoteSession, tls.buffsForTsh[k], tls.skipInBuffForTsh[k] + offset, tls.lengthsForTsh[k], segType, tsh.getTshType());
							offset = 0;
							k++;
						}
					}
					endTSHSegment(tls, remoteSession, compress, segType, tsh.getTshType());
					// Example with a segment size of 100, a 28-byte header and one 150-byte buffer
					// at position 0: the segments carry 72, 72 and 6 data bytes. The third segment
					// leaves room, which advances bufferIdx to 1 and ends the loop.
					if (bufferIdx == totalLength)
						break;
					// Every later segment starts with a header-only buffer and cleared flags.
					offset = lastBufferUsedLimit;
					tsh.setControlFlags1(0);
					bytesInTshBuffer = tshHdrSize;
				}
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendTSH(RemoteTls,RfpTSH,RemoteSession)", 2);
				// The locks are released in the reverse order from how they were taken, and on the
				// same conditions, whether the send succeeded or threw.
				if (isSecure())
					this.releaseRcvThreadSendLock();
				if (!tls.isReceiveThread)
					this.releaseSendLock();
				// Freeing happens even on failure, which is why the TSH must not be used again.
				tsh.getParentBuffer().free();
				tsh.setParentBuffer(null);
				tsh.setRfpBuffer(null);
			}

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "sendTSH(RemoteTls,RfpTSH,RemoteSession)");
		}
		
		public virtual int getKeyReset()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "getKeyReset()", "getter", Integer.valueOf(keyReset));
			return keyReset;
		}
		
		public virtual void notifyKeyReset()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "notifyKeyReset()");

			// Monitor.Pulse needs the lock to be held, and setting the flag inside the same lock
			// means a waiter that checks keyResetComplete cannot miss the wake-up.
			lock (keyResetSemaphore) {
				keyResetComplete = true;
				global::System.Threading.Monitor.Pulse(keyResetSemaphore);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "notifyKeyReset()");
		}
		
		public virtual void releaseSendLock()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "releaseSendLock()");
			// This must follow a matching requestSendLock on the same thread.
			this.sendMutex.unlock();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "releaseSendLock()");
		}
		
		public virtual void requestSendLock()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "requestSendLock()");
			// This blocks until sendMutex is free, so that segments from different threads are not
			// interleaved on the connection.
			this.sendMutex.@lock();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "requestSendLock()");
		}
		
		public virtual void setKeyReset(int keyReset)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnection", "setKeyReset(int)", "setter", Integer.valueOf(keyReset));
			// The barrier makes the new value visible to other threads. sendTSH counts bytes
			// toward a key reset only while this value is 0.
			this.keyReset = keyReset;
			global::System.Threading.Thread.MemoryBarrier();
		}
	}
	
}
