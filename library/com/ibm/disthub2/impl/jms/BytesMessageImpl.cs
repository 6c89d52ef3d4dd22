/*
 * Implements a JMS bytes message whose body is a sequence of primitive values in the big-endian
 * layout of Java data streams. While the message is writable, write calls append to an in-memory
 * output buffer. reset copies that buffer into the base message body, makes the message read-only
 * and opens an input stream over the bytes, so reads return values in the order they were written.
 * A message built from a handle and connection fetches its body from the base class on the first
 * read. Writes fail while the message is read-only, reads fail while it is writable, and clearBody
 * returns a message to writable with an empty buffer.
 */
namespace com.ibm.disthub2.impl.jms
{
	using java.io;
	using java.lang;
	using javax.jms;

	/// <summary>
	/// Holds two stream pairs: the output pair collects data as it is written, and the input pair
	/// reads over body. The inherited readOnly flag decides which side the public methods may use.
	/// </summary>
	public class BytesMessageImpl : MessageImpl, BytesMessage, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.ClientExceptionConstants
	{
		/// <summary>
		/// Shared tracer, created in the static constructor. Each method checks level 32 before its
		/// entry trace and level 64 before its exit trace, so trace arguments are only boxed when
		/// tracing is on.
		/// </summary>
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		/// <summary>
		/// Initial capacity in bytes for the output buffer. The constructor and clearBody pass the
		/// literal 1024 instead, so changing this value alone does not change them.
		/// </summary>
		private const int BYTE_OUTPUT_STREAM_SIZE = 1024;
		/// <summary>
		/// Input side over body. obtainBody and reset create it, and reset and clearBody rewind it.
		/// </summary>
		internal ByteArrayInputStream bais;

		internal DataInputStream dis;

		/// <summary>
		/// Bytes currently being read. It stays null until the first read or a reset fills it, and
		/// the null check in each read method is what triggers the lazy fetch.
		/// </summary>
		internal byte[] body;

		private bool bodyNeeded = false;

		/// <summary>
		/// Output buffer that collects written values. For messages built from a handle it stays
		/// null until clearBody creates it.
		/// </summary>
		internal ByteArrayOutputStream baos;

		/// <summary>
		/// Wraps baos so that each write method encodes its value high byte first.
		/// </summary>
		internal DataOutputStream dos;

		/// <summary>
		/// Builds a new outgoing message with an empty writable buffer, which grows past its
		/// initial 1024 bytes as needed.
		/// </summary>
		public BytesMessageImpl() : base()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "BytesMessageImpl");
			baos = new ByteArrayOutputStream(1024);
			dos = new DataOutputStream(baos);
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "BytesMessageImpl");
		}

		/// <summary>
		/// Publishes everything written so far as the base message's body by passing a copy of the
		/// buffer to setBytesBody. When the message is already read-only it does nothing, so a
		/// received body is left untouched. reset relies on calling this before it sets the flag.
		/// </summary>
		internal virtual void prepareMessage()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "prepareMessage");
			if (!readOnly)
			{
				setBytesBody(baos.toByteArray());
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "prepareMessage");
		}

		/// <summary>
		/// Wraps an existing message handle. No output streams are made and the body is not read
		/// here; baos and dos stay null until clearBody creates them.
		/// </summary>
		public BytesMessageImpl(com.ibm.disthub2.impl.formats.MessageHandle mh, ConnectionImpl ci)
		: base(mh, ci)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "BytesMessageImpl", mh, ci);
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "BytesMessageImpl");
		}

		/// <summary>
		/// Fetches the body from the base message and opens a fresh input stream at its first byte.
		/// Read methods call this only while body is null, so the fetch happens once per body.
		/// </summary>
		private void obtainBody()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "obtainBody");
			body = getBytesBody();
			bais = new ByteArrayInputStream(body);
			dis = new DataInputStream(bais);
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "obtainBody");
		}

		/// <summary>
		/// Appends one byte: 1 for true, 0 for false. Like every write method, it rejects a
		/// read-only message before touching the stream and rethrows stream I/O errors as
		/// JMSWrappedException.
		/// </summary>
		public virtual void writeBoolean(bool b)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeBoolean", new Boolean(b));
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			try
			{
				dos.writeBoolean(b);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeBoolean");
		}

		/// <summary>
		/// Appends the byte unchanged, so readByte and readUnsignedByte can both read it back.
		/// </summary>
		public virtual void writeByte(byte b)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeByte", new Byte(b));
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			try
			{
				dos.writeByte(b);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeByte");
		}

		/// <summary>
		/// Appends the char as two bytes, high byte first; for example, 'A' gives 00 41.
		/// </summary>
		public virtual void writeChar(char ch)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeChar", new Character(ch));
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			try
			{
				dos.writeChar(ch);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeChar");
		}

		/// <summary>
		/// Appends the eight bytes of the IEEE 754 bit pattern of the double, high byte first.
		/// </summary>
		public virtual void writeDouble(double d)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeDouble", new Double(d));
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			try
			{
				dos.writeDouble(d);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeDouble");
		}

		/// <summary>
		/// Appends the four bytes of the IEEE 754 bit pattern of the float, high byte first.
		/// </summary>
		public virtual void writeFloat(float f)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeFloat", new Float(f));
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			try
			{
				dos.writeFloat(f);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeFloat");
		}

		/// <summary>
		/// Appends four bytes, high byte first; for example, writeInt(258) gives 00 00 01 02.
		/// </summary>
		public virtual void writeInt(int i)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeInt", new Integer(i));
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			try
			{
				dos.writeInt(i);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeInt");
		}

		/// <summary>
		/// Appends eight bytes, high byte first, which readLong reassembles in the same order.
		/// </summary>
		public virtual void writeLong(long l)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeLong", new Long(l));
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			try
			{
				dos.writeLong(l);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeLong");
		}

		/// <summary>
		/// Appends two bytes. For example, writeShort(-1) gives FF FF, which readShort returns as
		/// -1 and readUnsignedShort returns as 65535.
		/// </summary>
		public virtual void writeShort(short s)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeShort", new Short(s));
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			try
			{
				dos.writeShort(s);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeShort");
		}

		/// <summary>
		/// Appends a two-byte length followed by modified UTF-8, so "hi" becomes 00 02 68 69. If
		/// the encoded string exceeds 65535 bytes, the stream throws and the error surfaces as
		/// JMSWrappedException. Only readUTF, which depends on that prefix, reads the value back
		/// correctly.
		/// </summary>
		public virtual void writeUTF(string str)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeUTF", str);
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			try
			{
				dos.writeUTF(str);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeUTF");
		}

		/// <summary>
		/// Appends the raw array with no length prefix, so the reader must know how many bytes to
		/// take. A null array fails at barr.Length before the stream is touched.
		/// </summary>
		public virtual void writeBytes(byte[] barr)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeBytes");
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			try
			{
				dos.write(barr, 0, barr.Length);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeBytes");
		}

		/// <summary>
		/// Empties the body and makes the message writable again, whatever state it was in.
		/// </summary>
		public override void clearBody()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "clearBody");
			// A read-only message may never have created its output streams, because the handle
			// constructor leaves them null. This branch creates them, and it also makes sure the
			// input side exists and is rewound.
			if (readOnly)
			{
				readOnly = false;
				// The body is fetched first so that bais exists for the rewind just below.
				if (body == null)
				{
					obtainBody();
				}
				bais.reset();
				if (baos == null)
				{
					baos = new ByteArrayOutputStream(1024);
					dos = new DataOutputStream(baos);
				}
				else
				{
					baos.reset();
				}
			}
			else
			{
				// For a writable message, discarding the buffered bytes is enough; the buffer
				// keeps its grown capacity.
				baos.reset();
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "clearBody");
		}

		/// <summary>
		/// Reads one byte and returns true for any nonzero value. Like every typed read, it refuses
		/// a writable message and fetches the body on first use. Running out of bytes becomes
		/// MessageEOFException, and other stream errors become JMSWrappedException.
		/// </summary>
		public virtual bool readBoolean()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readBoolean");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			bool value;
			try
			{
				value = dis.readBoolean();
			}
			catch (EOFException)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1019955564, null);
				throw new MessageEOFException(reason);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readBoolean", new Boolean(value));
			return value;
		}

		/// <summary>
		/// Returns the next byte as a signed value, so FF reads as -1.
		/// </summary>
		public virtual byte readByte()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readByte");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			byte value;
			try
			{
				value = dis.readByte();
			}
			catch (EOFException)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1019955564, null);
				throw new MessageEOFException(reason);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readByte", new Byte(value));
			return value;
		}

		/// <summary>
		/// Reads the same single byte as an unsigned value from 0 to 255, so FF reads as 255.
		/// </summary>
		public virtual int readUnsignedByte()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readUnsignedByte");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			int value;
			try
			{
				value = dis.readUnsignedByte();
			}
			catch (EOFException)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1019955564, null);
				throw new MessageEOFException(reason);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readUnsignedByte", new Integer(value));
			return value;
		}

		/// <summary>
		/// Reads two bytes, high byte first, as a signed value from -32768 to 32767.
		/// </summary>
		public virtual short readShort()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readShort");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			short value;
			try
			{
				value = dis.readShort();
			}
			catch (EOFException)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1019955564, null);
				throw new MessageEOFException(reason);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readShort", new Short(value));
			return value;
		}

		/// <summary>
		/// Reads two bytes as an unsigned value from 0 to 65535; for example, 80 00 gives 32768.
		/// </summary>
		public virtual int readUnsignedShort()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readUnsignedShort");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			int value;
			try
			{
				value = dis.readUnsignedShort();
			}
			catch (EOFException)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1019955564, null);
				throw new MessageEOFException(reason);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readUnsignedShort", new Integer(value));
			return value;
		}

		/// <summary>
		/// Reads two bytes, high byte first, as one char, which matches the layout writeChar
		/// produces.
		/// </summary>
		public virtual char readChar()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readChar");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			char value;
			try
			{
				value = dis.readChar();
			}
			catch (EOFException)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1019955564, null);
				throw new MessageEOFException(reason);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readChar", new Character(value));
			return value;
		}

		/// <summary>
		/// Reads four bytes, high byte first. If fewer than four remain, the call ends in
		/// MessageEOFException.
		/// </summary>
		public virtual int readInt()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readInt");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			int value;
			try
			{
				value = dis.readInt();
			}
			catch (EOFException)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1019955564, null);
				throw new MessageEOFException(reason);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readInt", new Integer(value));
			return value;
		}

		/// <summary>
		/// Reads eight bytes, high byte first, matching writeLong.
		/// </summary>
		public virtual long readLong()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readLong");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			long value;
			try
			{
				value = dis.readLong();
			}
			catch (EOFException)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1019955564, null);
				throw new MessageEOFException(reason);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readLong", new Long(value));
			return value;
		}

		/// <summary>
		/// Reads four bytes and rebuilds the float from its IEEE 754 bit pattern.
		/// </summary>
		public virtual float readFloat()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readFloat");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			float value;
			try
			{
				value = dis.readFloat();
			}
			catch (EOFException)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1019955564, null);
				throw new MessageEOFException(reason);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readFloat", new Double(value));
			return value;
		}

		/// <summary>
		/// Reads eight bytes and rebuilds the double from its IEEE 754 bit pattern.
		/// </summary>
		public virtual double readDouble()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readDouble");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			double value;
			try
			{
				value = dis.readDouble();
			}
			catch (EOFException)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1019955564, null);
				throw new MessageEOFException(reason);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readDouble", new Double(value));
			return value;
		}

		/// <summary>
		/// Reads the two-byte length, then that many bytes of modified UTF-8. Malformed encoded
		/// data raises an I/O error other than end-of-file, which becomes JMSWrappedException.
		/// </summary>
		public virtual string readUTF()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readUTF");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			string text;
			try
			{
				text = dis.readUTF();
			}
			catch (EOFException)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1019955564, null);
				throw new MessageEOFException(reason);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readUTF", text);
			return text;
		}

		/// <summary>
		/// Fills as much of barr as the remaining body allows and returns the count. Unlike the
		/// typed reads, it signals end of data by returning -1 instead of throwing. For example,
		/// with 3 bytes left and a 5-byte array it returns 3, and the next call returns -1.
		/// </summary>
		public virtual int readBytes(byte[] barr)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "readBytes");
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			int num;
			try
			{
				num = dis.read(barr);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readBytes", new Integer(num));
			return num;
		}

		/// <summary>
		/// Reads at most i bytes into the start of barr. i must not exceed barr.Length or the
		/// stream throws, and end of data returns -1 as in the one-argument form.
		/// </summary>
		public virtual int readBytes(byte[] barr, int i)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "BytesMessageImpl.readBytes", new Integer(i));
			if (!readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-228824350, null);
				throw new MessageNotReadableException(reason);
			}
			if (body == null)
			{
				obtainBody();
			}
			int num;
			try
			{
				num = dis.read(barr, 0, i);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "readBytes", new Integer(num));
			return num;
		}

		/// <summary>
		/// Appends i2 bytes of barr starting at index i1, with no length prefix.
		/// </summary>
		public virtual void writeBytes(byte[] barr, int i1, int i2)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeBytes", new Integer(i1), new Integer(i2));
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			try
			{
				dos.write(barr, i1, i2);
			}
			catch (IOException e)
			{
				throw new JMSWrappedException(e);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeBytes");
		}

		/// <summary>
		/// Sends boxed Java primitive wrappers, strings and byte arrays to the matching typed
		/// write, so a Java Integer produces the same four bytes as writeInt. Any other type raises
		/// MessageFormatException naming its class, and nothing is written.
		/// </summary>
		public virtual void writeObject(object obj)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "writeObject", obj);
			// Checked here as well, so a read-only message fails before type dispatch, even for an
			// unsupported type.
			if (readOnly)
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				throw new MessageNotWriteableException(reason);
			}
			if (obj is Boolean)
			{
				writeBoolean(((Boolean)obj).booleanValue());
			}
			else if (obj is Byte)
			{
				writeByte(((Byte)obj).byteValue());
			}
			else if (obj is Character)
			{
				writeChar(((Character)obj).charValue());
			}
			else if (obj is Double)
			{
				writeDouble(((Double)obj).doubleValue());
			}
			else if (obj is Float)
			{
				writeFloat(((Float)obj).floatValue());
			}
			else if (obj is Integer)
			{
				writeInt(((Integer)obj).intValue());
			}
			else if (obj is Long)
			{
				writeLong(((Long)obj).longValue());
			}
			else if (obj is Short)
			{
				writeShort(((Short)obj).shortValue());
			}
			else if (obj is string)
			{
				writeUTF((string)obj);
			}
			else if (obj is byte[])
			{
				// Arrays are written raw without a length, unlike strings, so readBytes needs the
				// size from elsewhere.
				writeBytes((byte[])obj);
			}
			else
			{
				string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1603263993, new object[1] { java.lang.Object.instancehelper_getClass(obj).toString() });
				throw new MessageFormatException(reason);
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "writeObject");
		}

		/// <summary>
		/// Switches a writable message to reading from the start of what was written, or rewinds a
		/// read-only one to its first byte.
		/// </summary>
		public virtual void reset()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "reset");
			if (!readOnly)
			{
				// Order matters here: prepareMessage only copies the buffer while readOnly is
				// still false, so the flag is set afterwards.
				prepareMessage();
				readOnly = true;
				// The input stream reads its own copy of the buffer, taken after prepareMessage,
				// so body and the base body hold the same bytes.
				body = baos.toByteArray();
				bais = new ByteArrayInputStream(body);
				dis = new DataInputStream(bais);
			}
			else if (bais != null)
			{
				// This rewinds to the first byte, because no mark is ever set in this class. If
				// nothing has been read yet, bais is null and the next read fetches the body from
				// its start anyway.
				bais.reset();
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "reset");
		}

		/// <summary>
		/// Creates the shared tracer before any instance is constructed.
		/// </summary>
		static BytesMessageImpl()
		{
			debug = new com.ibm.disthub2.impl.client.DebugObject("BytesMessageImpl");
		}

		long BytesMessage.getBodyLength()
		{
			throw new AbstractMethodError("com.ibm.disthub2.impl.jms.BytesMessageImpl.getBodyLength()J");
		}
	}
}
