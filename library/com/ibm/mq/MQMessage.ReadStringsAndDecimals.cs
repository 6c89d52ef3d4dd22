/*
 * Reads typed values and strings out of the message's shared dataBuffer and writes single bytes,
 * byte arrays and booleans into it, as parts of the java.io DataInput and DataOutput contracts.
 * Each read advances the buffer position. The string and decimal readers check remaining() before
 * taking any bytes, so short data raises EOFException before anything is consumed. Strings are
 * decoded with the charset for the message's characterSet, and the decimal readers reverse byte
 * order when the encoding field asks for it. The UTF fallback and object deserialisation share one
 * lazily created proxyInputStream over this message, while every writer calls ensureWriteSpace
 * with the byte count before its put.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;

namespace com.ibm.mq
{
    public partial class MQMessage : MQMD, java.io.DataInput, java.io.DataOutput
    {
        /// <summary>
        /// Takes exactly numberOfBytes bytes from the current position and decodes them with the
        /// charset name that getCharacterSetString returns for characterSet. For example, asking
        /// for 10 bytes when only 6 remain throws EOFException and leaves the position where it
        /// was, because the check comes before any get.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            164, 17, 103, 223, 0, 110, 149, 103,
            146, 167, 103, 98, 140, 111, 255, 22,
            90, 229, 40, 98, 103, 211, 109, 103,
            147, 168, 98, 103, 179, 146, 103, 147,
            168, 103, 145
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "java.io.IOException",
            "java.io.EOFException"
        })]
        public virtual string readStringOfByteLength(int numberOfBytes)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readStringOfByteLength(int)", new object[] { java.lang.Integer.valueOf(numberOfBytes) });
            }
            // The size check must come before the array is filled: dataBuffer.get would otherwise
            // consume bytes that the EOF path could not give back.
            if (dataBuffer.remaining() < numberOfBytes)
            {
                java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readString()"));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readStringOfByteLength(int)", ex, 1);
                }
                throw ex;
            }
            byte[] array = new byte[numberOfBytes];
            // This position is restored only by the IOException handler below, so a failed decode
            // there leaves the buffer as it was before the call.
            int position = dataBuffer.position();
            string result;
            try
            {
                dataBuffer.get(array, 0, numberOfBytes);
                // The byte count is fixed by the caller, so the decoded string can have fewer
                // characters than numberOfBytes when the charset uses several bytes per character.
                result = java.lang.String.newhelper(array, getCharacterSetString(characterSet));
            }
            catch (java.nio.charset.UnsupportedCharsetException exception)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "readStringOfByteLength(int)", exception, 2);
                }
                // The unsupported charset is reported as UnsupportedEncodingException, with the
                // numeric characterSet value as its message rather than the charset name, so
                // callers see which coded character set was refused.
                java.io.UnsupportedEncodingException ex = new java.io.UnsupportedEncodingException(java.lang.Integer.toString(characterSet));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readStringOfByteLength(int)", ex, 3);
                }
                throw ex;
            }
            catch (java.io.IOException exception2)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "readStringOfByteLength(int)", exception2, 1);
                }
                // Rewinds to the saved position so the bytes taken by get are available again
                // before the exception goes up.
                dataBuffer.position(position);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readStringOfByteLength(int)", exception2, 2);
                }
                throw;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readStringOfByteLength(int)", result);
            }
            return result;
        }

        /// <summary>
        /// Adds tracing around readInt and returns its value and any exception unchanged.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            164, 194, 103, 144, 135, 103, 150
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual int readInt4()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readInt4()");
            }
            int result = readInt();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readInt4()", java.lang.Integer.valueOf(result));
            }
            return result;
        }

        /// <summary>
        /// Picks the line reader from characterSet: CODESET_UCS goes to readUnicodeLine and every
        /// other value goes to readConvertedLine. The finally block records the trace exit whether
        /// a line is returned or an exception leaves either branch.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            164, 215, 103, 176, 148, 135, 103, 146,
            232, 77, 103, 144, 229, 61, 103, 144,
            226, 52, 103, 103, 146, 230, 69, 103,
            144, 227, 61, 162
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual string readLine()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readLine()");
            }
            try
            {
                if (characterSet == CODESET_UCS)
                {
                    string text = readUnicodeLine();
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.mq.MQMessage", "readLine()", text, 1);
                    }
                    return text;
                }
                string text2 = readConvertedLine();
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.mq.MQMessage", "readLine()", text2, 2);
                }
                return text2;
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.MQMessage", "readLine()");
                }
            }
        }

        /// <summary>
        /// Adds tracing around readLong, whose result and exceptions pass through unchanged.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            165, 106, 103, 144, 135, 103, 150
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual long readInt8()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readInt8()");
            }
            long result = readLong();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readInt8()", java.lang.Long.valueOf(result));
            }
            return result;
        }

        /// <summary>
        /// Adds tracing around readShort, whose result and exceptions pass through unchanged.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            165, 181, 103, 144, 135, 103, 150
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual short readInt2()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readInt2()");
            }
            short result = readShort();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readInt2()", java.lang.Short.valueOf(result));
            }
            return result;
        }

        /// <summary>
        /// Reads a two-byte big-endian length prefix followed by that many payload bytes, and
        /// decodes the payload with the charset named "UTF-8J". If that charset is not available,
        /// it rewinds and lets a java.io.DataInputStream parse the same prefix and payload through
        /// proxyInputStream.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            165, 200, 103, 176, 110, 149, 103, 146,
            135, 113, 108, 110, 117, 103, 146, 135,
            103, 173, 255, 19, 93, 229, 37, 98,
            103, 179, 155, 104, 173, 109, 233, 79,
            226, 51, 98, 103, 179, 155, 104, 173,
            109, 169, 103, 146
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual string readUTF()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readUTF()");
            }
            // Both prefix bytes must be present before getChar runs. With one byte left, this
            // throws instead of letting the buffer fail partway through.
            if (dataBuffer.remaining() < 2)
            {
                java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readUTF()"));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readUTF()", ex, 1);
                }
                throw ex;
            }
            // Setting the order changes dataBuffer itself, not a copy, so reads that follow this
            // call see big-endian order until something sets it again.
            dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
            // getChar yields an unsigned 16-bit value, so the length is between 0 and 65535. The
            // bytes 0x00 0x05, for example, give a length of 5.
            int utfLength = dataBuffer.getChar();
            // When this fails, the two prefix bytes have already been consumed, unlike the first
            // check, which fails before reading anything.
            if (utfLength > dataBuffer.remaining())
            {
                Exception ex2 = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readUTF()"));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readUTF()", ex2, 2);
                }
                throw ex2;
            }
            byte[] array = new byte[utfLength];
            dataBuffer.get(array);
            string text;
            try
            {
                text = java.lang.String.newhelper(array, "UTF-8J");
            }
            catch (java.nio.charset.UnsupportedCharsetException exception)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "readUTF()", exception, 1);
                }
                // Steps back over the payload and the two prefix bytes so that
                // DataInputStream.readUTF starts from the length prefix. For example, a prefix at
                // position 10 with a 5-byte payload leaves the position at 17, and 17 - 5 - 2 =
                // 10.
                dataBuffer.position(dataBuffer.position() - utfLength - 2);
                // The proxy stream is created once and kept in the field, so later readUTF and
                // readObject calls reuse the same stream over this message.
                if (proxyInputStream == null)
                {
                    proxyInputStream = new MQMessageInputStream(this, this);
                }
                java.io.DataInputStream dataInputStream = new java.io.DataInputStream(proxyInputStream);
                // DataInputStream.readUTF reads the same two-byte prefix and decodes Java's
                // modified UTF-8, so the result comes from the same bytes that the first attempt
                // used.
                text = dataInputStream.readUTF();
            }
            catch (java.io.UnsupportedEncodingException exception2)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "readUTF()", exception2, 2);
                }
                // Same rewind as the charset-missing case: the position goes back past the payload
                // and its two-byte prefix before the stream parse.
                dataBuffer.position(dataBuffer.position() - utfLength - 2);
                if (proxyInputStream == null)
                {
                    proxyInputStream = new MQMessageInputStream(this, this);
                }
                java.io.DataInputStream dataInputStream2 = new java.io.DataInputStream(proxyInputStream);
                text = dataInputStream2.readUTF();
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readUTF()", text);
            }
            return text;
        }

        /// <summary>
        /// Adds tracing around readUnsignedShort and returns its value widened to int, so the range
        /// is 0 to 65535 with no sign.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            166, 101, 103, 144, 135, 103, 150
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual int readUInt2()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readUInt2()");
            }
            int result = readUnsignedShort();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readUInt2()", java.lang.Integer.valueOf(result));
            }
            return result;
        }

        /// <summary>
        /// Records the requested length in the trace and then delegates entirely to
        /// readStringOfCharLength, which supplies the result and any exception.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            166, 125, 103, 191, 0, 103, 150, 136,
            103, 145
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        [Obsolete]
        public virtual string readString(int length)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readString(int)", new object[] { java.lang.Integer.valueOf(length) });
            }
            if (Trace.isOn)
            {
                Trace.data(this, "readString(int)", "length = ", java.lang.Integer.toString(length));
            }
            string text = readStringOfCharLength(length);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readString(int)", text);
            }
            return text;
        }

        /// <summary>
        /// Reads two bytes and turns them into a binary number with
        /// MQS390PackedDecimalSupport.convertToBinary, reversing their order first when the
        /// encoding calls for it.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            166, 149, 103, 176, 110, 149, 103, 145,
            167, 103, 109, 112, 100, 102, 132, 135,
            101, 103, 151
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual short readDecimal2()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readDecimal2()");
            }
            // Checked before get, so a buffer with one byte left throws EOFException and keeps
            // that byte unread.
            if (dataBuffer.remaining() < 2)
            {
                java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readDecimal2()"));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readDecimal2()", ex);
                }
                throw ex;
            }
            byte[] array = new byte[2];
            dataBuffer.get(array);
            // Masks encoding with 240 (0xF0) and compares the result with 32 (0x20). Only on that
            // match are the bytes swapped, so {0x12, 0x3C} reaches the converter as {0x3C, 0x12}.
            if ((encoding & 240) == 32)
            {
                byte b = array[0];
                array[0] = array[1];
                array[1] = b;
            }
            long num = MQS390PackedDecimalSupport.convertToBinary(array);
            // The converter returns a long, and the cast keeps only its low 16 bits for the short
            // result.
            short num2 = (short)(int)num;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readDecimal2()", java.lang.Short.valueOf(num2));
            }
            return num2;
        }

        /// <summary>
        /// Same scheme as readDecimal2 with four bytes, and the converted long is narrowed to int.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            166, 188, 103, 176, 110, 149, 103, 145,
            167, 103, 109, 112, 100, 102, 100, 100,
            102, 132, 135, 100, 103, 151
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual int readDecimal4()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readDecimal4()");
            }
            if (dataBuffer.remaining() < 4)
            {
                java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readDecimal4()"));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readDecimal4()", ex);
                }
                throw ex;
            }
            byte[] array = new byte[4];
            dataBuffer.get(array);
            // The same encoding test as readDecimal2, but here the swaps exchange 0 with 3 and 1
            // with 2, reversing all four bytes: {a, b, c, d} becomes {d, c, b, a}.
            if ((encoding & 240) == 32)
            {
                byte b = array[0];
                array[0] = array[3];
                array[3] = b;
                b = array[1];
                array[1] = array[2];
                array[2] = b;
            }
            long num = MQS390PackedDecimalSupport.convertToBinary(array);
            // The cast keeps the low 32 bits of the converted value.
            int num2 = (int)num;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readDecimal4()", java.lang.Integer.valueOf(num2));
            }
            return num2;
        }

        /// <summary>
        /// Same scheme with eight bytes, and the converted long is returned without narrowing.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            166, 229, 103, 176, 110, 149, 103, 145,
            167, 103, 109, 115, 100, 102, 100, 100,
            102, 100, 100, 102, 100, 100, 102, 132,
            135, 99, 103, 151
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual long readDecimal8()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readDecimal8()");
            }
            if (dataBuffer.remaining() < 8)
            {
                java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readDecimal8()"));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "readDecimal8()", ex);
                }
                throw ex;
            }
            byte[] array = new byte[8];
            dataBuffer.get(array);
            // Four swaps, on the pairs (0,7), (1,6), (2,5) and (3,4), reverse all eight bytes when
            // the encoding test matches.
            if ((encoding & 240) == 32)
            {
                byte b = array[0];
                array[0] = array[7];
                array[7] = b;
                b = array[1];
                array[1] = array[6];
                array[6] = b;
                b = array[2];
                array[2] = array[5];
                array[5] = b;
                b = array[3];
                array[3] = array[4];
                array[4] = b;
            }
            long num = MQS390PackedDecimalSupport.convertToBinary(array);
            long num2 = num;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readDecimal8()", java.lang.Long.valueOf(num2));
            }
            return num2;
        }

        /// <summary>
        /// Deserialises one object from the current position by running an MQObjectInputStream over
        /// the shared proxyInputStream, resolving classes through the calling thread's context
        /// class loader.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            167, 23, 103, 144, 194, 104, 205, 139,
            146, 135, 134, 103, 145
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "java.lang.ClassNotFoundException",
            "java.io.InvalidClassException",
            "java.io.StreamCorruptedException",
            "java.io.OptionalDataException",
            "java.io.IOException"
        })]
        public virtual object readObject()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "readObject()");
            }
            // Creates the proxy only on first use, so readObject and the readUTF fallback share
            // one instance.
            if (proxyInputStream == null)
            {
                proxyInputStream = new MQMessageInputStream(this, this);
            }
            // The context class loader is taken from the calling thread on each call, so the same
            // message can resolve different classes on different threads.
            java.lang.ClassLoader contextClassLoader = java.lang.Thread.currentThread().getContextClassLoader();
            MQObjectInputStream.cz();
            // A new object stream is built on each call, so every call starts with a fresh stream
            // header and fresh back-reference tables.
            MQObjectInputStream mqobjectInputStream = new MQObjectInputStream(proxyInputStream, contextClassLoader);
            object obj = mqobjectInputStream.readObject();
            // The object stream is closed right after its one object is read, so no object stream
            // stays open between calls.
            mqobjectInputStream.close();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "readObject()", obj);
            }
            return obj;
        }

        /// <summary>
        /// Writes one byte at the current position. Masking with 255 keeps only the low eight bits,
        /// so 0x1FF is written as 0xFF.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            167, 105, 103, 159, 0, 103, 148, 103,
            146
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual void write(int b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "write(int)", new object[] { java.lang.Integer.valueOf(b) });
            }
            // ensureWriteSpace gets the exact number of bytes that the following put will write,
            // here one.
            ensureWriteSpace(1);
            dataBuffer.put((byte)(b & 255));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "write(int)");
            }
        }

        /// <summary>
        /// Writes the whole array in order, calling ensureWriteSpace with its full length first.
        /// b.Length is read after the trace entry, so a null array fails after that entry is
        /// recorded.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            167, 125, 103, 154, 104, 141, 103, 146
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual void write(byte[] b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "write(byte [ ])", new object[] { b });
            }
            ensureWriteSpace(b.Length);
            dataBuffer.put(b);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "write(byte [ ])");
            }
        }

        /// <summary>
        /// Writes len bytes of b starting at off, calling ensureWriteSpace with len rather than the
        /// array length. Checking that off and len fit within b is left to dataBuffer.put.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            167, 147, 103, 191, 13, 103, 143, 103,
            146
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual void write(byte[] b, int off, int len)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "write(byte [ ],int,int)", new object[]
                {
                    b,
                    java.lang.Integer.valueOf(off),
                    java.lang.Integer.valueOf(len)
                });
            }
            ensureWriteSpace(len);
            dataBuffer.put(b, off, len);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "write(byte [ ],int,int)");
            }
        }

        /// <summary>
        /// Writes one byte, 1 for true and 0 for false. The int is set from the flag before
        /// tracing, and the trace logs the flag rebuilt from that int.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            157, 136, 130, 103, 191, 0, 103, 147,
            103, 146
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual void writeBoolean(bool v)
        {
            int b = v ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeBoolean(boolean)", new object[] { java.lang.Boolean.valueOf(b != 0) });
            }
            ensureWriteSpace(1);
            dataBuffer.put((b == 0) ? (byte)0 : (byte)1);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "writeBoolean(boolean)");
            }
        }

        /// <summary>
        /// Writes the low eight bits of v and ignores the rest, so 300 (0x12C) is stored as 44
        /// (0x2C).
        /// </summary>
        [LineNumberTable(new byte[]
        {
            167, 189, 103, 191, 0, 103, 142, 103,
            146
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual void writeByte(int v)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeByte(int)", new object[] { java.lang.Integer.valueOf(v) });
            }
            ensureWriteSpace(1);
            dataBuffer.put((byte)v);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "writeByte(int)");
            }
        }
    }
}
