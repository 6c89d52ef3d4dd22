using System;


namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	using JmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using ByteArrayInputStream = java.io.ByteArrayInputStream;
	using ByteArrayOutputStream = java.io.ByteArrayOutputStream;
	using DataInputStream = java.io.DataInputStream;
	using DataOutputStream = java.io.DataOutputStream;
	using EOFException = java.io.EOFException;
	using IOException = java.io.IOException;
	using OutputStreamWriter = java.io.OutputStreamWriter;
	using BufferedReader = java.io.BufferedReader;
	using InputStreamReader = java.io.InputStreamReader;
	using ByteBuffer = java.nio.ByteBuffer;
	using StringBuffer = java.lang.StringBuffer;
	using Integer = java.lang.Integer;
	using StringIndexOutOfBoundsException = java.lang.StringIndexOutOfBoundsException;

	/// <summary>
	/// <p>The MQMessage class extends the MQMD by adding data buffer and read/write
	/// coding.
	/// </summary>
	/// <seealso cref= MQMD </seealso>
	public class MQMessage : MQMD
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM " + "5724-H72, " + "5655-R36, " + "5724-L26, " + "5655-L82 " + "               " + " (c) Copyright IBM Corp. 2008, 2011 " + "All Rights Reserved. " + "US Government Users Restricted Rights " + "- Use, duplication or disclosure restricted by " + " GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Message catalog sccs-id
		/// </summary>
		private new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQMessage.java";

		private const int CHAR_SIZEOF = 2;

		private const int INT_SIZEOF = 4;

		/// <summary>
		/// Message reading mode.
		/// </summary>
		protected internal const int READ_MODE = 1;

		/// <summary>
		/// Message writing mode.
		/// </summary>
		protected internal const int WRITE_MODE = 2;

		private const int CODESET_UCS = 1200;

		private int _bufferSizeHint = -1;

		/// <summary>
		/// Message data length
		/// </summary>
		private int _dataLength;

		/// <summary>
		/// message input stream
		/// </summary>
		private ByteArrayInputStream _readBytes;

		/// <summary>
		/// data output stream
		/// </summary>
		private ByteArrayOutputStream _writeBytes;

		/// <summary>
		/// Cursor position used by seek()
		/// </summary>
		private int cursorPos;

		/// <summary>
		/// buffer to store data
		/// </summary>
		private byte[] dataBuffer;

		/// <summary>
		/// Current mode of the message.
		/// </summary>
		private int mode;

		/// <summary>
		/// Stream to read the message contents.
		/// </summary>
		private DataInputStream readStream;

		/// <summary>
		/// Buffer to keep swapped bytes
		/// </summary>
		private byte[] reversingBuffer;

		/// <summary>
		/// data output stream
		/// </summary>
		private ByteArrayOutputStream reversingOutBytes;

		/// <summary>
		/// Stream for swapped bytes
		/// </summary>
		private DataOutputStream reversingOutStream;

		/// <summary>
		/// Stream for writing the message contents.
		/// </summary>
		private DataOutputStream writeStream;

		/// <summary>
		/// Constructs a new message with default properties.
		/// </summary>
		public MQMessage() : base()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "<init>()");
			}

			dataBuffer = new byte[0];
			_readBytes = new ByteArrayInputStream(dataBuffer);
			_writeBytes = new ByteArrayOutputStream(100);
			readStream = new DataInputStream(_readBytes);
			writeStream = new DataOutputStream(_writeBytes);
			// A new message starts in write mode with an empty body at offset 0.
			mode = WRITE_MODE;
			cursorPos = 0;
			_dataLength = 0;
			reversingBuffer = new byte[8];
			reversingOutBytes = new ByteArrayOutputStream();
			reversingOutStream = new DataOutputStream(reversingOutBytes);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "<init>()");
			}
		}

		/// <summary>
		/// Clears the message body. Other Message properties are not affected.
		/// </summary>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		public virtual void clearMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "clearMessage()");
			}

			reset();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "clearMessage()");
			}
		}

		/// <summary>
		/// Gets the current size of the buffer to be used to receive the message.
		/// </summary>
		/// <returns> the buffer size hint.
		/// 
		///  </returns>
		protected internal virtual int getBufferSizeHint()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "getBufferSizeHint()", "getter", Integer.valueOf(_bufferSizeHint));
			}

			return _bufferSizeHint;
		}

		/// <summary>
		/// Gets the size of the data part of the message.
		/// </summary>
		/// <returns> data length in bytes
		/// 
		///  </returns>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		public virtual int getMessageLength()
		{
			// The length comes from the merged buffer, so pending writes are counted only after
			// the switch to read mode.
			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "getMessageLength()", "getter", Integer.valueOf(dataBuffer.Length));
			}

			return dataBuffer.Length;
		}

		/// <summary>
		/// Reads a signed byte from this message and advances the read pointer by 1.
		/// No conversion will take place.
		/// </summary>
		/// <returns> value returns: A signed 8 bit value.
		/// 
		///  </returns>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		///  <seealso cref= DataInput#readByte() </seealso>
		public virtual byte readByte()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readByte()");
			}

			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}
			int value = (sbyte)readStream.readByte();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readByte()", java.lang.Byte.valueOf(((byte)value)));
			}

			return ((byte)value);
		}

		/// <summary>
		/// Reads bytes from a message and stores them into the buffer array
		/// <code>b</code>. The number of bytes read is equal to the length of
		/// <code>b</code>.
		/// </summary>
		/// <param name="b"> the buffer into which the data is read. </param>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		///  <seealso cref= java.io.DataInput#readFully(byte[]) </seealso>
		public virtual void readFully(byte[] b)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readFully(byte [ ])", b);
			}

			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}
			readStream.readFully(b);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readFully(byte [ ])");
			}
		}

		/// <summary>
		/// Reads <code>len</code> bytes from a message and stores them into the buffer
		/// array <code>b</code>, starting at <code>off</code>.
		/// </summary>
		/// <param name="b">      the buffer into which the data is read. </param>
		/// <param name="off">    an int specifying the offset into the data. </param>
		/// <param name="len">    an int specifying the number of bytes to read.
		/// </param>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		///  <seealso cref= java.io.DataInput#readFully(byte[] , int ,int ) </seealso>
		public virtual void readFully(byte[] b, int off, int len)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readFully(byte [ ],int,int)", b, Integer.valueOf(off), Integer.valueOf(len));
			}

			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}
			readStream.readFully(b, off, len);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readFully(byte [ ],int,int)");
			}
		}

		/// <summary>
		/// Reads a signed 32-bit integer from this message, honouring the
		/// integer encoding of the message.
		/// </summary>
		/// <returns> value returns: A signed 32 bit value.
		/// 
		///  </returns>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		///  <seealso cref= DataInput#readInt() </seealso>
		public virtual int readInt()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readInt()");
			}

			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}
			int value;

			// The integer encoding bits decide the byte order; normal and undefined both use
			// big-endian order, and reversed swaps the four bytes.
			switch (encoding & MQC.MQENC_INTEGER_MASK)
			{
				case MQC.MQENC_INTEGER_NORMAL:
				case MQC.MQENC_INTEGER_UNDEFINED:
					value = readStream.readInt();
					break;
				// readReverse fills the shared eight-byte buffer, so the length passed must never
				// go over eight.
				case MQC.MQENC_INTEGER_REVERSED:
					DataInputStream tmp = readReverse(INT_SIZEOF);
					value = tmp.readInt();
					break;
				// The message text shows the float bits of the encoding, not the integer bits that
				// were tested.
				default:
					// Unsupported encoding specified.
					if (Trace.isOn)
					{
						Trace.traceData(this, "Invalid encoding : " + (encoding & MQC.MQENC_FLOAT_MASK), null);
					}
					IOException e = new IOException("Invalid encoding : " + (encoding & MQC.MQENC_FLOAT_MASK));
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readInt()", e);
					}
					throw e;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readInt()", Integer.valueOf(value));
			}

			return value;
		}

		/// <summary>
		/// Reads the next line of text from this message. The set of line
		/// terminators is LF ('\n'), CR ('\r'), and CRLF ('\r\n'). The line
		/// terminator(s) encountered will not be present in the returned string.
		/// 
		/// UCS-2 data is read character by character; other data is converted
		/// using the character set of the message.
		/// </summary>
		/// <returns> the next line of text from this message or an empty string
		///  if the end of the message has been reached.
		/// 
		///  </returns>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		///  <seealso cref= java.io.DataInput#readLine() </seealso>
		public virtual string readLine()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readLine()");
			}

			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}

			string tmp;
			if (characterSet == CODESET_UCS)
			{
				tmp = readUnicodeLine();

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readLine()", tmp, 1);
				}
			}
			else
			{
				tmp = readConvertedLine();

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readLine()", tmp, 2);
				}
			}

			return tmp;
		}

		/// <summary>
		/// Reads the given number of bytes from this buffer and returns a
		/// <code>String</code> of the resulting characters. Reading moves the buffer
		/// up by <code>numberOfBytes</code>.
		/// 
		/// </summary>
		/// <param name="numberOfBytes">      the number of bytes to be read. </param>
		/// <returns> the string containing the required data.
		/// 
		///  </returns>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		public virtual string readStringOfByteLength(int numberOfBytes)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readStringOfByteLength(int)", Integer.valueOf(numberOfBytes));
			}

			byte[] bytesRead = new byte[numberOfBytes];
			// The offset is taken before the read so a failed read can restore the position and
			// leave the message as it was.
			int lastCursorPos = getDataOffset();

			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}
			string result;
			try
			{
				readStream.readFully(bytesRead, 0, numberOfBytes);
				result = java.lang.String.newhelper(bytesRead, getCharacterSetString(characterSet));
			}
			catch (IOException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readStringOfByteLength(int)", e);
				}

				// On a short read the position goes back to where it was before, so the caller can
				// retry or read the data another way.
				setDataOffset(lastCursorPos);

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readStringOfByteLength(int)", e);
				}
				throw e;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readStringOfByteLength(int)", result);
			}

			return result;
		}

		/// <summary>
		/// gets the name of nearest equivalent characterSet to the given codepage.
		/// </summary>
		private string getCharacterSetString(int selectedCharacterSet)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "getCharacterSetString(int)", Integer.valueOf(selectedCharacterSet));
			}

			// A character set of 0 means the session default CCSID is used.
			if (selectedCharacterSet == 0)
			{
				selectedCharacterSet = MQSESSION.getDefaultCCSID();
			}

			string mappedCharMethName = JmqiCodepage.getJmqiCodepage(MQSESSION.getJmqiEnv(), selectedCharacterSet).charsetId;
			// When no mapping is known the name is built from the number, so CCSID 500 becomes
			// "Cp500".
			if (mappedCharMethName == null)
			{
				mappedCharMethName = "Cp" + Convert.ToString(selectedCharacterSet);
			}

			if (Trace.isOn)
			{
				Trace.traceData(this, "Mapped " + selectedCharacterSet + " -> " + mappedCharMethName, null);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "getCharacterSetString(int)", mappedCharMethName);
			}

			return mappedCharMethName;
		}

		/// <summary>
		/// Read a line of unicode that we know is in UCS-2 encoding.
		/// 
		/// Reads UCS-2 (Unicode) data and stops at the end of the line.
		/// </summary>
		private string readUnicodeLine()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readUnicodeLine()");
			}

			StringBuffer tmpString = new StringBuffer(getDataLength() / CHAR_SIZEOF);

			try
			{
				// read in UCS-2 (Unicode) data until either the end of line, or the
				// stream is empty.
				// before continuing look, if (CR == char) ensure it is part of a CRLF pair
                int theChar;
                int nextChar;
                int endOfLine = 0;
				// The loop ends either at a terminator or when readChar throws EOFException at the
				// end of the data; the EOF case returns whatever text was gathered, which is empty
				// at the very end.
				while (0 == endOfLine)
				{
					theChar = readChar();

					if (theChar == '\n')
					{
						endOfLine = 1;
					}
					else
					{
						if (theChar == '\r')
						{
							endOfLine = 1;
							// The CR may be the final character, in which case there is nothing to
							// pair with it and no lookahead happens.
							if (getDataLength() >= CHAR_SIZEOF)
							{
								nextChar = readChar();
								if (nextChar != '\n')
								{
									// A lone CR ends the line, but the character read after it
									// belongs to the next line, so the position is moved back by
									// one two-byte character.
									seek(getDataOffset() - 2);
								}
							}
						}
						else
						{
							tmpString.append((char) theChar);
						}
					}
				}
			}
			catch (EOFException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readUnicodeLine()", e);
				}
				// Finished, nothing to do but reach the return statement.
				if (Trace.isOn)
				{
					Trace.traceData(this, "hit end of file!", null);
				}
			}

			string result = tmpString.ToString();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readUnicodeLine()", result);
			}

			return result;
		}

		/// <summary>
		/// Read a line from the data stream, which is assumed to contain CCSID
		/// specific data.
		/// 
		/// Once the line is read in (and therefore we know how much data we have
		/// to skip in the input stream) the data is converted back via an
		/// OutputStreamWriter to find its length in bytes.
		/// </summary>
		private string readConvertedLine()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readConvertedLine()");
			}

			// The remaining bytes are decoded from a copy so the real read stream is not moved by
			// the character decoder; it is advanced afterwards by the exact byte count of the
			// line.
			byte[] copy = new byte[getDataLength()];
			Array.Copy(dataBuffer, getDataOffset(), copy, 0, copy.Length);
			ByteArrayInputStream bys = new ByteArrayInputStream(copy);
			BufferedReader dis = new BufferedReader(new InputStreamReader(bys, getCharacterSetString(characterSet)));

			if (Trace.isOn)
			{
				Trace.traceData(this, "Built InputStreamReader", null);
			}

			// read in chars until we hit a CR, LF or EOF
			StringBuffer tmpString = new StringBuffer(getDataLength());

			string nextLineTerminator = "";

			int terminatorFound = 0;

			int nextCharToRead;
			while (terminatorFound == 0)
			{
				// Reading stops once the decoder reports nothing ready, which for this in-memory
				// copy means the remaining data has been used up.
				if (dis.ready())
				{
					nextCharToRead = dis.read();

					switch (nextCharToRead)
					{
						case -1:
							terminatorFound = 1;
							break;

						case '\n':
							nextLineTerminator = "\n";
							terminatorFound = 1;
							break;

						case '\r':
							terminatorFound = 1;
							nextLineTerminator = "\r";
							if (dis.ready())
							{
								// A character read here that is not LF is dropped from the text,
								// but it is also left out of the re-encoded length, so the real
								// stream is not moved past it.
								int nextNextCharToRead = dis.read();

								if (nextNextCharToRead == '\n')
								{
									nextLineTerminator = "\r\n";
								}
							}
							break;

						default:
							tmpString.append((char) nextCharToRead);
							break;
					}
				}
				else
				{
					terminatorFound = 1;
				}
			}

			// We have complete line in the buffer, so drain the data from the
			// input stream so it gets skipped, and return the string.
			ByteArrayOutputStream tmp = new ByteArrayOutputStream();
			OutputStreamWriter tmpWrite = new OutputStreamWriter(tmp, getCharacterSetString(characterSet));

			// The line is re-encoded together with its terminator to learn how many bytes it took
			// in the message character set. Example: in a one-byte set "AB\r\n" is 4 bytes, so the
			// stream skips 4.
			string s = tmpString + nextLineTerminator;

			tmpWrite.write(s, 0, s.Length);
			tmpWrite.flush();
			nextCharToRead = tmp.toByteArray().Length;
			// The returned text never includes the terminator, even though its bytes are skipped.
			readStream.skip(nextCharToRead);

			if (Trace.isOn)
			{
				Trace.traceData(this, "Read string: '" + tmpString + "', " + nextCharToRead + " bytes.", null);
			}

			string result = tmpString.ToString();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readConvertedLine()", result);
			}

			return result;
		}

		/// <summary>
		/// Reverses the order of the first lengthToSwap bytes of the array.
		/// </summary>
		private void reverse(byte[] buffer, int lengthToSwap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "reverse(byte [ ],int)", buffer, Integer.valueOf(lengthToSwap));
			}

			// For an odd length the middle byte stays where it is.
			for (int i = 0; i < lengthToSwap / 2; i++)
			{
				int temp = buffer[i];
				buffer[i] = buffer[lengthToSwap - 1 - i];
				buffer[lengthToSwap - 1 - i] = (byte) temp;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "reverse(byte [ ],int)");
			}
		}

		/// <summary>
		/// This method will fill the <code>reversingBuffer</code> with the bytes
		/// from underlying stream after swapping those bytes from a logical offset
		/// of 0. Thus the callers need to read only from the logical 0 offset of the
		/// reversed buffer, which they can do with a DataInputStream instance
		/// passed back by this method.
		/// </summary>
		/// <param name="lengthToSwap">      length of the buffer to read and then swap. </param>
		/// <returns>  a DataInputStream instance over the reversed bytes.
		/// 
		///  </returns>
		private DataInputStream readReverse(int lengthToSwap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readReverse(int)", Integer.valueOf(lengthToSwap));
			}

			// Only the first lengthToSwap bytes of the shared buffer are filled; the caller reads
			// just that many from the returned stream.
			readStream.readFully(reversingBuffer, 0, lengthToSwap);
			reverse(reversingBuffer, lengthToSwap);

			ByteArrayInputStream inBytes = new ByteArrayInputStream(reversingBuffer);
			DataInputStream reversingInStream = new DataInputStream(inBytes);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readReverse(int)", reversingInStream);
			}

			return reversingInStream;
		}

		/// <summary>
		/// Resets the message body and returns the message to write mode.
		/// </summary>
		private void reset()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "reset()");
			}

			// The stream pair is rebuilt over a new empty buffer, so data read earlier from the
			// old buffer is kept apart.
			_writeBytes.reset();
			dataBuffer = new byte[0];
			_readBytes = new ByteArrayInputStream(dataBuffer);
			readStream = new DataInputStream(_readBytes);
			mode = WRITE_MODE;
			cursorPos = 0;
			_dataLength = 0;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "reset()");
			}
		}

		/// <summary>
		/// Sets the current position within the data buffer. </summary>
		/// <param name="offset"> the current position in the buffer.
		///  </param>
		/// <exception cref="EOFException"> if the offset is greater than data length. </exception>
		public virtual void setDataOffset(int offset)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "setDataOffset(int)", "setter", Integer.valueOf(offset));
			}

			seek(offset);
		}

		/// <summary>
		/// Gets the number of bytes of message data that can be read from this
		/// message. Starting at the current read position.
		/// </summary>
		/// <returns> data length in bytes
		/// 
		///  </returns>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		public virtual int getDataLength()
		{
			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}

			int available = _readBytes.available();

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "getDataLength()", "getter", Integer.valueOf(available));
			}

			return available;
		}

		/// <summary>
		/// Gets the current position within the data buffer.
		/// </summary>
		/// <returns> the current position in the buffer
		/// 
		///  </returns>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		public virtual int getDataOffset()
		{
			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}

			// The offset is worked out from the bytes left: with 10 bytes and 3 remaining, the
			// offset is 7.
			int availableCursor = _dataLength - _readBytes.available();

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "getDataOffset()", "getter", Integer.valueOf(availableCursor));
			}

			return availableCursor;
		}

		/// <summary>
		/// This method will check if the message is in the Write-Mode or Read-Mode.
		/// If not, then it switches the mode of the message to the one being asked
		/// for.
		/// </summary>
		private void setMode(int value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "setMode(int)", Integer.valueOf(value));
			}

			if (value != mode)
			{
				switch (value)
				{
					case READ_MODE:
						if (Trace.isOn)
						{
							Trace.traceData(this, "Switching to read mode", null);
						}
						byte[] writtenBytes = _writeBytes.toByteArray();
						// Switching to read mode merges the pending written bytes into the body at
						// cursorPos, overwriting what was there and keeping any tail beyond the
						// written bytes. Example: a 10-byte body with cursorPos 4 and 3 newly
						// written bytes gives 4 + max(3, 6) = 10 bytes, with bytes 4..6 replaced.
						_dataLength = cursorPos + Math.Max(writtenBytes.Length, dataBuffer.Length - cursorPos);
						byte[] newBuffer = new byte[_dataLength];
						try
						{
							Array.Copy(dataBuffer, 0, newBuffer, 0, cursorPos);
							Array.Copy(writtenBytes, 0, newBuffer, cursorPos, writtenBytes.Length);
							// sizeDiff is the count of old bytes that lie past the end of the
							// newly written block; it is zero or negative when the write reached
							// or passed the old end.
							int sizeDiff = dataBuffer.Length - cursorPos - writtenBytes.Length;
							if (sizeDiff > 0)
							{
								Array.Copy(dataBuffer, cursorPos + writtenBytes.Length, newBuffer, cursorPos + writtenBytes.Length, sizeDiff);
							}
						}
						catch (Exception e)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "setMode(int)", e);
							}
							if (Trace.isOn)
							{
								Trace.traceData(this, "Exception building message data " + e, null);
							}
						}
						// The stream pair is rebuilt over the merged buffer, so any stream
						// obtained before this switch no longer reflects the body.
						dataBuffer = newBuffer;
						_readBytes = new ByteArrayInputStream(dataBuffer);
						readStream = new DataInputStream(_readBytes);
						// The read position is left just after the last written byte, so a read
						// following a write continues from the end of what was written.
						cursorPos += writtenBytes.Length;
						// The skip runs on a fresh stream, so the read position becomes cursorPos
						// counted from the start of the buffer.
						_readBytes.skip(cursorPos);
						_writeBytes.reset();
						mode = READ_MODE;
						break;
					case WRITE_MODE:
						if (Trace.isOn)
						{
							Trace.traceData(this, "Switching to write mode", null);
						}
						// Going to write mode only records the current read position; the buffer
						// is untouched until the next switch back to read mode merges the writes
						// in at this position.
						cursorPos = _dataLength - _readBytes.available();
						mode = WRITE_MODE;
						break;
					default:
						if (Trace.isOn)
						{
							Trace.traceData(this, "Invalid mode : " + value, null);
						}
						break;
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "setMode(int)");
			}
		}

		/// <summary>
		/// This method will set the cursor to the specified position in the buffer.
		/// </summary>
		/// <param name="offset"> offset in the buffer from where the reading will start. </param>
		/// <exception cref="EOFException"> if the offset is greater than data length. </exception>
		public virtual void seek(int offset)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "seek(int)", Integer.valueOf(offset));
			}

			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}

			// An offset equal to the data length is allowed and places the position at the end,
			// where the next read hits end of data.
			if (offset > _dataLength)
			{
				EOFException e = new EOFException("offset greater than dataLength");
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "seek(int)", e);
				}

				throw e;
			}
			// The read stream is rewound to its start before skipping, so the offset is absolute
			// from the start of the body.
			_readBytes.reset();
			_readBytes.skip(offset);
			cursorPos = offset;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "seek(int)");
			}
		}

		/// <summary>
		/// Reads a Unicode character from this message and advances the read
		/// pointer by 2, honouring the integer encoding of the message.
		/// </summary>
		/// <returns> value returns: An unicode character.
		/// 
		///  </returns>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		/// <exception cref="EOFException"> if the data remaining is not enough to read. </exception>
		///  <seealso cref= DataInput#readChar() </seealso>
		public virtual char readChar()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readChar()");
			}

			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}

			int value;

			// Same byte-order rules as readInt, for two bytes.
			switch (encoding & MQC.MQENC_INTEGER_MASK)
			{
				case MQC.MQENC_INTEGER_NORMAL:
				case MQC.MQENC_INTEGER_UNDEFINED:
					value = readStream.readChar();
					break;
				case MQC.MQENC_INTEGER_REVERSED:
					DataInputStream tmp = readReverse(CHAR_SIZEOF);
					value = tmp.readChar();
					break;
				default:
					// Unsupported encoding specified.
					if (Trace.isOn)
					{
						Trace.traceData(this, "Invalid encoding : " + (encoding & MQC.MQENC_FLOAT_MASK), null);
					}
					IOException e = new IOException("Invalid encoding : " + (encoding & MQC.MQENC_FLOAT_MASK));
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readChar()", e);
					}
					throw e;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "readChar()", java.lang.Character.valueOf((char) value));
			}

			return (char) value;
		}

		/// <summary>
		/// Replaces the message data with the first <code>messageLength</code>
		/// bytes of the given buffer and switches the message to read mode.
		/// </summary>
		/// <param name="data"> the buffer holding the received data. </param>
		/// <param name="messageLength"> the number of bytes of data to use. </param>
		/// <param name="totalMessageLength"> the total length of the message. </param>
		protected internal void setMessageData(ByteBuffer data, int messageLength, int totalMessageLength)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "setMessageData(ByteBuffer,int,int)", data, Integer.valueOf(messageLength), Integer.valueOf(totalMessageLength));
			}

			_writeBytes.reset();

			if (Trace.isOn)
			{
				Trace.traceData(this, "Array size mismatch: Making copy of byte array", null);
			}

			// Only the first messageLength bytes are copied, so data must be backed by an array of
			// at least that size starting at index 0.
			dataBuffer = new byte[messageLength];
			Array.Copy(data.array(), 0, dataBuffer, 0, messageLength);
			_dataLength = messageLength;
			cursorPos = 0;
			_readBytes = new ByteArrayInputStream(dataBuffer);
			readStream = new DataInputStream(_readBytes);
			// Pending writes are dropped and the message starts in read mode at offset 0.
			mode = READ_MODE;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "setMessageData(ByteBuffer,int,int)");
			}
		}

		/// <summary>
		/// Returns the current underlying byte buffer, after switching the
		/// message to read mode.
		/// </summary>
		/// <returns> the underlying buffer contents as a byte array.
		///  </returns>
		protected internal byte[] toByteArray()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "toByteArray()");
			}

			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "toByteArray()", dataBuffer);
			}

			// The caller gets the internal buffer itself, so changes to the array change the
			// message body.
			return dataBuffer;
		}

		/// <summary>
		/// Writes <code>v</code> to the message as a two-byte value, honouring
		/// the integer encoding of the message, and advances the write pointer by 2.
		/// </summary>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		/// <param name="v"> The value to be written. </param>
		///  <seealso cref= DataOutput#writeChar(int) </seealso>
		public virtual void writeChar(int v)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeChar(int)", Integer.valueOf(v));
			}

			if (mode != WRITE_MODE)
			{
				setMode(WRITE_MODE);
			}

			switch (encoding & MQC.MQENC_INTEGER_MASK)
			{
				case MQC.MQENC_INTEGER_NORMAL:
				case MQC.MQENC_INTEGER_UNDEFINED:
					writeStream.writeChar(v);
					break;
				case MQC.MQENC_INTEGER_REVERSED:
					// The scratch stream is cleared first so the array holds only this value's two
					// bytes.
					reversingOutBytes.reset();
					reversingOutStream.writeChar(v);

					byte[] tmp = reversingOutBytes.toByteArray();
					reverse(tmp, CHAR_SIZEOF);
					writeStream.write(tmp);
					break;
				default:
					// Unsupported encoding specified.
					if (Trace.isOn)
					{
						Trace.traceData(this, "Unsupported encoding: " + (encoding & MQC.MQENC_INTEGER_MASK), null);
					}
					IOException e = new IOException("Unsupported encoding: " + (encoding & MQC.MQENC_INTEGER_MASK));
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeChar(int)", e);
					}
					throw e;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeChar(int)");
			}
		}

		/// <summary>
		/// Writes <code>s.length</code> two-byte characters to the message whose
		/// values are supplied in the <code>String s</code>, and advances the
		/// write pointer by twice the value of <code>s.length()</code>.
		/// </summary>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		/// <param name="s"> the data to be written. </param>
		///  <seealso cref= DataOutput#writeChar(int) </seealso>
		public virtual void writeChars(string s)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeChars(String)", s);
			}

			if (mode != WRITE_MODE)
			{
				setMode(WRITE_MODE);
			}
			try
			{
				for (int i = 0; i < s.Length; i++)
				{
					// Each character goes through writeChar, so the integer encoding decides the
					// byte order of every character.
					writeChar(s[i]);
				}
			}
			catch (StringIndexOutOfBoundsException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeChars(String)", e);
				}
				IOException ioe = new IOException($"{e}");
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeChars(String)", ioe);
				}
				throw ioe;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeChars(String)");
			}
		}

		/// <summary>
		/// Skips over bytes of message. All details same as
		/// <code>DataInput.skipBytes(n)</code>
		/// 
		/// </summary>
		/// <param name="n"> number of bytes </param>
		/// <returns> the number of bytes actually skipped
		/// </returns>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		/// <exception cref="EOFException"> if the number of bytes skiped, is less. </exception>
		public virtual int skipBytes(int n)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "skipBytes(int)", Integer.valueOf(n));
			}

			if (mode != READ_MODE)
			{
				setMode(READ_MODE);
			}
			// Skipping stops at the end of data; if fewer than n bytes remain, those are still
			// skipped before EOFException is thrown.
			int theBytesSkipped = Math.Min(n, _readBytes.available());

			if (Trace.isOn)
			{
				Trace.traceData(this, "Skipping " + theBytesSkipped + " bytes.", null);
			}

			readStream.skipBytes(theBytesSkipped);

			if (theBytesSkipped < n)
			{
				EOFException e = new EOFException("insufficient bytes remain");
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "skipBytes(int)", e);
				}

				throw e;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "skipBytes(int)", Integer.valueOf(theBytesSkipped));
			}

			return theBytesSkipped;
		}

		/// <summary>
		/// Writes b.length bytes from the specified byte array to this message
		/// starting at the current write pointer, without any interpretation,
		/// and advances the write pointer by the value of <code>b.length</code>.
		/// </summary>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		/// <param name="b"> data to be written in the message. </param>
		///  <seealso cref= DataOutput#write(byte[] )  </seealso>
		public virtual void write(byte[] b)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "write(byte [ ])", b);
			}
			if (mode != WRITE_MODE)
			{
				setMode(WRITE_MODE);
			}

			writeStream.write(b);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "write(byte [ ])");
			}
		}

		/// <summary>
		/// Writes the specified byte <code>b </code> to this message at the
		/// current write pointer and advances the write pointer by 1.
		/// No conversion will take place.
		/// </summary>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		/// <param name="b"> data to be written in the message. </param>
		///  <seealso cref= DataOutput#write(int) </seealso>
		public virtual void write(int b)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "write(int)", Integer.valueOf(b));
			}

			if (mode != WRITE_MODE)
			{
				setMode(WRITE_MODE);
			}

			writeStream.write(b);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "write(int)");
			}
		}

		/// <summary>
		/// Writes an <code>int</code> to the message as four bytes, honouring the
		/// integer encoding of the message, and advances the write pointer by 4.
		/// </summary>
		/// <param name="v">    an <code>int</code> to be written. </param>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		///  <seealso cref= DataOutput#writeInt(int) </seealso>
		public virtual void writeInt(int v)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeInt(int)", Integer.valueOf(v));
			}

			if (mode != WRITE_MODE)
			{
				setMode(WRITE_MODE);
			}

			switch (encoding & MQC.MQENC_INTEGER_MASK)
			{
				case MQC.MQENC_INTEGER_NORMAL:
				case MQC.MQENC_INTEGER_UNDEFINED:
					writeStream.writeInt(v);
					break;
				case MQC.MQENC_INTEGER_REVERSED:
					// Same as writeChar: clear, write big-endian, then swap the four bytes into
					// reversed order before they go into the body.
					reversingOutBytes.reset();
					reversingOutStream.writeInt(v);

					// get a byte array
					byte[] tmp = reversingOutBytes.toByteArray();
					reverse(tmp, INT_SIZEOF);

					writeStream.write(tmp);
					break;
				default:
					// Unsupported encoding specified.
					if (Trace.isOn)
					{
						Trace.traceData(this, "Unsupported encoding: " + (encoding & MQC.MQENC_INTEGER_MASK), null);
					}
					IOException e = new IOException("Unsupported encoding: " + (encoding & MQC.MQENC_INTEGER_MASK));
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeInt(int)", e);
					}
					throw e;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeInt(int)");
			}
		}

		/// <summary>
		/// Writes the string in the character set of the message, with no
		/// length prefix.
		/// </summary>
		/// <param name="s">      the string to write. </param>
		/// <exception cref="IOException"> Generic I/O exception </exception>
		public virtual void writeString(string s)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeString(String)", s);
			}

			if (mode != WRITE_MODE)
			{
				setMode(WRITE_MODE);
			}

			switch (characterSet)
			{
				case CODESET_UCS:
					// In UCS-2 each character is written as two bytes in the integer encoding of
					// the message, the same way readLine reads it back.
					writeChars(s);
					break;
				default:
					// The default CCSID is written back into characterSet, so later reads and
					// writes on this message use the same value.
					if (characterSet == 0)
					{
						// The characterSet is taken from the session default.
						characterSet = MQSESSION.getDefaultCCSID();
					}

					// For this character set the whole string is encoded in one call and written
					// directly instead of going through a writer.
					if (getCharacterSetString(characterSet).Equals("Cp930"))
					{
						byte[] buffer = java.lang.String.instancehelper_getBytes(s, getCharacterSetString(characterSet));
						writeStream.write(buffer, 0, buffer.Length);
					}
					else
					{
						OutputStreamWriter boss = new OutputStreamWriter(writeStream, getCharacterSetString(characterSet));
						boss.write(s, 0, s.Length);
						boss.flush();
					}
					break;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "writeString(String)");
			}
		}

		static MQMessage()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQMessage", "static", "SCCS id", sccsid);
			}

		}
	}

}
