/*
 * Reads and writes the fixed-position header fields of an asynchronous message record held in a
 * byte buffer, starting at an offset given at construction. Each getter or setter converts one
 * field at a fixed byte position through Int32Codec, and the swap flag picks the byte order.
 * Four-byte fields use readI32/writeI32; segment index, selection index and status use the 16-bit
 * unsigned routines; the resolved queue name length is one signed byte; the message token is a raw
 * 16-byte copy. The class keeps no data of its own beyond the buffer and offset handed to its
 * RfpStructure base, so every setter writes straight into that shared buffer. When tracing is on,
 * each access is wrapped in entry/exit or data trace calls.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.remote.rfp;
namespace com.ibm.mq.jmqi.remote.rfp
{
	/// <summary>
	/// Field layout relative to offset: version 0-3, hobj 4-7, message index 8-11, global message
	/// index 12-15, segment length 16-19, segment index 20-21, selection index 22-23, reason code
	/// 24-27, total length 28-31, actual length 32-35, token 36-51, status 52-53, resolved queue
	/// name length 54.
	/// </summary>
	public class RfpASYNC_MESSAGE : RfpStructure
	{
		/// <summary>
		/// Identification string, logged once by the static constructor when tracing is on.
		/// </summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpASYNC_MESSAGE.java";

		/// <summary>
		/// The accessors below write literal offsets rather than these constants, so moving a field
		/// means changing both the constant and the matching method.
		/// </summary>
		internal const int VERSION_OFFSET = 0;

		internal const int HOBJ_OFFSET = 4;

		internal const int MESSAGE_INDEX_OFFSET = 8;

		internal const int GLOBAL_MESSAGE_INDEX_OFFSET = 12;

		internal const int SEGMENT_LENGTH_OFFSET = 16;

		internal const int SEGMENT_INDEX_OFFSET = 20;

		/// <summary>
		/// Two-byte field that fills the gap between the segment index at 20 and the reason code at
		/// 24.
		/// </summary>
		internal const int SELECTION_INDEX_OFFSET = 22;

		public const int REASON_CODE_OFFSET = 24;

		internal const int TOTAL_MSG_LENGTH_OFFSET = 28;

		internal const int ACTUAL_MSG_LENGTH_OFFSET = 32;

		/// <summary>
		/// The token runs for 16 bytes, 36 through 51, which is why status starts at 52.
		/// </summary>
		internal const int MSG_TOKEN_OFFSET = 36;

		internal const int STATUS_OFFSET = 52;

		public const int RESOLVEDQNAMELEN_OFFSET = 54;

		/// <summary>
		/// Equals RESOLVEDQNAMELEN_OFFSET + 1, the count of bytes up to and including the one-byte
		/// name length (54 + 1 = 55).
		/// </summary>
		public const int SIZE_TO_QNAME_SEG0 = 55;

		/// <summary>
		/// Equals REASON_CODE_OFFSET, the count of header bytes that come before the reason code.
		/// </summary>
		public const int SIZE_TO_MSG_SEG1 = 24;

		/// <summary>
		/// Empty on purpose: calling any static member makes the runtime run the static constructor
		/// first, so this call forces base structure setup and the sccsid trace.
		/// </summary>
		public static void Initialize()
		{
		}

		public virtual int getSegmentIndex(bool swap)
		{
			// The flag goes to 0 or 1 and back through Convert.ToBoolean, so the value passed to
			// the codec is always the caller's swap flag unchanged.
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getSegmentIndex(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Read as unsigned 16 bits, so the result is always in 0..65535 and is never negative.
			int num2 = Int32Codec.readU16(buffer, offset + 20, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getSegmentIndex(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual int getSegmentLength(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getSegmentLength(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			int num2 = Int32Codec.readI32(buffer, offset + 16, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getSegmentLength(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual int getResolvedQNameLen()
		{
			// The sbyte cast makes bytes of 0x80 and above negative: a stored 200 comes back as
			// -56, so the range is -128..127.
			int num = (sbyte)buffer[offset + 54];
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getResolvedQNameLen()", "getter", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		public virtual short getStatus(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getStatus(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// The unsigned read is narrowed to short, so stored values 32768..65535 come back
			// negative; for example, 65535 reads as -1.
			int num2 = (short)Int32Codec.readU16(buffer, offset + 52, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getStatus(boolean)", java.lang.Short.valueOf((short)num2));
			}
			return (short)num2;
		}

		public virtual int getTotalMsgLength(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getTotalMsgLength(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			int num2 = Int32Codec.readI32(buffer, offset + 28, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getTotalMsgLength(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual void setTotalMsgLength(int totalMsgLength, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setTotalMsgLength(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(totalMsgLength),
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Round trips only when the reader passes the same swap flag used here, because the
			// flag sets the byte order of the four bytes at 28.
			Int32Codec.writeI32(totalMsgLength, buffer, offset + 28, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setTotalMsgLength(int,boolean)");
			}
		}

		public virtual int getActualMsgLength(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getActualMsgLength(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			int num2 = Int32Codec.readI32(buffer, offset + 32, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getActualMsgLength(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual void setActualMsgLength(int actualMsgLength, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setActualMsgLength(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(actualMsgLength),
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			Int32Codec.writeI32(actualMsgLength, buffer, offset + 32, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setActualMsgLength(int,boolean)");
			}
		}

		public virtual void setSegmentLength(int segmentLength, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setSegmentLength(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(segmentLength),
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Writes the four bytes at 16 that getSegmentLength reads back.
			Int32Codec.writeI32(segmentLength, buffer, offset + 16, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setSegmentLength(int,boolean)");
			}
		}

		public virtual int getReasonCode(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getReasonCode(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Four bytes at 24. SIZE_TO_MSG_SEG1 also has the value 24, so the reason code is the
			// first field past that prefix.
			int num2 = Int32Codec.readI32(buffer, offset + 24, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getReasonCode(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual void getMsgToken(byte[] msgToken)
		{
			if (Trace.isOn)
			{
				// Traces the destination array as the caller passed it, before the copy below
				// fills it.
				Trace.data(this, "getMsgToken(byte[])", JmqiTools.arrayToHexString(msgToken));
			}
			// Copies bytes offset+36 through offset+51 into the start of msgToken, which must hold
			// at least 16 bytes or Array.Copy throws.
			Array.Copy(buffer, offset + 36, msgToken, 0, 16);
		}

		public virtual int getGlobalMessageIndex(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getGlobalMessageIndex(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			int num2 = Int32Codec.readI32(buffer, offset + 12, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getGlobalMessageIndex(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual int getMessageIndex(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getMessageIndex(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			int num2 = Int32Codec.readI32(buffer, offset + 8, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getMessageIndex(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual int getHobj(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getHobj(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			int num2 = Int32Codec.readI32(buffer, offset + 4, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getHobj(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Does no bounds check here. Reaching every field needs at least 55 bytes of buffer from
		/// offset, since the last field sits at offset+54.
		/// </summary>
		public RfpASYNC_MESSAGE(JmqiEnvironment env, byte[] buffer, int offset)
			: base(env, buffer, offset)
		{
		}

		public virtual int getVersion(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getVersion(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Offset 0 is the first field, so this reads the record's leading four bytes.
			int num2 = Int32Codec.readI32(buffer, offset + 0, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getVersion(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual int getSelectionIndex(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getSelectionIndex(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Unsigned 16-bit read, like the segment index, so the result lies in 0..65535.
			int num2 = Int32Codec.readU16(buffer, offset + 22, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "getSelectionIndex(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual void setVersion(int version, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setVersion(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(version),
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Byte order follows swap, and getVersion must be called with the same flag to read
			// this value back.
			Int32Codec.writeI32(version, buffer, offset + 0, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setVersion(int,boolean)");
			}
		}

		public virtual void setHobj(int hobj, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setHobj(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(hobj),
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Four bytes at 4, which getHobj reads back.
			Int32Codec.writeI32(hobj, buffer, offset + 4, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setHobj(int,boolean)");
			}
		}

		public virtual void setMessageIndex(int messageIndex, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setMessageIndex(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(messageIndex),
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Four bytes at 8, which getMessageIndex reads back.
			Int32Codec.writeI32(messageIndex, buffer, offset + 8, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setMessageIndex(int,boolean)");
			}
		}

		public virtual void setGlobalMessageIndex(int globalMessageIndex, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setGlobalMessageIndex(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(globalMessageIndex),
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Four bytes at 12, which getGlobalMessageIndex reads back.
			Int32Codec.writeI32(globalMessageIndex, buffer, offset + 12, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setGlobalMessageIndex(int,boolean)");
			}
		}

		public virtual void setSegmentIndex(int segmentIndex, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setSegmentIndex(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(segmentIndex),
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Only two bytes are written, at 20-21, so the value must fit 0..65535 to read back
			// unchanged through getSegmentIndex.
			Int32Codec.writeU16(segmentIndex, buffer, offset + 20, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setSegmentIndex(int,boolean)");
			}
		}

		public virtual void setSelectionIndex(int selectionIndex, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setSelectionIndex(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(selectionIndex),
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Two bytes at 22-23, read back by getSelectionIndex as unsigned.
			Int32Codec.writeU16(selectionIndex, buffer, offset + 22, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setSelectionIndex(int,boolean)");
			}
		}

		public virtual void setReasonCode(int reasonCode, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setReasonCode(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(reasonCode),
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Four bytes at 24, read back by getReasonCode.
			Int32Codec.writeI32(reasonCode, buffer, offset + 24, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setReasonCode(int,boolean)");
			}
		}

		public virtual void setStatus(int status, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setStatus(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(status),
					java.lang.Boolean.valueOf(Convert.ToBoolean(num))
				});
			}
			// Takes an int but writes two bytes, and getStatus returns a signed short: writing
			// 40000 reads back as 40000 - 65536 = -25536.
			Int32Codec.writeU16(status, buffer, offset + 52, Convert.ToBoolean(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "setStatus(int,boolean)");
			}
		}

		public virtual void setMsgToken(byte[] msgToken)
		{
			if (Trace.isOn)
			{
				// Traces the source token before the copy, so the logged bytes are the ones about
				// to be stored.
				Trace.data(this, "setMsgToken(byte[])", JmqiTools.arrayToHexString(msgToken));
			}
			// Takes the first 16 bytes of msgToken into offset+36 through offset+51. A shorter
			// source array makes Array.Copy throw, and any bytes past 16 are ignored.
			Array.Copy(msgToken, 0, buffer, offset + 36, 16);
		}

		static RfpASYNC_MESSAGE()
		{
			// Runs the base structure initialization before the first use of this type, so base
			// setup is done before any accessor runs.
			RfpStructure.EnsureStructureInitialized();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpASYNC_MESSAGE", "static", "SCCS id", RfpASYNC_MESSAGE.sccsid);
			}
		}
	}
}
