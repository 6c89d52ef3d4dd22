/*
 * Reads typed values and text from the message's data buffer and grows that buffer for writes;
 * every method works on the buffer's current position, which reads advance. The integer readers
 * check that enough bytes remain, set the buffer's byte order from the low four bits of encoding,
 * and then read. The text readers either read two-byte characters through readChar or decode bytes
 * with a CharsetDecoder built from characterSet, producing one character per decode call so they
 * can count characters and spot line ends. readStringOfCharLength puts the offset back when a read
 * runs out of data, and readConvertedLine may step the position back after a carriage return.
 * ensureWriteSpace raises the limit or swaps in a larger buffer before data is written.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.nio;
using java.lang;
using java.nio.charset;

namespace com.ibm.mq
{
    public partial class MQMessage : MQMD, java.io.DataInput, java.io.DataOutput
    {
        /// <summary>
        /// Reads a string of the given number of characters, decoding the
        /// message data from the character set indicated in the message
        /// descriptor.
        /// </summary>
        /// <param name="numberOfChars">The number of characters to be read</param>
        /// <returns>The string</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string readConvertedString(int numberOfChars)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readConvertedString(int)", new object[]
                {
                    Integer.valueOf(numberOfChars)
                });
            }
            // The capacity is exactly numberOfChars, so the loop below can never decode more
            // characters than were asked for.
            java.nio.CharBuffer charBuffer = java.nio.CharBuffer.allocate(numberOfChars);
            Charset charset;
            try
            {
                charset = Charset.forName((getCharacterSetString(characterSet)));
            }
            catch (UnsupportedCharsetException ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "readConvertedString(int)", ex);
                }
                java.io.UnsupportedEncodingException throwable = new java.io.UnsupportedEncodingException(Integer.toString(characterSet));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readConvertedString(int)", throwable, 1);
                }
                throw throwable;
            }

            // A fresh decoder is made on every call, so no decoder state carries over from an
            // earlier read.
            CharsetDecoder charsetDecoder = charset.newDecoder();
            configureDecoderBehaviour(charsetDecoder);
            int num = 0;
            // Runs once per character. If numberOfChars is zero the loop is skipped and an empty
            // string is returned.
            while (num < numberOfChars && dataBuffer.remaining() > 0)
            {
                // Raising the limit by one each pass lets the decoder write at most one character
                // per call, so num counts characters and not bytes. For three characters the
                // limits are 1, 2 and 3, and the final limit of 3 marks the end of the string.
                charBuffer.limit(num + 1);
                // Passing false for end of input means that trailing bytes which do not yet form a
                // whole character are left in dataBuffer instead of being reported as malformed.
                java.nio.charset.CoderResult coderResult = charsetDecoder.decode(dataBuffer, charBuffer, false);
                if (coderResult.isError())
                {
                    IOException ex3 = new IOException(MQException.getNLSMsg("MQDECODEERROR", "MQMessag2.readConvertedString():" + coderResult.toString()));
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "readConvertedString(int)", ex3, 2);
                    }
                    throw ex3;
                }
                // No character came out and the decoder wants more input, so the remaining bytes
                // cannot make another character and the loop stops early.
                if (charBuffer.position() == num && coderResult.isUnderflow())
                {
                    break;
                }
                num++;
            }
            // Fewer characters than requested were decoded. dataBuffer has already moved past the
            // bytes that were decoded; readStringOfCharLength catches this EOFException and
            // restores the offset.
            if (num < numberOfChars)
            {
                java.io.EOFException ex4 = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessag2.readConvertedString()"));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readConvertedString(int)", ex4, 3);
                }
                throw ex4;
            }
            // CharBuffer.toString returns the characters from position to limit, so the position
            // is moved back to the start. The limit is already numberOfChars.
            charBuffer.position(0);
            string @string = charBuffer.toString();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readConvertedString(int)", @string);
            }
            return @string;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setDataOffset(int offset)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQMessage", "setDataOffset(int)", "setter", Integer.valueOf(offset));
            }
            // seek moves the read position. readStringOfCharLength relies on this to undo a failed
            // read.
            seek(offset);
        }

        /// <summary>
        /// Reads a signed 32-bit integer from four bytes of message data. The byte
        /// order used depends on the encoding of the message.
        /// </summary>
        /// <returns>The integer read from the buffer.</returns>
        /// <exception cref="java.io.IOException">If the message has an unknown 
        /// number encoding or if there are not enough bytes remaining in the message.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int readInt()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readInt()");
            }
            // The length check comes before the encoding check, so a short buffer gives
            // EOFException whatever the encoding, and no bytes are consumed on either failure.
            if (dataBuffer.remaining() < 4)
            {
                java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readInt()"));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readInt()", ex, 1);
                }
                throw ex;
            }
            // Only the low four bits choose the byte order: 0 and 1 mean big-endian, 2 means
            // little-endian, and any other value is rejected. For example, an encoding of 273
            // gives 273 & 15 = 1, which is big-endian. The order stays set on dataBuffer after
            // this call.
            switch (encoding & 15)
            {
                case 0:
                case 1:
                    dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
                    break;
                case 2:
                    dataBuffer.order(java.nio.ByteOrder.LITTLE_ENDIAN);
                    break;
                default:
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "readInt()", "Invalid encoding : ", Integer.toString(encoding & 3840));
                    }
                    IOException ex3 = new IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.readInt()"));
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "readInt()", ex3, 2);
                    }
                    throw ex3;
                }
            }
            int int32 = dataBuffer.getInt();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readInt()", Integer.valueOf(int32));
            }
            return int32;
        }

        /// <summary>
        /// Reads an unlimited length line of two-byte characters from the message
        /// buffer. The line ends at a line feed, a carriage return, a carriage
        /// return followed by a line feed, or the end of the data.
        /// </summary>
        /// <returns>The string.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string readUnicodeLine()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readUnicodeLine()");
            }
            // getDataLength returns the bytes left to read, so halving it gives the number of
            // two-byte characters that could still follow.
            StringBuffer stringBuffer = new StringBuffer(getDataLength() / 2);
            bool endOfBuffer = false;
            try
            {
                // Reads one character per pass. A line feed or carriage return ends the line and
                // is not added to the result.
                while (!endOfBuffer)
                {
                    int num = readChar();
                    int num2 = num;
                    if (num2 != 10)
                    {
                        if (num2 == 13)
                        {
                            endOfBuffer = true;
                            // A carriage return with fewer than two bytes after it ends the line
                            // without looking ahead.
                            bool flag = getDataLength() < 2;
                            if (!flag)
                            {
                                int num3 = readChar();
                                if (num3 != 10)
                                {
                                    // The character after the carriage return was not a line feed,
                                    // so the offset steps back two bytes and that character is
                                    // left for the next read.
                                    seek(getDataOffset() - 2);
                                }
                            }
                        }
                        else
                        {
                            stringBuffer.append((char)num);
                        }
                    }
                    else
                    {
                        endOfBuffer = true;
                    }
                }
            }
            catch (EOFException ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "readUnicodeLine()", ex);
                }
            }

            string line = stringBuffer.toString();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readUnicodeLine()", line);
            }
            return line;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string readConvertedLine()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readConvertedLine()");
            }
            // Starts with room for 256 characters. The buffer doubles whenever it fills, so lines
            // of any length fit.
            java.nio.CharBuffer charBuffer = java.nio.CharBuffer.allocate(256);
            Charset charset;
            try
            {
                charset = Charset.forName((getCharacterSetString(characterSet)));
            }
            catch (UnsupportedCharsetException ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "readConvertedLine()", ex);
                }
                java.io.UnsupportedEncodingException throwable = new java.io.UnsupportedEncodingException(Integer.toString(characterSet));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readConvertedLine()", throwable, 1);
                }
                throw throwable;
            }

            CharsetDecoder charsetDecoder = charset.newDecoder();
            configureDecoderBehaviour(charsetDecoder);
            // charsDecoded counts every character decoded, terminators included, while lineLength
            // counts only the characters before the first carriage return or line feed, which are
            // the line itself.
            int charsDecoded = 0;
            int lineLength = 0;
            bool endOfLine = false;
            bool carriageReturnSeen = false;
            int positionAfterCarriageReturn = -1;
            while (!endOfLine)
            {
                // When the buffer is full, its contents are copied into one twice the size. The
                // old limit equals charsDecoded, so put copies every decoded character and leaves
                // the new buffer positioned after them.
                if (charsDecoded >= charBuffer.capacity())
                {
                    java.nio.CharBuffer largerBuffer = java.nio.CharBuffer.allocate(charBuffer.capacity() * 2);
                    charBuffer.position(0);
                    largerBuffer.put(charBuffer);
                    charBuffer = largerBuffer;
                }
                if (dataBuffer.remaining() > 0)
                {
                    // As in readConvertedString, a limit of one more than the count lets the
                    // decoder produce a single character per call.
                    charBuffer.limit(charsDecoded + 1);
                    java.nio.charset.CoderResult coderResult = charsetDecoder.decode(dataBuffer, charBuffer, false);
                    if (coderResult.isError())
                    {
                        IOException ex3 = new IOException(MQException.getNLSMsg("MQDECODEERROR", "MQMessag2.readConvertedLine():" + coderResult.toString()));
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.mq.MQMessage", "readConvertedLine()", ex3, 2);
                        }
                        throw ex3;
                    }
                    // The decoder produced nothing and needs more bytes, so any trailing partial
                    // character is left unread and the line collected so far is returned.
                    if (charBuffer.position() == charsDecoded && coderResult.isUnderflow())
                    {
                        break;
                    }
                    int character = charBuffer.get(charsDecoded);
                    if (character == 10)
                    {
                        endOfLine = true;
                    }
                    else if (character == 13)
                    {
                        carriageReturnSeen = true;
                        // Records where dataBuffer stands just after the carriage return's bytes,
                        // so the reader can go back there if the next character is not a line
                        // feed.
                        positionAfterCarriageReturn = dataBuffer.position();
                    }
                    else if (carriageReturnSeen)
                    {
                        endOfLine = true;
                        // A character other than a line feed followed the carriage return, so
                        // dataBuffer goes back to just after the carriage return and that
                        // character stays unread. For the bytes "ab\rc" the result is "ab" and the
                        // next read starts at "c"; for "ab\r\nc" the line feed is consumed as
                        // well.
                        dataBuffer.position(positionAfterCarriageReturn);
                    }
                    else
                    {
                        lineLength++;
                    }
                    charsDecoded++;
                }
                else
                {
                    // With no bytes left the line ends. A trailing carriage return is consumed but
                    // not returned.
                    endOfLine = true;
                }
            }
            // subSequence indexes from the buffer's current position, so the position is reset to
            // the start first. The text characters always come before the terminators, so the
            // first lineLength characters are the line.
            charBuffer.position(0);
            CharSequence lineChars = charBuffer.subSequence(0, lineLength);
            string line = java.lang.Object.instancehelper_toString(lineChars);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readConvertedLine()", line);
            }
            return line;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getDataLength()
        {
            // This is the number of bytes between the read position and the limit, not the total
            // length of the message data.
            int remaining = dataBuffer.remaining();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQMessage", "getDataLength()", "getter", Integer.valueOf(remaining));
            }
            return remaining;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long readLong()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readLong()");
            }
            // Needs eight bytes. The byte order is chosen exactly as in readInt.
            if (dataBuffer.remaining() < 8)
            {
                java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readLong()"));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readLong()", ex, 1);
                }
                throw ex;
            }
            switch (encoding & 15)
            {
                case 0:
                case 1:
                    dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
                    break;
                case 2:
                    dataBuffer.order(java.nio.ByteOrder.LITTLE_ENDIAN);
                    break;
                default:
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "readLong()", "Invalid encoding : ", Integer.toString(encoding & 15));
                    }
                    IOException ex2 = new IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.readLong()"));
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "readLong()", ex2, 2);
                    }
                    throw ex2;
                }
            }
            long value = dataBuffer.getLong();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readLong()", Long.valueOf(value));
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short readShort()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readShort()");
            }
            // Needs two bytes. The byte order is chosen exactly as in readInt.
            if (dataBuffer.remaining() < 2)
            {
                java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readShort()"));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readShort()", ex, 1);
                }
                throw ex;
            }
            switch (encoding & 15)
            {
                case 0:
                case 1:
                    dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
                    break;
                case 2:
                    dataBuffer.order(java.nio.ByteOrder.LITTLE_ENDIAN);
                    break;
                default:
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "readShort()", "Invalid encoding : ", Integer.toString(encoding & 15));
                    }
                    IOException ex2 = new IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.readShort()"));
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "readShort()", ex2, 2);
                    }
                    throw ex2;
                }
            }
            short value = dataBuffer.getShort();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readShort()", Short.valueOf(value));
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int readUnsignedShort()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readUnsignedShort()");
            }
            if (dataBuffer.remaining() < 2)
            {
                java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readUnsignedShort()"));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readUnsignedShort()", ex, 1);
                }
                throw ex;
            }
            switch (encoding & 15)
            {
                case 0:
                case 1:
                    dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
                    break;
                case 2:
                    dataBuffer.order(java.nio.ByteOrder.LITTLE_ENDIAN);
                    break;
                default:
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "readUnsignedShort()", "Invalid encoding : ", Integer.toString(encoding & 15));
                    }
                    IOException ex2 = new IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.readUnsignedShort()"));
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "readUnsignedShort()", ex2, 2);
                    }
                    throw ex2;
                }
            }
            // getChar reads the two bytes as an unsigned 16-bit value, so the result is between 0
            // and 65535. The big-endian bytes FF FE give 65534 here, where readShort would give
            // -2.
            int value = dataBuffer.getChar();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readUnsignedShort()", Integer.valueOf(value));
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string readStringOfCharLength(int numberOfChars)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readStringOfCharLength(int)", new object[]
                {
                    Integer.valueOf(numberOfChars)
                });
            }
            if (Trace.isOn)
            {
                Trace.data(this, "readStringOfCharLength(int)", "numberOfChars = ", Integer.toString(numberOfChars));
            }
            // Saved so that a read which runs out of data partway through can be undone.
            int startOffset = getDataOffset();
            string result;
            try
            {
                // For the CODESET_UCS character set, each character is read as a two-byte value
                // through readChar and no decoder is used. Every other character set goes through
                // readConvertedString.
                if (characterSet == CODESET_UCS)
                {
                    char[] chars = new char[numberOfChars];
                    for (int i = 0; i < numberOfChars; i++)
                    {
                        chars[i] = readChar();
                    }
                    result = new string(chars);
                }
                else
                {
                    result = readConvertedString(numberOfChars);
                }
            }
            catch (EOFException ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "readStringOfCharLength(int)", ex);
                }
                setDataOffset(startOffset);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readStringOfCharLength(int)", ex);
                }
                throw;
            }
            if (Trace.isOn)
            {
                Trace.data(this, "readStringOfCharLength(int)", "Returning ", result);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readStringOfCharLength(int)", result);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ensureWriteSpace(int length)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "ensureWriteSpace(int)", new object[]
                {
                    Integer.valueOf(length)
                });
            }
            // requiredLimit is the limit the buffer needs so that length bytes can be written at
            // the current position.
            int requiredLimit = dataBuffer.position() + length;
            if (requiredLimit <= dataBuffer.limit())
            {
            }
            else if (requiredLimit < dataBuffer.capacity())
            {
                dataBuffer.limit(requiredLimit);
            }
            else
            {
                // The new capacity is a whole number of ALLOCATION_STEP blocks and always larger
                // than requiredLimit. One block is added beyond requiredLimit / ALLOCATION_STEP,
                // and another if the leftover is over 64 bytes. For a step larger than 100, a
                // required limit of two steps plus 100 gives 3 blocks plus one more, so four steps
                // in all.
                int steps = requiredLimit / ALLOCATION_STEP + 1;
                if (requiredLimit % ALLOCATION_STEP > 64)
                {
                    steps++;
                }
                ByteBuffer newBuffer = ByteBuffer.allocate(steps * ALLOCATION_STEP);
                int position = dataBuffer.position();
                // put copies from position to limit, so moving the position to zero copies
                // everything up to the old limit, not just up to the write position.
                dataBuffer.position(0);
                newBuffer.put(dataBuffer);
                dataBuffer = newBuffer;
                // The write position is restored on the new buffer, and its limit is set to
                // exactly the space asked for. A buffer from ByteBuffer.allocate starts
                // big-endian, but each integer reader sets the byte order again before reading.
                dataBuffer.position(position);
                dataBuffer.limit(requiredLimit);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "ensureWriteSpace(int)");
            }
        }
    }
}
