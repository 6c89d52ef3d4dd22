/*
 * Retrieves messages from an open queue. get fills a caller's MQMessage and throws MQException on
 * any result other than a clean success. getMsg2Int fills an MQMsg2 and reports completion and
 * reason codes through Pint out-parameters instead. Both check their inputs, take a session from
 * the queue manager on first use, and require a live connection and an open queue before calling
 * MQGET. They retry with a resized buffer after a data-length or truncation failure. Both hold
 * this instance's monitor, so their MQGET calls never overlap on one queue object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.trace;
using java.nio;
using java.util;
using MQException = com.ibm.mq.MQException;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	public partial class MQQueue : MQManagedObject
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQQueue.java";

		private const int MQ_Q_NAME_LENGTH = 48;

		private const int MQCA_BASE_Q_NAME = 2002;

		private const int MQCA_REMOTE_Q_MGR_NAME = 2017;

		private const int MQCA_REMOTE_Q_NAME = 2018;

		private const int MQIA_CURRENT_Q_DEPTH = 3;

		private const int MQIA_DEFINITION_TYPE = 7;

		private const int MQIA_NPM_CLASS = 78;

		private const int MQIA_Q_TYPE = 20;

		/// <summary>
		/// The public get and put option values are distinct powers of two, with spiPUTOPT_NONE as
		/// zero, so they can be combined with bitwise OR.
		/// </summary>
		public const int spiGETOPT_INHERIT = 1;

		public const int spiGETOPT_SHORT_TXN = 16;

		public const int spiPUTOPT_ASYNC = 32;

		public const int spiPUTOPT_BLANK_PADDED = 1;

		public const int spiPUTOPT_DEFERRED = 4;

		public const int spiPUTOPT_NONE = 0;

		public const int spiPUTOPT_PUT_AND_FORGET = 8;

		public const int spiPUTOPT_SYNCPOINT_IF_YOU_LIKE = 2;

		public const int spiGETOPT_COMMIT = 2;

		public const int spiGETOPT_COMMIT_ASYNC = 8;

		public const int spiGETOPT_COMMIT_IF_YOU_LIKE = 4;

		private static byte[] MQMI_NONE;

		private const int MQNPM_CLASS_HIGH = 10;

		private static JmqiEnvironment jmqiEnv;

		/// <summary>
		/// DefaultMsgLength is the buffer size getMsg2Int allocates on each call. A positive
		/// buflength argument sets it, and a retry resizes it to the reported data length. It falls
		/// back to Default_DefaultMsgLength after a run of messages much smaller than the buffer.
		/// </summary>
		private Pint msgLength;

		private int DefaultMsgLength;

		private static int Default_DefaultMsgLength;

		private ByteBuffer spiGetBuffer;

		/// <summary>
		/// smallMsgsBufferReductionThreshold is the number of consecutive small messages after
		/// which getMsg2Int resets DefaultMsgLength. A value of zero or less makes the reset happen
		/// on every counted call.
		/// </summary>
		private static int smallMsgsBufferReductionThreshold;

		private const string smallMsgsBufferReductionThresholdProperty = "com.ibm.msg.client.wmq.v6.base.internal.MQQueue.smallMsgsBufferReductionThreshold";

		/// <summary>
		/// get reuses this buffer across calls, and it holds the last size that get used. It is
		/// replaced only when the message gives a size hint or when a retry needs a different size.
		/// </summary>
		protected internal ByteBuffer baseJavaGetBuffer;

		/// <summary>
		/// Both outcome holders are shared by every get call on this instance. They are overwritten
		/// on each call, which is safe only because get runs under lock(this).
		/// </summary>
		private Pint completionCode;

		/// <summary>
		/// The field is volatile because get and getMsg2Int read it to fetch the session lazily,
		/// possibly from different threads.
		/// </summary>
		protected internal volatile MQQueueManager mgr;

		/// <summary>
		/// msgsTooSmallForBuffer counts consecutive getMsg2Int calls whose data used less than half
		/// of DefaultMsgLength. Any call that uses more than half resets it to zero.
		/// </summary>
		private int msgsTooSmallForBuffer;

		private GregorianCalendar putCalendar;

		private Pint reason;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void get(MQMessage message, MQGetMessageOptions getMessageOptions)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "get(MQMessage,MQGetMessageOptions)", new object[] { message, getMessageOptions });
			}
			// The exception is built inside the lock but reported and thrown after the lock is
			// released. This means parentQmgr.errorOccurred runs without this queue's monitor
			// held.
			MQException pendingException = null;
			lock (this)
			{
				if (message == null)
				{
					MQException nullMessageException = new MQException(MQC.MQCC_FAILED, MQC.MQRC_MD_ERROR, this, "MQJI025");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "get(MQMessage,MQGetMessageOptions)", nullMessageException, 1);
					}
					throw nullMessageException;
				}
				if (getMessageOptions == null)
				{
					MQException nullOptionsException = new MQException(MQC.MQCC_FAILED, MQC.MQRC_GMO_ERROR, this, "MQJI026");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "get(MQMessage,MQGetMessageOptions)", nullOptionsException, 2);
					}
					throw nullOptionsException;
				}
				MQMessage mqMessage = message;
				Pint dataLength = MQQueue.jmqiEnv.newPint();
				byte[] savedMessageId = null;
				byte[] savedCorrelationId = null;
				int matchOptions = getMessageOptions.matchOptions;
				// When matchOptions is 0 or 1, the caller's correlation id is stashed, replaced
				// with MQMI_NONE, and bit 2 is OR-ed in. When it is 0 or 2, the message id is
				// handled the same way with bit 1. Both blocks test the saved original value, so
				// for 0 both ids are blanked and both bits are set.
				if (matchOptions == 0 || matchOptions == 1)
				{
					savedCorrelationId = message.correlationId;
					message.correlationId = MQQueue.MQMI_NONE;
					getMessageOptions.matchOptions |= 2;
				}
				if (matchOptions == 0 || matchOptions == 2)
				{
					savedMessageId = message.messageId;
					message.messageId = MQQueue.MQMI_NONE;
					getMessageOptions.matchOptions |= 1;
				}
				int encoding = message.encoding;
				int characterSet = message.characterSet;
				// These copies are taken after the blanking above. A truncation retry therefore
				// restores the blanked ids, not the caller's, so every attempt selects with the
				// same ids. The one-byte defaults are used when an id is null.
				byte[] originalMessageId = new byte[1];
				byte[] originalCorrelationId = new byte[1];
				if (message.messageId != null)
				{
					originalMessageId = new byte[message.messageId.Length];
					Array.Copy(message.messageId, 0, originalMessageId, 0, message.messageId.Length);
				}
				else
				{
					message.messageId = MQC.MQMI_NONE;
					if (Trace.isOn)
					{
						Trace.traceData(this, "Saved NullPointerException on message.messageId", null);
					}
				}
				if (message.correlationId != null)
				{
					originalCorrelationId = new byte[message.correlationId.Length];
					Array.Copy(message.correlationId, 0, originalCorrelationId, 0, message.correlationId.Length);
				}
				else if (Trace.isOn)
				{
					Trace.traceData(this, "Saved NullPointerException on message.correlationId", null);
				}
				// A size hint replaces the reused buffer outright, so the hint also becomes the
				// starting size for later calls that give no hint.
				if (message.getBufferSizeHint() != -1)
				{
					int hintSize = message.getBufferSizeHint();
					baseJavaGetBuffer = ByteBuffer.wrap(new byte[hintSize]);
				}
				if ((getMessageOptions.options & 4102) == 0)
				{
					getMessageOptions.options |= 4;
				}
				// The session is fetched once from the manager and cached in osession. The memory
				// barrier orders the store before later reads by other threads.
				if (osession == null && mgr != null)
				{
					osession = mgr.getSession();
					Thread.MemoryBarrier();
				}
				if (!connected || osession == null)
				{
					MQException notConnectedException = new MQException(MQC.MQCC_FAILED, MQC.MQRC_HCONN_ERROR, this, "MQJI002");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "get(MQMessage,MQGetMessageOptions)", notConnectedException, 3);
					}
					throw notConnectedException;
				}
				if (!resourceOpen)
				{
					MQException notOpenException = new MQException(MQC.MQCC_FAILED, MQC.MQRC_HOBJ_ERROR, this, "MQJI027");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "get(MQMessage,MQGetMessageOptions)", notOpenException, 4);
					}
					throw notOpenException;
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "get options = " + getMessageOptions.options + "\nwait interval = " + getMessageOptions.waitInterval, null);
					Trace.traceData(this, "message id: ", message.messageId);
					Trace.traceData(this, "corelation id: ", message.correlationId);
				}
				// The buffer's limit is passed as the available length. On return, dataLength
				// holds the message's data length, which can exceed that limit.
				osession.MQGET(hconn, phobj.getHobj(), mqMessage, getMessageOptions, baseJavaGetBuffer.limit(), baseJavaGetBuffer, dataLength, completionCode, reason);
				// A data-length error gets exactly one retry, with a buffer sized to the length
				// MQGET reported. If that retry ends in truncation, the loop below handles it.
				if (completionCode.x != MQC.MQCC_OK && reason.x == MQC.MQRC_DATA_LENGTH_ERROR)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Retrying MQGET with buffer size reduced to " + dataLength.x, null);
					}
					int reducedSize = dataLength.x;
					baseJavaGetBuffer = ByteBuffer.wrap(new byte[reducedSize]);
					osession.MQGET(hconn, phobj.getHobj(), mqMessage, getMessageOptions, baseJavaGetBuffer.limit(), baseJavaGetBuffer, dataLength, completionCode, reason);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "ProviderMessage is " + dataLength.x + " bytes long.", null);
				}
				// Each truncation failure reallocates the buffer to the reported length. It also
				// resets encoding, character set and both ids, because the failed call may have
				// changed them and the retry must select with the same values. The loop exits on
				// success or on any other reason code.
				while (completionCode.x != MQC.MQCC_OK && reason.x == MQC.MQRC_TRUNCATED_MSG_FAILED)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Retrying MQGET with increased buffer size.", null);
					}
					int increasedSize = dataLength.x;
					baseJavaGetBuffer = ByteBuffer.wrap(new byte[increasedSize]);
					mqMessage.encoding = encoding;
					mqMessage.characterSet = characterSet;
					mqMessage.messageId = new byte[originalMessageId.Length];
					Array.Copy(originalMessageId, 0, mqMessage.messageId, 0, originalMessageId.Length);
					mqMessage.correlationId = new byte[originalCorrelationId.Length];
					Array.Copy(originalCorrelationId, 0, mqMessage.correlationId, 0, originalCorrelationId.Length);
					osession.MQGET(hconn, phobj.getHobj(), mqMessage, getMessageOptions, baseJavaGetBuffer.limit(), baseJavaGetBuffer, dataLength, completionCode, reason);
				}
				if (dataLength.x <= 0 && Trace.isOn)
				{
					Trace.traceData(this, "get (empty message)", null);
				}
				// The caller's match options are restored whenever either id was blanked, whether
				// the get succeeded or failed.
				if (savedMessageId != null || savedCorrelationId != null)
				{
					getMessageOptions.matchOptions = matchOptions;
				}
				// Caller ids are put back only on outright failure. On success or a warning, the
				// ids of the retrieved message stay in the message.
				if (completionCode.x == MQC.MQCC_FAILED)
				{
					if (savedMessageId != null)
					{
						message.messageId = savedMessageId;
					}
					if (savedCorrelationId != null)
					{
						message.correlationId = savedCorrelationId;
					}
				}
				// The copy length is clamped to the buffer, while the full data length is passed
				// separately. For example, a 4096-byte buffer receiving a 10000-byte message, with
				// truncation accepted, copies 4096 bytes and records 10000.
				message.setMessageData(baseJavaGetBuffer, Math.Min(baseJavaGetBuffer.limit(), dataLength.x), dataLength.x);
				// A warning completion or any nonzero reason also becomes an exception, not only a
				// failure.
				if (completionCode.x != MQC.MQCC_OK || reason.x != MQC.MQRC_NONE)
				{
					pendingException = new MQException(completionCode.x, reason.x, this);
				}
			}
			if (pendingException != null)
			{
				parentQmgr.errorOccurred(pendingException);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "get(MQMessage,MQGetMessageOptions)", pendingException, 5);
				}
				throw pendingException;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "get(MQMessage,MQGetMessageOptions)");
			}
		}

		/// <summary>
		/// MethodImplOptions.Synchronized locks on this instance, so this method excludes get and
		/// other calls to itself on the same queue. Unlike get, it never throws for MQ errors; it
		/// signals failure through compCode and reason, and callers must check them.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		private void getMsg2Int(MQMsg2 message, MQGetMessageOptions getMessageOptions, Pint compCode, Pint reason, int buflength)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,Pint,Pint,int)", new object[] { message, getMessageOptions, compCode, reason, buflength });
			}
			// A positive buflength permanently changes DefaultMsgLength for later calls on this
			// instance, not only for this call.
			if (buflength > 0)
			{
				DefaultMsgLength = buflength;
			}
			// Null arguments and a missing connection or open queue return early with a failed
			// completion code and the matching reason. In these cases nothing is read, and the
			// message is left as it came in.
			if (message == null)
			{
				compCode.x = MQC.MQCC_FAILED;
				reason.x = MQC.MQRC_MD_ERROR;
				if (Trace.isOn)
				{
					Trace.traceData(this, "getMsg2Int (cc=" + compCode.x + ", rc=" + reason.x, null);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,Pint,Pint,int)", 1);
				}
			}
			else if (getMessageOptions == null)
			{
				compCode.x = MQC.MQCC_FAILED;
				reason.x = MQC.MQRC_GMO_ERROR;
				if (Trace.isOn)
				{
					Trace.traceData(this, "getMsg2Int (cc=" + compCode.x + ", rc=" + reason.x, null);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,Pint,Pint,int)", 2);
				}
			}
			else
			{
				Pint dataLength = MQQueue.jmqiEnv.newPint();
				byte[] savedMessageId = null;
				byte[] savedCorrelationId = null;
				// The id blanking follows the same matchOptions rules as get. messageId and
				// correlationId are read afterwards, so truncation retries reuse the blanked
				// values.
				int matchOptions = getMessageOptions.matchOptions;
				if (matchOptions == 0 || matchOptions == 1)
				{
					savedCorrelationId = message.getCorrelationId();
					message.setCorrelationId(MQQueue.MQMI_NONE);
					getMessageOptions.matchOptions |= 2;
				}
				if (matchOptions == 0 || matchOptions == 2)
				{
					savedMessageId = message.getMessageId();
					message.setMessageId(MQQueue.MQMI_NONE);
					getMessageOptions.matchOptions |= 1;
				}
				int encoding = message.getEncoding();
				int characterSet = message.getCharacterSet();
				byte[] messageId = message.getMessageId();
				byte[] correlationId = message.getCorrelationId();
				// Unlike get, a new buffer of DefaultMsgLength bytes is allocated on every call,
				// so no buffer is shared between calls.
				ByteBuffer byteBuffer = ByteBuffer.wrap(new byte[DefaultMsgLength]);
				if ((getMessageOptions.options & 4102) == 0)
				{
					getMessageOptions.options |= 4;
				}
				if (osession == null && mgr != null)
				{
					osession = mgr.getSession();
					Thread.MemoryBarrier();
				}
				if (!connected || osession == null)
				{
					compCode.x = MQC.MQCC_FAILED;
					reason.x = MQC.MQRC_HCONN_ERROR;
					if (Trace.isOn)
					{
						Trace.traceData(this, "getMsg2Int (cc=" + compCode.x + ", rc=" + reason.x, null);
					}
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,Pint,Pint,int)", 3);
					}
				}
				else if (!resourceOpen)
				{
					compCode.x = MQC.MQCC_FAILED;
					reason.x = MQC.MQRC_HOBJ_ERROR;
					if (Trace.isOn)
					{
						Trace.traceData(this, "getMsg2Int (cc=" + compCode.x + ", rc=" + reason.x, null);
					}
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,Pint,Pint,int)", 4);
					}
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "get options = " + getMessageOptions.options + "\nwait interval = " + getMessageOptions.waitInterval, null);
						Trace.traceData(this, "message id: ", message.getMessageId());
						Trace.traceData(this, "correlation id: ", message.getCorrelationId());
					}
					osession.MQGET(hconn, phobj.getHobj(), message, getMessageOptions, byteBuffer.limit(), byteBuffer, dataLength, compCode, reason);
					if (compCode.x != MQC.MQCC_OK && reason.x == MQC.MQRC_DATA_LENGTH_ERROR)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "Retrying MQGET with buffer size reduced to " + dataLength.x, null);
						}
						// Both resize paths store the new size in DefaultMsgLength, so the next
						// call starts with a buffer that fits the last large message.
						DefaultMsgLength = dataLength.x;
						byteBuffer = ByteBuffer.wrap(new byte[DefaultMsgLength]);
						osession.MQGET(hconn, phobj.getHobj(), message, getMessageOptions, byteBuffer.limit(), byteBuffer, dataLength, compCode, reason);
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "ProviderMessage is " + dataLength.x + " bytes long.", null);
					}
					while (compCode.x != MQC.MQCC_OK && reason.x == MQC.MQRC_TRUNCATED_MSG_FAILED)
					{
						Trace.traceData(this, "Retrying MQGET with increased buffer size.", null);
						DefaultMsgLength = dataLength.x;
						byteBuffer = ByteBuffer.wrap(new byte[DefaultMsgLength]);
						message.setEncoding(encoding);
						message.setCharacterSet(characterSet);
						message.setMessageId(messageId);
						message.setCorrelationId(correlationId);
						osession.MQGET(hconn, phobj.getHobj(), message, getMessageOptions, byteBuffer.limit(), byteBuffer, dataLength, compCode, reason);
					}
					if (dataLength.x <= 0 && Trace.isOn)
					{
						Trace.traceData(this, "getMsg2Int (empty message)", null);
					}
					if (savedMessageId != null || savedCorrelationId != null)
					{
						getMessageOptions.matchOptions = matchOptions;
					}
					if (compCode.x == MQC.MQCC_FAILED)
					{
						if (savedMessageId != null)
						{
							message.setMessageId(savedMessageId);
						}
						if (savedCorrelationId != null)
						{
							message.setCorrelationId(savedCorrelationId);
						}
					}
					// Buffer-shrinking bookkeeping runs only after a non-failed get or an empty
					// queue. With an empty queue the data length is presumably zero, so any
					// positive DefaultMsgLength counts it as a small message.
					if (compCode.x != MQC.MQCC_FAILED || reason.x == MQC.MQRC_NO_MSG_AVAILABLE)
					{
						// For example, if DefaultMsgLength is 100000 after one large message and
						// later messages are 1000 bytes each, every call counts because 100000 >
						// 2000. With a threshold of 3, the third such call in a row resets the
						// size to the default and clears the counter.
						if (DefaultMsgLength > dataLength.x * 2)
						{
							msgsTooSmallForBuffer = msgsTooSmallForBuffer + 1;
						}
						else
						{
							msgsTooSmallForBuffer = 0;
						}
						if (msgsTooSmallForBuffer >= MQQueue.smallMsgsBufferReductionThreshold)
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "Reducing buffer size. msgsTooSmallForBuffer = " + msgsTooSmallForBuffer, null);
							}
							DefaultMsgLength = MQQueue.Default_DefaultMsgLength;
							msgsTooSmallForBuffer = 0;
						}
					}
					// The data length is clamped to the buffer's limit, so a truncated but
					// accepted message hands over only the bytes actually received.
					message.setMessageData(byteBuffer, Math.Min(byteBuffer.limit(), dataLength.x));
					if (Trace.isOn)
					{
						Trace.traceData(this, "getMsg2Int completed with cc=" + compCode.x + ", rc=" + reason.x + ")", null);
					}
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,Pint,Pint,int)", 5);
					}
				}
			}
		}
	}
}
