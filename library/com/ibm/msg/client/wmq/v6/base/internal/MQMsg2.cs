/*
 * Keeps one message's MQMD header together with a growable byte buffer for its body. Most getters
 * and setters pass values straight to and from the MQMD held in jmqiStructure. Setters of
 * version-2 fields raise the header version to 2, and setVersion refuses to go back to 1 while
 * those fields hold data. The body uses messageData for storage, messageDataOffset as both the
 * logical length and the next write index, and readCursor as the next read index. Appends grow the
 * buffer through expandMessageData, while readInt, read and skipReadingBytes move only readCursor.
 * writeTo serialises only the header, using static environment objects that the class initialiser
 * obtains from MQSESSION.
 */
using System.Runtime.CompilerServices;
using com;
using com.ibm;
using com.ibm.mq;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.msg;
using com.ibm.msg.client;
using com.ibm.msg.client.commonservices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6;
using com.ibm.msg.client.wmq.v6.@base;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.nio;
using java.util;
using javax;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	/// <summary>
	/// Each instance owns one MQMD and one body buffer, and the two are handled separately: header
	/// accessors never touch the body, and body methods never touch the header.
	/// </summary>
	[SourceFile("MQMsg2.java")]
	public class MQMsg2 : JmqiObject
	{
		/// <summary>
		/// Only setVersion calls this, and only when version 1 is requested. For example, a message
		/// whose group id is null or all zero, with sequence number 1, offset 0, flags 0 and
		/// original length -1, gives true. Changing any one of those, say setOffset(10), gives
		/// false.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163, 142, 103, 240, 70, 98, 108, 99, 106, 101,
			2, 230, 72, 159, 31, 103, 150
		})]
		private bool isVersion1Safe()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "isVersion1Safe()");
			}
			// num is set to one once any byte of the group id is nonzero. A null id counts as all
			// zero.
			int num = 0;
			// A null group id is accepted here, but getGroupId copies 24 bytes and so needs a
			// non-null id.
			byte[] groupId = this.jmqiStructure.getGroupId();
			if (groupId != null)
			{
				for (int i = 0; i < groupId.Length; i++)
				{
					// The flag is tested before each byte, so the loop ends on the pass after the
					// first nonzero byte. Any nonzero byte gives the same result.
					if (num != 0)
					{
						break;
					}
					if (groupId[i] != 0)
					{
						num = 1;
					}
				}
			}
			int result;
			// Version 1 is allowed only when every version-2 field still holds the value checked
			// here. A nonzero group id, a sequence number other than 1, a nonzero offset, any
			// message flag, or an original length other than -1 makes it unsafe.
			if (num == 0 && this.jmqiStructure.getMsgSeqNumber() == 1 && this.jmqiStructure.getOffset() == 0 && this.jmqiStructure.getMsgFlags() == 0 && this.jmqiStructure.getOriginalLength() == -1)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "isVersion1Safe()", Boolean.valueOf(result != 0));
			}
			return result != 0;
		}

		/// <summary>
		/// Replaces the body and rewinds reading. For example, a buffer with limit 100 and
		/// messageLength 40 makes a new 40-byte buffer holding bytes 0 to 39 of the source array,
		/// with offset 40 and cursor 0. A messageLength equal to the limit adopts the caller's
		/// buffer instead. messageLength must not exceed the source array's length.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 7, 103, 159, 4, 105, 103, 130, 108, 148,
			103, 103, 103, 146
		})]
		public virtual void setMessageData(ByteBuffer data, int messageLength)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setMessageData(ByteBuffer,int)", new object[]
				{
					data,
					Integer.valueOf(messageLength)
				});
			}
			// When the length equals the source limit the caller's buffer is adopted as is, so
			// later appends and reads share it with the caller; otherwise the first messageLength
			// bytes of its backing array are copied into a fresh buffer.
			if (messageLength == data.limit())
			{
				this.messageData = data;
			}
			else
			{
				this.messageData = ByteBuffer.allocate(messageLength);
				// This copies from index zero of the backing array, so the source position is
				// ignored, and the source must be array-backed or array() fails.
				this.messageData.put(data.array(), 0, messageLength);
			}
			// The logical length is held in messageDataOffset, not in the buffer limit, and every
			// read and append measures against it.
			this.messageDataOffset = messageLength;
			// Rewinding here means the next readInt or read starts at byte 0 of the new body. A
			// cursor left over from an earlier body would otherwise point into the new data.
			this.readCursor = 0;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setMessageData(ByteBuffer,int)");
			}
		}

		/// <summary>
		/// Replaces messageData with a buffer of exactly bufferLength bytes that holds the first
		/// messageDataOffset bytes of the old one. Callers pass messageDataOffset plus the incoming
		/// size, so bufferLength is never below the logical length and the bulk put fits.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 73, 103, 159, 0, 103, 109, 114, 109, 103,
			103, 146
		})]
		private void expandMessageData(int bufferLength)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "expandMessageData(int)", new object[]
				{
					Integer.valueOf(bufferLength)
				});
			}
			// Growth is exact, never doubled: appending four-byte ints one at a time past capacity
			// reallocates and copies on every call.
			ByteBuffer byteBuffer = ByteBuffer.allocate(bufferLength);
			// The old buffer is left with position 0 and limit messageDataOffset. After the swap
			// it is no longer used by this message.
			this.messageData.position(0);
			// The limit must be set to the logical length before the bulk put, so that only
			// written bytes move and stale bytes beyond the offset are dropped.
			this.messageData.limit(this.messageDataOffset);
			// The new buffer is left with its position at messageDataOffset and its limit at
			// capacity. Appends and reads set the position or index they need, so this state is
			// not relied on.
			byteBuffer.put(this.messageData);
			this.messageData = byteBuffer;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "expandMessageData(int)");
			}
		}

		/// <summary>
		/// The constructor assigns the fields first, then sets up the header. ccsidForStrings and
		/// ccsidForStringsIsAscii are not set here, so they keep the defaults 0 and false.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 67, 237, 13, 240, 70, 231, 80, 167, 231,
			79, 231, 76, 103, 144, 112, 108, 144, 103, 146
		})]
		public MQMsg2() : base(MQSESSION.getJmqiEnv())
		{
			// The MQMD comes from the session's environment. Every header accessor below reads or
			// writes this one object.
			this.jmqiStructure = MQSESSION.getJmqiEnv().newMQMD();
			this.stringsNeedCcsidConversion = false;
			this.messageData = null;
			this.messageDataOffset = 0;
			this.readCursor = 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "<init>()");
			}
			// setCharacterSetToDefault later applies the same session default again, so a message
			// can be returned to its starting CCSID.
			this.jmqiStructure.setCodedCharSetId(MQSESSION.getDefaultCCSID());
			// New messages start at version 2 with the default CCSID and a 2048-byte body buffer.
			// The buffer is replaced here, after the null assignment above.
			this.jmqiStructure.setVersion(2);
			this.messageData = ByteBuffer.allocate(2048);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "<init>()");
			}
		}

		/// <summary>
		/// Returns the MQMD format string unchanged, which may be null, as getFormatAsLong allows.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 92, 108, 103, 150
		})]
		public virtual string getFormat()
		{
			string format = this.jmqiStructure.getFormat();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getFormat()", "getter", format);
			}
			return format;
		}

		/// <summary>
		/// Turns the format name into a number. For example, a name whose first eight bytes are
		/// 0x41 to 0x48 gives 0x4142434445464748. A null format gives 0 after the ffst report.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 106, 103, 144, 99, 172, 99, 103, 102, 100,
			102, 102, 139, 229, 58, 230, 72, 130, 103, 114,
			151, 103, 150
		})]
		[System.Obsolete]
		public virtual long getFormatAsLong()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getFormatAsLong()");
			}
			long num = 0L;
			string format = this.jmqiStructure.getFormat();
			if (format != null)
			{
				// The bytes come from the platform default charset, so the packed value depends on
				// that charset rather than on the message CCSID.
				byte[] bytes = java.lang.String.instancehelper_getBytes(format);
				// This packs the first eight bytes of the format name big-endian into a long. Each
				// byte is widened as unsigned, so 0xFF adds 255 rather than -1. The name must
				// encode to at least eight bytes, or the indexing fails.
				for (int i = 0; i < 8; i++)
				{
					num <<= 8;
					long num2 = (sbyte)bytes[i];
					if (num2 < 0L)
					{
						num2 += 256L;
					}
					num += num2;
				}
			}
			else
			{
				// A null format is reported through ffst and the method then returns 0 rather than
				// throwing here.
				HashMap hashMap = new HashMap();
				hashMap.put("MQMD.format", "null");
				Trace.ffst(this, "getFormatAsLong", "XO003001", hashMap, ikvm.@internal.ClassLiteral<MQException>.Value);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getFormatAsLong()", Long.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// No length or content check is made here. The value goes straight to the MQMD.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 137, 103, 150, 110
		})]
		public virtual void setFormat(string s)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setFormat(String)", "setter", s);
			}
			this.jmqiStructure.setFormat(s);
		}

		/// <summary>
		/// Returns the stored reply-to queue name, including null if that is what the MQMD holds.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 145, 108, 103, 150
		})]
		public virtual string getReplyToQueueName()
		{
			string replyToQ = this.jmqiStructure.getReplyToQ();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getReplyToQueueName()", "getter", replyToQ);
			}
			return replyToQ;
		}

		[LineNumberTable(new byte[]
		{
			160, 154, 103, 150, 110
		})]
		public virtual void setReplyToQueueName(string s)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setReplyToQueueName(String)", "setter", s);
			}
			this.jmqiStructure.setReplyToQ(s);
		}

		/// <summary>
		/// Has the same effect on the header as setReplyToQueueName(null), except for the trace
		/// calls.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 162, 103, 144, 108, 103, 146
		})]
		public virtual void resetReplyToQueueName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "resetReplyToQueueName()");
			}
			this.jmqiStructure.setReplyToQ(null);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "resetReplyToQueueName()");
			}
		}

		/// <summary>
		/// Because of the empty-string substitution below, callers can concatenate or compare the
		/// result without a null check, unlike the result of getReplyToQueueName.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 174, 108, 99, 134, 103, 150
		})]
		public virtual string getReplyToQueueManagerName()
		{
			string text = this.jmqiStructure.getReplyToQMgr();
			if (text == null)
			{
				// A null reply-to queue manager is returned as an empty string, unlike the other
				// string getters, which can return null.
				text = "";
			}
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getReplyToQueueManagerName()", "getter", text);
			}
			return text;
		}

		[LineNumberTable(new byte[]
		{
			160, 186, 103, 150, 110
		})]
		public virtual void setReplyToQueueManagerName(string s)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setReplyToQueueManagerName(String)", "setter", s);
			}
			this.jmqiStructure.setReplyToQMgr(s);
		}

		/// <summary>
		/// Stores null in the reply-to queue manager field. getReplyToQueueManagerName then reports
		/// an empty string, not null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 194, 103, 144, 108, 103, 146
		})]
		public virtual void resetReplyToQueueManagerName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "resetReplyToQueueManagerName()");
			}
			this.jmqiStructure.setReplyToQMgr(null);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "resetReplyToQueueManagerName()");
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 206, 108, 103, 150
		})]
		public virtual string getUserId()
		{
			string userIdentifier = this.jmqiStructure.getUserIdentifier();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getUserId()", "getter", userIdentifier);
			}
			return userIdentifier;
		}

		/// <summary>
		/// A non-null user id is encoded in the platform default charset. The array therefore has
		/// the encoded length of the string and is not padded to 12 bytes. Only the null case has a
		/// fixed size.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 221, 103, 208, 140, 98, 131, 103, 162, 136,
			103, 145
		})]
		[System.Obsolete]
		public virtual byte[] getUserIdAsBytes()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getUserIdAsBytes()");
			}
			string userIdentifier = this.jmqiStructure.getUserIdentifier();
			byte[] array;
			if (userIdentifier != null)
			{
				array = java.lang.String.instancehelper_getBytes(userIdentifier);
			}
			else
			{
				// A null user id is returned as 12 zero bytes in place of null.
				array = new byte[12];
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getUserIdAsBytes()", array);
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			160, 245, 103, 150, 110
		})]
		public virtual void setUserId(string s)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setUserId(String)", "setter", s);
			}
			this.jmqiStructure.setUserIdentifier(s);
		}

		[LineNumberTable(new byte[]
		{
			160, 253, 108, 103, 150
		})]
		public virtual string getApplicationIdData()
		{
			string applIdentityData = this.jmqiStructure.getApplIdentityData();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getApplicationIdData()", "getter", applIdentityData);
			}
			return applIdentityData;
		}

		[LineNumberTable(new byte[]
		{
			161, 6, 103, 150, 110
		})]
		public virtual void setApplicationIdData(string s)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setApplicationIdData(String)", "setter", s);
			}
			this.jmqiStructure.setApplIdentityData(s);
		}

		[LineNumberTable(new byte[]
		{
			161, 14, 108, 103, 150
		})]
		public virtual string getPutApplicationName()
		{
			string putApplName = this.jmqiStructure.getPutApplName();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPutApplicationName()", "getter", putApplName);
			}
			return putApplName;
		}

		/// <summary>
		/// As with the user id, only a null name gives the fixed 28 bytes. A non-null name gives
		/// its encoded length in the default charset.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 29, 103, 208, 140, 98, 131, 103, 162, 136,
			103, 145
		})]
		[System.Obsolete]
		public virtual byte[] getPutApplicationNameAsBytes()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPutApplicationNameAsBytes()");
			}
			string putApplName = this.jmqiStructure.getPutApplName();
			byte[] array;
			if (putApplName != null)
			{
				array = java.lang.String.instancehelper_getBytes(putApplName);
			}
			else
			{
				// A null put application name is returned as 28 zero bytes.
				array = new byte[28];
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPutApplicationNameAsBytes()", array);
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			161, 53, 103, 150, 110
		})]
		public virtual void setPutApplicationName(string s)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setPutApplicationName(String)", "setter", s);
			}
			this.jmqiStructure.setPutApplName(s);
		}

		[LineNumberTable(new byte[]
		{
			161, 61, 108, 103, 150
		})]
		public virtual string getApplicationOriginData()
		{
			string applOriginData = this.jmqiStructure.getApplOriginData();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getApplicationOriginData()", "getter", applOriginData);
			}
			return applOriginData;
		}

		[LineNumberTable(new byte[]
		{
			161, 70, 103, 150, 110
		})]
		public virtual void setApplicationOriginData(string s)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setApplicationOriginData(String)", "setter", s);
			}
			this.jmqiStructure.setApplOriginData(s);
		}

		/// <summary>
		/// From here on, each integer getter and setter passes its value to or from the MQMD with
		/// no range or flag check. The only extra step is the version rise in the setters for
		/// sequence number, offset, flags and original length.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 83, 108, 103, 155
		})]
		public virtual int getReport()
		{
			int report = this.jmqiStructure.getReport();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getReport()", "getter", Integer.valueOf(report));
			}
			return report;
		}

		[LineNumberTable(new byte[]
		{
			161, 92, 103, 155, 110
		})]
		public virtual void setReport(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setReport(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setReport(i);
		}

		[LineNumberTable(new byte[]
		{
			161, 100, 108, 103, 155
		})]
		public virtual int getMessageType()
		{
			int msgType = this.jmqiStructure.getMsgType();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getMessageType()", "getter", Integer.valueOf(msgType));
			}
			return msgType;
		}

		/// <summary>
		/// The message type is stored as given. No setter here checks it against the report or
		/// feedback values.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 109, 103, 155, 110
		})]
		public virtual void setMessageType(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setMessageType(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setMsgType(i);
		}

		[LineNumberTable(new byte[]
		{
			161, 117, 108, 103, 155
		})]
		public virtual int getExpiry()
		{
			int expiry = this.jmqiStructure.getExpiry();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getExpiry()", "getter", Integer.valueOf(expiry));
			}
			return expiry;
		}

		[LineNumberTable(new byte[]
		{
			161, 126, 103, 155, 110
		})]
		public virtual void setExpiry(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setExpiry(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setExpiry(i);
		}

		[LineNumberTable(new byte[]
		{
			161, 134, 108, 103, 155
		})]
		public virtual int getFeedback()
		{
			int feedback = this.jmqiStructure.getFeedback();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getFeedback()", "getter", Integer.valueOf(feedback));
			}
			return feedback;
		}

		[LineNumberTable(new byte[]
		{
			161, 143, 103, 155, 110
		})]
		public virtual void setFeedback(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setFeedback(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setFeedback(i);
		}

		[LineNumberTable(new byte[]
		{
			161, 151, 108, 103, 155
		})]
		public virtual int getEncoding()
		{
			int encoding = this.jmqiStructure.getEncoding();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getEncoding()", "getter", Integer.valueOf(encoding));
			}
			return encoding;
		}

		[LineNumberTable(new byte[]
		{
			161, 160, 103, 155, 110
		})]
		public virtual void setEncoding(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setEncoding(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setEncoding(i);
		}

		/// <summary>
		/// Reads the MQMD CCSID. This is separate from the ccsidForStrings field, which _getCcsid
		/// returns.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 168, 108, 103, 155
		})]
		public virtual int getCharacterSet()
		{
			int codedCharSetId = this.jmqiStructure.getCodedCharSetId();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getCharacterSet()", "getter", Integer.valueOf(codedCharSetId));
			}
			return codedCharSetId;
		}

		[LineNumberTable(new byte[]
		{
			161, 177, 103, 155, 110
		})]
		public virtual void setCharacterSet(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setCharacterSet(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setCodedCharSetId(i);
		}

		[LineNumberTable(new byte[]
		{
			161, 185, 108, 103, 155
		})]
		public virtual int getPriority()
		{
			int priority = this.jmqiStructure.getPriority();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPriority()", "getter", Integer.valueOf(priority));
			}
			return priority;
		}

		[LineNumberTable(new byte[]
		{
			161, 194, 103, 155, 110
		})]
		public virtual void setPriority(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setPriority(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setPriority(i);
		}

		[LineNumberTable(new byte[]
		{
			161, 202, 108, 103, 155
		})]
		public virtual int getPersistence()
		{
			int persistence = this.jmqiStructure.getPersistence();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPersistence()", "getter", Integer.valueOf(persistence));
			}
			return persistence;
		}

		[LineNumberTable(new byte[]
		{
			161, 211, 103, 155, 110
		})]
		public virtual void setPersistence(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setPersistence(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setPersistence(i);
		}

		[LineNumberTable(new byte[]
		{
			161, 219, 108, 103, 155
		})]
		public virtual int getBackoutCount()
		{
			int backoutCount = this.jmqiStructure.getBackoutCount();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getBackoutCount()", "getter", Integer.valueOf(backoutCount));
			}
			return backoutCount;
		}

		[LineNumberTable(new byte[]
		{
			161, 228, 103, 155, 110
		})]
		public virtual void setBackoutCount(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setBackoutCount(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setBackoutCount(i);
		}

		[LineNumberTable(new byte[]
		{
			161, 236, 108, 103, 155
		})]
		public virtual int getPutApplicationType()
		{
			int putApplType = this.jmqiStructure.getPutApplType();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPutApplicationType()", "getter", Integer.valueOf(putApplType));
			}
			return putApplType;
		}

		[LineNumberTable(new byte[]
		{
			161, 245, 103, 155, 110
		})]
		public virtual void setPutApplicationType(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setPutApplicationType(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setPutApplType(i);
		}

		[LineNumberTable(new byte[]
		{
			161, 253, 108, 103, 155
		})]
		public virtual int getMessageSequenceNumber()
		{
			int msgSeqNumber = this.jmqiStructure.getMsgSeqNumber();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getMessageSequenceNumber()", "getter", Integer.valueOf(msgSeqNumber));
			}
			return msgSeqNumber;
		}

		/// <summary>
		/// For example, on a message set back to version 1, setMessageSequenceNumber(3) stores 3
		/// and makes the version 2 again. After that, setVersion(1) is refused because the sequence
		/// number is no longer 1.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 6, 103, 155, 172, 110, 142
		})]
		public virtual void setMessageSequenceNumber(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setMessageSequenceNumber(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setMsgSeqNumber(i);
			// Setting a version-2 field raises the version to 2 if it is lower, so the value is
			// not lost when the header is written. The same rule holds for offset, flags, original
			// length and group id.
			if (this.jmqiStructure.getVersion() < 2)
			{
				this.jmqiStructure.setVersion(2);
			}
		}

		[LineNumberTable(new byte[]
		{
			162, 19, 108, 103, 155
		})]
		public virtual int getOffset()
		{
			int offset = this.jmqiStructure.getOffset();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getOffset()", "getter", Integer.valueOf(offset));
			}
			return offset;
		}

		/// <summary>
		/// The rise to version 2 happens even for a value of 0, which isVersion1Safe accepts. So a
		/// later setVersion(1) can still succeed.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 28, 103, 155, 172, 110, 142
		})]
		public virtual void setOffset(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setOffset(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setOffset(i);
			if (this.jmqiStructure.getVersion() < 2)
			{
				this.jmqiStructure.setVersion(2);
			}
		}

		[LineNumberTable(new byte[]
		{
			162, 41, 108, 103, 155
		})]
		public virtual int getMessageFlags()
		{
			int msgFlags = this.jmqiStructure.getMsgFlags();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getMessageFlags()", "getter", Integer.valueOf(msgFlags));
			}
			return msgFlags;
		}

		[LineNumberTable(new byte[]
		{
			162, 50, 103, 155, 172, 110, 142
		})]
		public virtual void setMessageFlags(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setMessageFlags(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setMsgFlags(i);
			if (this.jmqiStructure.getVersion() < 2)
			{
				this.jmqiStructure.setVersion(2);
			}
		}

		[LineNumberTable(new byte[]
		{
			162, 63, 108, 103, 155
		})]
		public virtual int getOriginalLength()
		{
			int originalLength = this.jmqiStructure.getOriginalLength();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getOriginalLength()", "getter", Integer.valueOf(originalLength));
			}
			return originalLength;
		}

		/// <summary>
		/// The rise to version 2 also happens for -1, the one original length that isVersion1Safe
		/// accepts for version 1.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 72, 103, 155, 172, 110, 142
		})]
		public virtual void setOriginalLength(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setOriginalLength(int)", "setter", Integer.valueOf(i));
			}
			this.jmqiStructure.setOriginalLength(i);
			if (this.jmqiStructure.getVersion() < 2)
			{
				this.jmqiStructure.setVersion(2);
			}
		}

		[LineNumberTable(new byte[]
		{
			162, 92, 103, 144, 104, 117, 103, 145
		})]
		public virtual byte[] getMessageId()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getMessageId()");
			}
			byte[] array = new byte[24];
			// The getter copies exactly 24 bytes, so the stored id must be at least that long. The
			// returned copy is independent, whereas the Ref variant hands out the stored array
			// itself.
			java.lang.System.arraycopy(this.jmqiStructure.getMsgId(), 0, array, 0, 24);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getMessageId()", array);
			}
			return array;
		}

		/// <summary>
		/// No length is checked when storing. getMessageId later copies 24 bytes from whatever was
		/// stored, so a shorter array fails then, not here.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 105, 103, 150, 110
		})]
		public virtual void setMessageId(byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setMessageId(byte [ ])", "setter", value);
			}
			this.jmqiStructure.setMsgId(value);
		}

		[LineNumberTable(new byte[]
		{
			162, 112, 108, 103, 150
		})]
		public virtual byte[] getMessageIdRef()
		{
			byte[] msgId = this.jmqiStructure.getMsgId();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getMessageIdRef()", "getter", msgId);
			}
			return msgId;
		}

		/// <summary>
		/// The copy is 24 bytes, as for the message id. A stored correlation id that is null or
		/// shorter makes System.arraycopy throw.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 127, 103, 144, 104, 117, 103, 145
		})]
		public virtual byte[] getCorrelationId()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getCorrelationId()");
			}
			byte[] array = new byte[24];
			java.lang.System.arraycopy(this.jmqiStructure.getCorrelId(), 0, array, 0, 24);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getCorrelationId()", array);
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			162, 140, 103, 150, 110
		})]
		public virtual void setCorrelationId(byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setCorrelationId(byte [ ])", "setter", value);
			}
			this.jmqiStructure.setCorrelId(value);
		}

		/// <summary>
		/// The returned array is the one in the MQMD, so writes to it change the header directly.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 148, 108, 103, 150
		})]
		public virtual byte[] getCorrelationIdRef()
		{
			byte[] correlId = this.jmqiStructure.getCorrelId();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getCorrelationIdRef()", "getter", correlId);
			}
			return correlId;
		}

		[LineNumberTable(new byte[]
		{
			162, 157, 103, 144, 104, 117, 103, 145
		})]
		public virtual byte[] getAccountingToken()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getAccountingToken()");
			}
			// The accounting token is copied at its fixed 32 bytes, unlike the 24-byte ids.
			byte[] array = new byte[32];
			java.lang.System.arraycopy(this.jmqiStructure.getAccountingToken(), 0, array, 0, 32);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getAccountingToken()", array);
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			162, 170, 103, 150, 110
		})]
		public virtual void setAccountingToken(byte[] b)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setAccountingToken(byte [ ])", "setter", b);
			}
			this.jmqiStructure.setAccountingToken(b);
		}

		/// <summary>
		/// Unlike isVersion1Safe, this copy needs a non-null id of at least 24 bytes.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 178, 103, 144, 104, 117, 103, 145
		})]
		public virtual byte[] getGroupId()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getGroupId()");
			}
			byte[] array = new byte[24];
			java.lang.System.arraycopy(this.jmqiStructure.getGroupId(), 0, array, 0, 24);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getGroupId()", array);
			}
			return array;
		}

		/// <summary>
		/// The version rises even when the new id is all zeros. isVersion1Safe treats such an id as
		/// unset, so setVersion(1) may still be allowed afterwards.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 191, 103, 150, 172, 110, 142
		})]
		public virtual void setGroupId(byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setGroupId(byte [ ])", "setter", value);
			}
			this.jmqiStructure.setGroupId(value);
			if (this.jmqiStructure.getVersion() < 2)
			{
				this.jmqiStructure.setVersion(2);
			}
		}

		/// <summary>
		/// A null put date gives eight zero bytes. A non-null date gives its default-charset bytes
		/// at whatever length it encodes to.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 208, 103, 208, 140, 98, 131, 103, 162, 135,
			103, 145
		})]
		[System.Obsolete]
		public virtual byte[] getPutDateAsBytes()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPutDateAsBytes()");
			}
			string putDate = this.jmqiStructure.getPutDate();
			byte[] array;
			if (putDate != null)
			{
				array = java.lang.String.instancehelper_getBytes(putDate);
			}
			else
			{
				array = new byte[8];
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPutDateAsBytes()", array);
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			162, 236, 108, 103, 150
		})]
		public virtual string getPutDate()
		{
			string putDate = this.jmqiStructure.getPutDate();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPutDate()", "getter", putDate);
			}
			return putDate;
		}

		[LineNumberTable(new byte[]
		{
			162, 248, 103, 150, 110
		})]
		public virtual void setPutDate(string s)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setPutDate(String)", "setter", s);
			}
			this.jmqiStructure.setPutDate(s);
		}

		/// <summary>
		/// This follows the same rule as getPutDateAsBytes: eight zero bytes for null, otherwise
		/// the encoded string.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163, 4, 103, 208, 140, 98, 131, 103, 162, 135,
			103, 145
		})]
		[System.Obsolete]
		public virtual byte[] getPutTimeAsBytes()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPutTimeAsBytes()");
			}
			string putTime = this.jmqiStructure.getPutTime();
			byte[] array;
			if (putTime != null)
			{
				array = java.lang.String.instancehelper_getBytes(putTime);
			}
			else
			{
				array = new byte[8];
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPutTimeAsBytes()", array);
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			163, 32, 108, 103, 150
		})]
		public virtual string getPutTime()
		{
			string putTime = this.jmqiStructure.getPutTime();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPutTime()", "getter", putTime);
			}
			return putTime;
		}

		[LineNumberTable(new byte[]
		{
			163, 44, 103, 150, 110
		})]
		public virtual void setPutTime(string s)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setPutTime(String)", "setter", s);
			}
			this.jmqiStructure.setPutTime(s);
		}

		/// <summary>
		/// The version reported here may have been raised to 2 by a field setter, even if
		/// setVersion was last called with 1.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163, 55, 108, 103, 155
		})]
		public virtual int getVersion()
		{
			int version = this.jmqiStructure.getVersion();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getVersion()", "getter", Integer.valueOf(version));
			}
			return version;
		}

		/// <summary>
		/// Passes the time and then the date, both as stored strings, to WMQDateConverter. What
		/// happens with null or malformed strings is up to that converter.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163, 68, 124, 103, 155
		})]
		public virtual long getPutTimeMillis()
		{
			long num = WMQDateConverter.mqDateTimeToMillis(this.jmqiStructure.getPutTime(), this.jmqiStructure.getPutDate());
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getPutTimeMillis()", "getter", Long.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Returns the ccsidForStrings field, not the MQMD character set that getCharacterSet
		/// reports.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163, 81, 103, 144, 103, 155
		})]
		[System.Obsolete]
		public virtual int _getCcsid()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "_getCcsid()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "_getCcsid()", Integer.valueOf(this.ccsidForStrings));
			}
			return this.ccsidForStrings;
		}

		[LineNumberTable(new byte[]
		{
			163, 96, 103, 144, 103, 155
		})]
		[System.Obsolete]
		public virtual bool _getIsCcsidAscii()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "_getIsCcsidAscii()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "_getIsCcsidAscii()", Boolean.valueOf(this.ccsidForStringsIsAscii));
			}
			return this.ccsidForStringsIsAscii;
		}

		/// <summary>
		/// The constructor sets this flag to false.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163, 111, 103, 144, 103, 155
		})]
		[System.Obsolete]
		public virtual bool _doStringsNeedCcsidConversion()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "_doStringsNeedCcsidConversion()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "_doStringsNeedCcsidConversion()", Boolean.valueOf(this.stringsNeedCcsidConversion));
			}
			return this.stringsNeedCcsidConversion;
		}

		/// <summary>
		/// The session default is read again on each call, so the value can differ from the one set
		/// in the constructor if the session default has changed.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163, 124, 103, 144, 112, 103, 146
		})]
		public virtual void setCharacterSetToDefault()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setCharacterSetToDefault()");
			}
			this.jmqiStructure.setCodedCharSetId(MQSESSION.getDefaultCCSID());
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setCharacterSetToDefault()");
			}
		}

		/// <summary>
		/// Version 2 is always accepted. For example, after setOffset(10), setVersion(1) throws
		/// MQJE055 and the version stays 2. setVersion(0) or setVersion(3) throws MQJE064, with the
		/// rejected number as the insert.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163, 176, 103, 159, 0, 104, 127, 18, 103, 146,
			135, 108, 114, 103, 146, 135, 108, 103, 146
		})]
		public virtual void setVersion(int newVersion)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setVersion(int)", new object[]
				{
					Integer.valueOf(newVersion)
				});
			}
			// Only versions 1 and 2 are accepted. Any other value throws reason 2026 before the
			// structure is touched.
			if (newVersion > 2 || newVersion < 1)
			{
				// The rejected value is turned into the exception's insert by concatenation with
				// an empty string.
				MQException ex = new MQException(MQC.MQCC_FAILED, MQC.MQRC_MD_ERROR, this, "MQJE064", "" + newVersion);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setVersion(int)", ex, 1);
				}
				throw ex;
			}
			// Going down to version 1 is refused while version-2 fields hold data, so those fields
			// are never silently dropped from the written header.
			if (newVersion == 1 && !this.isVersion1Safe())
			{
				MQException ex2 = new MQException(MQC.MQCC_FAILED, MQC.MQRC_MD_ERROR, this, "MQJE055");
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setVersion(int)", ex2, 2);
				}
				throw ex2;
			}
			// This is reached only for 1 when isVersion1Safe passed, or for 2.
			this.jmqiStructure.setVersion(newVersion);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setVersion(int)");
			}
		}

		/// <summary>
		/// For example, after appending ten bytes to an empty message, this returns a 10-byte array
		/// even though the buffer capacity is 2048. The buffer's limit must be at least
		/// messageDataOffset for the bulk get to succeed.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163, 207, 103, 144, 98, 108, 109, 116, 103, 145
		})]
		public virtual byte[] getMessageData()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getMessageData()");
			}
			// This copies exactly the logical length. The backing array returned by
			// getMessageDataRef may be longer and holds stale bytes past it.
			byte[] array = new byte[this.messageDataOffset];
			// Position is set explicitly because earlier appends, reads and expansions leave it in
			// different places. Afterwards it is left at messageDataOffset.
			this.messageData.position(0);
			this.messageData.get(array, 0, this.messageDataOffset);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getMessageData()", array);
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			163, 228, 108, 103, 150
		})]
		public virtual byte[] getMessageDataRef()
		{
			// This returns the whole backing array with no copy, so its length is the capacity
			// rather than the data length, and changes made through it show in this message.
			byte[] array = this.messageData.array();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getMessageDataRef()", "getter", array);
			}
			return array;
		}

		/// <summary>
		/// The limit is passed as the length, so setMessageData(ByteBuffer,int) always takes its
		/// adopting branch. No copy is made, and the caller's buffer becomes the body.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163, 249, 103, 150, 111
		})]
		public virtual void setMessageData(ByteBuffer data)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setMessageData(ByteBuffer)", "setter", data);
			}
			this.setMessageData(data, data.limit());
		}

		/// <summary>
		/// Unlike setMessageData, this has no branch and never copies, even when len differs from
		/// the buffer's limit.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 37, 103, 159, 4, 103, 103, 103, 103, 146
		})]
		protected internal virtual void setInternalBuffer(ByteBuffer data, int len)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setInternalBuffer(ByteBuffer,int)", new object[]
				{
					data,
					Integer.valueOf(len)
				});
			}
			// The buffer is adopted without copying or a capacity check. len must not exceed its
			// capacity, or appends and reads use a wrong length.
			this.messageData = data;
			this.messageDataOffset = len;
			this.readCursor = 0;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "setInternalBuffer(ByteBuffer,int)");
			}
		}

		/// <summary>
		/// Returns the live buffer. Its position, limit and byte order are whatever the last body
		/// operation left.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 58, 103, 155
		})]
		protected internal virtual ByteBuffer getInternalBuffer()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getInternalBuffer()", "getter", this.messageData);
			}
			return this.messageData;
		}

		/// <summary>
		/// For example, appending 1 with encoding 2 writes the bytes 01 00 00 00 at
		/// messageDataOffset, and encoding 1 writes 00 00 00 01. Either way the offset grows by 4.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 94, 103, 159, 9, 117, 174, 183, 113, 115,
			110, 133, 113, 115, 110, 162, 127, 4, 103, 146,
			252, 80, 226, 52, 97, 103, 241, 69, 108, 103,
			146, 135, 103, 144
		})]
		public void appendInt(int value, int encoding)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "appendInt(int,int)", new object[]
				{
					Integer.valueOf(value),
					Integer.valueOf(encoding)
				});
			}
			// The capacity check comes before the write, so the absolute putInt below always has
			// four bytes of room at messageDataOffset.
			if (this.messageData.capacity() < this.messageDataOffset + 4)
			{
				this.expandMessageData(this.messageDataOffset + 4);
			}
			try
			{
				// Only the low four bits choose byte order. Zero and one give big-endian, two
				// gives little-endian, and anything else throws IOException with the buffer
				// unchanged. For example, an encoding of 0x111 masks to 1 and is written
				// big-endian.
				switch (encoding & 15)
				{
				case 0:
				case 1:
					// order() changes the shared buffer's state, so the byte order persists for
					// later relative getInt and putInt calls on this buffer.
					this.messageData.order(ByteOrder.BIG_ENDIAN);
					this.messageData.putInt(this.messageDataOffset, value);
					this.messageDataOffset += 4;
					break;
				case 2:
					this.messageData.order(ByteOrder.LITTLE_ENDIAN);
					this.messageData.putInt(this.messageDataOffset, value);
					this.messageDataOffset += 4;
					break;
				default:
					// This IOException is thrown inside the try block but is not an
					// ArrayIndexOutOfBoundsException, so it reaches the caller as is. The growth
					// step may already have run.
					IOException ex = new IOException("unknown encoding: " + (encoding & 15));
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "appendInt(int,int)", ex, 1);
					}
					throw ex;
				}
			}
			catch (ArrayIndexOutOfBoundsException ex4)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "appendInt(int,int)", ex4);
				}
				// Only the message text of the index error is carried over into the IOException.
				IOException ex5 = new IOException(ex4.getMessage());
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "appendInt(int,int)", ex5, 2);
				}
				throw ex5;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "appendInt(int,int)");
			}
		}

		/// <summary>
		/// For example, with the offset at 2040 in a 2048-byte buffer, appending 20 bytes grows the
		/// buffer to exactly 2060. The data then lands at index 2040, and the offset becomes 2060.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 148, 103, 154, 118, 143, 114, 109, 111, 103,
			146
		})]
		public void appendByteArray(byte[] data)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "appendByteArray(byte [ ])", new object[]
				{
					data
				});
			}
			if (this.messageData.capacity() < this.messageDataOffset + data.Length)
			{
				this.expandMessageData(this.messageDataOffset + data.Length);
			}
			// The position must be set before the relative put. Other methods move it, so without
			// this the data could land away from the logical end.
			this.messageData.position(this.messageDataOffset);
			this.messageData.put(data);
			this.messageDataOffset += data.Length;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "appendByteArray(byte [ ])");
			}
		}

		/// <summary>
		/// Here offset is an index into the source array, not into the body. Growth is sized by
		/// length, not by the array's full length.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 171, 103, 191, 13, 117, 142, 114, 111, 110,
			103, 146
		})]
		public virtual void appendByteArray(byte[] data, int offset, int length)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "appendByteArray(byte [ ],int,int)", new object[]
				{
					data,
					Integer.valueOf(offset),
					Integer.valueOf(length)
				});
			}
			if (this.messageData.capacity() < this.messageDataOffset + length)
			{
				this.expandMessageData(this.messageDataOffset + length);
			}
			this.messageData.position(this.messageDataOffset);
			this.messageData.put(data, offset, length);
			this.messageDataOffset += length;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "appendByteArray(byte [ ],int,int)");
			}
		}

		/// <summary>
		/// This is the logical body length, which can be smaller than the capacity or the array
		/// from getMessageDataRef.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 192, 103, 159, 1
		})]
		public virtual int getMessageDataLength()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getMessageDataLength()", "getter", Integer.valueOf(this.messageDataOffset));
			}
			return this.messageDataOffset;
		}

		[LineNumberTable(new byte[]
		{
			164, 202, 103, 144, 103, 103, 103, 146
		})]
		public virtual void clearMessageData()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "clearMessageData()");
			}
			// Only the cursors are reset. The buffer and its capacity are kept and the old bytes
			// stay in it until they are overwritten.
			this.messageDataOffset = 0;
			this.readCursor = 0;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "clearMessageData()");
			}
		}

		/// <summary>
		/// For example, with capacity 2048 and cursor 0, encoding 1 reads bytes 0 to 3 as a
		/// big-endian int and moves the cursor to 4. An unknown encoding throws after the bound
		/// check and leaves the cursor unchanged.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			164, 225, 103, 159, 0, 149, 107, 103, 146, 231,
			69, 183, 113, 130, 113, 162, 127, 4, 103, 146,
			252, 79, 226, 53, 97, 103, 209, 109, 103, 147,
			136, 115, 110, 103, 151
		})]
		public virtual int readInt(int encoding)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "readInt(int)", new object[]
				{
					Integer.valueOf(encoding)
				});
			}
			// This bound uses buffer capacity, not messageDataOffset, so a read may pass the
			// logical end into unwritten bytes without an EOFException. With capacity 2048, a read
			// cursor of 2045 is refused and 2044 is allowed.
			if (this.messageData.capacity() - this.readCursor < 4)
			{
				EOFException ex = new EOFException("end of message reached");
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "readInt(int)", ex, 1);
				}
				throw ex;
			}
			try
			{
				// The byte order is set on each call because appendInt and earlier reads may have
				// left the buffer in the other order.
				switch (encoding & 15)
				{
				case 0:
				case 1:
					this.messageData.order(ByteOrder.BIG_ENDIAN);
					break;
				case 2:
					this.messageData.order(ByteOrder.LITTLE_ENDIAN);
					break;
				default:
					IOException ex2 = new IOException("unknown encoding: " + (encoding & 15));
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "readInt(int)", ex2, 2);
					}
					throw ex2;
				}
			}
			catch (ArrayIndexOutOfBoundsException ex5)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "readInt(int)", ex5);
				}
				IOException ex6 = new IOException(ex5.getMessage());
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "readInt(int)", ex6, 3);
				}
				throw ex6;
			}
			// The absolute getInt leaves the buffer position alone; the class tracks progress only
			// through readCursor.
			int num = this.messageData.getInt(this.readCursor);
			this.readCursor += 4;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "readInt(int)", Integer.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// A negative count moves the cursor back. Neither direction changes the buffer or
		/// messageDataOffset.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			165, 27, 103, 159, 0, 110, 103, 146
		})]
		public virtual void skipReadingBytes(int bytesToSkip)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "skipReadingBytes(int)", new object[]
				{
					Integer.valueOf(bytesToSkip)
				});
			}
			// No bound is checked here. A later read measures the remaining bytes from this
			// cursor, and read returns -1 once the cursor is at or past messageDataOffset.
			this.readCursor += bytesToSkip;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "skipReadingBytes(int)");
			}
		}

		/// <summary>
		/// If the cursor was skipped past the end, the remaining count is negative, and adding it
		/// moves the cursor back to messageDataOffset. For example, with length 10 and cursor 15,
		/// the count is -5, the cursor becomes 10, and the method returns -1.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			165, 45, 103, 154, 99, 112, 142, 100, 114, 143,
			110, 105, 103, 150
		})]
		public virtual int read(byte[] data)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "read(byte [ ])", new object[]
				{
					data
				});
			}
			int num = data.Length;
			// The count is clipped to the bytes left between the cursor and the logical length.
			// For example, with 10 bytes written, a cursor at 6 and a 16-byte array, 4 bytes are
			// copied.
			if (this.messageDataOffset - this.readCursor < num)
			{
				num = this.messageDataOffset - this.readCursor;
			}
			if (num > 0)
			{
				// The position is set from readCursor each time because the class does not rely on
				// the buffer position between calls.
				this.messageData.position(this.readCursor);
				this.messageData.get(data, 0, num);
			}
			this.readCursor += num;
			int num2;
			// Zero bytes remaining returns -1, in the manner of an end-of-stream read, rather than
			// 0; this includes a zero-length array.
			if (num <= 0)
			{
				num2 = -1;
			}
			else
			{
				num2 = num;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "read(byte [ ])", Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Lets the body be read again from the start without changing its length or contents.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			165, 69, 103, 144, 103, 103, 146
		})]
		public virtual void resetReadPosition()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "resetReadPosition()");
			}
			this.readCursor = 0;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "resetReadPosition()");
			}
		}

		/// <summary>
		/// Returns the live MQMD. Changes made through it bypass the version rise in this class's
		/// setters, and the check in setVersion.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			165, 84, 103, 155
		})]
		protected internal virtual com.ibm.mq.jmqi.MQMD getJMQIStructure()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "getJMQIStructure()", "getter", this.jmqiStructure);
			}
			return this.jmqiStructure;
		}

		/// <summary>
		/// The size follows the current MQMD version, so it changes when setVersion or a version-2
		/// setter raises or lowers the version.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			165, 92, 103, 144, 108, 98, 162, 255, 1, 75,
			229, 55, 98, 103, 146, 103, 115, 115, 111, 179,
			103, 150
		})]
		protected internal int sizeOfMQMD()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "sizeOfMQMD()");
			}
			int version = this.jmqiStructure.getVersion();
			// The size is computed for a four-byte pointer size. A JmqiException is reported
			// through ffst and 0 is returned.
			int num = 4;
			int size = 0;
			try
			{
				// env is the environment held by the base class, which the constructor passes from
				// MQSESSION.
				size = com.ibm.mq.jmqi.MQMD.getSize(this.env, version, num);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "sizeOfMQMD()", ex);
				}
				HashMap hashMap = new HashMap();
				hashMap.put("version", Integer.toString(version));
				hashMap.put("pointerSize", Integer.toString(num));
				hashMap.put("exception", ex);
				Trace.ffst(this, "sizeOfMQMD", "probe1", hashMap, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "sizeOfMQMD()", Integer.valueOf(size));
			}
			return size;
		}

		/// <summary>
		/// Writes only the MQMD, encoded for the codepage of ccsid, and returns the same stream so
		/// calls can be chained. An exception from dataBuffer.write is not a JmqiException, so it
		/// is not caught here and reaches the caller.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			158, 14, 66, 103, 255, 13, 69, 98, 109, 174,
			104, 163, 113, 174, 117, 252, 74, 226, 56, 98,
			103, 146, 103, 115, 111, 151, 103, 145
		})]
		public DataOutputStream writeTo(DataOutputStream dataBuffer, int ccsid, bool ccsidIsAscii)
		{
			// ccsidIsAscii is traced only; the header is always written with the byte-order flag
			// off, num3 being 0.
			int num = ccsidIsAscii ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "writeTo(DataOutputStream,int,boolean)", new object[]
				{
					dataBuffer,
					Integer.valueOf(ccsid),
					Boolean.valueOf(num != 0)
				});
			}
			try
			{
				int num2 = 4;
				// The codepage is looked up per call from ccsid. It affects both the buffer size
				// and the encoding of the header strings.
				JmqiCodepage jmqiCodepage = JmqiCodepage.getJmqiCodepage(this.env, ccsid);
				// The byte array is sized by the structure for this codepage and pointer size, so
				// exactly that many header bytes are written and no body data is included.
				int requiredBufferSize = this.jmqiStructure.getRequiredBufferSize(num2, jmqiCodepage);
				byte[] array = new byte[requiredBufferSize];
				int num3 = 0;
				// The thread-local storage for the session's component id is fetched on each call
				// and handed to writeToBuffer.
				JmqiComponentTls componentTls = MQMsg2.jmqiSysEnv.getComponentTls(MQSESSION.jmsv6CompId);
				JmqiTls jmqiTls = MQMsg2.jmqiSysEnv.getJmqiTls(componentTls);
				this.jmqiStructure.writeToBuffer(array, 0, num2, num3 != 0, jmqiCodepage, jmqiTls);
				// The whole byte array is written in one call, after serialisation has fully
				// succeeded. A JmqiException from the earlier steps therefore leaves the stream
				// untouched.
				dataBuffer.write(array);
			}
			catch (JmqiException ex2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "writeTo(DataOutputStream,int,boolean)", ex2);
				}
				HashMap hashMap = new HashMap();
				hashMap.put("ccsid", Integer.toString(ccsid));
				hashMap.put("exception", ex2);
				// When serialisation fails, it is reported through ffst and the stream is returned
				// without the header.
				Trace.ffst(this, "writeTo", "probe1", hashMap, ikvm.@internal.ClassLiteral<MQException>.Value);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "writeTo(DataOutputStream,int,boolean)", dataBuffer);
			}
			return dataBuffer;
		}

		/// <summary>
		/// Runs once before the class is first used. jmqiEnv must be set before the cast, because
		/// jmqiSysEnv is the same object seen as the system environment.
		/// </summary>
		static MQMsg2()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQMsg2", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQMsg2.java");
			}
			MQMsg2.jmqiEnv = MQSESSION.getJmqiEnv();
			// The cast requires the session environment to be a JmqiSystemEnvironment; otherwise
			// the class initialiser fails.
			MQMsg2.jmqiSysEnv = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment)MQMsg2.jmqiEnv;
		}

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQMsg2.java";

		/// <summary>
		/// This matches the 2048-byte body buffer that the constructor allocates.
		/// </summary>
		private const int INITIAL_MSG_SIZE = 2048;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// This is static and shared by all instances, and is set once by the class initialiser.
		/// </summary>
		private static JmqiEnvironment jmqiEnv;

		/// <summary>
		/// This is the same object as jmqiEnv. writeTo uses it to reach thread-local storage.
		/// </summary>
		private static JmqiSystemEnvironment jmqiSysEnv;

		/// <summary>
		/// This is the header for this message. Each header getter and setter, isVersion1Safe,
		/// sizeOfMQMD and writeTo work on it.
		/// </summary>
		private com.ibm.mq.jmqi.MQMD jmqiStructure;

		/// <summary>
		/// _getCcsid returns this value. It is independent of the MQMD CCSID.
		/// </summary>
		private int ccsidForStrings;

		private bool stringsNeedCcsidConversion;

		private bool ccsidForStringsIsAscii;

		/// <summary>
		/// This is the body storage. Its capacity can exceed the logical length, and bytes past
		/// messageDataOffset may be stale.
		/// </summary>
		private ByteBuffer messageData;

		/// <summary>
		/// This holds the number of body bytes written and the index of the next append.
		/// clearMessageData sets it to 0, while setMessageData and setInternalBuffer set it to the
		/// supplied length.
		/// </summary>
		private int messageDataOffset;

		/// <summary>
		/// This is the index of the next readInt or read. It moves independently of the buffer
		/// position and is reset whenever the body is replaced or cleared.
		/// </summary>
		private int readCursor;
	}
}
