/*
 * Validates get-message options and selection criteria for a client-side proxy queue that buffers
 * messages received from the server, and keeps its `status` bit set consistent with them.
 * `checkGetMsgOptions` checks that the handle was opened for browse or input, decides whether
 * streaming is possible, and records the browse or destructive-get mode. Once criteria are set and
 * streaming is on, later calls must keep the same mode, immutable options and conversion target.
 * `checkSelectionCriteria` caches the match fields and, when any of them changes, restarts
 * scanning from the oldest buffered message; `matchSelection` tests a buffered message against
 * that cache, and `removeMessage` unlinks a consumed message and may ask for more. Every method
 * here except `requestMutex` and `releaseMutex` asserts that `proxyQueueLock` is held; those two
 * take and drop it, and each change to `status` in this file is made under `statusSync`.
 */
using System;

namespace com.ibm.mq.jmqi.remote.impl
{
	using com.ibm.mq.jmqi;
	using com.ibm.mq.constants;
	using com.ibm.mq.jmqi.remote.api;
	using com.ibm.mq.jmqi.remote.util;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using Arrays = java.util.Arrays;
	using java.util.concurrent.locks;

	public partial class RemoteProxyQueue : RemoteIntHashtableEntry
	{
		// Status severals boolean values that can be ORed togather to either set or interrogate the proxy queue's current status.
		private const int rpqSTOPPED = 16;

		/// <summary>
		/// Set when the latest accepted options are a browse; `checkGetMsgOptions` sets it together
		/// with clearing `rpqWAITING`, so at most one of the two is on.
		/// </summary>
		private const int rpqBRWSE = 32;

		private const int rpqCLOSING = 128;

		/// <summary>
		/// Set by `checkSelectionCriteria` once match values are cached; `checkGetMsgOptions` uses
		/// it to tell a first call from a repeat call.
		/// </summary>
		private const int rpqMATCH_SET = 512;

		private const int rpqSTREAMING = 1024;

		/// <summary>
		/// Streaming is only considered when this bit is present in `status`.
		/// </summary>
		private const int rpqNEW_SERVER_SUPPORTED_FLAGS = 16384;

		private const int rpqSUSPENDED = 32768;

		/// <summary>
		/// Marks that cached criteria, encoding or character set changed; `checkSelectionCriteria`
		/// and `checkGetMsgOptions` set it and never clear it.
		/// </summary>
		private const int rpqQSTATUS_UPDATED = 65536;

		private const int rpqWAITING = 131072;

		/// <summary>
		/// Cleared for browse or no-syncpoint gets, set for every other get.
		/// </summary>
		private const int rpqSYNCPOINT_POSSIBLE = 268435456;

		// Queue status values
		private const int qsSTREAMING = 1;

		/// <summary>
		/// `queueStatus` only gains these bits here; nothing in this file clears them.
		/// </summary>
		private const int qsNOT_STREAMING = 4;

		// Message type flag of a browsed message
		private const int rpmBROWSE_MSG = 1;

		/*****************************************************
		 *METHODS Validation
		 ******************************************************/
		public virtual void checkGetMsgOptions(RemoteTls tls, bool asyncConsumer, MQMD msgDesc, MQGMO gmo)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", new Object[]{tls, java.lang.Boolean.valueOf(asyncConsumer), msgDesc, gmo});

			// The check runs only when assertions are enabled; callers are expected to hold
			// `proxyQueueLock` (see `requestMutex`).
			if (!AssertionsDisabled && !proxyQueueLock.isHeldByCurrentThread())
				throw new java.lang.AssertionError();

			// Becomes 1 for an asynchronous consumer doing a lone browse-first, which prevents
			// streaming for this call.
			int outOfDate = 0;

			// General option validation runs before any state below is touched, so an invalid call
			// leaves the queue unchanged.
			checkGmoOptions(tls, gmo, asyncConsumer, msgDesc.getVersion());

			int newOptions = gmo.getOptions();

			// Any browse option needs the handle opened with `MQOO_BROWSE`; any other get needs
			// one of the three input open options.
			if ((newOptions & rpqGMO_BROWSE_OPTS) != 0)
			{
				if ((hobj.getOpenOptions() & CMQC.MQOO_BROWSE) == 0)
				{
					JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, CMQC.MQRC_NOT_OPEN_FOR_BROWSE, null);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", e, 1);
					throw e;
				}
			}
			else
			{
				if ((hobj.getOpenOptions() & (CMQC.MQOO_INPUT_AS_Q_DEF | CMQC.MQOO_INPUT_SHARED | CMQC.MQOO_INPUT_EXCLUSIVE)) == 0)
				{
					JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, CMQC.MQRC_NOT_OPEN_FOR_INPUT, null);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", e, 2);
					throw e;
				}
			}

			bool serverSupportedQueueStreaming = (status & rpqNEW_SERVER_SUPPORTED_FLAGS) != 0;

			// Streaming also needs none of the options in `rpqNONSTREAMING_GMO_OPTS` to be
			// present.
			bool canStream = serverSupportedQueueStreaming && (newOptions & rpqNONSTREAMING_GMO_OPTS) == 0;

			// Example: an async consumer with only `BROWSE_FIRST` gives `outOfDate` = 1; adding
			// `BROWSE_NEXT` or any mark/unmarked option keeps it 0.
			if (asyncConsumer && (newOptions & CMQC.MQGMO_BROWSE_FIRST) != 0 && ((newOptions & (CMQC.MQGMO_BROWSE_NEXT | CMQC.MQGMO_MARK_BROWSE_HANDLE | CMQC.MQGMO_MARK_BROWSE_CO_OP | CMQC.MQGMO_UNMARKED_BROWSE_MSG)) == 0))
			{
				outOfDate = 1;
			}

			if ((newOptions & rpqGMO_BROWSE_OPTS) != 0 || (newOptions & CMQC.MQGMO_NO_SYNCPOINT) != 0)
			{
				{
					lock (statusSync)
					{
						status &= ~rpqSYNCPOINT_POSSIBLE;
					}
				}
			}
			else
			{
				{
					lock (statusSync)
					{
						status |= rpqSYNCPOINT_POSSIBLE;
					}
				}
			}

			// Criteria already cached: without streaming, new options are accepted as given,
			// recording only the mode and any encoding or character set change.
			if ((status & rpqMATCH_SET) != 0)
			{
				if ((status & rpqSTREAMING) == 0)
				{
					getMsgOptions = newOptions;

					if ((newOptions & rpqGMO_BROWSE_OPTS) != 0)
					{
						{
							lock (statusSync)
							{
								status |= rpqBRWSE;
								status &= ~rpqWAITING;
							}
						}
					}
					else
					{
						{
							lock (statusSync)
							{
								status |= rpqWAITING;
								status &= ~rpqBRWSE;
							}
						}
					}

					// Raises the update flag before overwriting, so the change is visible to
					// whoever next reads `rpqQSTATUS_UPDATED`.
					if (encoding != msgDesc.getEncoding())
					{
						lock (statusSync)
						{
							status |= rpqQSTATUS_UPDATED;
						}
						encoding = msgDesc.getEncoding();
					}

					if (codedCharSetId != msgDesc.getCodedCharSetId())
					{
						lock (statusSync)
						{
							status |= rpqQSTATUS_UPDATED;
						}
						codedCharSetId = msgDesc.getCodedCharSetId();
					}
					if (Trace.isOn)
						Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", 1);

					return;
				}

				// While streaming, the call must still be streamable, keep the same browse/get
				// mode, the same immutable option bits and, with `CONVERT`, the same encoding and
				// CCSID; otherwise it fails. A non-streamable call fails with
				// `MQRC_OPTIONS_ERROR`, and every other mismatch fails with
				// `MQRC_OPTIONS_CHANGED`.
				if (!canStream)
				{
					JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, CMQC.MQRC_OPTIONS_ERROR, null);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", e, 3);
					throw e;
				}

				if ((newOptions & rpqGMO_BROWSE_OPTS) != 0)
				{
					if ((status & rpqWAITING) != 0)
					{
						JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, CMQC.MQRC_OPTIONS_CHANGED, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", e, 4);
						throw e;
					}
				}
				else
				{
					if ((status & rpqBRWSE) != 0)
					{
						JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, CMQC.MQRC_OPTIONS_CHANGED, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", e, 5);
						throw e;
					}
				}

				if ((newOptions & rpqIMMUTABLE_GMO_OPTS) != immutableGmoOpts)
				{
					JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, CMQC.MQRC_OPTIONS_CHANGED, null);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", e, 6);
					throw e;
				}

				if ((newOptions & CMQC.MQGMO_CONVERT) != 0)
				{
					if (msgDesc.getEncoding() != encoding || msgDesc.getCodedCharSetId() != codedCharSetId)
					{
						JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, CMQC.MQRC_OPTIONS_CHANGED, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", e, 7);
						throw e;
					}
				}

				// An async lone browse-first that passed the checks above turns streaming off
				// without failing.
				if (outOfDate != 0)
				{
					lock (statusSync)
					{
						status &= ~rpqSTREAMING;
					}
				}
			}
			else
			{
				// First call since criteria were cleared: record the mode and decide streaming
				// from `canStream` and `outOfDate`.
				if ((newOptions & rpqGMO_BROWSE_OPTS) != 0)
				{
					{
						lock (statusSync)
						{
							status |= rpqBRWSE;
							status &= ~rpqWAITING;
						}
					}
				}
				else
				{
					{
						lock (statusSync)
						{
							status |= rpqWAITING;
							status &= ~rpqBRWSE;
						}
					}
				}

				if (canStream && outOfDate == 0)
				{
					{
						lock (statusSync)
						{
							status |= rpqSTREAMING;
						}
					}
				}
				else
				{
					{
						lock (statusSync)
						{
							status &= ~rpqSTREAMING;
						}
					}
				}

				// Compared before the assignments below overwrite the cached values, otherwise a
				// change would never be seen.
				if ((newOptions & CMQC.MQGMO_CONVERT) != 0)
				{
					if (encoding != msgDesc.getEncoding() || codedCharSetId != msgDesc.getCodedCharSetId())
					{
						lock (statusSync)
						{
							status |= rpqQSTATUS_UPDATED;
						}
					}
				}

				encoding = msgDesc.getEncoding();
				codedCharSetId = msgDesc.getCodedCharSetId();
				// These become the baseline that the streaming path compares against on later
				// calls.
				immutableGmoOpts = newOptions & rpqIMMUTABLE_GMO_OPTS;

				// Example: if streaming is allowed, `queueStatus` gains `qsSTREAMING` (1);
				// otherwise it gains `qsNOT_STREAMING` (4).
				if ((status & rpqNEW_SERVER_SUPPORTED_FLAGS) == rpqNEW_SERVER_SUPPORTED_FLAGS)
				{
					if (canStream && outOfDate == 0)
					{
						queueStatus |= qsSTREAMING;
					}
					else
					{
						queueStatus |= qsNOT_STREAMING;
					}
				}
				if (Trace.isOn)
				{
					Trace.data(this, "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", "CanStream", java.lang.Boolean.valueOf(canStream));
					Trace.data(this, "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", "ImmutableGmoOpts", java.lang.Integer.valueOf(immutableGmoOpts));
				}
			}

			// Both the streaming and first-call paths store the options here; the early return
			// above has already stored them.
			getMsgOptions = newOptions;

			// Properties are requested in a handle only when the GMO is version 4 or later and the
			// flag is set; older GMOs reset it to false.
			if (gmo.getVersion() >= CMQC.MQGMO_VERSION_4 && ((newOptions & CMQC.MQGMO_PROPERTIES_IN_HANDLE) == CMQC.MQGMO_PROPERTIES_IN_HANDLE))
			{
				messagePropertiesAsMPH = true;
			}
			else
			{
				messagePropertiesAsMPH = false;
			}

			if (Trace.isOn)
				Trace.data(this, "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", "Request message properties as RfpMPH", java.lang.Boolean.valueOf(messagePropertiesAsMPH));

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGetMsgOptions(RemoteTls,boolean,MQMD,MQGMO)", 2);
		}

		/// <summary>
		/// Unlinks a message from the proxy queue, updates the buffer accounting and, when asked to refill,
		/// requests more messages once enough of the buffer has been consumed.
		/// </summary>
		public virtual void removeMessage(RemoteTls tls, bool refill, bool keepBrowse, RemoteProxyMessage message)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "removeMessage(RemoteTls,boolean,boolean,RemoteProxyMessage)", new Object[]{tls, java.lang.Boolean.valueOf(refill), java.lang.Boolean.valueOf(keepBrowse), message});

			if (!AssertionsDisabled && !proxyQueueLock.isHeldByCurrentThread())
				throw new java.lang.AssertionError();

			// Buffer accounting excludes properties. Example: a 400-byte descriptor plus a
			// 1000-byte message with 100 bytes of properties gives 1300.
			int size = message.getMsgDescByteSize() + message.getMsgLength() - message.getMessagePropertiesLength();

			currentBytes -= size;
			processedBytes += size;

			// The neighbour returned by `getOlder` inherits this message's place as `queueNewest`,
			// and the one from `getNewer` inherits `queueTop` and `queueOldest`. Both neighbours
			// are relinked to each other, so the list stays connected.
			RemoteProxyMessage newerMessage = message.getOlder();
			RemoteProxyMessage olderMessage = message.getNewer();

			if (olderMessage != null)
				olderMessage.setOlder(newerMessage);

			if (newerMessage != null)
				newerMessage.setNewer(olderMessage);

			// If this message is the top of queue message, we need to update the pointer to it.
			if (queueTop == message)
			{
				queueTop = olderMessage;
				// Publishes the moved `queueTop` before later writes, because readers may look at
				// it.
				System.Threading.Thread.MemoryBarrier();
			}

			// If this is the newest message on the queue...
			if (queueNewest == message)
				queueNewest = newerMessage;

			// If this is the oldest message on the queue...
			if (queueOldest == message)
				queueOldest = olderMessage;

			// Refill only when streaming and not stopped, closing or suspended, and below the
			// high-water mark. Example: with a high-water mark of 10000 and a low-water mark of
			// 4000, `processedBytes` must also reach 6000.
			if (refill && ((status & (rpqSTREAMING | rpqSTOPPED | rpqCLOSING | rpqSUSPENDED)) == rpqSTREAMING) && currentBytes < highwaterMark && processedBytes >= ((highwaterMark - lowwaterMark)))
			{
				requestMessages(tls, false, 0, false, false);
			}

			// Browsed messages are kept as `lastBrowsed` only when the caller asks for it.
			if (keepBrowse && (message.getType() & rpmBROWSE_MSG) != 0)
			{
				lastBrowsed = message;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "removeMessage(RemoteTls,boolean,boolean,RemoteProxyMessage)");
		}

		/// <summary>
		/// Checks if a given message matches this proxy queue's matching criteria, i.e. checks against the
		/// cached selection criteria options and matching values.
		/// </summary>
		/// <param name="tls"> </param>
		/// <param name="message">
		/// @return </param>
		private bool matchSelection(RemoteTls tls, RemoteProxyMessage message)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "matchSelection(RemoteTls,RemoteProxyMessage)", new Object[]{tls, message});

			if (!AssertionsDisabled && !proxyQueueLock.isHeldByCurrentThread())
				throw new java.lang.AssertionError();

			// Despite its name, true means the message matches. It starts true, and each enabled
			// criterion narrows it; once false, the later checks are skipped.
			bool nomatch = true;
			MQMD msgDesc = message.getMsgDesc();

			if (nomatch && ((matchOptions & CMQC.MQMO_MATCH_MSG_ID) != 0))
			{
				// An id or token criterion whose cached value is the "none" value has its Set flag
				// false and is ignored. Offset and sequence number are always compared when
				// enabled.
				if (currentMsgIdSet)
				{
					nomatch = Arrays.equals(currentMsgId, msgDesc.getMsgId());
				}
			}

			if (nomatch && ((matchOptions & CMQC.MQMO_MATCH_CORREL_ID) != 0))
			{
				if (currentCorrelIdSet)
				{
					nomatch = Arrays.equals(currentCorrelId, msgDesc.getCorrelId());
				}
			}

			if (nomatch && ((matchOptions & CMQC.MQMO_MATCH_GROUP_ID) != 0))
			{
				if (currentGroupIdSet)
				{
					nomatch = Arrays.equals(currentGroupId, msgDesc.getGroupId());
				}
			}

			if (nomatch && ((matchOptions & CMQC.MQMO_MATCH_MSG_TOKEN) != 0))
			{
				if (currentMsgTokenSet)
				{
					nomatch = Arrays.equals(currentMsgToken, message.getMsgToken());
				}
			}

			if (nomatch && ((matchOptions & CMQC.MQMO_MATCH_OFFSET) != 0))
			{
				nomatch = (offset == msgDesc.getOffset());
			}

			if (nomatch && ((matchOptions & CMQC.MQMO_MATCH_MSG_SEQ_NUMBER) != 0))
			{
				nomatch = msgSeqNumber == msgDesc.getMsgSeqNumber();
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "matchSelection(RemoteTls,RemoteProxyMessage)", java.lang.Boolean.valueOf(nomatch));
			return nomatch;
		}

		/*****************************************************
		 *METHODS	Queue manipulation
		 ******************************************************/
		public virtual bool checkSelectionCriteria(RemoteTls tls, MQMD msgDesc, MQGMO getMsgOptionsParam, int maxMsgLengthParam)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkSelectionCriteria(RemoteTls,MQMD,MQGMO,int)", new Object[]{tls, msgDesc, getMsgOptionsParam, java.lang.Integer.valueOf(maxMsgLengthParam)});

			if (!AssertionsDisabled && !proxyQueueLock.isHeldByCurrentThread())
				throw new java.lang.AssertionError();

			// Returns true when anything cached changed, in which case the buffered messages are
			// rescanned from the oldest.
			bool notMatching = false;

			if (mqmdVersion != msgDesc.getVersion())
			{
				// Changing the MQMD version is rejected with `MQRC_MD_ERROR` only while criteria
				// are set and streaming; otherwise it counts as a change.
				if ((status & (rpqMATCH_SET | rpqSTREAMING)) == (rpqMATCH_SET | rpqSTREAMING))
				{
					JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, CMQC.MQCC_FAILED, CMQC.MQRC_MD_ERROR, null);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkSelectionCriteria(RemoteTls,MQMD,MQGMO,int)", e);
					throw e;
				}

				mqmdVersion = msgDesc.getVersion();

				notMatching = true;
			}

			int newMatchOptions;
			// Version 2 and later GMOs supply match options directly, but message-token matching
			// is honoured only from version 3.
			if (getMsgOptionsParam.getVersion() >= CMQC.MQGMO_VERSION_2)
			{
				newMatchOptions = getMsgOptionsParam.getMatchOptions();

				if (((newMatchOptions & CMQC.MQMO_MATCH_MSG_TOKEN) != 0) && (getMsgOptionsParam.getVersion() < CMQC.MQGMO_VERSION_3))
				{
					// Ignore the msg token matching if its a v2 get.
					newMatchOptions = newMatchOptions & ~CMQC.MQMO_MATCH_MSG_TOKEN;
				}
			}
			else
			{
				// The application has set the version to be 1 but they may
				// have still changed the matchOptions because that field
				// existed under release 1 of MQGMO. so as we are really a
				// release 2 client we need to fix matchOptions up.
				newMatchOptions = 0;

				// Version 1 GMOs: matching is derived from whichever of correlation id and message
				// id is not its "none" value.
				if (!Arrays.equals(msgDesc.getCorrelId(), CMQC.MQCI_NONE))
				{
					newMatchOptions |= CMQC.MQMO_MATCH_CORREL_ID;
				}

				if (!Arrays.equals(msgDesc.getMsgId(), CMQC.MQMI_NONE))
				{
					newMatchOptions |= CMQC.MQMO_MATCH_MSG_ID;
				}
			}

			if (newMatchOptions != matchOptions)
			{
				matchOptions = newMatchOptions;
				notMatching = true;
			}

			// Encoding and CCSID count as selection changes only when conversion is requested.
			if ((getMsgOptionsParam.getOptions() & CMQC.MQGMO_CONVERT) != 0)
			{
				if (msgDesc.getCodedCharSetId() != codedCharSetId)
				{
					codedCharSetId = msgDesc.getCodedCharSetId();

					notMatching = true;
				}

				if (msgDesc.getEncoding() != encoding)
				{
					encoding = msgDesc.getEncoding();
					notMatching = true;
				}
			}

			if ((matchOptions & CMQC.MQMO_MATCH_CORREL_ID) != 0)
			{
				// fast compare!
				if (!Arrays.equals(msgDesc.getCorrelId(), currentCorrelId))
				{
					// The 24-byte id is copied into the cached array. An all-"none" value clears
					// the Set flag, so `matchSelection` then ignores that criterion.
					Array.Copy(msgDesc.getCorrelId(), 0, currentCorrelId, 0, 24);

					if (Arrays.equals(currentCorrelId, CMQC.MQCI_NONE))
					{
						currentCorrelIdSet = false;
					}
					else
					{
						currentCorrelIdSet = true;
					}

					notMatching = true;
				}
			}
			else
			{
				currentCorrelIdSet = false;
			}

			if ((matchOptions & CMQC.MQMO_MATCH_MSG_ID) != 0)
			{
				// fast compare!
				if (!Arrays.equals(msgDesc.getMsgId(), currentMsgId))
				{
					Array.Copy(msgDesc.getMsgId(), 0, currentMsgId, 0, 24);

					if (Arrays.equals(currentMsgId, CMQC.MQMI_NONE))
					{
						currentMsgIdSet = false;
					}
					else
					{
						currentMsgIdSet = true;
					}

					notMatching = true;
				}
			}
			else
			{
				currentMsgIdSet = false;
			}

			if ((matchOptions & CMQC.MQMO_MATCH_MSG_TOKEN) != 0)
			{
				// fast compare!

				if (!Arrays.equals(getMsgOptionsParam.getMsgToken(), currentMsgToken))
				{
					// Message tokens are 16 bytes and come from the GMO, not the MQMD.
					Array.Copy(getMsgOptionsParam.getMsgToken(), 0, currentMsgToken, 0, 16);

					if (Arrays.equals(currentMsgToken, CMQC.MQMTOK_NONE))
					{
						currentMsgTokenSet = false;
					}
					else
					{
						currentMsgTokenSet = true;
					}

					notMatching = true;
				}
			}
			else
			{
				currentMsgTokenSet = false;
			}

			if (msgDesc.getVersion() != mqmdVersion)
			{
				mqmdVersion = msgDesc.getVersion();
				notMatching = true;
			}

			// Group id, sequence number and offset exist only in MQMD version 2 and later; for
			// earlier versions group matching is switched off.
			if (mqmdVersion >= CMQC.MQMD_VERSION_2)
			{
				if ((matchOptions & CMQC.MQMO_MATCH_GROUP_ID) != 0)
				{
					// fast compare!
					if (!Arrays.equals(msgDesc.getGroupId(), currentGroupId))
					{
						Array.Copy(msgDesc.getGroupId(), 0, currentGroupId, 0, 24);

						if (Arrays.equals(currentGroupId, CMQC.MQGI_NONE))
						{
							currentGroupIdSet = false;
						}
						else
						{
							currentGroupIdSet = true;
						}

						notMatching = true;
					}
				}
				else
				{
					currentGroupIdSet = false;
				}

				if (((matchOptions & CMQC.MQMO_MATCH_MSG_SEQ_NUMBER) != 0) && (msgDesc.getMsgSeqNumber() != msgSeqNumber))
				{
					msgSeqNumber = msgDesc.getMsgSeqNumber();
					notMatching = true;
				}

				if (((matchOptions & CMQC.MQMO_MATCH_OFFSET) != 0) && (msgDesc.getOffset() != offset))
				{
					offset = msgDesc.getOffset();
					notMatching = true;
				}
			}
			else
			{
				currentGroupIdSet = false;
			}

			// Stored on every call, but a change here does not mark the criteria as changed.
			maxMsgLength = maxMsgLengthParam;

			{
				lock (statusSync)
				{
					// From now on `checkGetMsgOptions` treats calls as repeats.
					status |= rpqMATCH_SET;
				}
			}

			// if we've seen a selection criteria change we invalidate the queue
			// and restart from the oldest message
			if (notMatching)
			{
				// The counter is bumped and `queueTop` moves back to `queueOldest`, so every
				// buffered message is tested again against the new criteria.
				selectionIndex++;
				queueTop = queueOldest;
				System.Threading.Thread.MemoryBarrier();

				{
					lock (statusSync)
					{
						// We've changed something, make sure we refresh
						status |= rpqQSTATUS_UPDATED;
					}
				}

				// Have to reset the backlog because we no longer know anything about it.
				backlog = 0;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkSelectionCriteria(RemoteTls,MQMD,MQGMO,int)", java.lang.Boolean.valueOf(notMatching));

			return notMatching;
		}

		/// <summary>
		/// Takes `proxyQueueLock`, which the other methods assert is held; it must be paired with
		/// `releaseMutex` on the same thread.
		/// </summary>
		private void requestMutex(RemoteTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMutex(RemoteTls)", new Object[]{tls});

			proxyQueueLock.@lock();

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "requestMutex(RemoteTls)");
		}

		private void releaseMutex(RemoteTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "releaseMutex(RemoteTls)", new Object[]{tls});

			// Releases the lock taken by `requestMutex`; calling it without holding the lock is an
			// error for the lock itself.
			proxyQueueLock.unlock();

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "releaseMutex(RemoteTls)");
		}
	}

}
