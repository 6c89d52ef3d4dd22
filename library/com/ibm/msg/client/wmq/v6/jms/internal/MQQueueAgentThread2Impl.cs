/*
 * Browses a queue without removing messages and turns each hit into a message reference. Each
 * reference can later be browsed again by its message token, with the option the trace calls
 * MQGMO_MARK_BROWSE_CO_OP, and handed to a connection browser. browse drives a sweep over the
 * queue through browseMsg, which reads no data, a header-sized truncated copy
 * (getMessageHeaderOnly) or the full message. deliverMsgRef marks and delivers one reference; when
 * that fails it either unmarks the message or stores the reference for the next browse. All of
 * these edit the base class's shared mqGMO, so each step sets and clears its own option and match
 * bits around its get, and the order of those edits matters. The sweep clock (startSweep,
 * sweepTimeoutStart and the static sweepInterval) decides when browse calls deliverNow, and
 * updateConfig reopens the queue when a new sweep is pending.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	using System;
	using IKVM.Attributes;
	using IKVM.Runtime;

	/// <summary>
	/// Specialises MQQueueAgentThread with sweep timing and header-only browsing; every get goes
	/// through base.mqQueue using the shared base.mqGMO, whose options persist from call to call.
	/// </summary>
	internal sealed class MQQueueAgentThread2Impl : com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueAgentThread
	{
		/// <summary>
		/// Identification string, only written to trace by the static constructor.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQQueueAgentThread2Impl.java";

		/// <summary>
		/// Static, so shared by every instance: the static constructor seeds it with SWEEP_TIMEOUT
		/// and each constructor overwrites it with its own connection's sweep time, so the last
		/// instance constructed sets the interval all of them use in browse.
		/// </summary>
		private static long sweepInterval;

		/// <summary>
		/// Taken from the connection in the constructor; -1 until then.
		/// </summary>
		private int headerDataSize = -1;

		/// <summary>
		/// Only ever assigned 0 in this class, so the comparison in getMessageHeaderOnly always
		/// keeps the default buffer size.
		/// </summary>
		private int messageBufferSize = 0;

		/// <summary>
		/// MQMD plus RFH2 length worked out by the last getMessageHeaderOnly that found an RFH2
		/// header; browseMsg passes it to every reference it builds, whatever the data quantity, so
		/// for NO_DATA or FULL_DATA it is a leftover value or 0.
		/// </summary>
		private int messageMQMDandRFH2Size = 0;

		/// <summary>
		/// Same size as the literal 364 added to the RFH2 length in getMessageHeaderOnly.
		/// </summary>
		protected internal const int sizeofMQMDv2 = 364;

		/// <summary>
		/// Set only when deliverMsgRef gets reason 2016; while non-null, browse returns it instead
		/// of browsing, and only the next deliverMsgRef clears it.
		/// </summary>
		private com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference storedMsgReference;

		/// <summary>
		/// Set to 5000 by the static constructor; getMessageHeaderOnly adds 36 to it for the buffer
		/// of its first truncated read.
		/// </summary>
		private static int defaultHeaderDataLength;

		[LineNumberTable(new byte[] { 55, 237, 48, 103, 103, 231, 79, 103, 255, 8, 69, 107, 108, 103, 255, 32, 70, 203, 103, 178 }), Throws(new string[] { "javax.jms.JMSException" })]
		internal MQQueueAgentThread2Impl(com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueAgent a, com.ibm.msg.client.wmq.v6.jms.@internal.MQConnection b, string c, string d) : base(a, b, c, d)
		{
			this.headerDataSize = -1;
			this.messageBufferSize = 0;
			this.messageMQMDandRFH2Size = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "<init>(MQQueueAgent,MQConnection,String,String)", new object[4] { a, b, c, d });
			}
			// Writes the shared static field, which changes the sweep interval of every instance,
			// not only this one.
			sweepInterval = b.getSweepTime();
			this.headerDataSize = b.getHeaderDataSize();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", new java.lang.StringBuilder().append("headerDataSize= ").append(this.headerDataSize).append(" sweepInterval: ").append(sweepInterval).toString(), null);
			}
			// Open options kept in the base class; updateConfig reuses them when it reopens the
			// queue.
			base.options = 139434;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "<init>(MQQueueAgent,MQConnection,String,String)");
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 85, 162, 103, 223, 18, 226, 70, 99, 116,
			116, 130, 116, 244, 69, 247, 69, 168, 115, 172,
			166, 106, 108, 127, 4, 127, 34, 214, 98, 151,
			108, 116, 108, 116, 104, 98, 162, 108, 104, 130,
			108, 116, 108, 115, 226, 69, 136, 103, 140, 103,
			178, 136, 131, 103, 159, 2, 106, 103, 179, 200,
			103, 159, 23, 146, 146, 146, 207, 151, 103, 179,
			159, 1, 98, 103, 178, 103, 179
		}), Throws(new string[] { "com.ibm.mq.MQException" })]
		private com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference browseMsg(int a, bool b, int c)
		{
			int num = b ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "browseMsg(int,boolean,int)", new object[3]
				{
					java.lang.Integer.valueOf(a),
					java.lang.Boolean.valueOf(num != 0),
					java.lang.Integer.valueOf(c)
				});
			}
			try
			{
				// mqGMO keeps its bits between calls, so each branch clears the other branch's bit
				// before setting its own; by the trace labels below, true gives a first-message
				// browse (16) and false a next-message browse (32).
				if (num != 0)
				{
					base.mqGMO.options &= -33;
					base.mqGMO.options |= 16;
				}
				else
				{
					base.mqGMO.options &= -17;
					base.mqGMO.options |= 32;
				}
				// These bits are removed again at the end of a successful browse.
				base.mqGMO.options |= 17825792;
				// Only read by the trace below: a data quantity of 0 is reported as a batched get.
				int sBatchedGetType = ((a != 0) ? 0 : 1);
				base.mqGMO.options |= 1;
				// The wait interval applies because bit 1, which the trace reports as browsing
				// with wait, is set just above.
				base.mqGMO.waitInterval = c;
				com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage mQJMSMessage = new com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "About to browse message:", null);
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, ((base.mqGMO.options & 0x20) != 0) ? "- browsing next message" : "- browsing first message", null);
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, ((base.mqGMO.options & 1) != 0) ? new java.lang.StringBuilder().append("- browsing with wait for ").append(base.mqGMO.waitInterval).toString() : "- browsing without waiting", null);
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, (sBatchedGetType != 0) ? "- using batched-get" : "- using non-batched get", null);
				}
				int reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
				// A value other than 0, 1 or 2 runs no get, leaves reason at MQRC_NONE and so
				// builds a reference around the empty message.
				switch (a)
				{
					case 0:
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "- browsing with NO_DATA", null);
						// Sets the bit the trace calls truncation, then gets with a zero-length
						// buffer so no message data is read.
						base.mqGMO.options |= 64;
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "- browsing with truncation", null);
						reason = base.mqQueue.spiBatchedGetNoExc(mQJMSMessage, base.mqGMO, 0);
						// With a zero-length buffer a truncated result is the expected outcome, so
						// it counts as success.
						if (reason == com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED)
						{
							reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
						}
						break;
					case 1:
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "- browsing with HEADER_DATA", null);
						// Reads up to and including the RFH2 header; getMessageHeaderOnly
						// re-browses by token when the header is longer than its first buffer.
						reason = getMessageHeaderOnly(mQJMSMessage);
						break;
					case 2:
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "- browsing with FULL_DATA", null);
						// Clears the truncation bit that an earlier NO_DATA or HEADER_DATA browse
						// may have left in the shared mqGMO, so this get reads the whole message.
						base.mqGMO.options &= -65;
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "- browsing with full message", null);
						reason = base.mqQueue.getMsg2NoExc(mQJMSMessage, base.mqGMO);
						break;
				}
				// An empty queue is not an error here: null tells browse that the sweep has
				// reached the end.
				if (reason == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "MQRC_NO_MSG_AVAILABLE", null);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "browseMsg(int,boolean,int)", null, 1);
					}
					return null;
				}
				// Any other non-zero reason becomes an MQException with MQCC_FAILED; the catch
				// below traces it and rethrows it unchanged.
				if (reason != com.ibm.mq.constants.CMQC.MQRC_NONE)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Unexpected reason code ").append(reason).toString(), null);
					}
					com.ibm.mq.MQException ex = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, reason, this);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "browseMsg(int,boolean,int)", ex, 1);
					}
					throw ex;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Browsed message: length").append(mQJMSMessage.getMessageDataLength()).append(" dataQuantityHint= ").append(a).toString(), null);
				}
				// The token that the get left in mqGMO.msgToken identifies this message later:
				// deliverMsgRef and unmarkBrowseMessage copy it back to select the same message.
				com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference mQMessageReference = new com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference(base.jmsSession);
				mQMessageReference.setMsgToken(base.mqGMO.msgToken);
				mQMessageReference.setDestination(base.mqQueueAgent.getProviderDestination());
				// a records how much data the reference holds; deliverMsgRef later tests it for
				// the header-only case (quantity 1).
				mQMessageReference.setMQJMSMessage(mQJMSMessage, a, messageMQMDandRFH2Size);
				// Removes the bits set at the top of the method, but only on this success path.
				base.mqGMO.options &= -17825793;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "browseMsg(int,boolean,int)", mQMessageReference, 2);
				}
				return mQMessageReference;
			}
			catch (com.ibm.mq.MQException ex2)
			{
				com.ibm.mq.MQException ex = IKVM.Runtime.ByteCodeHelper.MapException<com.ibm.mq.MQException>(ex2, ByteCodeHelper.MapFlags.NoRemapping);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "browseMsg(int,boolean,int)", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "browseMsg(int,boolean,int)", ex, 2);
				}
				throw ex;
			}
		}

		/// <summary>
		/// Browses the next message truncated to a header-sized buffer and, if an RFH2 header is
		/// present and longer than that buffer, browses the same message again by token with a
		/// buffer of the header's length; it returns an MQ reason code rather than throwing for get
		/// results.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 176, 103, 186, 103, 186, 116, 103, 172, 162,
			137, 105, 103, 103, 113, 194, 103, 209, 116, 104,
			103, 108, 151, 103, 183, 162, 104, 162, 131, 103,
			120, 103, 108, 151, 103, 183, 167, 103, 159, 7,
			98, 130, 136, 135, 138, 110, 103, 191, 7, 168,
			103, 191, 3, 135, 112, 112, 137, 123, 145, 104,
			118, 103, 183, 164, 104, 162, 194, 108, 255, 4,
			78, 226, 54, 98, 103, 178, 102, 103, 209, 103,
			151, 103, 183
		})]
		private int getMessageHeaderOnly(com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage a)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", new object[1] { a });
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", new object[1] { a });
			}
			// Sets the truncation bit in the shared mqGMO; browseMsg clears it again only for a
			// FULL_DATA browse.
			base.mqGMO.options |= 64;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "- browsing with truncation", null);
			}
			// Example: with defaultHeaderDataLength 5000 this is 5036, and since messageBufferSize
			// stays 0, 5036 is the size used.
			int num = 36 + MQQueueAgentThread2Impl.defaultHeaderDataLength;
			if (messageBufferSize > num)
			{
				num = messageBufferSize;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Increased truncatedBufferSize to ", java.lang.Integer.valueOf(num));
				}
			}
			else if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Using default minimum header browse size of ", java.lang.Integer.valueOf(num));
			}
			// First, possibly truncated, browse of at most num bytes.
			int num2 = base.mqQueue.getMsg2NoExc(a, base.mqGMO, num);
			if (num2 == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, " - First browse. No message available", null);
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", java.lang.Integer.valueOf(num2), 1);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", java.lang.Integer.valueOf(num2), 1);
				}
				return num2;
			}
			// Truncation is expected with a header-sized buffer, so it is treated as success.
			if (num2 == com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED)
			{
				num2 = com.ibm.mq.constants.CMQC.MQRC_NONE;
			}
			long formatAsLong;
			int encoding;
			int num3;
			com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions mQGetMessageOptions;
			try
			{
				// Only these two format values are treated as carrying an RFH2 header, as the
				// trace message for the other branch says; any other format returns at once with
				// the reason from the first get.
				formatAsLong = a.getFormatAsLong();
				if (formatAsLong != 5571313732236222496L && formatAsLong != -3109514705028104128L)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, " - Received message does not have RFH2", null);
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", java.lang.Integer.valueOf(num2), 2);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", java.lang.Integer.valueOf(num2), 2);
					}
					return num2;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Message: ").append(java.lang.Object.instancehelper_toString(a)).toString(), null);
				}
				// Skips 8 bytes and reads an int in the message's own encoding, taken as the RFH2
				// length; example: 6000 gives messageMQMDandRFH2Size 6000 + 364 = 6364.
				encoding = a.getEncoding();
				a.skipReadingBytes(8);
				num3 = a.readInt(encoding);
				messageMQMDandRFH2Size = num3 + 364;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("MQMD + RFH2 length = ").append(messageMQMDandRFH2Size).toString(), null);
				}
				// Example: an RFH2 length of 6000 against a 5036-byte first buffer means the
				// header was cut short, so the message is read again with a 6000-byte buffer; 4000
				// against 5036 needs no second read.
				if (num < num3)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("RFH2 was truncated. Re-browsing message with buffer length ").append(num3).toString(), null);
					}
					// A fresh options object leaves the shared mqGMO as it is; it clears bits 1
					// and 32, sets 64 and 16, and the 16-byte token copied from the first browse
					// together with matchOptions 32 selects the message just read.
					mQGetMessageOptions = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
					mQGetMessageOptions.options &= -34;
					mQGetMessageOptions.options |= 80;
					mQGetMessageOptions.matchOptions = 32;
					IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(base.mqGMO.msgToken, 0, mQGetMessageOptions.msgToken, 0, 16);
					num2 = base.mqQueue.getMsg2NoExc(a, mQGetMessageOptions, num3);
					// If the message is gone between the two browses, the caller sees no message
					// available.
					if (num2 == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", java.lang.Integer.valueOf(num2));
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", java.lang.Integer.valueOf(num2), 3);
						}
						return num2;
					}
					if (num2 == com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED)
					{
						num2 = com.ibm.mq.constants.CMQC.MQRC_NONE;
					}
				}
				else
				{
					// The first read already holds the whole header, so the position moved by
					// skipReadingBytes and readInt is rewound for whoever parses the message next.
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Resetting read position in message", null);
					a.resetReadPosition();
				}
			}
			catch (Exception ex)
			{
				// Exceptions that do not map to java.lang.Exception are rethrown unchanged; every
				// mapped one is swallowed and reported as MQRC_NO_MSG_AVAILABLE, so browseMsg
				// returns null as if the queue were empty.
				java.lang.Exception ex2 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", ex2);
				}
				num2 = com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", ex2);
				}
			}

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", java.lang.Integer.valueOf(num2), 3);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "getMessageHeaderOnly(MQJMSMessage)", java.lang.Integer.valueOf(num2), 4);
			}
			return num2;
		}

		/// <summary>
		/// Undoes a mark as far as it can: gets the message by the reference's token with bit
		/// 8388608 set, traces the reason and ignores it, then removes the bit and resets
		/// matchOptions to 0 so later gets in the shared mqGMO no longer match by token.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 67, 103, 218, 134, 119, 109, 122, 147, 103,
			191, 2, 119, 140, 103, 178
		})]
		private void unmarkBrowseMessage(com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference a)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "unmarkBrowseMessage(MQMessageReference)", new object[1] { a });
			}
			com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage mQJMSMessage = new com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage();
			base.mqGMO.options |= 8388608;
			base.mqGMO.matchOptions = 32;
			IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(a.getMsgToken(), 0, base.mqGMO.msgToken, 0, 16);
			int num = base.mqQueue.getMsg2NoExc(mQJMSMessage, base.mqGMO);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("ProviderMessage attempted to be unmarked, returned reason: ").append(num).toString(), null);
			}
			base.mqGMO.options &= -8388609;
			base.mqGMO.matchOptions = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "unmarkBrowseMessage(MQMessageReference)");
			}
		}

		/// <summary>
		/// Returns the next message reference of the current sweep, or null at the end of the
		/// queue; any MQ failure becomes a JMSException.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" }), LineNumberTable(new byte[]
		{
			93, 103, 191, 9, 98, 168, 103, 165, 227, 71,
			130, 104, 102, 107, 103, 136, 107, 163, 102, 103,
			98, 170, 101, 134, 111, 102, 103, 226, 69, 101,
			134, 249, 79, 226, 52, 98, 103, 178, 108, 105,
			103, 178, 200, 103, 177
		})]
		internal override com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference browse(int a, long b)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "browse(int,long)", new object[2]
				{
					java.lang.Integer.valueOf(a),
					java.lang.Long.valueOf(b)
				});
			}
			com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference mQMessageReference;
			// A reference kept after reason 2016 is handed out again with no browse and no sweep
			// bookkeeping; it stays until deliverMsgRef clears it.
			if (storedMsgReference != null)
			{
				mQMessageReference = storedMsgReference;
			}
			else
			{
				long num = 0L;
				try
				{
					int sBatchedGetType = 1;
					// First browse of a new sweep: records when the sweep began and resets the
					// timeout clock, which the first non-null result below then starts.
					if (startSweep)
					{
						num = java.lang.System.currentTimeMillis();
						sweepStartedTime = java.lang.System.currentTimeMillis();
						startSweep = false;
						sweepTimeoutStart = 0L;
					}
					// Always asks browseMsg for a first-message browse; the cast keeps only the
					// low 32 bits of the long wait b.
					mQMessageReference = browseMsg(a, sBatchedGetType != 0, (int)b);
					// End of queue closes the sweep: deliverNow runs and the next call starts a
					// new sweep, which is also the state in which updateConfig reopens the queue.
					if (mQMessageReference == null)
					{
						deliverNow();
						startSweep = true;
					}
					else if (sweepTimeoutStart != 0L)
					{
						if (num == 0L)
						{
							num = java.lang.System.currentTimeMillis();
						}
						if (num > sweepTimeoutStart + sweepInterval)
						{
							deliverNow();
							startSweep = true;
						}
					}
					else
					{
						// First hit of a sweep starts the timeout clock; the time is read here
						// only if it was not already read at the start of the sweep.
						if (num == 0L)
						{
							num = java.lang.System.currentTimeMillis();
						}
						sweepTimeoutStart = num;
					}
				}
				catch (com.ibm.mq.MQException ex2)
				{
					// Covers both unexpected reason codes and exceptions raised by the MQ calls in
					// browseMsg; they all surface as MQJMS1025 with the MQException linked.
					com.ibm.mq.MQException ex = IKVM.Runtime.ByteCodeHelper.MapException<com.ibm.mq.MQException>(ex2, ByteCodeHelper.MapFlags.NoRemapping);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "browse(int,long)", ex);
					}
					javax.jms.JMSException ex3 = ConfigEnvironment.newException("MQJMS1025");
					ex3.setLinkedException(ex);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "browse(int,long)", ex3);
					}
					throw ex3;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "browse(int,long)", mQMessageReference);
			}
			return mQMessageReference;
		}

		/// <summary>
		/// Browses the referenced message again by its token with the marking option and, when that
		/// works, delivers the reference to a; data quantity 1 reads only getHeaderLength bytes,
		/// any other quantity reads the full message.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" }), LineNumberTable(new byte[]
		{
			161, 2, 103, 222, 130, 226, 71, 103, 140, 119,
			119, 109, 122, 134, 162, 144, 103, 159, 17, 121,
			130, 103, 140, 243, 69, 119, 140, 199, 144, 103,
			159, 2, 98, 101, 209, 232, 69, 103, 98, 232,
			69, 231, 69, 105, 108, 104, 103, 178, 168, 99,
			168, 103, 178
		})]
		protected internal override void deliverMsgRef(com.ibm.msg.client.wmq.v6.jms.@internal.MQConnectionBrowser a, com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference b)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "deliverMsgRef(MQConnectionBrowser,MQMessageReference)", new object[2] { a, b });
			}
			com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference mQMessageReference = b;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Browsing message with MQGMO_MARK_BROWSE_CO_OP", null);
			}
			// -16777250 clears bits 1, 32 and 16777216 that browseMsg may have left in the shared
			// mqGMO; the new value sets the bits the trace calls mark browse, plus 16.
			base.mqGMO.options &= -16777250;
			base.mqGMO.options |= 10485776;
			base.mqGMO.matchOptions = 32;
			IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(mQMessageReference.getMsgToken(), 0, base.mqGMO.msgToken, 0, 16);
			com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage mQJMSMessage = new com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage();
			int num;
			if (mQMessageReference.getDataQuantity() == 1)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Browsing message with MQGMO_MARK_BROWSE_CO_OP - header only : ").append(mQMessageReference.getHeaderLength()).append(" bytes").toString(), null);
				}
				num = base.mqQueue.getMsg2NoExc(mQJMSMessage, base.mqGMO, mQMessageReference.getHeaderLength());
			}
			else
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Browsing message with MQGMO_MARK_BROWSE_CO_OP - full message", null);
				}
				num = base.mqQueue.getMsg2NoExc(mQJMSMessage, base.mqGMO);
			}
			// -10485761 removes the 10485760 part of the bits set above; bit 16 stays set in
			// mqGMO.
			base.mqGMO.options &= -10485761;
			base.mqGMO.matchOptions = 0;
			// Cleared before the reason is checked, so only a new 2016 result below stores a
			// reference again.
			storedMsgReference = null;
			// MQRC_NO_MSG_AVAILABLE and 2200 mean, per the trace text, that the message is already
			// marked or off the queue: nothing is delivered and no error is raised.
			if (num != com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE && num != 2200)
			{
				switch (num)
				{
					// Every reason other than MQRC_NONE and MQRC_TRUNCATED_MSG_ACCEPTED throws
					// MQJMS1025; before that, 2016 keeps the reference for the next browse, a
					// broken connection skips the unmark, and any other reason unmarks the message
					// by token.
					default:
						if (num == 2016)
						{
							storedMsgReference = mQMessageReference;
						}
						else if (!com.ibm.msg.client.wmq.common.@internal.Reason.isConnectionBroken(num))
						{
							unmarkBrowseMessage(mQMessageReference);
						}
						com.ibm.mq.MQException ex = new com.ibm.mq.MQException(com.ibm.mq.constants.CMQC.MQCC_FAILED, num, this);
						javax.jms.JMSException ex2 = ConfigEnvironment.newException("MQJMS1025");
						ex2.setLinkedException(ex);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "deliverMsgRef(MQConnectionBrowser,MQMessageReference)", ex2);
						}
						throw ex2;
					// A truncated header-only read still counts as a successful mark.
					case com.ibm.mq.constants.CMQC.MQRC_NONE:
					case com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED:
						break;
				}
			}
			else
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("ProviderMessage has been marked or removed from the queue with reason: ").append(num).toString(), null);
				}
				mQMessageReference = null;
			}
			// Null here only after the marked-or-removed branch; otherwise the marked reference is
			// delivered.
			if (mQMessageReference != null)
			{
				a.deliver(mQMessageReference);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "deliverMsgRef(MQConnectionBrowser,MQMessageReference)");
			}
		}

		/// <summary>
		/// While a new sweep is due (startSweep), closes the queue and reopens it under the same
		/// name with the options set in the constructor, returning true; otherwise returns false
		/// and leaves the queue alone.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 107, 103, 240, 69, 235, 72, 253, 79, 226,
			51, 97, 103, 178, 107, 135, 103, 178, 167, 255,
			16, 79, 226, 51, 97, 103, 178, 107, 135, 103,
			178, 135, 103, 183, 162, 103, 183
		}), Throws(new string[] { "javax.jms.JMSException" })]
		internal override bool updateConfig()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "updateConfig()");
			}
			if (startSweep)
			{
				try
				{
					// A close failure raises MQJMS2000 and stops before any reopen.
					base.mqQueue.close();
				}
				catch (com.ibm.mq.MQException closeEx)
				{
					com.ibm.mq.MQException ex = IKVM.Runtime.ByteCodeHelper.MapException<com.ibm.mq.MQException>(closeEx, ByteCodeHelper.MapFlags.NoRemapping);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "updateConfig()", ex, 1);
					}
					javax.jms.JMSException ex2 = ConfigEnvironment.newException("MQJMS2000");
					ex2.setLinkedException(ex);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "updateConfig()", ex2, 1);
					}
					throw ex2;
				}
				try
				{
					// If this throws, the assignment does not happen and mqQueue still refers to
					// the queue closed above; the error is MQJMS2008.
					base.mqQueue = base.mqQueueManager.accessQueue(base.qName, base.options);
				}
				catch (com.ibm.mq.MQException ex3)
				{
					com.ibm.mq.MQException ex = IKVM.Runtime.ByteCodeHelper.MapException<com.ibm.mq.MQException>(ex3, ByteCodeHelper.MapFlags.NoRemapping);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "updateConfig()", ex, 2);
					}
					javax.jms.JMSException ex2 = ConfigEnvironment.newException("MQJMS2008");
					ex2.setLinkedException(ex);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "updateConfig()", ex2, 2);
					}
					throw ex2;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "updateConfig()", java.lang.Boolean.valueOf(true), 1);
				}
				return true;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "updateConfig()", java.lang.Boolean.valueOf(false), 2);
			}
			return false;
		}

		/// <summary>
		/// Runs before any constructor, so each constructor's assignment to sweepInterval replaces
		/// SWEEP_TIMEOUT.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 126, 133, 103, 249, 85, 235, 77
		})]
		static MQQueueAgentThread2Impl()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread2Impl", "static", "SCCS id", sccsid);
			}
			sweepInterval = SWEEP_TIMEOUT;
			MQQueueAgentThread2Impl.defaultHeaderDataLength = 5000;
		}
	}
}
