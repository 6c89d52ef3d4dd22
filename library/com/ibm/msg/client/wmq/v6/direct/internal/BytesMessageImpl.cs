/*
 * Implements a message whose body is a sequence of raw bytes and big-endian primitive values,
 * built up in a write phase and decoded in a read phase. The readOnly flag inherited from the base
 * class selects the phase: every write method throws MessageNotWriteableException while it is set,
 * and every read method throws MessageNotReadableException while it is clear. reset() moves from
 * writing to reading by pushing the buffered bytes into the base message body and opening an input
 * stream over them, and clearBody() moves back by emptying the output buffer. When no stream has
 * been opened yet, the first read fetches the body bytes from the base class through getBytesBody.
 * I/O failures are wrapped in JMSWrappedException, and running out of data on a typed read becomes
 * MessageEOFException.
 */
using System;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using java.io;
using javax.jms;
namespace com.ibm.msg.client.wmq.v6.direct.@internal{
	/// <summary>
	/// The stream and buffer fields are NonSerialized, and the private readObject and writeObject
	/// hooks at the end throw NotSerializableException, so Java object serialization of an instance
	/// fails even though the type carries the Serializable attribute.
	/// </summary>
	[Serializable]
	public class BytesMessageImpl : MessageImpl, ProviderBytesMessage, ClientLogConstants, ClientExceptionConstants
	{
		/// <summary>
		/// This is only the starting capacity of the output buffer. ByteArrayOutputStream grows as
		/// bytes are written, so it does not limit the body size.
		/// </summary>
		private const int BYTE_OUTPUT_STREAM_SIZE = 1024;
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Every method calls debug.debugIt, so this object must exist before any instance is used;
		/// the static constructor assigns it, and that constructor runs before the first instance
		/// is created.
		/// </summary>
		private static readonly DebugObject debug;
		[NonSerialized]
		internal java.io.ByteArrayInputStream bais;
		[NonSerialized]
		internal java.io.ByteArrayOutputStream baos;
		[NonSerialized]
		internal byte[] body;
		[NonSerialized]
		internal java.io.DataInputStream dis;
		[NonSerialized]
		internal java.io.DataOutputStream dos;
		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/BytesMessageImpl.java";
		/// <summary>
		/// Cache for getBodyLength. The value -1 means the length has not been counted yet. Only
		/// the constructors and clearBody set it back to -1.
		/// </summary>
		[NonSerialized]
		private long lastKnownLength;
		private const long serialVersionUID = -1457018201401185578L;
		/// <summary>
		/// Encoding bit fields. The integer encoding occupies the low four bits (ENC_INTEGER_MASK,
		/// 15 = 0x0F), and the float encoding occupies the next four bits (ENC_FLOAT_MASK, 3840 =
		/// 0xF00). For example, an encoding of 273 gives 273 &amp; 15 = 1, which is
		/// ENC_INTEGER_NORMAL, and 273 &amp; 3840 = 256, which is ENC_FLOAT_IEEE_NORMAL.
		/// </summary>
		public const int ENC_FLOAT_IEEE_NORMAL = 256;
		public const int ENC_FLOAT_IEEE_REVERSED = 512;
		public const int ENC_FLOAT_MASK = 3840;
		public const int ENC_FLOAT_S390 = 768;
		public const int ENC_FLOAT_UNDEFINED = 0;
		public const int ENC_INTEGER_MASK = 15;
		public const int ENC_INTEGER_NORMAL = 1;
		public const int ENC_INTEGER_REVERSED = 2;
		public const int ENC_INTEGER_UNDEFINED = 0;
		public new const string ENCODING_PROPERTY = "JMS_IBM_Encoding";
		/// <summary>
		/// Traces the sccsid string once per type load and creates the shared debug object that all
		/// instances use.
		/// </summary>
		static BytesMessageImpl()
		{
			if (Trace.isOn)
			    Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "static", "SCCS id", sccsid);
			debug = new DebugObject("BytesMessageImpl");
		}
		/// <summary>
		/// Delegates to writeBytes, so the bytes are appended after anything already written rather
		/// than replacing the body. Calling it twice with two 3-byte arrays leaves 6 bytes. It also
		/// inherits the not-writeable check from writeBytes.
		/// </summary>
		public virtual void setBytes(byte[] bytes)
		{
			if (Trace.isOn)
			    Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "setBytes(byte [ ])", "setter", bytes);
			writeBytes(bytes);
		}

		/// <summary>
		/// Builds a message around an existing cursor and connection. It does not create the output
		/// streams or set messageClass. The body is loaded later through getBytesBody when
		/// obtainBody runs on the first read, and the output buffer is created by clearBody if the
		/// message is made writable.
		/// </summary>
		public BytesMessageImpl(MessageHandle cursor, ConnectionImpl conn)
			: base(cursor, conn)
		{

			this.lastKnownLength = -1L;

			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "<init>(MessageHandle,ConnectionImpl)", new object[] {
				cursor,
				conn
			});
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "BytesMessageImpl", cursor, conn);
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "BytesMessageImpl");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "<init>(MessageHandle,ConnectionImpl)");
		}


		/// <summary>
		/// Builds a new, empty message. The output buffer and writer are created here, so write
		/// calls can append straight away without a clearBody or reset first.
		/// </summary>
		public BytesMessageImpl()
			: base()
		{

			this.lastKnownLength = -1L;

			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "<init>()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "BytesMessageImpl");
			messageClass = CLASS_BYTES;
			// The writer wraps this buffer, so anything written through dos lands in baos, and
			// later baos.toByteArray() sees it.
			baos = new ByteArrayOutputStream(BYTE_OUTPUT_STREAM_SIZE);
			dos = new DataOutputStream(baos);
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "BytesMessageImpl");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "<init>()");
		}
		/// <summary>
		/// Loads the body bytes from the base class and opens a fresh reader at position 0. The
		/// read methods call it only while body is null, so it does not rewind an existing reader.
		/// </summary>
		private void obtainBody()
		{
		    if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "obtainBody()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "obtainBody");
			try
			{
				// All three assignments happen in this order so that bais and dis always wrap the
				// current body array.
				body = getBytesBody();
				bais = new ByteArrayInputStream(body);
				dis = new DataInputStream(bais);
			}
			catch (System.Exception e)
			{
				// Maps the .NET exception to its Java form. A result of null means it has no Java
				// equivalent, so it is rethrown unchanged. Mapped failures are traced and passed
				// to Assert.failure.
				java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					// A bare throw keeps the original exception and its stack trace.
					throw;
				}
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "obtainBody()", ex);
				Assert.failure(ex);
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "obtainBody");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "obtainBody()");
		}

		/// <summary>
		/// Copies up to value.Length bytes from the current read position into value and returns
		/// the count. At the end of the body it returns -1. For example, a 10-byte body read with a
		/// 4-byte array yields 4, 4, 2 and then -1. An empty array returns 0 without moving the
		/// position.
		/// </summary>
		public virtual int readBytes(byte[] value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBytes(byte [ ])", new object[] { value });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readBytes");
			// A message that is still being written cannot be read; reset() must be called first.
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBytes(byte [ ])", e, 1);
				throw e;
			}
			// The first read loads the body lazily. Later reads keep using the same reader and its
			// position.
			if (body == null)
			    obtainBody();
			int result;
			try
			{
				// Unlike the typed reads, the end of data is reported as -1 through
				// DataInputStream.read rather than as an exception, so no MessageEOFException is
				// raised here.
				result = dis.read(value);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBytes(byte [ ])", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBytes(byte [ ])", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readBytes", java.lang.Integer.valueOf(result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBytes(byte [ ])", java.lang.Integer.valueOf(result));
			return result;
		}


		/// <summary>
		/// Copies everything written so far into the base message body through setBytesBody. While
		/// the message is read-only it does nothing, so any body already loaded is left untouched.
		/// </summary>
		internal virtual void prepareMessage()
		{
		    if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "prepareMessage()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "prepareMessage");

			// toByteArray returns a new array holding the bytes written so far. Writes made after
			// this call do not change what was handed to setBytesBody.
			if (!readOnly)
			    setBytesBody(baos.toByteArray());

			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "prepareMessage");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "prepareMessage()");
		}

		/// <summary>
		/// Appends every byte of value to the body. The not-writeable check runs before the array
		/// is touched, so a read-only message rejects even a null array with
		/// MessageNotWriteableException.
		/// </summary>
		public virtual void writeBytes(byte[] value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBytes(byte [ ])", new object[] { value });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeBytes");
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBytes(byte [ ])", e, 1);
				throw e;
			}
			try
			{
				// A null array fails on value.Length with a NullReferenceException, which is not
				// caught or wrapped here. A zero-length array writes nothing.
				dos.write(value, 0, value.Length);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBytes(byte [ ])", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBytes(byte [ ])", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeBytes");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBytes(byte [ ])");
		}



		/// <summary>
		/// Appends one byte: 1 for true and 0 for false. readBoolean treats any non-zero byte as
		/// true.
		/// </summary>
		public virtual void writeBoolean(bool value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBoolean(boolean)", new object[] { java.lang.Boolean.valueOf(value) });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeBoolean", java.lang.Boolean.valueOf(value));
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBoolean(boolean)", e, 1);
				throw e;
			}
			try
			{
				dos.writeBoolean(value);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBoolean(boolean)", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBoolean(boolean)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeBoolean");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBoolean(boolean)");
		}


		/// <summary>
		/// Appends a single byte. The .NET byte is unsigned (0 to 255), while the Java stream takes
		/// a signed byte.
		/// </summary>
		public virtual void writeByte(byte value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeByte(byte)", new object[] { java.lang.Byte.valueOf(value) });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeByte", java.lang.Byte.valueOf(value));
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeByte(byte)", e, 1);
				throw e;
			}
			try
			{
				// The cast keeps the bit pattern. For example, 200 becomes -56 as an sbyte and is
				// still written as 0xC8; readUnsignedByte returns it as 200.
				dos.writeByte((sbyte)value);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeByte(byte)", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeByte(byte)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeByte");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeByte(byte)");
		}


		/// <summary>
		/// Appends the UTF-16 code unit as two bytes, high byte first. For example, 'A' (0x0041) is
		/// written as 00 41. Characters outside the Basic Multilingual Plane need two calls, one
		/// for each surrogate.
		/// </summary>
		public virtual void writeChar(char value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeChar(char)", new object[] { java.lang.Character.valueOf(value) });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeChar", java.lang.Character.valueOf(value));
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeChar(char)", e, 1);
				throw e;
			}
			try
			{
				dos.writeChar(value);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeChar(char)", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeChar(char)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeChar");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeChar(char)");
		}



		/// <summary>
		/// Appends the 64-bit IEEE 754 bit pattern as eight bytes, high byte first. For example,
		/// 1.0 is written as 3F F0 00 00 00 00 00 00.
		/// </summary>
		public virtual void writeDouble(double value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeDouble(double)", new object[] { java.lang.Double.valueOf(value) });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeDouble", new java.lang.Double(value));
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeDouble(double)", e, 1);
				throw e;
			}
			try
			{
				dos.writeDouble(value);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeDouble(double)", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeDouble(double)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeDouble");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeDouble(double)");
		}


		/// <summary>
		/// Appends the 32-bit IEEE 754 bit pattern as four bytes, high byte first. For example,
		/// 1.0f is written as 3F 80 00 00.
		/// </summary>
		public virtual void writeFloat(float value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeFloat(float)", new object[] { java.lang.Float.valueOf(value) });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeFloat", new java.lang.Float(value));
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeFloat(float)", e, 1);
				throw e;
			}
			try
			{
				dos.writeFloat(value);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeFloat(float)", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeFloat(float)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeFloat");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeFloat(float)");
		}


		/// <summary>
		/// Appends four bytes, high byte first. For example, 258 is written as 00 00 01 02, and -1
		/// as FF FF FF FF.
		/// </summary>
		public virtual void writeInt(int value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeInt(int)", new object[] { java.lang.Integer.valueOf(value) });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeInt", java.lang.Integer.valueOf(value));
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeInt(int)", e, 1);
				throw e;
			}
			try
			{
				dos.writeInt(value);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeInt(int)", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeInt(int)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeInt");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeInt(int)");
		}



		/// <summary>
		/// Appends eight bytes, high byte first. For example, 1L is written as seven zero bytes
		/// followed by 01.
		/// </summary>
		public virtual void writeLong(long value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeLong(long)", new object[] { java.lang.Long.valueOf(value) });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeLong", java.lang.Long.valueOf(value));
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeLong(long)", e, 1);
				throw e;
			}
			try
			{
				dos.writeLong(value);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeLong(long)", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeLong(long)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeLong");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeLong(long)");
		}



		/// <summary>
		/// Appends two bytes, high byte first. For example, -2 is written as FF FE, which readShort
		/// returns as -2 and readUnsignedShort returns as 65534.
		/// </summary>
		public virtual void writeShort(short value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeShort(short)", new object[] { java.lang.Short.valueOf(value) });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeShort", java.lang.Short.valueOf(value));
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeShort(short)", e, 1);
				throw e;
			}
			try
			{
				dos.writeShort(value);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeShort(short)", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeShort(short)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeShort");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeShort(short)");
		}



		/// <summary>
		/// Appends a two-byte length prefix followed by the string in Java's modified UTF-8. For
		/// example, "héllo" encodes to 6 bytes because é takes two, so 8 bytes are written in
		/// total. The reader must use readUTF to consume both the prefix and the text.
		/// </summary>
		public virtual void writeUTF(string value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeUTF(String)", new object[] { value });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeUTF", value);
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeUTF(String)", e, 1);
				throw e;
			}
			try
			{
				// If the encoded text is longer than 65535 bytes, DataOutputStream throws
				// UTFDataFormatException, which is an IOException, so it comes out of the catch
				// below as a JMSWrappedException.
				dos.writeUTF(value);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeUTF(String)", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeUTF(String)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeUTF");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeUTF(String)");
		}


		/// <summary>
		/// Empties the body and leaves the message writable. The cached length is cleared in every
		/// case. A read-only message is switched back to writing, and a message that was already
		/// writable just drops its pending output.
		/// </summary>
		public override void clearBody()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "clearBody()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "clearBody");
			// This must happen on every path, because getBodyLength would otherwise keep returning
			// the length of the old body after it is refilled and reset.
			lastKnownLength = -1L;
			if (readOnly)
			{
				// Readers and writers check this flag, so from here on only write methods succeed
				// until reset() is called.
				readOnly = false;
				// Guarantees that bais exists before it is rewound. Loading the body here also
				// means the old bytes remain in body until reset() replaces them.
				if (body == null)
				    obtainBody();
				// Rewinds the input stream to the mark, which is position 0 unless mark() was
				// called.
				bais.reset();
				// A message created by the cursor constructor has never had an output buffer, so
				// one is created here together with its writer.
				if (baos == null)
				{
					baos = new ByteArrayOutputStream(BYTE_OUTPUT_STREAM_SIZE);
					dos = new DataOutputStream(baos);
				}
				else
				{
				    // Empties a buffer left over from an earlier write phase so that new writes
				    // start from zero.
				    baos.reset();
				}
			}
			else
			{
				// The writer stays attached to the same buffer, so writes after clearing continue
				// into the now-empty buffer.
				baos.reset();
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "clearBody");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "clearBody()");
		}


		/// <summary>
		/// Returns the number of bytes in the body, independent of how much has already been read.
		/// The message must be read-only. The first call counts the bytes and caches the result,
		/// and later calls return the cached value until clearBody resets it.
		/// </summary>
		public virtual long getBodyLength()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "getBodyLength()");

			long length = 0L;
			// Scratch buffer for the counting loop. Its size only controls how many bytes each
			// read call copies, not the maximum body length that can be counted.
			byte[] temp = new byte[4000];
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "getBodyLength");

			if (!readOnly)
			{
				var e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "getBodyLength()", e, 1);
				throw e;
			}
            // A cached value is returned before the body is loaded or scanned again. In the code
            // here the cache can only hold a real length while the message is read-only, because
            // getBodyLength requires that state and clearBody resets the cache when leaving it.
            if (lastKnownLength != -1L)
            {
                if (Trace.isOn)
				    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "getBodyLength()", java.lang.Long.valueOf(lastKnownLength), 1);
                return lastKnownLength;
            }

            // Loads the body if no read has happened yet, so the length can be taken before any
            // value is read.
            if (body == null)
                obtainBody();

            try
			{
				// The loop counts bytes by reading a separate stream over body until read returns
				// -1, so the read position of dis is left as it was. For example, 9000
				// bytes arrive as 4000, 4000, 1000, then -1.
				DataInputStream counter = new DataInputStream(new ByteArrayInputStream(body));
				while (true)
				{
					int read = counter.read(temp);
					if (read < 0)
					    break;
					length += read;
				}
				if (Trace.isOn)
				    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "getBodyLength()", java.lang.Long.valueOf(length), 2);
                return length;
			}
			catch (java.io.IOException e)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "getBodyLength()", e);
				JMSWrappedException e2 = new JMSWrappedException(e);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "getBodyLength()", e2, 2);
				throw e2;
			}
			finally
			{
				if (Trace.isOn)
				    Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "getBodyLength()");
				// This runs after both the return and the throw paths. It stores the counted
				// length so that the next call takes the early return above.
				lastKnownLength = length;
				if (debug.debugIt(64))
				{
				    debug.debug(-153415734321212L, "Returning length : " + length);
				    debug.debug(-142394261359015L, "getBodyLength");
				}
			}
		}


		/// <summary>
		/// Returns a new array the size of the whole body, filled through readBytes. The
		/// not-readable check and the body loading come from readBytes and the null check above, so
		/// calling this on a writable message throws MessageNotReadableException after the body has
		/// been fetched.
		/// </summary>
		public virtual byte[] getBytes()
		{
			if (body == null)
			    obtainBody();
			// The size comes from the full body, but readBytes fills the array starting at the
			// current read position, and its return count is not used here.
			byte[] value = new byte[body.Length];
			readBytes(value);
			if (Trace.isOn)
			    Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "getBytes()", "getter", value);
			return value;
		}


		/// <summary>
		/// Reads one byte and returns true for any non-zero value. For example, 0x00 gives false,
		/// and both 0x01 and 0xFF give true.
		/// </summary>
		public virtual bool readBoolean()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBoolean()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readBoolean");

			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBoolean()", e, 1);
				throw e;
			}

		    if (body == null)
			    obtainBody();
			bool result;
			try
			{
				// Two levels of try are used because EOFException is itself an IOException. The
				// inner catch turns running out of data into MessageEOFException, which is not an
				// IOException and so passes through the outer catch. Any other I/O failure is
				// wrapped by the outer catch.
				try
				{
					result = dis.readBoolean();
				}
				catch (EOFException e)
				{
					if (Trace.isOn)
					    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBoolean()", e, 1);
					// Raised when the body has no byte left at the current position, for example
					// on a second readBoolean after a one-byte body.
					MessageEOFException e3 = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
					if (Trace.isOn)
					    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBoolean()", e3, 2);
					throw e3;
				}
			}
			catch (java.io.IOException e4)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBoolean()", e4, 2);
				JMSWrappedException wrapped = new JMSWrappedException(e4);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBoolean()", wrapped, 3);
				throw wrapped;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readBoolean", java.lang.Boolean.valueOf(result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBoolean()", java.lang.Boolean.valueOf(result));
			return result;
		}


		/// <summary>
		/// Reads one signed byte. For example, a stored 0xFF comes back through the stream as -1,
		/// whereas readUnsignedByte returns 255 for the same byte.
		/// </summary>
		public virtual byte readByte()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readByte()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readByte");
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readByte()", e, 1);
				throw e;
			}

			if (body == null)
			    obtainBody();
			byte result;
			try
			{
				try
				{
					result = dis.readByte();
				}
				catch (EOFException e)
				{
					if (Trace.isOn)
					    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readByte()", e, 1);
					MessageEOFException e3 = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
					if (Trace.isOn)
					    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readByte()", e3, 2);
					throw e3;
				}
			}
			catch (java.io.IOException e4)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readByte()", e4, 2);
				JMSWrappedException wrapped = new JMSWrappedException(e4);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readByte()", wrapped, 3);
				throw wrapped;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readByte", java.lang.Byte.valueOf(result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readByte()", java.lang.Byte.valueOf(result));
			return result;
		}


		/// <summary>
		/// Reads up to length bytes into value starting at index 0 and returns the count, or -1 at
		/// the end of the body. For example, with 3 bytes left and length 5, it returns 3 and
		/// leaves value[3] and value[4] unchanged. A length larger than value.Length is rejected by
		/// the stream rather than shortened.
		/// </summary>
		public virtual int readBytes(byte[] value, int length)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBytes(byte [ ],int)", new object[] { value, java.lang.Integer.valueOf(length) });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "BytesMessageImpl.readBytes", java.lang.Integer.valueOf(length));
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBytes(byte [ ],int)", e, 1);
				throw e;
			}
			if (body == null)
			    obtainBody();
			int result;
			try
			{
				// The stream may return fewer bytes than requested, so callers should rely on the
				// returned count rather than on length.
				result = dis.read(value, 0, length);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBytes(byte [ ],int)", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBytes(byte [ ],int)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readBytes", java.lang.Integer.valueOf(result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readBytes(byte [ ],int)", java.lang.Integer.valueOf(result));
			return result;
		}

		/// <summary>
		/// Reads two bytes as one UTF-16 code unit, high byte first. For example, 00 41 gives 'A'.
		/// If only one byte is left, the read ends with MessageEOFException.
		/// </summary>
		public virtual char readChar()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readChar()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readChar");
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readChar()", e, 1);
				throw e;
			}
			if (body == null)
			    obtainBody();
			char result;
			try
			{
				try
				{
					result = dis.readChar();
				}
				catch (EOFException e)
				{
					if (Trace.isOn)
					    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readChar()", e, 1);
					MessageEOFException e3 = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
					if (Trace.isOn)
					    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readChar()", e3, 2);
					throw e3;
				}
			}
			catch (java.io.IOException e4)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readChar()", e4, 2);
				JMSWrappedException wrapped = new JMSWrappedException(e4);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readChar()", wrapped, 3);
				throw wrapped;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readChar", java.lang.Character.valueOf(result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readChar()", java.lang.Character.valueOf(result));
			return result;
		}



		/// <summary>
		/// Reads eight bytes and rebuilds the double from its IEEE 754 bits, high byte first. This
		/// is the reverse of writeDouble.
		/// </summary>
		public virtual double readDouble()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readDouble()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readDouble");
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readDouble()", e, 1);
				throw e;
			}
			if (body == null)
			    obtainBody();
			double result;
			try
			{
				try
				{
					result = dis.readDouble();
				}
				catch (EOFException e)
				{
					if (Trace.isOn)
					    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readDouble()", e, 1);
					MessageEOFException e3 = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
					if (Trace.isOn)
					    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readDouble()", e3, 2);
					throw e3;
				}
			}
			catch (java.io.IOException e4)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readDouble()", e4, 2);
				JMSWrappedException wrapped = new JMSWrappedException(e4);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readDouble()", wrapped, 3);
				throw wrapped;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readDouble", new java.lang.Double(result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readDouble()", java.lang.Double.valueOf(result));
			return result;
		}



		/// <summary>
		/// Reads four bytes and rebuilds the float from its IEEE 754 bits. The debug call logs the
		/// value widened to a double, but the method returns the float unchanged.
		/// </summary>
		public virtual float readFloat()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readFloat()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readFloat");
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readFloat()", e, 1);
				throw e;
			}
			if (body == null)
			    obtainBody();
			float result;
			try
			{
				try
				{
					result = dis.readFloat();
				}
				catch (EOFException e)
				{
					if (Trace.isOn)
					    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readFloat()", e, 1);
					MessageEOFException e3 = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
					if (Trace.isOn)
					    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readFloat()", e3, 2);
					throw e3;
				}
			}
			catch (java.io.IOException e4)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readFloat()", e4, 2);
				JMSWrappedException wrapped = new JMSWrappedException(e4);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readFloat()", wrapped, 3);
				throw wrapped;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readFloat", new java.lang.Double((double)result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readFloat()", java.lang.Float.valueOf(result));
			return result;
		}



		/// <summary>
		/// Reads four bytes, high byte first. For example, 00 00 01 02 gives 258. If fewer than
		/// four bytes remain, MessageEOFException is thrown.
		/// </summary>
		public virtual int readInt()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readInt()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readInt");
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readInt()", e, 1);
				throw e;
			}
			if (body == null)
			    obtainBody();
			int result;
			try
			{
				try
				{
					result = dis.readInt();
				}
				catch (EOFException e)
				{
					if (Trace.isOn)
					    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readInt()", e, 1);
					MessageEOFException e3 = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
					if (Trace.isOn)
					    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readInt()", e3, 2);
					throw e3;
				}
			}
			catch (java.io.IOException e4)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readInt()", e4, 2);
				JMSWrappedException wrapped = new JMSWrappedException(e4);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readInt()", wrapped, 3);
				throw wrapped;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readInt", java.lang.Integer.valueOf(result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readInt()", java.lang.Integer.valueOf(result));
			return result;
		}



		/// <summary>
		/// Reads eight bytes, high byte first. This is the counterpart of writeLong, so a value
		/// written with writeInt cannot be read back here without misaligning the read position.
		/// </summary>
		public virtual long readLong()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readLong()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readLong");
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readLong()", e, 1);
				throw e;
			}
			if (body == null)
			    obtainBody();
			long result;
			try
			{
				try
				{
					result = dis.readLong();
				}
				catch (EOFException e)
				{
					if (Trace.isOn)
					    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readLong()", e, 1);
					MessageEOFException e3 = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
					if (Trace.isOn)
					    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readLong()", e3, 2);
					throw e3;
				}
			}
			catch (java.io.IOException e4)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readLong()", e4, 2);
				JMSWrappedException wrapped = new JMSWrappedException(e4);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readLong()", wrapped, 3);
				throw wrapped;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readLong", java.lang.Long.valueOf(result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readLong()", java.lang.Long.valueOf(result));
			return result;
		}



		/// <summary>
		/// Reads two bytes as a signed 16-bit value. For example, FF FE gives -2.
		/// </summary>
		public virtual short readShort()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readShort()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readShort");
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readShort()", e, 1);
				throw e;
			}
			if (body == null)
			    obtainBody();
			short result;
			try
			{
				try
				{
					result = dis.readShort();
				}
				catch (EOFException e)
				{
					if (Trace.isOn)
					    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readShort()", e, 1);
					MessageEOFException e3 = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
					if (Trace.isOn)
					    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readShort()", e3, 2);
					throw e3;
				}
			}
			catch (java.io.IOException e4)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readShort()", e4, 2);
				JMSWrappedException wrapped = new JMSWrappedException(e4);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readShort()", wrapped, 3);
				throw wrapped;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readShort", java.lang.Short.valueOf(result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readShort()", java.lang.Short.valueOf(result));
			return result;
		}

		/// <summary>
		/// Reads one byte as a value from 0 to 255, returned as an int. For example, 0xC8 gives
		/// 200, while readByte would give -56 for the same byte.
		/// </summary>
		public virtual int readUnsignedByte()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedByte()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readUnsignedByte");
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedByte()", e, 1);
				throw e;
			}
			if (body == null)
			    obtainBody();
			int result;
			try
			{
				try
				{
					result = dis.readUnsignedByte();
				}
				catch (EOFException e)
				{
					if (Trace.isOn)
					    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedByte()", e, 1);
					MessageEOFException e3 = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
					if (Trace.isOn)
					    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedByte()", e3, 2);
					throw e3;
				}
			}
			catch (java.io.IOException e4)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedByte()", e4, 2);
				JMSWrappedException wrapped = new JMSWrappedException(e4);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedByte()", wrapped, 3);
				throw wrapped;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readUnsignedByte", java.lang.Integer.valueOf(result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedByte()", java.lang.Integer.valueOf(result));
			return result;
		}



		/// <summary>
		/// Reads two bytes as an unsigned value from 0 to 65535. For example, FF FE gives 65534,
		/// while readShort gives -2 for the same bytes.
		/// </summary>
		public virtual int readUnsignedShort()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedShort()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readUnsignedShort");
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedShort()", e, 1);
				throw e;
			}
			if (body == null)
			    obtainBody();
			int result;
			try
			{
				try
				{
					result = dis.readUnsignedShort();
				}
				catch (EOFException e)
				{
					if (Trace.isOn)
					    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedShort()", e, 1);
					MessageEOFException e3 = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
					if (Trace.isOn)
					    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedShort()", e3, 2);
					throw e3;
				}
			}
			catch (java.io.IOException e4)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedShort()", e4, 2);
				JMSWrappedException wrapped = new JMSWrappedException(e4);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedShort()", wrapped, 3);
				throw wrapped;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readUnsignedShort", java.lang.Integer.valueOf(result));
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUnsignedShort()", java.lang.Integer.valueOf(result));
			return result;
		}


		/// <summary>
		/// Reads the two-byte length prefix and then that many bytes of modified UTF-8, as written
		/// by writeUTF. For example, a prefix of 00 06 followed by the six bytes of "héllo" gives
		/// back that string. If the prefix promises more bytes than remain, MessageEOFException is
		/// thrown.
		/// </summary>
		public virtual string readUTF()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUTF()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "readUTF");
			if (!readOnly)
			{
				MessageNotReadableException e = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUTF()", e, 1);
				throw e;
			}
			if (body == null)
			    obtainBody();
			string result;
			try
			{
				try
				{
					// Bytes that are not valid modified UTF-8 make DataInputStream throw
					// UTFDataFormatException, which is an IOException other than EOFException, so
					// it is wrapped by the outer catch.
					result = dis.readUTF();
				}
				catch (EOFException e)
				{
					if (Trace.isOn)
					    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUTF()", e, 1);
					MessageEOFException e3 = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
					if (Trace.isOn)
					    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUTF()", e3, 2);
					throw e3;
				}
			}
			catch (java.io.IOException e4)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUTF()", e4, 2);
				JMSWrappedException wrapped = new JMSWrappedException(e4);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUTF()", wrapped, 3);
				throw wrapped;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "readUTF", result);
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readUTF()", result);
			return result;
		}


		/// <summary>
		/// Switches a writable message to reading from the first byte of what was written. If the
		/// message is already read-only, it rewinds the reader to the start instead. Calling it
		/// twice in a row therefore first freezes the body and then rewinds it.
		/// </summary>
		public virtual void reset()
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "reset()");
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "reset");
			if (!readOnly)
			{
				// prepareMessage only copies the body while readOnly is false. Setting the flag
				// first would skip setBytesBody, and the base message would never receive the
				// written bytes.
				prepareMessage();
				readOnly = true;
				// Replaces any previously loaded body with a new copy of the written bytes. The
				// reader is then rebuilt so all read methods start at position 0.
				body = baos.toByteArray();
				bais = new ByteArrayInputStream(body);
				dis = new DataInputStream(bais);
			}
			else if (bais != null)
			{
				// When no stream has been opened yet, nothing needs rewinding; the next read loads
				// the body through obtainBody and starts at position 0.
				bais.reset();
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "reset");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "reset()");
		}


		/// <summary>
		/// Appends length bytes from value starting at offset. For example, offset 2 and length 3
		/// of a 10-byte array write value[2], value[3] and value[4]. A range that runs past the end
		/// of the array is rejected by the stream, and nothing from this call is written.
		/// </summary>
		public virtual void writeBytes(byte[] value, int offset, int length)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBytes(byte [ ],int,int)", new object[] {
				value,
				java.lang.Integer.valueOf(offset),
				java.lang.Integer.valueOf(length)
			});
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeBytes", java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(length));
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBytes(byte [ ],int,int)", e, 1);
				throw e;
			}
			try
			{
				dos.write(value, offset, length);
			}
			catch (java.io.IOException e2)
			{
				if (Trace.isOn)
				    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBytes(byte [ ],int,int)", e2);
				JMSWrappedException e = new JMSWrappedException(e2);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBytes(byte [ ],int,int)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeBytes");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeBytes(byte [ ],int,int)");
		}


		/// <summary>
		/// Writes a boxed value by passing it to the matching typed write, so the bytes are the
		/// same as those produced by the direct call. The value can be read back only with the
		/// matching typed read.
		/// </summary>
		public virtual void writeObject(object value)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeObject(Object)", new object[] { value });
			if (debug.debugIt(32))
			    debug.debug(-165922073994779L, "writeObject", value);
			// This check comes before the type dispatch, so a read-only message reports
			// not-writeable even for an unsupported value.
			if (readOnly)
			{
				MessageNotWriteableException e = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeObject(Object)", e, 1);
				throw e;
			}
			// The tests use the boxed Java types. A boxed .NET primitive such as a System.Int32 is
			// not a java.lang.Integer, and a null value matches none of the branches, so both end
			// in the MessageFormatException branch. A string goes through writeUTF with its length
			// prefix, and a byte array goes through writeBytes as raw bytes with no prefix.
			if (value is java.lang.Boolean)
			    writeBoolean(((java.lang.Boolean)value).booleanValue());
			else if (value is java.lang.Byte)
			    writeByte((byte)(sbyte)((java.lang.Byte)value).byteValue());
			else if (value is java.lang.Character)
			    writeChar(((java.lang.Character)value).charValue());
			else if (value is java.lang.Double)
			    writeDouble(((java.lang.Double)value).doubleValue());
			else if (value is java.lang.Float)
			    writeFloat(((java.lang.Float)value).floatValue());
			else if (value is java.lang.Integer)
			    writeInt(((java.lang.Integer)value).intValue());
			else if (value is java.lang.Long)
			    writeLong(((java.lang.Long)value).longValue());
			else if (value is java.lang.Short)
			    writeShort(((java.lang.Short)value).shortValue());
			else if (value is string)
			    writeUTF((string)value);
			else if (value is byte[])
			    writeBytes((byte[])value);
			else
			{
				// The message text is looked up by error id, and the same id is passed to the
				// exception so callers can match it.
				string errorId = "MQJMS0006";
				string errorMessage = ConfigEnvironment.getErrorMessage(errorId);
				MessageFormatException e = new MessageFormatException(errorMessage, errorId);
				if (Trace.isOn)
				    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeObject(Object)", e, 2);
				throw e;
			}
			if (debug.debugIt(64))
			    debug.debug(-142394261359015L, "writeObject");
			if (Trace.isOn)
			    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeObject(Object)");
		}

		/// <summary>
		/// Java serialization calls this hook when reading an instance. It always throws
		/// NotSerializableException, so the object cannot be restored from a Java stream.
		/// </summary>
		private void readObject(java.io.ObjectInputStream stream)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readObject(ObjectInputStream)", new object[] { stream });
			NotSerializableException e = new NotSerializableException();
			if (Trace.isOn)
			    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "readObject(ObjectInputStream)", e);
			throw e;
		}

		/// <summary>
		/// Java serialization calls this hook when writing an instance. It always throws
		/// NotSerializableException, so no state is written, and the stream fields are never needed
		/// in serialized form.
		/// </summary>
		private void writeObject(java.io.ObjectOutputStream stream)
		{
			if (Trace.isOn)
			    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeObject(ObjectOutputStream)", new object[] { stream });
			NotSerializableException e = new NotSerializableException();
			if (Trace.isOn)
			    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.BytesMessageImpl", "writeObject(ObjectOutputStream)", e);
			throw e;
		}


	}

}
