/*
 * Takes one asynchronously delivered message segment from the session's receive buffer and either
 * copies it straight into a waiting application's buffer, MD and GMO, or builds a
 * RemoteProxyMessage that is handed to addPhysicalMessage once it is complete. All of this runs
 * between requestMutex and releaseMutex, and status bits are changed under statusSync. Segments
 * must arrive in order: progressMsgIndex holds the expected segment index and returns to zero when
 * control flag 0x20 ends a message. When control flag 0x10 is set, the resolved queue name, MQMD
 * and optional property header are parsed first; otherwise the data starts at a fixed offset and
 * extends the message in progress. segmentFits checks the bounds of every array copy.
 */
using System;

namespace com.ibm.mq.jmqi.remote.impl
{
	public partial class RemoteProxyQueue : com.ibm.mq.jmqi.remote.util.RemoteIntHashtableEntry
	{
		/// <summary>
		/// Throws JmqiException with MQRC_UNEXPECTED_ERROR when a segment arrives out of order,
		/// when a continuation arrives with no message in progress, or when a copy would leave
		/// either array.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addMessage(com.ibm.mq.jmqi.remote.impl.RemoteTls tls, com.ibm.mq.jmqi.remote.rfp.RfpTSH tsh, com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE @async)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", new object[] { tls, tsh, @async });
			}
			RemoteSession fap = hconn.getSession();
			// Every later integer read from the async structure passes swap != 0, so its byte
			// order follows the session.
			int swap = fap.isSwap() ? 1 : 0;
			com.ibm.mq.jmqi.system.JmqiCodepage fap_cp = fap.getCp();
			com.ibm.mq.jmqi.system.JmqiTls ptls = sysenv.getJmqiTls(tls);
			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).getDC();
			requestMutex(tls);
			try
			{
				int mydProcessed = 0;
				int sourceOffset = 0;
				// index and segLen are read before any parsing; segLen may be enlarged below when
				// message properties are present.
				int index = @async.getSegmentIndex(swap != 0);
				int segLen = @async.getSegmentLength(swap != 0);
				MQMD fapProvidedMD = null;
				byte[] rfpBuffer = @async.getRfpBuffer();
				// Control flag 0x10 is the only case where the resolved name and MQMD are present;
				// without it, mydProcessed stays 0 and fapProvidedMD stays null.
				if ((tsh.getControlFlags1() & 0x10) != 0)
				{
					int resolvedQueueNameLength = @async.getResolvedQNameLen();
					sourceOffset = @async.getRfpOffset() + 55;
					if (resolvedQueueNameLength != 0)
					{
						// Names shorter than 48 bytes are read whole, as is a full 48-byte
						// name.
						if (resolvedQueueNameLength < 48)
						{
							lastResolvedQName = dc.readField(rfpBuffer, sourceOffset, resolvedQueueNameLength, fap_cp, ptls);
						}
						else
						{
							lastResolvedQName = dc.readField(rfpBuffer, sourceOffset, resolvedQueueNameLength, fap_cp, ptls);
						}
					}

					// In C# the + binds tighter than &, so this is ((len + 2) & -4) + 1. For
					// example, a length of 48 gives 50 & -4 = 48, plus 1 is 49; a length of 5
					// gives 7 & -4 = 4, plus 1 is 5.
					sourceOffset += (resolvedQueueNameLength + 2 & -4) + 1;
					fapProvidedMD = env.newMQMD();
					// The returned position minus the start offset is taken as the MD's byte size,
					// which is later stored on the message and counted in receivedBytes.
					mydProcessed = fapProvidedMD.readFromBuffer(rfpBuffer, sourceOffset, 4, swap != 0, fap_cp, ptls) - sourceOffset;
					sourceOffset += mydProcessed;
				}

				// A mismatch means a segment was lost or reordered, so the data cannot be placed
				// correctly.
				if (index != progressMsgIndex)
				{
					JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", e, 1);
					}
					throw e;
				}

				progressMsgIndex++;
				int asyncMessageStatus = @async.getStatus(swap != 0);
				int msgPropertiesLength = 0;
				// Property data counts as message data here, so the total, actual and segment
				// lengths all grow by msgPropertiesLength. For example, an MPH length of 100 with
				// a 40-byte header gives 60 bytes of properties, and a segLen of 200 becomes at
				// most 260.
				if ((asyncMessageStatus & 0x40) != 0 && (tsh.getControlFlags1() & 0x10) != 0)
				{
					com.ibm.mq.jmqi.remote.rfp.RfpMPH mph = (com.ibm.mq.jmqi.remote.rfp.RfpMPH)com.ibm.mq.jmqi.remote.rfp.RfpStructure.newRfp(env, 22, rfpBuffer, sourceOffset);
					int totalMphLength = mph.getMPHLength(4, swap != 0, fap_cp, ptls);
					int mphHeaderLength = mph.getHeaderSizeV1();
					msgPropertiesLength = totalMphLength - mphHeaderLength;
					// Only the MPH header is skipped; the property bytes stay in the data that is
					// copied.
					sourceOffset += mphHeaderLength;
					int myOverallAsyncRfpStructureLength = @async.getTotalMsgLength(swap != 0) + msgPropertiesLength;
					@async.setTotalMsgLength(myOverallAsyncRfpStructureLength, swap != 0);
					@async.setActualMsgLength(@async.getActualMsgLength(swap != 0) + msgPropertiesLength, swap != 0);
					int mySegLen = segLen;

					// Make sure we don't copy more data into our local buffer than we've actually got.
					segLen = Math.Min(mySegLen + msgPropertiesLength, rfpBuffer.Length - sourceOffset);
					@async.setSegmentLength(segLen, swap != 0);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", "rfpMS_MSG_PROPERTIES_RETURNED true. MPH length (excl. header size)", java.lang.Integer.valueOf(msgPropertiesLength));
					}
				}

				lock (statusSync)
				{
					// The direct-to-application mode is chosen only on a 0x10 segment, only when
					// bit 0x4000000 is set and 0x400 is clear, and only when the whole message
					// fits in appBufferLength. Bit 0x8000000 is not cleared in this method, so
					// later segments of the same message take the same path.
					if ((status & 0x4000000) != 0 && (status & 0x400) == 0 && (tsh.getControlFlags1() & 0x10) != 0 && @async.getTotalMsgLength(swap != 0) <= appBufferLength)
					{
						status |= 0x8000000;
					}
				}

				if ((status & 0x8000000) != 0)
				{
					int count = 0;
					if ((tsh.getControlFlags1() & 0x10) != 0)
					{
						// Saved so that the final segment can add the message size minus the
						// property length to receivedBytes.
						int overallAsyncRfpStructureLength = @async.getTotalMsgLength(swap != 0) + mydProcessed;
						firstSegmentIndicatedMessageSize = overallAsyncRfpStructureLength;
						firstSegmentCalculatedMphLength = msgPropertiesLength;
						copyMDToUserMD(appMD, fapProvidedMD);
						// If segLen is zero or negative, count stays 0 and no data is copied.
						if (segLen > 0)
						{
							count = Math.Min(appBufferLength, segLen);
						}

						if (@async.getReasonCode(swap != 0) != 0)
						{
							appCompCode.x = com.ibm.mq.constants.CMQC.MQCC_WARNING;
						}
						else
						{
							appCompCode.x = com.ibm.mq.constants.CMQC.MQCC_OK;
						}

						appReason.x = @async.getReasonCode(swap != 0);
						appDataLength.x = @async.getActualMsgLength(swap != 0);
						appGmo.setResolvedQName(lastResolvedQName);
						int gmoVersion = appGmo.getVersion();
						// The later checks override the earlier ones, so asyncMessageStatus 0x30
						// gives a group status of 'L', not 'G'.
						if (gmoVersion >= 2)
						{
							appGmo.setGroupStatus(' ');
							if ((asyncMessageStatus & 0x10) != 0)
							{
								appGmo.setGroupStatus('G');
							}

							if ((asyncMessageStatus & 0x20) != 0)
							{
								appGmo.setGroupStatus('L');
							}

							appGmo.setSegmentStatus(' ');
							if ((asyncMessageStatus & 0x4) != 0)
							{
								appGmo.setSegmentStatus('S');
							}

							if ((asyncMessageStatus & 0x8) != 0)
							{
								appGmo.setSegmentStatus('L');
							}

							appGmo.setSegmentation(' ');
							if ((asyncMessageStatus & 0x2) != 0)
							{
								appGmo.setSegmentation('A');
							}

							if (gmoVersion >= 3)
							{
								@async.getMsgToken(appGmo.getMsgToken());
								appGmo.setReturnedLength(@async.getTotalMsgLength(swap != 0));
							}
						}
					}
					else
					{
						// Continuation segments fill only the space left in appBuffer; any excess
						// beyond appBufferLength is dropped.
						int remaining = appBufferLength - appBufferUsed;
						if (remaining > 0 && segLen > 0)
						{
							count = Math.Min(remaining, segLen);
						}
						else
						{
							count = 0;
						}

						// Continuation data starts 24 bytes into the structure, unlike the 55-byte
						// header area parsed for a 0x10 segment.
						sourceOffset = @async.getRfpOffset() + 24;
					}
					// Checking first makes a bad offset or length raise JmqiException instead of
					// the ArgumentException that Array.Copy would throw.
					if (!segmentFits(rfpBuffer.Length, sourceOffset, appBuffer.Length, appBufferUsed, count))
					{
						JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", e, 4);
						}
						throw e;
					}
					Array.Copy(rfpBuffer, sourceOffset, appBuffer, appBufferUsed, count);
					appBufferUsed += count;
					// On the last segment, getters are woken only when bit 0x2 is set and 0x4 is
					// not yet set. getterEventMonitor is taken before statusSync; other code that
					// takes both locks must use the same order.
					if ((tsh.getControlFlags1() & 0x20) != 0)
					{
						receivedBytes += firstSegmentIndicatedMessageSize - firstSegmentCalculatedMphLength;
						hconn.setGlobalMessageIndex(@async.getGlobalMessageIndex(swap != 0));
						progressMsgIndex = 0;
						lastReceivedIndex = @async.getMessageIndex(swap != 0);
						if ((status & 0x2) != 0 && (status & 0x4) == 0)
						{
							lock (getterEventMonitor)
							{
								lock (statusSync)
								{
									status |= 0x4;
								}
								System.Threading.Monitor.PulseAll(getterEventMonitor);
							}
						}
					}

					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", 1);
					}
					return;
				}

				if ((tsh.getControlFlags1() & 0x10) != 0)
				{
					// The earlier check already made index equal progressMsgIndex, so a nonzero
					// value here means an earlier message was never finished.
					if (index != 0)
					{
						java.util.HashMap hashMap = new java.util.HashMap();
						hashMap.put("Description", "Segment index nonzero");
						global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", "01", hashMap, null);
						JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", e, 2);
						}
						throw e;
					}

					// The buffer is sized from the total length, which already includes any
					// property bytes added above.
					RemoteProxyMessage newMessage = allocMessage(tls, @async.getTotalMsgLength(swap != 0));
					if (!segmentFits(rfpBuffer.Length, sourceOffset, newMessage.getMsgData().Length, 0, segLen))
					{
						JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", e, 5);
						}
						throw e;
					}
					@async.getMsgToken(newMessage.getMsgToken());
					newMessage.setMsgDescByteSize(mydProcessed);
					newMessage.setMsgDesc(fapProvidedMD);
					newMessage.setMessagePropertiesLength(msgPropertiesLength);
					Array.Copy(rfpBuffer, sourceOffset, newMessage.getMsgData(), 0, segLen);
					newMessage.setActualMsgLength(@async.getActualMsgLength(swap != 0));
					newMessage.setMsgLength(@async.getTotalMsgLength(swap != 0));
					newMessage.setSelectionIndex(index);
					newMessage.setReason(@async.getReasonCode(swap != 0));
					newMessage.setStatus(@async.getStatus(swap != 0));
					newMessage.setResolvedQName(lastResolvedQName);
					// With purging on, each add stamps the time and runs checkPurge once purgeTime
					// has passed since lastCheckPurge. For example, with lastCheckPurge at 100 and
					// purgeTime 30, a message added at 130 or later triggers it.
					if (purgeTime > 0)
					{
						newMessage.setAddedTime(getTimeInSeconds());
						if (queueOldest != null && newMessage.getAddedTime() >= lastCheckPurge + purgeTime)
						{
							checkPurge(tls, newMessage.getAddedTime());
						}
					}
					else
					{
						newMessage.setAddedTime(0L);
					}

					if (newMessage.getReason() != com.ibm.mq.constants.CMQC.MQRC_NONE)
					{
						newMessage.setCompCode(com.ibm.mq.constants.CMQC.MQCC_WARNING);
					}
					else
					{
						newMessage.setCompCode(com.ibm.mq.constants.CMQC.MQCC_OK);
					}

					newMessage.setType(1);
					// Only option values 0, 0x2 and 0x1000 after masking with 0x1006 can mark the
					// message transactional; any other combination leaves it unmarked.
					if ((status & 0x10000000) == 0x10000000)
					{
						int adjGetMsgOptions = getMsgOptions & 0x1006;
						switch (adjGetMsgOptions)
						{
							case 0:
								{
									string remoteProductId = hconn.getParentConnection().getRemoteProductId();
									if (remoteProductId != null && remoteProductId.StartsWith("MQMV", StringComparison.Ordinal))
									{
										newMessage.setTransactional();
									}
									break;
								}
							case 0x2:
								newMessage.setTransactional();
								break;
							case 0x1000:
								if (newMessage.getMsgDesc().getPersistence() == 1)
								{
									newMessage.setTransactional();
								}
								break;
						}
					}

					// progressMsgOffset is where the next continuation segment will be written.
					progressMsg = newMessage;
					progressMsgOffset = segLen;
					// Async status bit 0x1 sets 0x2000, and sets 0x8000 as well when the reason is
					// neither MQRC_NONE nor MQRC_TRUNCATED_MSG_ACCEPTED. Without bit 0x1, bits
					// 0x40000000, 0x8000 and 0x2000 are cleared together.
					if ((@async.getStatus(swap != 0) & 0x1) != 0)
					{
						lock (statusSync)
						{
							status |= 0x2000;
						}

						if (newMessage.getReason() != com.ibm.mq.constants.CMQC.MQRC_NONE && newMessage.getReason() != com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED)
						{
							lock (statusSync)
							{
								status |= 0x8000;
							}
						}
					}
					else
					{
						lock (statusSync)
						{
							status &= ~0x4000A000;
						}
					}
				}
				else
				{
					if (progressMsg == null)
					{
						java.util.HashMap hashMap2 = new java.util.HashMap();
						hashMap2.put("Description", "No message in progress");
						global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", "01", hashMap2, null);
						JmqiException e2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", e2, 3);
						}
						throw e2;
					}

					// Continuation data is appended at progressMsgOffset, which advances by segLen
					// after each copy.
					sourceOffset = @async.getRfpOffset() + 24;
					if (!segmentFits(rfpBuffer.Length, sourceOffset, progressMsg.getMsgData().Length, progressMsgOffset, segLen))
					{
						JmqiException e3 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", e3, 6);
						}
						throw e3;
					}
					Array.Copy(rfpBuffer, sourceOffset, progressMsg.getMsgData(), progressMsgOffset, segLen);
					progressMsgOffset += segLen;
				}

				// The message is detached from progressMsg before addPhysicalMessage, so the next
				// 0x10 segment starts a new one. For example, a total of 1000 plus 60 property
				// bytes stored as 1060, with a 364-byte MD, counts 1060 + 364 - 60 = 1364 bytes.
				if ((tsh.getControlFlags1() & 0x20) != 0)
				{
					RemoteProxyMessage localMessage = progressMsg;
					int newlyReceivedBytes = localMessage.getMsgLength() + localMessage.getMsgDescByteSize() - localMessage.getMessagePropertiesLength();
					progressMsg = null;
					receivedBytes += newlyReceivedBytes;
					currentBytes += newlyReceivedBytes;
					progressMsgIndex = 0;
					addPhysicalMessage(tls, localMessage);
					hconn.setGlobalMessageIndex(@async.getGlobalMessageIndex(swap != 0));
					lastReceivedIndex = @async.getMessageIndex(swap != 0);
				}
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)");
				}
				// The mutex is released on every path, including the exceptions thrown above, and
				// they still reach the caller.
				releaseMutex(tls);
			}

			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addMessage(RemoteTls,RfpTSH,RfpASYNC_MESSAGE)", 2);
			}
		}

		/// <summary>
		/// Returns true when length bytes can be read at sourceOffset and written at destOffset.
		/// The sums are done in long so that a large offset plus a length cannot overflow int and
		/// wrap to a small value that passes. A length of zero fits at any offset up to the array's
		/// length.
		/// </summary>
		private static bool segmentFits(int sourceLength, int sourceOffset, int destLength, int destOffset, int length)
		{
			return length >= 0 && sourceOffset >= 0 && destOffset >= 0
				&& (long)sourceOffset + length <= sourceLength
				&& (long)destOffset + length <= destLength;
		}
	}
}
