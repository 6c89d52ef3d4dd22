/*
 * Reads and writes the fields of a fixed-layout binary record held in a caller-supplied byte
 * array, starting at a given offset. Each instance is only a view: the constructor hands the
 * buffer and offset to RfpStructure, and every getter and setter indexes buffer[offset +
 * FIELD_OFFSET] directly, so writes are seen by anyone else holding the same array. A writer can
 * call initEyecatcher to stamp the four identifying bytes and clear the reserved gaps, then set
 * the fields it needs. The field offsets and the SIZE_ constants fix which fields fit in a shorter
 * record. Multi-byte numbers and text go through Int32Codec with the caller's swap flag or
 * codepage, while single-byte flags are stored and read inline.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jmqi.remote.rfp
{
	
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using JmqiException = com.ibm.mq.jmqi.JmqiException;
	using JmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage;
	using JmqiTls = com.ibm.mq.jmqi.system.JmqiTls;
	
	/// <summary>
	/// Fields are packed back to back with no gaps: ChannelName at 24 with width 20 ends at 44,
	/// where IDFlags2 starts, and QueueManagerId at 160 with width 48 ends at 208, which equals
	/// SIZE_CURRENT.
	/// </summary>
	public class RfpID:RfpStructure
	{
		internal const  System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		
		/// <summary>
		/// Written to trace once by the static constructor when tracing is on.
		/// </summary>
		public const  System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpID.java";

		// These fields correspond to the ID in the EYECATCHER
		// section of the structure.
		private static readonly byte[] rfpID_ID;
        /// <summary>
        /// Built in the static constructor next to rfpID_ID, with the same four-byte length.
        /// </summary>
        private static readonly byte[] rfpID_ID_ASCII;
        private static readonly byte[] rfpID_ID_EBCDIC;
		
		
		// ----------------------------------------------------------------------
		// Offsets of fields in structure. These are given relative to the start
		// of the structure.
		// ----------------------------------------------------------------------
		private const int FAP_LEVEL_OFFSET = 4;
		/// <summary>
		/// Offsets 4 through 7 are one byte each: FapLevel, IDFlags, IDEFlags and ErrFlags are set
		/// by a plain byte assignment, so 8 is the next free position.
		/// </summary>
		private const int ID_FLAGS_OFFSET = 5;
		private const int IDE_FLAGS_OFFSET = 6;
		private const int ERR_FLAGS_OFFSET = 7;
		/// <summary>
		/// The two reserved bytes at 8 and 9 are cleared by initEyecatcher through the literal
		/// offset + 8, which equals this constant.
		/// </summary>
		private const int RESERVED_OFFSET = 8;
		/// <summary>
		/// MaxMessagesPerBatch is written as a 16-bit value, filling bytes 10 and 11.
		/// </summary>
		private const int MAX_MESSAGES_PER_BATCH_OFFSET = 10;
		/// <summary>
		/// Transmission size, message size and sequence wrap value take four bytes each: 12..15,
		/// 16..19 and 20..23.
		/// </summary>
		private const int MAX_TRANSMISSION_SIZE_OFFSET = 12;
		private const int MAX_MESSAGE_SIZE_OFFSET = 16;
		private const int MESSAGE_SEQUENCE_WRAP_VALUE_OFFSET = 20;
		/// <summary>
		/// ChannelName is a 20-byte text field covering bytes 24 through 43.
		/// </summary>
		private const int CHANNEL_NAME_OFFSET = 24;
		private const int ID_FLAGS_2_OFFSET = 44;
		private const int IDE_FLAGS_2_OFFSET = 45;
		/// <summary>
		/// Ccsid takes two bytes, 46 and 47, so a SIZE_FAP3 record of 48 bytes ends right after it.
		/// </summary>
		private const int CCSID_OFFSET = 46;
		/// <summary>
		/// QueueManagerName is 48 bytes of text, 48 through 95.
		/// </summary>
		private const int QUEUE_MANAGER_NAME_OFFSET = 48;
		private const int HEARTBEAT_INTERVAL_OFFSET = 96;
		/// <summary>
		/// EFLLength takes two bytes, 100 and 101; a SIZE_FAP7 record of 102 bytes ends right after
		/// it, before ErrFlags2.
		/// </summary>
		private const int EFL_LENGTH_OFFSET = 100;
		private const int ERR_FLAGS_2_OFFSET = 102;
		/// <summary>
		/// A single reserved byte sits between ErrFlags2 and the two-entry HdrCompList at 104..105.
		/// </summary>
		private const int RESERVED_1_OFFSET = 103;
		private const int HDR_COMP_LIST_OFFSET = 104;
		/// <summary>
		/// MsgCompList holds 16 one-byte entries, 106 through 121, which is why the next reserved
		/// pair starts at 122.
		/// </summary>
		private const int MSG_COMP_LIST_OFFSET = 106;
		private const int RESERVED_2_OFFSET = 122;
		/// <summary>
		/// SSLKeyReset takes four bytes, 124..127, so a SIZE_FAP8 record of 128 bytes ends after it
		/// and ConvPerSocket is the first field past that size.
		/// </summary>
		private const int SSL_KEY_RESET_OFFSET = 124;
		private const int CONVPERSOCKET_OFFSET = 128;
		private const int ID_FLAGS_3_OFFSET = 132;
		private const int IDE_FLAGS_3_OFFSET = 133;
		/// <summary>
		/// Two reserved bytes, 134 and 135, cleared by initEyecatcher.
		/// </summary>
		private const int RESERVED_3_OFFSET = 134;
		/// <summary>
		/// Process, thread and trace identifiers take four bytes each at 136, 140 and 144;
		/// ProductIdentifier follows as 12 bytes of text, 148 through 159.
		/// </summary>
		private const int PROCESSIDENTIFIER_OFFSET = 136;
		private const int THREADIDENTIFIER_OFFSET = 140;
		private const int TRACEIDENTIFIER_OFFSET = 144;
		private const int PRODUCTIDENTIFIER_OFFSET = 148;
		/// <summary>
		/// QueueManagerId is 48 bytes of text, 160 through 207, the last field of the full record.
		/// </summary>
		private const int QUEUE_MANAGER_IDENTIFIER_OFFSET = 160;
		
		
		// ----------------------------------------------------------------------
		// Available structure sizes (other than default size)
		// ----------------------------------------------------------------------
		public const int SIZE_CURRENT = 208;
		/// <summary>
		/// Each size ends exactly on a field boundary: 44 stops before IDFlags2, 48 after Ccsid,
		/// 102 after EFLLength, 128 after SSLKeyReset, 160 after ProductIdentifier and 208 after
		/// QueueManagerId.
		/// </summary>
		public const int SIZE_FAP2 = 44;
		public const int SIZE_FAP3 = 48;
		public const int SIZE_FAP7 = 102;
		public const int SIZE_FAP8 = 128;
		public const int SIZE_FAP9 = 160;
		/// <summary>
		/// Equal to SIZE_CURRENT, so a full-size record and a SIZE_FAP10 record have the same
		/// length.
		/// </summary>
		public const int SIZE_FAP10 = 208;
		
		public static void DoNothing()
		{
		}
		
		/// <summary>
		/// The body adds nothing to the base constructor, and nothing here checks the buffer
		/// length, so the array must already hold enough bytes after offset for every field that
		/// will be touched, for example offset + 208 for a full record.
		/// </summary>
		public RfpID(JmqiEnvironment env, byte[] buffer, int offset):base(env, buffer, offset)
		{

		}
		
		// ----------------------------------------------------------------------
		// initEyecatcher
		// ----------------------------------------------------------------------
		public virtual void initEyecatcher()
		{
			// Writes the four bytes 'I', 'D', space, space at positions 0..3; rfpID_ID is filled
			// by the static constructor, which runs before any instance can exist, so it is set by
			// the time this runs.
			Array.Copy(rfpID_ID, 0, buffer, offset, rfpID_ID.Length);
			// The literal 8 equals RESERVED_OFFSET; with the next three calls this clears each
			// reserved gap (8..9, 103, 122..123, 134..135) and leaves every named field as it was,
			// so initEyecatcher can run before or after the setters.
			Int32Codec.clear(buffer, offset + 8, 2);
			Int32Codec.clear(buffer, offset + RESERVED_1_OFFSET, 1);
			Int32Codec.clear(buffer, offset + RESERVED_2_OFFSET, 2);
			Int32Codec.clear(buffer, offset + RESERVED_3_OFFSET, 2);
		}
		
		
		
		
		
		// ------------------------------------
		// Methods to set the fields given below
		// ------------------------------------
		// Numeric field "FapLevel" in structure.
		public virtual void  setFapLevel(int fapLevel)
		{
			// Guards like this one keep the trace call, and any argument array it needs, from
			// being built when tracing is off.
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setFapLevel(int)", "setter", fapLevel);
			}
			// The cast keeps only the low eight bits in C#'s default unchecked context, so 0x1FF
			// is stored as 0xFF and getFapLevel then returns 255.
			this.buffer[this.offset + FAP_LEVEL_OFFSET] = (byte) fapLevel;
			
		}
		
		// Numeric field "IDFlags" in structure.
		public virtual void  setIDFlags(int idFlags)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setIDFlags(int)", "setter", idFlags);
			}
			// Same one-byte truncation as setFapLevel; getIDFlags reads the byte back as 0..255.
			this.buffer[this.offset + ID_FLAGS_OFFSET] = (byte) idFlags;
			
		}
		
		// Numeric field "IDEFlags" in structure.
		public virtual void  setIDEFlags(int ideFlags)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setIDEFlags(int)", "setter", ideFlags);
			}
			this.buffer[this.offset + IDE_FLAGS_OFFSET] = (byte) ideFlags;
			
		}
		
		// Numeric field "ErrFlags" in structure.
		public virtual void  setErrFlags(int errFlags)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setErrFlags(int)", "setter", errFlags);
			}
			// ErrFlags is the last of the four single-byte fields that follow the eyecatcher, at
			// position 7.
			this.buffer[this.offset + ERR_FLAGS_OFFSET] = (byte) errFlags;
			
		}
		
		// Numeric field "MaxMessageSize" in structure.
		public virtual void  setMaxMessageSize(int maxMessageSize, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setMaxMessageSize(int,boolean)", new System.Object[]{ maxMessageSize, swap });
			}
			// swap?true:false passes swap through unchanged; getMaxMessageSize reads the same four
			// bytes at 16..19.
			Int32Codec.writeI32(maxMessageSize, buffer, offset + MAX_MESSAGE_SIZE_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setMaxMessageSize(int,boolean)");
			}
		}
		
		// Numeric field "MaxMessagesPerBatch" in structure.
		public virtual void  setMaxMessagesPerBatch(int maxMessagesPerBatch, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setMaxMessagesPerBatch(int,boolean)", new System.Object[]{ maxMessagesPerBatch, swap });
			}
			// Written as a 16-bit value into bytes 10..11; getMaxMessagesPerBatch reads it back
			// with readU16 from the same position.
			Int32Codec.writeU16(maxMessagesPerBatch, buffer, offset + MAX_MESSAGES_PER_BATCH_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setMaxMessagesPerBatch(int,boolean)");
			}
		}
		
		// Numeric field "MaxTransmissionSize" in structure.
		public virtual void  setMaxTransmissionSize(int maxTransmissionSize, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setMaxTransmissionSize(int,boolean)", new System.Object[]{ maxTransmissionSize, swap });
			}
			// Four bytes at 12..15, between MaxMessagesPerBatch and MaxMessageSize.
			Int32Codec.writeI32(maxTransmissionSize, buffer, offset + MAX_TRANSMISSION_SIZE_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setMaxTransmissionSize(int,boolean)");
			}
		}
		
		// Numeric field "MessageSequenceWrapValue" in structure.
		public virtual void  setMessageSequenceWrapValue(int messageSequenceWrapValue, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setMessageSequenceWrapValue(int,boolean)", new System.Object[]{ messageSequenceWrapValue, swap });
			}
			// Four bytes at 20..23, ending just before the ChannelName text at 24.
			Int32Codec.writeI32(messageSequenceWrapValue, buffer, offset + MESSAGE_SEQUENCE_WRAP_VALUE_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setMessageSequenceWrapValue(int,boolean)");
			}
		}
		
		// Character field "ChannelName" in structure.
		public virtual void  setChannelName(System.String channelName, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setChannelName(String,JmqiCodepage,JmqiTls)", new System.Object[]{channelName, cp, tls});
			}
			// The width 20 is the gap from 24 up to IDFlags2 at 44; a different width would make
			// the field overlap IDFlags2 or leave bytes unwritten.
			Int32Codec.writeMQField(channelName, this.buffer, this.offset + CHANNEL_NAME_OFFSET, 20, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setChannelName(String,JmqiCodepage,JmqiTls)");
			}
		}
		
		// Character field "QueueManagerName" in structure.
		public virtual void  setQueueManagerName(System.String queueManagerName, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setQueueManagerName(String,JmqiCodepage,JmqiTls)", new System.Object[]{queueManagerName, cp, tls});
			}
			// Width 48 runs from 48 to HeartbeatInterval at 96, and getQueueManagerName reads the
			// same span.
			Int32Codec.writeMQField(queueManagerName, this.buffer, this.offset + QUEUE_MANAGER_NAME_OFFSET, 48, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setQueueManagerName(String,JmqiCodepage,JmqiTls)");
			}
		}
		
		// Numeric field "Ccsid" in structure.
		public virtual void  setCcsid(int ccsid, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setCcsid(int,boolean)", new System.Object[]{ ccsid, swap });
			}
			// Two bytes at 46..47, the last field inside a SIZE_FAP3 record.
			Int32Codec.writeU16(ccsid, buffer, offset + CCSID_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setCcsid(int,boolean)");
			}
		}
		
		// Numeric field "IDFlags2" in structure.
		public virtual void  setIDFlags2(int idFlags2)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setIDFlags2(int)", "setter", idFlags2);
			}
			// Position 44 is the first byte past a SIZE_FAP2 record, so a buffer sized for that
			// record has no room for this field.
			this.buffer[this.offset + ID_FLAGS_2_OFFSET] = (byte) idFlags2;
			
		}
		
		// Numeric field "IDEFlags2" in structure.
		public virtual void  setIDEFlags2(int ideFlags2)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setIDEFlags2(int)", "setter", ideFlags2);
			}
			this.buffer[this.offset + IDE_FLAGS_2_OFFSET] = (byte) ideFlags2;
			
		}
		
		// Numeric field "HeartbeatInterval" in structure.
		public virtual void  setHeartbeatInterval(int heartbeatInterval, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setHeartbeatInterval(int,boolean)", new System.Object[]{ heartbeatInterval, swap });
			}
			// Four bytes at 96..99, directly after the QueueManagerName text.
			Int32Codec.writeI32(heartbeatInterval, buffer, offset + HEARTBEAT_INTERVAL_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setHeartbeatInterval(int,boolean)");
			}
		}
		
		// Numeric field "EFLLength" in structure.
		public virtual void  setEFLLength(int eflLength, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setEFLLength(int,boolean)", new System.Object[]{ eflLength, swap });
			}
			// Two bytes at 100..101, the last field inside a SIZE_FAP7 record.
			Int32Codec.writeU16(eflLength, buffer, offset + EFL_LENGTH_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setEFLLength(int,boolean)");
			}
		}
		
		// Numeric field "ErrFlags2" in structure.
		public virtual void  setErrFlags2(int errFlags2)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setErrFlags2(int)", "setter", errFlags2);
			}
			// Position 102 is the first byte past a SIZE_FAP7 record.
			this.buffer[this.offset + ERR_FLAGS_2_OFFSET] = (byte) errFlags2;
			
		}
		
		// Array field "HdrCompList" in structure.
		public virtual void  setHdrCompList(int[] hdrCompList)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setHdrCompList(int [ ])", new System.Object[]{hdrCompList});
			}
			// This local offset hides the field of the same name and moves one byte per entry, so
			// the two entries land at 104 and 105 from the record start.
			int offset = this.offset + HDR_COMP_LIST_OFFSET;
			for (int i = 0; i < 2; i++)
			{
				// A null list, or one shorter than two, fills the remaining slots with 0xFF, and
				// entries past index 1 are ignored; for example {5} writes 5 then 0xFF, and
				// getHdrCompList returns {5, -1}.
				if (hdrCompList != null && hdrCompList.Length > i)
				{
					this.buffer[offset] = (byte) hdrCompList[i];
				}
				else
				{
					// unchecked is required because (byte)-1 is a constant conversion out of
					// byte's range, which the compiler otherwise rejects; the stored bit pattern
					// is 0xFF.
					this.buffer[offset] = unchecked((byte) - 1);
				}
				offset++;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setHdrCompList(int [ ])");
			}
		}
		
		// Array field "MsgCompList" in structure.
		public virtual void  setMsgCompList(int[] msgCompList)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setMsgCompList(int [ ])", new System.Object[]{msgCompList});
			}
			int offset = this.offset + MSG_COMP_LIST_OFFSET;
			// Exactly 16 bytes are written, 106..121, stopping before the reserved pair at 122;
			// the padding rule matches setHdrCompList, so null yields sixteen 0xFF bytes and
			// getMsgCompList returns sixteen -1 values.
			for (int i = 0; i < 16; i++)
			{
				if (msgCompList != null && msgCompList.Length > i)
				{
					this.buffer[offset] = (byte) msgCompList[i];
				}
				else
				{
					this.buffer[offset] = unchecked((byte) - 1);
				}
				offset++;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setMsgCompList(int [ ])");
			}
		}
		
		// Numeric field "SSLKeyReset" in structure.
		public virtual void  setSSLKeyReset(int sslKeyReset, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setSSLKeyReset(int,boolean)", new System.Object[]{ sslKeyReset, swap });
			}
			// Four bytes at 124..127, the last field of a SIZE_FAP8 record.
			Int32Codec.writeI32(sslKeyReset, buffer, offset + SSL_KEY_RESET_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setSSLKeyReset(int,boolean)");
			}
		}
		
		// Numeric field "EFLLength" set to the offset of "MsgCompList".
		public virtual void  setEFLLength(bool swap)
		{
		    // Stores the constant 106, the number of bytes that precede MsgCompList, through the
		    // two-argument overload with swap passed on unchanged.
		    this.setEFLLength(MSG_COMP_LIST_OFFSET, swap?true:false);
		}
		
		// Numeric field "ConvPerSocket" in structure.
		public virtual void  setConvPerSocket(int convPerSocket, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setConvPerSocket(int,boolean)", new System.Object[]{ convPerSocket, swap });
			}
			// Four bytes at 128..131, the first field past a SIZE_FAP8 record.
			Int32Codec.writeI32(convPerSocket, buffer, offset + CONVPERSOCKET_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setConvPerSocket(int,boolean)");
			}
		}
		
		// Numeric field "IDFlags3" in structure.
		public virtual void  setIDFlags3(int idFlags3)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setIDFlags3(int)", "setter", idFlags3);
			}
			// One byte at 132; IDEFlags3 follows at 133 and the reserved pair at 134..135.
			this.buffer[this.offset + ID_FLAGS_3_OFFSET] = (byte) idFlags3;
			
		}
		
		// Numeric field "IDEFlags3" in structure.
		public virtual void  setIDEFlags3(int ideFlags3)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setIDEFlags3(int)", "setter", ideFlags3);
			}
			this.buffer[this.offset + IDE_FLAGS_3_OFFSET] = (byte) ideFlags3;
			
		}
		
		// Numeric field "ProcessIdentifier" in structure.
		public virtual void  setProcessIdentifier(int procId, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setProcessIdentifier(int,boolean)", new System.Object[]{ procId, swap });
			}
			// The process, thread and trace identifier setters each write four bytes through
			// writeI32, at 136, 140 and 144.
			Int32Codec.writeI32(procId, buffer, offset + PROCESSIDENTIFIER_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setProcessIdentifier(int,boolean)");
			}
		}
		
		// Numeric field "ThreadIdentifier" in structure.
		public virtual void  setThreadIdentifier(int threadId, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setThreadIdentifier(int,boolean)", new System.Object[]{ threadId, swap });
			}
			Int32Codec.writeI32(threadId, buffer, offset + THREADIDENTIFIER_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setThreadIdentifier(int,boolean)");
			}
		}
		
		// Numeric field "TraceIdentifier" in structure.
		public virtual void  setTraceIdentifier(int traceId, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setTraceIdentifier(int,boolean)", new System.Object[]{ traceId, swap });
			}
			Int32Codec.writeI32(traceId, buffer, offset + TRACEIDENTIFIER_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setTraceIdentifier(int,boolean)");
			}
		}
		
		// Character field "ProductIdentifier" in structure.
		public virtual void  setProductIdentifier(System.String prodId, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setProductIdentifier(String,JmqiCodepage,JmqiTls)", new System.Object[]{prodId, cp, tls});
			}
			// Width 12 covers 148..159 and stops at QueueManagerId at 160, the end of a SIZE_FAP9
			// record.
			Int32Codec.writeMQField(prodId, this.buffer, this.offset + PRODUCTIDENTIFIER_OFFSET, 12, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setProductIdentifier(String,JmqiCodepage,JmqiTls)");
			}
		}
		
		// Character field "QueueManagerId" in structure.
		public virtual void  setQueueManagerId(System.String qmgrId, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setQueueManagerId(String,JmqiCodepage,JmqiTls)", new System.Object[]{qmgrId, cp, tls});
			}
			// Width 48 covers 160..207, so this is the one setter that needs a full 208 bytes
			// after offset.
			Int32Codec.writeMQField(qmgrId, this.buffer, this.offset + QUEUE_MANAGER_IDENTIFIER_OFFSET, 48, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "setQueueManagerId(String,JmqiCodepage,JmqiTls)");
			}
		}
		
		
		// ------------------------------------
		// Methods to get the fields given below
		// ------------------------------------
		// Numeric field "FapLevel" in structure.
		public virtual int  getFapLevel()
		{
			// A C# byte is unsigned, so the single-byte getters return 0..255 and never a negative
			// value, unlike getHdrCompList, which converts through sbyte.
			int fapLevel = this.buffer[this.offset + FAP_LEVEL_OFFSET];
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getFapLevel()", "getter", fapLevel);
			}
			return fapLevel;
		}
		
		
		// Numeric field "ErrFlags" in structure.
		public virtual int  getErrFlags()
		{
			// Reads position 7 as 0..255, like the other single-byte getters.
			int errFlags = this.buffer[this.offset + ERR_FLAGS_OFFSET];
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getErrFlags()", "getter", errFlags);
			}
			return errFlags;
		}
		
		// Character field "QueueManagerName" in structure.
		public virtual System.String getQueueManagerName(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getQueueManagerName(JmqiCodepage,JmqiTls)", new System.Object[]{cp, tls});
			}
			// Reads the same 48-byte span that setQueueManagerName writes, using the codepage
			// passed in.
			System.String ret = Int32Codec.readMQField(buffer, offset + QUEUE_MANAGER_NAME_OFFSET, 48, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getQueueManagerName(JmqiCodepage,JmqiTls)", ret);
			}
			return ret;
		}
		
		// Numeric field "MaxTransmissionSize" in structure.
		public virtual int  getMaxTransmissionSize(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getMaxTransmissionSize(boolean)", new System.Object[]{ swap });
			}
			// Reads the four bytes at 12..15 written by setMaxTransmissionSize, with swap passed
			// to readI32 unchanged.
			int ret = Int32Codec.readI32(buffer, offset + MAX_TRANSMISSION_SIZE_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getMaxTransmissionSize(boolean)", ret);
			}
			return ret;
		}
		
		// Numeric field "IDEFlags" in structure.
		public virtual int  getIDEFlags()
		{
			int ideFlags = this.buffer[this.offset + IDE_FLAGS_OFFSET];
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getIDEFlags()", "getter", ideFlags);
			}
			return ideFlags;
		}
		
		// Numeric field "MaxMessageSize" in structure.
		public virtual int  getMaxMessageSize(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getMaxMessageSize(boolean)", new System.Object[]{ swap });
			}
			int ret = Int32Codec.readI32(buffer, offset + MAX_MESSAGE_SIZE_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getMaxMessageSize(boolean)", ret);
			}
			return ret;
		}
		
		// Numeric field "MaxMessagesPerBatch" in structure.
		public virtual int  getMaxMessagesPerBatch(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getMaxMessagesPerBatch(boolean)", new System.Object[]{ swap });
			}
			// readU16 over bytes 10..11, matching the writeU16 in setMaxMessagesPerBatch.
			int ret = Int32Codec.readU16(buffer, offset + MAX_MESSAGES_PER_BATCH_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getMaxMessagesPerBatch(boolean)", ret);
			}
			return ret;
		}
		
		// Numeric field "IDFlags2" in structure.
		public virtual int  getIDFlags2()
		{
			// Nothing here checks the record size, so for a SIZE_FAP2 record this returns whatever
			// byte the buffer holds at 44.
			int idFlags2 = this.buffer[this.offset + ID_FLAGS_2_OFFSET];
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getIDFlags2()", "getter", idFlags2);
			}
			return idFlags2;
		}
		
		// Numeric field "IDEFlags2" in structure.
		public virtual int  getIDEFlags2()
		{
			int ideFlags2 = this.buffer[this.offset + IDE_FLAGS_2_OFFSET];
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getIDEFlags2()", "getter", ideFlags2);
			}
			return ideFlags2;
		}
		
		// Numeric field "HeartbeatInterval" in structure.
		public virtual int  getHeartbeatInterval(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getHeartbeatInterval(boolean)", new System.Object[]{ swap });
			}
			int ret = Int32Codec.readI32(buffer, offset + HEARTBEAT_INTERVAL_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getHeartbeatInterval(boolean)", ret);
			}
			return ret;
		}
		
		// Numeric field "ErrFlags2" in structure.
		public virtual int  getErrFlags2()
		{
			int errFlags2 = this.buffer[this.offset + ERR_FLAGS_2_OFFSET];
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getErrFlags2()", "getter", errFlags2);
			}
			return errFlags2;
		}
		
		// Array field "HdrCompList" in structure.
		public virtual int[] getHdrCompList()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getHdrCompList()");
			}
			// A new array is built on each call, so changing the result leaves the buffer
			// untouched.
			int[] ret = new int[2];
			int offset = this.offset + HDR_COMP_LIST_OFFSET;
			for (int i = 0; i < 2; i++)
			{
				// The sbyte cast turns 0x80..0xFF into negatives, so the 0xFF filler written by
				// setHdrCompList reads back as -1 and a stored 200 reads back as -56.
				ret[i] = (sbyte) this.buffer[offset];
				offset++;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getHdrCompList()", ret);
			}
			return ret;
		}
		
		// Array field "MsgCompList" in structure.
		public virtual int[] getMsgCompList()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getMsgCompList()");
			}
			// Sixteen entries from 106..121, converted through sbyte exactly as in getHdrCompList.
			int[] ret = new int[16];
			int offset = this.offset + MSG_COMP_LIST_OFFSET;
			for (int i = 0; i < 16; i++)
			{
				ret[i] = (sbyte) this.buffer[offset];
				offset++;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getMsgCompList()", ret);
			}
			return ret;
		}
		
		// Numeric field "IDFlags3" in structure.
		public virtual int  getIDFlags3()
		{
			int idFlags3 = this.buffer[this.offset + ID_FLAGS_3_OFFSET];
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getIDFlags3()", "getter", idFlags3);
			}
			return idFlags3;
		}
		
		// Numeric field "IDEFlags3" in structure.
		public virtual int  getIDEFlags3()
		{
			int ideFlags3 = this.buffer[this.offset + IDE_FLAGS_3_OFFSET];
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getIDEFlags3()", "getter", ideFlags3);
			}
			return ideFlags3;
		}
		
		// Character field "ProductIdentifier" in structure.
		public virtual System.String getProductId(bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getProductId(boolean,JmqiCodepage,JmqiTls)", new System.Object[]{ swap, cp, tls});
			}
			// Reads the 12-byte span at 148..159 that setProductIdentifier writes.
			System.String ret = Int32Codec.readMQField(buffer, offset + PRODUCTIDENTIFIER_OFFSET, 12, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getProductId(boolean,JmqiCodepage,JmqiTls)", ret);
			}
			return ret;
		}
		
		// Numeric field "ConvPerSocket" in structure.
		public virtual int  getConvPerSocket(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getConvPerSocket(boolean)", new System.Object[]{ swap });
			}
			// Reads the four bytes at 128..131.
			int ret = Int32Codec.readI32(buffer, offset + CONVPERSOCKET_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getConvPerSocket(boolean)", ret);
			}
			return ret;
		}
		
		// Character field "QueueManagerId" in structure.
		public virtual System.String getQueueManagerId(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getQueueManagerId(JmqiCodepage,JmqiTls)", new System.Object[]{cp, tls});
			}
			// Reads 160..207, so the buffer must hold 208 bytes after offset for this call.
			System.String ret = Int32Codec.readMQField(buffer, offset + QUEUE_MANAGER_IDENTIFIER_OFFSET, 48, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getQueueManagerId(JmqiCodepage,JmqiTls)", ret);
			}
			return ret;
		}
		
		// Numeric field "IDFlags" in structure.
		public virtual int  getIDFlags()
		{
			int idFlags = this.buffer[this.offset + ID_FLAGS_OFFSET];
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getIDFlags()", "getter", idFlags);
			}
			return idFlags;
		}
		
		// Numeric field "MessageSequenceWrapValue" in structure.
		public virtual int  getMessageSequenceWrapValue(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getMessageSequenceWrapValue(boolean)", new System.Object[]{ swap });
			}
			int ret = Int32Codec.readI32(buffer, offset + MESSAGE_SEQUENCE_WRAP_VALUE_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getMessageSequenceWrapValue(boolean)", ret);
			}
			return ret;
		}
		
		// Character field "ChannelName" in structure.
		public virtual System.String getChannelName(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getChannelName(JmqiCodepage,JmqiTls)", new System.Object[]{cp, tls});
			}
			System.String ret = Int32Codec.readMQField(buffer, offset + CHANNEL_NAME_OFFSET, 20, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getChannelName(JmqiCodepage,JmqiTls)", ret);
			}
			return ret;
		}
		
		// Numeric field "Ccsid" in structure.
		public virtual int  getCcsid(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getCcsid(boolean)", new System.Object[]{ swap });
			}
			// readU16 over 46..47, the same span setCcsid writes.
			int ret = Int32Codec.readU16(buffer, offset + CCSID_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getCcsid(boolean)", ret);
			}
			return ret;
		}
		
		// Numeric field "EFLLength" in structure.
		public virtual int  getEFLLength(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getEFLLength(boolean)", new System.Object[]{ swap });
			}
			// After setEFLLength(bool) the two bytes at 100..101 hold the number 106.
			int ret = Int32Codec.readU16(buffer, offset + EFL_LENGTH_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getEFLLength(boolean)", ret);
			}
			return ret;
		}
		
		// Numeric field "SSLKeyReset" in structure.
		public virtual int  getSSLKeyReset(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getSSLKeyReset(boolean)", new System.Object[]{ swap });
			}
			int ret = Int32Codec.readI32(buffer, offset + SSL_KEY_RESET_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getSSLKeyReset(boolean)", ret);
			}
			return ret;
		}
		
		// Numeric field "ProcessIdentifier" in structure.
		public virtual int  getProcessId(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getProcessId(boolean)", new System.Object[]{ swap });
			}
			// Reads 136..139; the getter is named getProcessId while the setter is
			// setProcessIdentifier, but both use PROCESSIDENTIFIER_OFFSET.
			int ret = Int32Codec.readI32(buffer, offset + PROCESSIDENTIFIER_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getProcessId(boolean)", ret);
			}
			return ret;
		}
		
		// Numeric field "ThreadIdentifier" in structure.
		public virtual int  getThreadId(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getThreadId(boolean)", new System.Object[]{ swap });
			}
			// Reads 140..143, the span setThreadIdentifier writes.
			int ret = Int32Codec.readI32(buffer, offset + THREADIDENTIFIER_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getThreadId(boolean)", ret);
			}
			return ret;
		}
		
		// Numeric field "TraceIdentifier" in structure.
		public virtual int  getTraceId(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getTraceId(boolean)", new System.Object[]{ swap });
			}
			// Reads 144..147, the span setTraceIdentifier writes.
			int ret = Int32Codec.readI32(buffer, offset + TRACEIDENTIFIER_OFFSET, swap?true:false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpID", "getTraceId(boolean)", ret);
			}
			return ret;
		}
		/// <summary>
		/// The static constructor runs once, before the first instance is created or any static
		/// member is used, so rfpID_ID is filled before initEyecatcher can be called.
		/// </summary>
		static RfpID()
		{
			// Called first, so RfpStructure's static setup is done before the version string is
			// traced and the eyecatcher arrays are built.
			RfpStructure.EnsureStructureInitialized();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpID", "static", "SCCS id", sccsid);
			}
			// rfpID_ID holds the characters 'I', 'D' and two spaces as char-to-byte casts, and the
			// next array holds the same four values.
			rfpID_ID = new byte[]{(byte) 'I', (byte) 'D', (byte) ' ', (byte) ' '};
            rfpID_ID_ASCII = new byte[]{(byte) 'I', (byte) 'D', (byte) ' ', (byte) ' '};
            rfpID_ID_EBCDIC = new byte[]{0xC9, 0xC4, 0x40, 0x40};
		}
	}
}
