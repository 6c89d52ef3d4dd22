/*
 * Wraps one message descriptor object and an optional payload buffer, exposing the descriptor's
 * fields through traced getters and setters and moving the descriptor to and from a fixed-width
 * binary layout. Byte-array getters hand back fixed-size copies, while the setters for group id,
 * sequence number, offset, flags and original length also lift the descriptor version to at least
 * 2, so that writeTo emits the extra group block. writeTo delegates to writeToWithoutConversion,
 * which writes a marker, big-endian ints and padded text. readFrom checks the available size and
 * the marker, then parses the same order back into the existing descriptor and clears the cached
 * put time. The payload is either copied into a private buffer or wraps a caller's array, and
 * messageDataLength bounds what getMessageData returns.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq
{
	
	/// <summary>
	/// Message wrapper pairing a JMQI descriptor with a payload buffer. messageDataLength, not the
	/// buffer capacity, defines how much of the payload is valid.
	/// </summary>
	public class MQMsg2 : com.ibm.mq.jmqi.JmqiObject
	{
		/// <summary>
		/// The body is empty. Because the class has a static constructor, the first call to any
		/// static member, this one included, runs that constructor if it has not run yet.
		/// </summary>
		public static void ct()
		{
		}
		
		/// <summary>
		/// The static constructor emits this value as trace data when tracing is on. The new
		/// modifier hides a member of the same name inherited from the base class.
		/// </summary>
		internal new const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQMsg2.java";
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Eight-byte slice written twice by writeToWithoutConversion, in place of the put date and
		/// the put time slots.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Private)]
		private static readonly byte[] blank8;
		/// <summary>
		/// Four-byte marker written first by writeToWithoutConversion. readFrom compares the first
		/// four input bytes against the same byte values one by one.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Private)]
		private static readonly byte[] eyecatcherMQMD;
		/// <summary>
		/// Zero-byte source for padding text fields. Every width passed to writeStringValueToBuffer
		/// is at most 48, so write(pad, 0, n) never asks for more bytes than pad holds.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Private)]
		private static readonly byte[] pad;
		
		/// <summary>
		/// The descriptor behind every property. The constructor creates it, readFrom overwrites
		/// its fields in place, and getJMQIStructure hands out this same instance.
		/// </summary>
		private com.ibm.mq.jmqi.MQMD jmqiStructure;
		
		// Cached putTimeMillis
		private long putTimeMillis;
		/// <summary>
		/// False until getPutTimeMillis has converted the put date and time. The constructor and
		/// readFrom set it to false, so putTimeMillis is meaningful only while this flag is true.
		/// </summary>
		private bool putTimeCached;
		
		/// <summary>
		/// Null after construction and after clearMessageData. Otherwise it is either a private
		/// exact-size buffer from setMessageData or a wrapper around a caller's array from
		/// setInternalBuffer.
		/// </summary>
		private java.nio.ByteBuffer messageData;
		/// <summary>
		/// Count of valid payload bytes at the start of messageData. Zero lets getMessageData
		/// return an empty array without reading messageData at all.
		/// </summary>
		private int messageDataLength;
		
		[LineNumberTable(new byte[] { 162, 165, 103, 144, 104, 149, 103, 145 })]
		public virtual byte[] getMessageId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "getMessageId()");
			// Returns a fresh 24-byte copy so callers cannot alter the stored id. The copy throws
			// if the stored id is shorter than 24 bytes.
			byte[] result = new byte[24];
			// Only the first 24 stored bytes reach the result, so a longer stored id comes back
			// cut to 24 bytes.
			Array.Copy(jmqiStructure.getMsgId(), 0, result, 0, 24);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "getMessageId()", result);
			return result;
		}
		
		[LineNumberTable(new byte[] { 162, 195, 103, 144, 104, 149, 103, 145 })]
		public virtual byte[] getCorrelationId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "getCorrelationId()");
			// Returns a fresh 24-byte copy of the correlation id, detached from the descriptor.
			byte[] result = new byte[24];
			// A stored correlation id longer than 24 bytes is cut to its first 24. A shorter one
			// makes Array.Copy throw ArgumentException before any trace exit is written.
			Array.Copy(jmqiStructure.getCorrelId(), 0, result, 0, 24);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "getCorrelationId()", result);
			return result;
		}
		
		[LineNumberTable(new byte[] { 162, 255, 103, 144, 104, 149, 103, 145 })]
		public virtual byte[] getGroupId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "getGroupId()");
			// Returns a fresh 24-byte copy of the group id, detached from the descriptor.
			byte[] result = new byte[24];
			// After readFrom has parsed a version 1 descriptor, the stored group id is
			// MQC.MQGI_NONE. This then returns the first 24 bytes of that default.
			Array.Copy(jmqiStructure.getGroupId(), 0, result, 0, 24);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "getGroupId()", result);
			return result;
		}
		
		[LineNumberTable(new byte[] { 162, 33, 108, 103, 187 })]
		public virtual int getMessageSequenceNumber()
		{
			// After readFrom of a version 1 descriptor this is 1, the default readFrom installs.
			// The value only travels in the serialized form when the version exceeds 1.
			int value = jmqiStructure.getMsgSeqNumber();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getMessageSequenceNumber()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 162, 65, 108, 103, 155 })]
		public virtual int getOffset()
		{
			// After readFrom of a version 1 descriptor this is 0, the default readFrom installs in
			// place of a value from the stream.
			int value = jmqiStructure.getOffset();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getOffset()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 163, 244, 103, 155 })]
		protected internal virtual com.ibm.mq.jmqi.MQMD getJMQIStructure()
		{
			// The live descriptor is returned, not a copy. Changes made through it skip the
			// version raising done by this class's group setters and do not clear putTimeCached.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getJMQIStructure()", "getter", jmqiStructure);
			return jmqiStructure;
		}
		
		[LineNumberTable(new byte[] { 163, 149, 103, 191, 4, 108, 111, 135, 103, 146 })]
		public virtual void setMessageData(byte[] data, int messageLength)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "setMessageData(byte [ ],int)", new System.Object[]{data, java.lang.Integer.valueOf(messageLength)});
			// Copies the first messageLength bytes into a new buffer, so later changes to data do
			// not show through. A messageLength larger than data.Length makes the put throw.
			this.messageData = java.nio.ByteBuffer.allocate(messageLength);
			// The put leaves the buffer position at messageLength. getMessageData rewinds it
			// before reading.
			this.messageData.put(data, 0, messageLength);
			// The length is set only after allocate and put succeed. If either throws, the earlier
			// buffer and length stay as they were.
			this.messageDataLength = messageLength;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "setMessageData(byte [ ],int)");
		}
		
		[LineNumberTable(new byte[] { 164, 135, 103, 191, 18, 110, 134, 103, 177, 167, 103, 146 })]
		[Throws(new System.String[]{"java.io.IOException"})]
		private void  safeRead(java.io.DataInputStream is_Renamed, byte[] bytes, int offset, int length)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "safeRead(DataInputStream,byte [ ],int,int)", new System.Object[]{is_Renamed, bytes, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(length)});
			// One read call must deliver the whole span. A shorter result, including end of
			// stream, throws EOFException rather than leaving part of the array unfilled.
			if (is_Renamed.read(bytes, offset, length) != length)
			{
				java.io.EOFException e = new java.io.EOFException();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMsg2", "safeRead(DataInputStream,byte [ ],int,int)", e);
				throw e;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "safeRead(DataInputStream,byte [ ],int,int)");
		}
		
		[LineNumberTable(new byte[] 
									{ 164, 195, 103, 186, 98, 107, 113, 113, 113, 113, 113, 113, 113, 115, 
										113, 113, 113, 113, 113, 116, 116, 116, 113, 116, 113, 116, 107, 107, 
										115, 110, 113, 113, 113, 113, 177, 103, 177 })]
		[Throws(new System.String[]{"java.io.IOException"})]
		private java.io.DataOutputStream  writeToWithoutConversion(java.io.DataOutputStream dataBuffer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "writeToWithoutConversion(DataOutputStream)", new System.Object[]{dataBuffer});
			// Field order and widths must match readFrom exactly. A change on one side shifts
			// every later field on the other side.
			dataBuffer.write(eyecatcherMQMD);
			// The version is written first among the ints, and readFrom reads it first. This lets
			// readFrom decide at the end whether a group block follows.
			dataBuffer.writeInt(jmqiStructure.getVersion());
			dataBuffer.writeInt(jmqiStructure.getReport());
			dataBuffer.writeInt(jmqiStructure.getMsgType());
			dataBuffer.writeInt(jmqiStructure.getExpiry());
			dataBuffer.writeInt(jmqiStructure.getFeedback());
			dataBuffer.writeInt(jmqiStructure.getEncoding());
			dataBuffer.writeInt(jmqiStructure.getCodedCharSetId());
			// Text fields pass through writeStringValueToBuffer so each one occupies its exact
			// width. Raw byte fields below skip that step.
			writeStringValueToBuffer(dataBuffer, jmqiStructure.getFormat(), 8);
			dataBuffer.writeInt(jmqiStructure.getPriority());
			dataBuffer.writeInt(jmqiStructure.getPersistence());
			// Ids are written at whatever length the descriptor holds, with no padding or cutting.
			// readFrom expects exactly 24 bytes for each, so any other length moves every later
			// field.
			dataBuffer.write(jmqiStructure.getMsgId());
			dataBuffer.write(jmqiStructure.getCorrelId());
			dataBuffer.writeInt(jmqiStructure.getBackoutCount());
			// The reply-to queue and queue manager names take 48 bytes each. Together they give
			// the 96 bytes that readFrom reads as two 48-byte fields.
			writeStringValueToBuffer(dataBuffer, jmqiStructure.getReplyToQ(), 48);
			writeStringValueToBuffer(dataBuffer, jmqiStructure.getReplyToQMgr(), 48);
			writeStringValueToBuffer(dataBuffer, jmqiStructure.getUserIdentifier(), 12);
			// The accounting token is written at its stored length. readFrom reads back exactly 32
			// bytes for it.
			dataBuffer.write(jmqiStructure.getAccountingToken());
			writeStringValueToBuffer(dataBuffer, jmqiStructure.getApplIdentityData(), 32);
			dataBuffer.writeInt(jmqiStructure.getPutApplType());
			writeStringValueToBuffer(dataBuffer, jmqiStructure.getPutApplName(), 28);
			// The put date and time slots are always written as eight blanks each, whatever the
			// descriptor holds. The 16 bytes keep the layout aligned for the fields that follow.
			dataBuffer.write(blank8);
			dataBuffer.write(blank8);
			// Four bytes for the origin data close the version 1 part. For a version 1 descriptor
			// nothing follows in the output.
			writeStringValueToBuffer(dataBuffer, jmqiStructure.getApplOriginData(), 4);
			// The group block is written only for version 2 and above. Setters that touch group
			// fields raise the version to 2 so their values are not dropped here.
			if (jmqiStructure.getVersion() > 1)
			{
				// Group id, then sequence number, offset, flags and original length: 24 bytes plus
				// four 4-byte ints, in the order readFrom expects.
				dataBuffer.write(jmqiStructure.getGroupId());
				dataBuffer.writeInt(jmqiStructure.getMsgSeqNumber());
				dataBuffer.writeInt(jmqiStructure.getOffset());
				dataBuffer.writeInt(jmqiStructure.getMsgFlags());
				dataBuffer.writeInt(jmqiStructure.getOriginalLength());
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "writeToWithoutConversion(DataOutputStream)", dataBuffer);
			return dataBuffer;
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[LineNumberTable(new byte[] 
									{ 164, 248, 103, 255, 8, 69, 99, 135, 100, 108, 100, 111, 194, 147, 
										162, 173, 103, 178 })]
		[Throws(new System.String[]{"java.io.IOException"})]
		private void  writeStringValueToBuffer(java.io.DataOutputStream dataBuffer, System.String data, int length)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "writeStringValueToBuffer(DataOutputStream,String,int)", new System.Object[]{dataBuffer, data, java.lang.Integer.valueOf(length)});
			// Writes exactly length bytes so the fixed layout stays aligned. For example, "ABC" in
			// an 8-byte field gives 3 bytes plus 5 zero bytes, a 10-character value keeps its
			// first 8 characters, and null gives 8 zero bytes. The pad buffer holds 48 zero bytes,
			// which is the widest field passed in.
			if (data != null)
			{
				// The padding arithmetic uses the character count. The field therefore stays
				// exactly length bytes wide when each character encodes to one byte under the
				// platform default charset.
				int len = data.Length;
				if (len <= length)
				{
					dataBuffer.write(java.lang.String.instancehelper_getBytes(data));
					if (len < length)
					{
						// Example: a 30-character reply-to queue name in a 48-byte field is
						// followed by pad[0] to pad[17], giving 48 bytes in total.
						dataBuffer.write(pad, 0, length - len);
					}
				}
				else
				{
					dataBuffer.write(java.lang.String.instancehelper_getBytes(data.Substring(0, length)));
				}
			}
			else
			{
				// A null value still takes its full width, so the offsets of later fields do not
				// depend on whether optional text was set.
				dataBuffer.write(pad, 0, length);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "writeStringValueToBuffer(DataOutputStream,String,int)");
		}
		
		[LineNumberTable(new byte[] { 160, 64, 237, 16, 240, 91, 231, 74, 167, 231, 73, 103, 176, 144, 103, 146 })]
		public MQMsg2():base(MQSESSION.getJmqiEnv())
		{
			// The descriptor and payload state are set before tracing starts. The character set
			// then defaults to the session CCSID rather than whatever newMQMD supplied.
			this.jmqiStructure = MQSESSION.getJmqiEnv().newMQMD();
			// With no payload yet, getMessageData returns an empty array and getMessageDataRef
			// returns null until one of the setMessageData overloads or setInternalBuffer is
			// called.
			this.putTimeCached = false;
			this.messageData = null;
			this.messageDataLength = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "<init>()");
			jmqiStructure.setCodedCharSetId(MQSESSION.getDefaultCCSID());
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "<init>()");
		}
		
		[LineNumberTable(new byte[] { 160, 93, 108, 103, 150 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual System.String getFormat()
		{
			// Returns the string as the descriptor holds it. No padding is stripped here, and
			// trimming is left to the descriptor or the caller.
			System.String value = jmqiStructure.getFormat();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getFormat()", "getter", value);
			return value;
		}
		
		[LineNumberTable(new byte[] { 160, 107, 103, 150, 110 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual void  setFormat(System.String s)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setFormat(String)", "setter", s);
			// Stored as given. writeTo later pads it to 8 bytes or keeps only its first 8
			// characters, so a longer format loses its tail in the serialized form.
			jmqiStructure.setFormat(s);
		}
		
		[LineNumberTable(new byte[] { 160, 120, 108, 103, 150 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual System.String getReplyToQueueName()
		{
			System.String value = jmqiStructure.getReplyToQ();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getReplyToQueueName()", "getter", value);
			return value;
		}
		
		[LineNumberTable(new byte[] { 160, 134, 103, 150, 110 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual void  setReplyToQueueName(System.String s)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setReplyToQueueName(String)", "setter", s);
			// writeTo gives this name a 48-byte field. For example, a 50-character name is written
			// as its first 48 characters.
			jmqiStructure.setReplyToQ(s);
		}
		
		[LineNumberTable(new byte[] { 160, 147, 108, 103, 150 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual System.String getReplyToQueueManagerName()
		{
			System.String value = jmqiStructure.getReplyToQMgr();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getReplyToQueueManagerName()", "getter", value);
			return value;
		}
		
		[LineNumberTable(new byte[] { 160, 161, 103, 150, 110 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual void  setReplyToQueueManagerName(System.String s)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setReplyToQueueManagerName(String)", "setter", s);
			// Also serialized in a 48-byte field, directly after the reply-to queue name.
			jmqiStructure.setReplyToQMgr(s);
		}
		
		[LineNumberTable(new byte[] { 160, 174, 108, 103, 150 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual System.String getUserId()
		{
			System.String value = jmqiStructure.getUserIdentifier();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getUserId()", "getter", value);
			return value;
		}
		
		[LineNumberTable(new byte[] { 160, 188, 103, 150, 110 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual void  setUserId(System.String s)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setUserId(String)", "setter", s);
			// writeTo gives the user identifier only 12 bytes. Longer values keep their first 12
			// characters in the serialized form.
			jmqiStructure.setUserIdentifier(s);
		}
		
		[LineNumberTable(new byte[] { 160, 201, 108, 103, 150 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual System.String getApplicationIdData()
		{
			System.String value = jmqiStructure.getApplIdentityData();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getApplicationIdData()", "getter", value);
			return value;
		}
		
		[LineNumberTable(new byte[] { 160, 215, 103, 150, 110 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual void  setApplicationIdData(System.String s)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setApplicationIdData(String)", "setter", s);
			// Serialized in a 32-byte field. Shorter values are followed by zero bytes up to 32.
			jmqiStructure.setApplIdentityData(s);
		}
		
		[LineNumberTable(new byte[] { 160, 228, 108, 103, 150 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual System.String getPutApplicationName()
		{
			System.String value = jmqiStructure.getPutApplName();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getPutApplicationName()", "getter", value);
			return value;
		}
		
		[LineNumberTable(new byte[] { 160, 242, 103, 150, 110 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual void  setPutApplicationName(System.String s)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setPutApplicationName(String)", "setter", s);
			// Serialized in a 28-byte field, right after the four-byte put application type.
			jmqiStructure.setPutApplName(s);
		}
		
		[LineNumberTable(new byte[] { 160, 255, 108, 103, 150 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual System.String getApplicationOriginData()
		{
			System.String value = jmqiStructure.getApplOriginData();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getApplicationOriginData()", "getter", value);
			return value;
		}
		
		[LineNumberTable(new byte[] { 161, 13, 103, 150, 110 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual void  setApplicationOriginData(System.String s)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setApplicationOriginData(String)", "setter", s);
			// Serialized in the narrowest field, 4 bytes. A five-character value keeps only its
			// first four characters in the serialized form.
			jmqiStructure.setApplOriginData(s);
		}
		
		[LineNumberTable(new byte[] { 161, 30, 108, 103, 155 })]
		public virtual int getReport()
		{
			int value = jmqiStructure.getReport();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getReport()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 161, 43, 103, 155, 110 })]
		public virtual void  setReport(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setReport(int)", "setter", java.lang.Integer.valueOf(i));
			// No range check is made here. Any int is stored and later written as four big-endian
			// bytes.
			jmqiStructure.setReport(i);
		}
		
		[LineNumberTable(new byte[] { 161, 55, 108, 103, 187 })]
		public virtual int getMessageType()
		{
			int value = jmqiStructure.getMsgType();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getMessageType()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 161, 69, 103, 155, 110 })]
		public virtual void  setMessageType(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setMessageType(int)", "setter", java.lang.Integer.valueOf(i));
			jmqiStructure.setMsgType(i);
		}
		
		[LineNumberTable(new byte[] { 161, 81, 108, 103, 155 })]
		public virtual int getExpiry()
		{
			int value = jmqiStructure.getExpiry();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getExpiry()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 161, 94, 103, 155, 110 })]
		public virtual void  setExpiry(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setExpiry(int)", "setter", java.lang.Integer.valueOf(i));
			// Stored unchecked, like the other int setters, and written as the fourth int after
			// the marker.
			jmqiStructure.setExpiry(i);
		}
		
		[LineNumberTable(new byte[] { 161, 106, 108, 103, 187 })]
		public virtual int getFeedback()
		{
			int value = jmqiStructure.getFeedback();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getFeedback()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 161, 120, 103, 155, 110 })]
		public virtual void  setFeedback(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setFeedback(int)", "setter", java.lang.Integer.valueOf(i));
			jmqiStructure.setFeedback(i);
		}
		
		[LineNumberTable(new byte[] { 161, 132, 108, 103, 187 })]
		public virtual int getEncoding()
		{
			int value = jmqiStructure.getEncoding();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getEncoding()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 161, 146, 103, 155, 110 })]
		public virtual void  setEncoding(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setEncoding(int)", "setter", java.lang.Integer.valueOf(i));
			// Stored as a plain value. writeTo does not change how it writes ints or text based on
			// it.
			jmqiStructure.setEncoding(i);
		}
		
		[LineNumberTable(new byte[] { 161, 158, 108, 103, 187 })]
		public virtual int getCharacterSet()
		{
			int value = jmqiStructure.getCodedCharSetId();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getCharacterSet()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 161, 172, 103, 155, 110 })]
		public virtual void  setCharacterSet(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setCharacterSet(int)", "setter", java.lang.Integer.valueOf(i));
			// Replaces the session default CCSID that the constructor put into the descriptor.
			// readFrom does not use this value to choose how text is decoded.
			jmqiStructure.setCodedCharSetId(i);
		}
		
		[LineNumberTable(new byte[] { 161, 184, 108, 103, 187 })]
		public virtual int getPriority()
		{
			int value = jmqiStructure.getPriority();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getPriority()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 161, 198, 103, 155, 110 })]
		public virtual void  setPriority(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setPriority(int)", "setter", java.lang.Integer.valueOf(i));
			jmqiStructure.setPriority(i);
		}
		
		[LineNumberTable(new byte[] { 161, 210, 108, 103, 187 })]
		public virtual int getPersistence()
		{
			int value = jmqiStructure.getPersistence();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getPersistence()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 161, 224, 103, 155, 110 })]
		public virtual void  setPersistence(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setPersistence(int)", "setter", java.lang.Integer.valueOf(i));
			jmqiStructure.setPersistence(i);
		}
		
		[LineNumberTable(new byte[] { 161, 236, 108, 103, 187 })]
		public virtual int getBackoutCount()
		{
			int value = jmqiStructure.getBackoutCount();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getBackoutCount()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 161, 250, 103, 155, 110 })]
		public virtual void  setBackoutCount(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setBackoutCount(int)", "setter", java.lang.Integer.valueOf(i));
			// Any int is accepted. readFrom later overwrites it with the count read from the
			// stream.
			jmqiStructure.setBackoutCount(i);
		}
		
		[LineNumberTable(new byte[] { 162, 6, 108, 103, 187 })]
		public virtual int getPutApplicationType()
		{
			int value = jmqiStructure.getPutApplType();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getPutApplicationType()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 162, 20, 103, 187, 110 })]
		public virtual void  setPutApplicationType(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setPutApplicationType(int)", "setter", java.lang.Integer.valueOf(i));
			jmqiStructure.setPutApplType(i);
		}
		
		[LineNumberTable(new byte[] { 162, 47, 103, 187, 172, 110, 142 })]
		public virtual void  setMessageSequenceNumber(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setMessageSequenceNumber(int)", "setter", java.lang.Integer.valueOf(i));
			// The value is stored before the version check, so it is kept even when the version is
			// already 2 or above.
			jmqiStructure.setMsgSeqNumber(i);
			// The sequence number exists only in version 2 and above. Raising the version makes
			// writeTo emit it. A version already above 2 is left as is.
			if (jmqiStructure.getVersion() < 2)
				jmqiStructure.setVersion(2);
		}
		
		[LineNumberTable(new byte[] { 162, 78, 103, 155, 172, 110, 142 })]
		public virtual void  setOffset(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setOffset(int)", "setter", java.lang.Integer.valueOf(i));
			// Example: on a version 1 descriptor, setOffset(100) raises the version to 2. writeTo
			// then adds the 40-byte group block carrying offset 100, so the output grows from 324
			// to 364 bytes.
			jmqiStructure.setOffset(i);
			// The offset is a version 2 field, so the version is raised to at least 2.
			if (jmqiStructure.getVersion() < 2)
				jmqiStructure.setVersion(2);
		}
		
		[LineNumberTable(new byte[] { 162, 95, 108, 103, 187 })]
		public virtual int getMessageFlags()
		{
			int value = jmqiStructure.getMsgFlags();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getMessageFlags()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 162, 109, 103, 155, 172, 110, 142 })]
		public virtual void  setMessageFlags(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setMessageFlags(int)", "setter", java.lang.Integer.valueOf(i));
			// readFrom resets flags to 0 for a version 1 descriptor, overwriting any value set
			// here.
			jmqiStructure.setMsgFlags(i);
			// Message flags are a version 2 field, so the version is raised to at least 2.
			if (jmqiStructure.getVersion() < 2)
				jmqiStructure.setVersion(2);
		}
		
		[LineNumberTable(new byte[] { 162, 126, 108, 103, 187 })]
		public virtual int getOriginalLength()
		{
			int value = jmqiStructure.getOriginalLength();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getOriginalLength()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 162, 140, 103, 187, 172, 110, 142 })]
		public virtual void  setOriginalLength(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setOriginalLength(int)", "setter", java.lang.Integer.valueOf(i));
			// For a version 1 descriptor, readFrom replaces this with -1.
			jmqiStructure.setOriginalLength(i);
			// The original length is a version 2 field, so the version is raised to at least 2.
			if (jmqiStructure.getVersion() < 2)
				jmqiStructure.setVersion(2);
		}
		
		[LineNumberTable(new byte[] { 162, 183, 103, 150, 110 })]
		public virtual void  setMessageId(byte[] value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setMessageId(byte [ ])", "setter", value);
			// No length check is made here. writeTo writes the id at its stored length, while
			// readFrom and getMessageId both work with exactly 24 bytes.
			jmqiStructure.setMsgId(value);
		}
		
		[LineNumberTable(new byte[] { 162, 213, 103, 150, 110 })]
		public virtual void  setCorrelationId(byte[] value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setCorrelationId(byte [ ])", "setter", value);
			// Same length rule as the message id: readFrom and getCorrelationId assume 24 bytes.
			jmqiStructure.setCorrelId(value);
		}
		
		[LineNumberTable(new byte[] { 162, 225, 103, 144, 104, 149, 103, 145 })]
		public virtual byte[] getAccountingToken()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "getAccountingToken()");
			// Returns a fresh 32-byte copy of the accounting token, matching its 32-byte slot in
			// the layout.
			byte[] result = new byte[32];
			Array.Copy(jmqiStructure.getAccountingToken(), 0, result, 0, 32);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "getAccountingToken()", result);
			return result;
		}
		
		[LineNumberTable(new byte[] { 162, 243, 103, 150, 110 })]
		public virtual void  setAccountingToken(byte[] value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setAccountingToken(byte [ ])", "setter", value);
			// writeTo writes the token at its stored length, and readFrom reads back 32 bytes. A
			// token of any other length breaks the alignment of the fields that follow.
			jmqiStructure.setAccountingToken(value);
		}
		
		[LineNumberTable(new byte[] { 163, 17, 103, 150, 172, 110, 142 })]
		public virtual void  setGroupId(byte[] value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setGroupId(byte [ ])", "setter", value);
			jmqiStructure.setGroupId(value);
			// The group id is a version 2 field, so the version is raised to at least 2.
			if (jmqiStructure.getVersion() < 2)
				jmqiStructure.setVersion(2);
		}
		
		[LineNumberTable(new byte[] { 163, 34, 113, 103, 150 })]
		public virtual byte[] getPutDateAsBytes()
		{
			// Converts the put date string to bytes with the platform default charset.
			byte[] value = java.lang.String.instancehelper_getBytes(jmqiStructure.getPutDate());
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getPutDateAsBytes()", "getter", value);
			return value;
		}
		
		[LineNumberTable(new byte[] { 163, 47, 113, 103, 150 })]
		public virtual byte[] getPutTimeAsBytes()
		{
			// Converts the put time string to bytes with the platform default charset.
			byte[] value = java.lang.String.instancehelper_getBytes(jmqiStructure.getPutTime());
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getPutTimeAsBytes()", "getter", value);
			return value;
		}
		
		[LineNumberTable(new byte[] { 163, 61, 108, 103, 155 })]
		public virtual int getVersion()
		{
			// This class has no version setter. The version changes only when a group setter
			// raises it to 2 or when readFrom loads it from the stream.
			int value = jmqiStructure.getVersion();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getVersion()", "getter", java.lang.Integer.valueOf(value));
			return value;
		}
		
		[LineNumberTable(new byte[] { 163, 76, 104, 127, 2, 167, 103, 191, 1 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual long  getPutTimeMillis()
		{
			// The conversion runs once and its result is cached. readFrom clears the flag whenever
			// it loads a new put date and time.
			if (!putTimeCached)
			{
				// If the converter throws MQException, putTimeCached stays false, so the next call
				// tries the conversion again.
				putTimeMillis = MQDateConverter.mqDateTimeToMillis(jmqiStructure.getPutTime(), jmqiStructure.getPutDate());
				putTimeCached = true;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getPutTimeMillis()", "getter", java.lang.Long.valueOf(putTimeMillis));
			return putTimeMillis;
		}
		
		[LineNumberTable(new byte[] 
									{ 163, 95, 103, 144, 108, 105, 109, 180, 103, 145 })]
		public virtual byte[] getMessageData()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "getMessageData()");
			// The result is a fresh array sized to messageDataLength. Example: after
			// setMessageData on a 10-byte array with length 4, this returns a new 4-byte array,
			// and changing it does not affect the stored payload.
			byte[] retBytes = new byte[messageDataLength];
			// A zero length returns an empty array without touching messageData, which may be null
			// after construction or clearMessageData.
			if (messageDataLength > 0)
			{
				// Rewinds first, because put in setMessageData leaves the position at the end.
				// Reading from there would underflow.
				messageData.position(0);
				// Only messageDataLength bytes are read. After setInternalBuffer, any bytes of the
				// wrapped array beyond that length are not included.
				messageData.get(retBytes, 0, messageDataLength);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "getMessageData()", retBytes);
			return retBytes;
		}
		
		[LineNumberTable(new byte[] { 163, 118, 98, 104, 140, 103, 150 })]
		public virtual byte[] getMessageDataRef()
		{
			// Returns the backing array itself, not a copy. After setInternalBuffer it may be
			// longer than the message, so callers must bound it with getMessageDataLength. The
			// result is null when no data is held.
			byte[] retBytes = null; if (messageData != null) retBytes = messageData.array();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getMessageDataRef()", "getter", retBytes);
			return retBytes;
		}
		
		[LineNumberTable(new byte[] { 163, 135, 103, 150, 107 })]
		[Throws(new System.String[]{"com.ibm.mq.MQException"})]
		public virtual void  setMessageData(byte[] data)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "setMessageData(byte [ ])", "setter", data);
			// A null data throws here on the Length access.
			setMessageData(data, data.Length);
		}
		
		[LineNumberTable(new byte[] { 163, 178, 103, 191, 4, 108, 135, 103, 146 })]
		protected internal virtual void  setInternalBuffer(byte[] data, int len)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "setInternalBuffer(byte [ ],int)", new System.Object[]{data, java.lang.Integer.valueOf(len)});
			// Wraps the caller's array without copying, so this object and the caller share it.
			// len may be less than data.Length, and only the first len bytes count as message
			// data.
			messageData = java.nio.ByteBuffer.wrap(data);
			// Callers must keep len within data.Length. getMessageData reads len bytes from the
			// wrapped array, and a larger len makes its get throw BufferUnderflowException.
			messageDataLength = len;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "setInternalBuffer(byte [ ],int)");
		}
		
		[LineNumberTable(new byte[] { 163, 202, 103, 155 })]
		protected internal virtual java.nio.ByteBuffer getInternalBuffer()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getInternalBuffer()", "getter", messageData);
			// The live buffer is returned, with its position wherever the last operation left it.
			// It is null when no payload is held.
			return messageData;
		}
		
		[LineNumberTable(new byte[] { 163, 214, 103, 191, 1 })]
		public virtual int getMessageDataLength()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMsg2", "getMessageDataLength()", "getter", java.lang.Integer.valueOf(messageDataLength));
			// Zero both when no buffer is held and when an empty buffer was set.
			return messageDataLength;
		}
		
		[LineNumberTable(new byte[] { 163, 225, 103, 144, 103, 135, 103, 146 })]
		public virtual void  clearMessageData()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "clearMessageData()");
			// Drops the buffer and sets the length to zero together, so getMessageData returns an
			// empty array afterwards.
			messageData = null;
			messageDataLength = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "clearMessageData()");
		}
		
		[LineNumberTable(new byte[] 
									{ 158, 112, 98, 103, 191, 13, 135, 112, 146, 103, 178, 199, 103, 106, 124, 158, 
										103, 179, 200, 130, 255, 12, 71, 226, 59, 98, 103, 146, 167, 113, 113, 113, 
										113, 113, 113, 145, 104, 107, 148, 113, 145, 105, 108, 141, 105, 108, 109, 145, 
										105, 108, 148, 105, 108, 148, 105, 108, 148, 105, 108, 141, 105, 108, 148, 145, 
										105, 108, 148, 104, 107, 148, 104, 107, 116, 135, 104, 107, 148, 110, 105, 108, 
										109, 113, 113, 113, 113, 162, 112, 108, 108, 108, 140, 103, 145 })]
		[Throws(new System.String[]{"java.io.IOException", "com.ibm.mq.MQException"})]
		public java.io.DataInputStream  readFrom(java.io.DataInputStream dataBuffer, int ccsid, bool ccsidIsAscii)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "readFrom(DataInputStream,int,boolean)", new System.Object[]{dataBuffer, java.lang.Integer.valueOf(ccsid), java.lang.Boolean.valueOf(ccsidIsAscii)});
			// available reports only what can be read without blocking. Data still in transit
			// counts as missing here and triggers the size failure.
			int available = dataBuffer.available();
			// Refuses input shorter than a version 1 descriptor before anything is consumed. The
			// fixed fields read below total 324 bytes for version 1. That is 4 marker, 28 for
			// seven ints, 8 format, 8 for two ints, 48 ids, 4 backout count, 96 reply-to names, 12
			// user, 32 token, 32 identity, 4 type, 28 name, 16 put date and time, and 4 origin.
			// Version 2 adds 40 more: 24 group id plus four ints.
			if (available < com.ibm.mq.jmqi.MQMD.getSizeV1(4))
			{
				MQInternalException e = new MQInternalException(MQC.MQCC_FAILED, MQC.MQRC_UNEXPECTED_ERROR, "MQJE043", null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMsg2", "readFrom(DataInputStream,int,boolean)", e, 1);
				throw e;
			}
			byte[] temp = new byte[4];
			safeRead(dataBuffer, temp, 0, 4);
			// The first four bytes must equal the structure marker that writeToWithoutConversion
			// emits. Any other value throws MQJE042 with the bytes in the message, before a single
			// descriptor field is read.
			if (temp[0] != 77 || temp[1] != 68 || temp[2] != 32 || temp[3] != 32)
			{
				MQInternalException e = new MQInternalException(MQC.MQCC_FAILED, MQC.MQRC_UNEXPECTED_ERROR, "MQJE042", MQEnvironment.stringFromBytes(temp), null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMsg2", "readFrom(DataInputStream,int,boolean)", e, 2);
				throw e;
			}
			System.String readEncoding;
			// Text fields are decoded with the charset reported for CCSID 1208. Only if that
			// lookup throws a mapped Java exception does the literal name "1208" get used instead.
			// Any other exception propagates.
			try
			{
				// The charset found here decodes every text field below, whatever CodedCharSetId
				// the descriptor being read carries.
				readEncoding = env.getJavaCharacterSet(1208);
			}
			catch (System.Exception ex)
			{
				java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (e != null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQMsg2", "readFrom(DataInputStream,int,boolean)", e);
					readEncoding = "1208";
				}
				else
				{
					throw;
				}
			}
			// Fields are written into the existing descriptor one at a time. An EOFException part
			// way through leaves a mix of new values and values from before this call.
			jmqiStructure.setVersion(dataBuffer.readInt());
			jmqiStructure.setReport(dataBuffer.readInt());
			jmqiStructure.setMsgType(dataBuffer.readInt());
			jmqiStructure.setExpiry(dataBuffer.readInt());
			jmqiStructure.setFeedback(dataBuffer.readInt());
			jmqiStructure.setEncoding(dataBuffer.readInt());
			jmqiStructure.setCodedCharSetId(dataBuffer.readInt());
			temp = new byte[8];
			safeRead(dataBuffer, temp, 0, 8);
			// The whole 8 bytes are decoded, padding included. For example, a field written as
			// three letters plus five zero bytes becomes an eight-character string ending in five
			// NUL characters before it reaches setFormat.
			jmqiStructure.setFormat(java.lang.String.newhelper(temp, readEncoding));
			jmqiStructure.setPriority(dataBuffer.readInt());
			jmqiStructure.setPersistence(dataBuffer.readInt());
			// A fresh array is allocated for each field, so no array already handed to a setter is
			// overwritten by a later read.
			temp = new byte[24];
			safeRead(dataBuffer, temp, 0, 24);
			// Ids are kept as raw bytes. They are not decoded with readEncoding as the text fields
			// are.
			jmqiStructure.setMsgId(temp);
			temp = new byte[24];
			safeRead(dataBuffer, temp, 0, 24);
			jmqiStructure.setCorrelId(temp);
			jmqiStructure.setBackoutCount(dataBuffer.readInt());
			temp = new byte[48];
			safeRead(dataBuffer, temp, 0, 48);
			jmqiStructure.setReplyToQ(java.lang.String.newhelper(temp, readEncoding));
			temp = new byte[48];
			safeRead(dataBuffer, temp, 0, 48);
			jmqiStructure.setReplyToQMgr(java.lang.String.newhelper(temp, readEncoding));
			temp = new byte[12];
			safeRead(dataBuffer, temp, 0, 12);
			jmqiStructure.setUserIdentifier(java.lang.String.newhelper(temp, readEncoding));
			temp = new byte[32];
			safeRead(dataBuffer, temp, 0, 32);
			jmqiStructure.setAccountingToken(temp);
			temp = new byte[32];
			safeRead(dataBuffer, temp, 0, 32);
			jmqiStructure.setApplIdentityData(java.lang.String.newhelper(temp, readEncoding));
			jmqiStructure.setPutApplType(dataBuffer.readInt());
			temp = new byte[28];
			safeRead(dataBuffer, temp, 0, 28);
			jmqiStructure.setPutApplName(java.lang.String.newhelper(temp, readEncoding));
			temp = new byte[8];
			safeRead(dataBuffer, temp, 0, 8);
			// The put date and time are decoded as text. After a writeTo and readFrom round trip,
			// each holds eight spaces, because the writer emits blank8 in both slots.
			jmqiStructure.setPutDate(java.lang.String.newhelper(temp, readEncoding));
			temp = new byte[8];
			safeRead(dataBuffer, temp, 0, 8);
			jmqiStructure.setPutTime(java.lang.String.newhelper(temp, readEncoding));
			// The put date and time were just replaced, so the cached millisecond value must be
			// recomputed on the next getPutTimeMillis call.
			putTimeCached = false;
			temp = new byte[4];
			safeRead(dataBuffer, temp, 0, 4);
			// This is the last version 1 field. The stream now sits either at the group block or
			// directly after the descriptor.
			jmqiStructure.setApplOriginData(java.lang.String.newhelper(temp, readEncoding));
			// Only a version above 1 carries the group block, so it is read only then. A version 1
			// descriptor gets fixed defaults instead of leaving stale values from an earlier read:
			// no group, sequence 1, offset 0, no flags, original length -1.
			if (jmqiStructure.getVersion() > 1)
			{
				temp = new byte[24];
				safeRead(dataBuffer, temp, 0, 24);
				jmqiStructure.setGroupId(temp);
				jmqiStructure.setMsgSeqNumber(dataBuffer.readInt());
				jmqiStructure.setOffset(dataBuffer.readInt());
				jmqiStructure.setMsgFlags(dataBuffer.readInt());
				jmqiStructure.setOriginalLength(dataBuffer.readInt());
			}
			else
			{
				jmqiStructure.setGroupId(MQC.MQGI_NONE);
				jmqiStructure.setMsgSeqNumber(1);
				jmqiStructure.setOffset(0);
				jmqiStructure.setMsgFlags(0);
				jmqiStructure.setOriginalLength(-1);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "readFrom(DataInputStream,int,boolean)", dataBuffer);
			// The same stream comes back, positioned just after the descriptor: 324 bytes consumed
			// for version 1 or 364 bytes for version 2 and above.
			return dataBuffer;
		}
		
		[LineNumberTable(new byte[] { 158, 71, 162, 103, 191, 13, 137, 103, 145 })]
		[Throws(new System.String[]{"java.io.IOException", "com.ibm.mq.MQException"})]
		public java.io.DataOutputStream  writeTo(java.io.DataOutputStream dataBuffer, int ccsid, bool ccsidIsAscii)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMsg2", "writeTo(DataOutputStream,int,boolean)", new System.Object[]{dataBuffer, java.lang.Integer.valueOf(ccsid), java.lang.Boolean.valueOf(ccsidIsAscii)});
			// The ccsid arguments are not used here, and the descriptor is written with
			// writeToWithoutConversion.
			dataBuffer = writeToWithoutConversion(dataBuffer);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMsg2", "writeTo(DataOutputStream,int,boolean)", dataBuffer);
			// This is the stream returned by writeToWithoutConversion, which is the one the caller
			// passed in.
			return dataBuffer;
		}
		/// <summary>
		/// Builds the fixed byte arrays used by the writer. These are blank8 for blank slots, the
		/// four-byte structure marker, and a 48-byte zero pad covering the widest text field.
		/// </summary>
		static MQMsg2()
		{
			// The SCCS id is traced before the arrays are built. The trace entry for the static
			// block comes only afterwards.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQMsg2", "static", "SCCS id", sccsid);
			blank8 = new byte[]{32, 32, 32, 32, 32, 32, 32, 32};
			eyecatcherMQMD = new byte[]{77, 68, 32, 32};
			// The length of 48 matches the reply-to name fields, the widest widths passed to
			// writeStringValueToBuffer.
			pad = new byte[48];
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQMsg2", "static()");
			int loc;
			// New byte arrays already start at zero, so this loop only restates the pad contents.
			for (loc = 0; loc < pad.Length; loc++)
			{
				pad[loc] = 0;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQMsg2", "static()");
		}
	}
}
