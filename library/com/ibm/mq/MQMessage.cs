/*
 * Holds a message body in a ByteBuffer (dataBuffer) and reads it through the DataInput methods,
 * which work on the buffer's position. Every read first checks how many bytes remain and throws
 * EOFException rather than reading part of a value. Reads of multi-byte values pick the buffer's
 * byte order from the message's encoding field on each call. setMessageData loads an incoming body
 * as a fresh private copy, ready to read from offset 0. Around a put, performProcessingBeforePut
 * saves the format and a copy of the buffer before writing any properties as an RFH2 header, and
 * performProcessingAfterPut puts both back. After a get, performProcessingAfterGet rebuilds the
 * property map from the received data.
 */
using System;

namespace com.ibm.mq
{
	[global::IKVM.Attributes.Implements(new string[] { "java.io.DataInput", "java.io.DataOutput" })]
	public partial class MQMessage : global::com.ibm.mq.MQMD, global::java.io.DataInput, global::java.io.DataOutput
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQMessage.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		protected internal const int READ_MODE = 1;

		protected internal const int WRITE_MODE = 2;

		// The character set value for which writeString writes two-byte chars through writeChars
		// and skips the charset lookup.
		private const int CODESET_UCS = 1200;

		// Created on first need by writeUTF's fallback path or by writeObject, then kept and
		// reused so later calls write through the same stream into this message.
		private global::com.ibm.mq.MQMessage.MQMessageOutputStream proxyOutputStream;

		private global::com.ibm.mq.MQMessage.MQMessageInputStream proxyInputStream;

		// The message body. Its position is the shared cursor for reads, writes, seek and
		// skipBytes, and its limit marks the end of readable data.
		private global::java.nio.ByteBuffer dataBuffer;

		private const int ALLOCATION_STEP = 128;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::java.nio.ByteBuffer EMPTY_BUFFER;

		// Set by setMessageData and setTotalMessageLength. Neither setter checks it against the
		// length of the data held in dataBuffer.
		private int _totalMessageLength;

		private int _bufferSizeHint;

		// Holds the format from before a put that carried properties, so performProcessingAfterPut
		// can restore it.
		private string formatBeforePut;

		// A copy of the body taken before the properties are written, so the caller's message body
		// comes back unchanged after the put.
		private global::java.nio.ByteBuffer dataBufferBeforePut;

		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/util/Vector<Ljava/lang/Object;>;>;")]
		private global::java.util.Map properties;

		// Set through setRemoveRfh2AfterGet.
		private bool removeRfh2PropertyHeaders;

		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/util/Vector<Lcom/ibm/mq/MQPropertyDescriptor;>;>;")]
		private global::java.util.Map propertyDescTable;

		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		private static global::java.util.Map JMSPropertySynonyms;

		// Read and written only through getPropertyValidation and setPropertyValidation, with no
		// range check.
		private int propertyValidation;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Set<Ljava/lang/String;>;")]
		private static global::java.util.Set PROPERTIES_FOLDER_NAMES;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Set<Ljava/lang/String;>;")]
		private static global::java.util.Set SETTABLE_JMS_PROPERTY_NAMES;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Set<Ljava/lang/String;>;")]
		private static global::java.util.Set QUERY_ONLY_JMS_PROPERTY_NAMES;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Set<Ljava/lang/String;>;")]
		private static global::java.util.Set ALL_JMS_PROPERTY_NAMES;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Set<Ljava/lang/String;>;")]
		private static global::java.util.Set TYPE_MCD_ELEMENTS;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Set<Ljava/lang/String;>;")]
		private static global::java.util.Set RESERVED_SQL_PROPERTY_NAMES;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Set<Ljava/lang/String;>;")]
		private static global::java.util.Set RESERVED_HIERARCHY_PROPERTY_NAME_PREFIXES;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Set<Ljava/lang/String;>;")]
		private static global::java.util.Set ALLOWED_HIERARCHY_PROPERTY_NAMES;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Set<Ljava/lang/String;>;")]
		private static global::java.util.Set RESTRICTED_HIERARCHY_FOLDER_NAMES;

		private const string replyToURI = "queue://";

		private const string mcdURI = "mcd://";

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static char[] BIN2HEX;

		private const long JMS_UNLIMITED_EXPIRATION = 0L;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::java.lang.Long UNLIMITED_EXPIRY;

		private const int JMS_DEFAULT_PRIORITY = 4;

		// Returns the stored hint as it is.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 170, 179, 103, 191, 1 })]
		protected internal virtual int getBufferSizeHint()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMessage", "getBufferSizeHint()", "getter", global::java.lang.Integer.valueOf(_bufferSizeHint));
			}
			return _bufferSizeHint;
		}

		// Copies the first messageLength bytes of messageData, counted from index 0 whatever the
		// caller's position is, into a new buffer that becomes the message body. The caller's
		// position and limit are put back afterwards. For example, messageData at position 10 and
		// limit 100 with messageLength 40 gives a 40-byte body holding bytes 0 to 39, and
		// messageData goes back to 10 and 100. A messageLength above messageData's capacity makes
		// the limit call throw.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			170, 142, 103, 255, 13, 69, 167, 103, 103, 103,
			104, 104, 104, 103, 109, 109, 104, 136, 103, 146
		})]
		protected internal void setMessageData(global::java.nio.ByteBuffer messageData, int messageLength, int totalMessageLength)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "setMessageData(ByteBuffer,int,int)", new object[] { messageData, global::java.lang.Integer.valueOf(messageLength), global::java.lang.Integer.valueOf(totalMessageLength) });
			}
			// Stored without any check, so it may differ from messageLength.
			_totalMessageLength = totalMessageLength;
			// The new buffer is sized exactly to the data, so the body's capacity equals its
			// length.
			global::java.nio.ByteBuffer byteBuffer = global::java.nio.ByteBuffer.allocate(messageLength);
			int oldPosition = messageData.position();
			// Both values are saved before the window is narrowed, because the copy below moves
			// messageData's position.
			int oldLimit = messageData.limit();
			((global::java.nio.Buffer)messageData).position(0);
			((global::java.nio.Buffer)messageData).limit(messageLength);
			// Copies exactly messageLength bytes and leaves byteBuffer's position at
			// messageLength.
			byteBuffer.put(messageData);
			// The copy replaces the body, so later changes to messageData never reach this
			// message.
			dataBuffer = byteBuffer;
			((global::java.nio.Buffer)dataBuffer).position(0);
			((global::java.nio.Buffer)dataBuffer).limit(messageLength);
			((global::java.nio.Buffer)messageData).limit(oldLimit);
			((global::java.nio.Buffer)messageData).position(oldPosition);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "setMessageData(ByteBuffer,int,int)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 156, 93, 98, 103, 187, 103 })]
		protected internal virtual void setRemoveRfh2AfterGet(bool value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMessage", "setRemoveRfh2AfterGet(boolean)", "setter", global::java.lang.Boolean.valueOf(value));
			}
			// Stores the flag only. Nothing in this method acts on it.
			removeRfh2PropertyHeaders = value;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 172, 65, 103, 144, 107, 134, 103, 146 })]
		protected internal virtual void performProcessingAfterGet()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "performProcessingAfterGet()");
			}
			// Clearing first keeps properties from a previous message out of the map before it is
			// filled from the newly received data.
			properties.clear();
			readPropertiesRfh2();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "performProcessingAfterGet()");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			171, 225, 103, 223, 0, 108, 100, 108, 114, 167,
			103, 146
		})]
		protected internal virtual void performProcessingBeforePut(int ccsid)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "performProcessingBeforePut(int)", new object[] { global::java.lang.Integer.valueOf(ccsid) });
			}
			// Work is done only when at least one property is set. With none, the body and format
			// go out unchanged and nothing is saved.
			int propertyCount = properties.size();
			if (propertyCount > 0)
			{
				formatBeforePut = format;
				// The format and a copy of the body are saved before writePropertiesRfh2, so
				// performProcessingAfterPut can restore both. The restore checks the same property
				// count, so properties should not be added or cleared between the two calls.
				dataBufferBeforePut = copyDataBuffer(dataBuffer);
				writePropertiesRfh2(ccsid);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "performProcessingBeforePut(int)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 170, 122, 103, 155 })]
		protected internal global::java.nio.ByteBuffer getBuffer()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMessage", "getBuffer()", "getter", dataBuffer);
			}
			// Returns the live buffer rather than a copy, so a caller that moves its position also
			// moves this message's read and write cursor.
			return dataBuffer;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			172, 23, 103, 176, 108, 100, 108, 172, 103, 146
		})]
		protected internal virtual void performProcessingAfterPut()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "performProcessingAfterPut()");
			}
			// Mirrors the check in performProcessingBeforePut. With no properties nothing was
			// saved, so nothing is restored.
			int propertyCount = properties.size();
			if (propertyCount > 0)
			{
				format = formatBeforePut;
				// Swaps back the body saved before the put, which drops whatever
				// writePropertiesRfh2 added to the buffer.
				dataBuffer = dataBufferBeforePut;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "performProcessingAfterPut()");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			166, 15, 103, 176, 110, 149, 103, 145, 135, 147,
			103, 150
		})]
		public virtual int readUnsignedByte()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "readUnsignedByte()");
			}
			// Checking the remaining count first turns a read at the end into an EOFException
			// instead of a buffer underflow, and nothing is consumed.
			if (dataBuffer.remaining() < 1)
			{
				global::java.io.EOFException exception = new global::java.io.EOFException(global::com.ibm.mq.MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readUnsignedByte()"));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "readUnsignedByte()", exception);
				}
				throw exception;
			}
			// Masking with 0xFF makes the result 0 to 255. For example, a stored byte 0xFF gives
			// 255, not -1.
			int result = dataBuffer.get() & 0xFF;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "readUnsignedByte()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			163, 235, 103, 223, 13, 110, 149, 103, 145, 167,
			111, 103, 146
		})]
		public virtual void readFully(byte[] b, int off, int len)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "readFully(byte [ ],int,int)", new object[] { b, global::java.lang.Integer.valueOf(off), global::java.lang.Integer.valueOf(len) });
			}
			// The whole length must be available. Otherwise EOFException is thrown with no bytes
			// copied and the position unchanged, so a short read never fills part of b.
			if (dataBuffer.remaining() < len)
			{
				global::java.io.EOFException exception = new global::java.io.EOFException(global::com.ibm.mq.MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readFully()"));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "readFully(byte [ ],int,int)", exception);
				}
				throw exception;
			}
			// Copies len bytes into b starting at off and moves the position forward by len.
			dataBuffer.get(b, off, len);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "readFully(byte [ ],int,int)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			163, 202, 103, 186, 111, 149, 103, 145, 167, 109,
			103, 146
		})]
		public virtual void readFully(byte[] b)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "readFully(byte [ ])", new object[] { b });
			}
			// Same all-or-nothing rule as the three-argument form, here for the full length of b.
			if (dataBuffer.remaining() < b.Length)
			{
				global::java.io.EOFException exception = new global::java.io.EOFException(global::com.ibm.mq.MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readFully()"));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "readFully(byte [ ])", exception);
				}
				throw exception;
			}
			dataBuffer.get(b);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "readFully(byte [ ])");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException", "java.io.EOFException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			167, 59, 103, 223, 0, 131, 103, 151, 162, 110,
			221, 100, 173, 104, 149, 103, 145, 199, 103, 151
		})]
		public virtual int skipBytes(int n)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "skipBytes(int)", new object[] { global::java.lang.Integer.valueOf(n) });
			}
			// Returning at once for zero skips the position arithmetic and the EOF check.
			if (n == 0)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "skipBytes(int)", global::java.lang.Integer.valueOf(0), 1);
				}
				return 0;
			}
			// A negative n moves the position backwards. A very large n can overflow the int sum
			// into a negative value.
			int requestedPosition = dataBuffer.position() + n;
			int limit = dataBuffer.limit();
			// The target is clamped to the limit. For example, position 5, limit 8 and n 10 give a
			// requested position of 15, which is clamped to 8.
			int newPosition = ((requestedPosition < limit) ? requestedPosition : limit);
			// A clamped target is still applied, so in the example above the position moves to 8
			// before the exception. An overshooting skip therefore consumes the rest of the data
			// before it throws.
			if (newPosition >= 0)
			{
				((global::java.nio.Buffer)dataBuffer).position(newPosition);
			}
			// A negative target, for example position 5 with n -7, leaves the position unchanged
			// and throws. A skip that was clamped also throws. Either way the caller never gets a
			// count smaller than n back.
			if (newPosition < 0 || newPosition != requestedPosition)
			{
				global::java.io.EOFException exception = new global::java.io.EOFException(global::com.ibm.mq.MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.skipBytes()"));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "skipBytes(int)", exception);
				}
				throw exception;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "skipBytes(int)", global::java.lang.Integer.valueOf(n), 2);
			}
			// On success the full n is returned. With position 5 and n -3, the position becomes 2
			// and -3 is returned.
			return n;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.EOFException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 87, 103, 191, 0, 110, 149, 103, 145, 135,
			109, 103, 146
		})]
		public virtual void seek(int seekOffset)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "seek(int)", new object[] { global::java.lang.Integer.valueOf(seekOffset) });
			}
			// Only the upper bound is checked. An offset equal to the limit is allowed and places
			// the cursor at the end. A negative offset is rejected by the buffer's own position
			// call.
			if (seekOffset > dataBuffer.limit())
			{
				global::java.io.EOFException exception = new global::java.io.EOFException(global::com.ibm.mq.MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.seek()"));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "seek(int)", exception);
				}
				throw exception;
			}
			((global::java.nio.Buffer)dataBuffer).position(seekOffset);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "seek(int)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.nio.charset.UnsupportedCharsetException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			171, 149, 103, 191, 0, 108, 109, 99, 140, 103,
			145, 167, 135, 103, 145
		})]
		private string getCharacterSetString(int b)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "getCharacterSetString(int)", new object[] { global::java.lang.Integer.valueOf(b) });
			}
			// A CCSID of 0 means the session default, matching the substitution writeString makes
			// before it calls this method.
			int ccsid = ((b != 0) ? b : global::com.ibm.mq.MQSESSION.getDefaultCCSID());
			global::com.ibm.mq.jmqi.system.JmqiCodepage jmqiCodepage = global::com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(env, ccsid);
			// An unknown CCSID throws UnsupportedCharsetException carrying the CCSID number as
			// text. writeString catches it and rethrows it as UnsupportedEncodingException.
			if (jmqiCodepage == null)
			{
				global::java.nio.charset.UnsupportedCharsetException exception = new global::java.nio.charset.UnsupportedCharsetException(global::java.lang.Integer.toString(ccsid));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "getCharacterSetString(int)", exception);
				}
				throw exception;
			}
			// The charset name returned here is passed straight to the string encoder by
			// writeString.
			string result = jmqiCodepage.charsetId;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "getCharacterSetString(int)", result);
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 138, 108, 103, 187 })]
		public virtual int getDataOffset()
		{
			// The current position of the shared cursor, in bytes from the start of the body. It
			// serves as both the next read offset and the next write offset.
			int offset = dataBuffer.position();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMessage", "getDataOffset()", "getter", global::java.lang.Integer.valueOf(offset));
			}
			return offset;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException", "java.io.EOFException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			163, 29, 103, 144, 130, 110, 149, 103, 146, 199,
			188, 113, 133, 113, 130, 103, 191, 2, 117, 103,
			146, 231, 69, 140, 103, 150
		})]
		public virtual char readChar()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "readChar()");
			}
			// The length is checked before the encoding, so with fewer than two bytes left an
			// EOFException is thrown whatever the encoding is.
			if (dataBuffer.remaining() < 2)
			{
				global::java.io.EOFException exception = new global::java.io.EOFException(global::com.ibm.mq.MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readChar()"));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "readChar()", exception, 1);
				}
				throw exception;
			}
			// The low four bits of the encoding give the integer byte order, the same rule
			// writeChar uses: 0 or 1 mean big-endian, 2 means little-endian, and any other value
			// throws an IOException with nothing consumed.
			int integerEncoding = encoding & 0xF;
			if (integerEncoding != 0 && integerEncoding != 1)
			{
				if (integerEncoding != 2)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "readChar()", "Invalid encoding : ", global::java.lang.Integer.toString(encoding & 0xF00));
					}
					global::java.io.IOException ioException = new global::java.io.IOException(global::com.ibm.mq.MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.readChar()"));
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "readChar()", ioException, 2);
					}
					throw ioException;
				}
				// The order is set on every call because the write methods also change the shared
				// buffer's order.
				dataBuffer.order(global::java.nio.ByteOrder.LITTLE_ENDIAN);
			}
			else
			{
				dataBuffer.order(global::java.nio.ByteOrder.BIG_ENDIAN);
			}
			// Reads two bytes in the chosen order. For example, bytes 00 41 read as 'A' (0x0041)
			// in big-endian order but as 0x4100 in little-endian order.
			int value = dataBuffer.getChar();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "readChar()", global::java.lang.Character.valueOf((char)value));
			}
			return (char)value;
		}
	}
}
