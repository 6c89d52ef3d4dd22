/*
 * Writes numbers, packed decimals, strings and serialized objects into the message's shared
 * dataBuffer, and holds a few property setters and simple accessors. Most write methods first call
 * ensureWriteSpace with the byte count they are about to add, then set the byte order of
 * dataBuffer, then put the bytes. The order is set again on each call because every method shares
 * one buffer and the previous call may have left it either way. The order and float format come
 * from bit fields of the encoding field, and characterSet controls string output. writeUTF and
 * writeObject route bytes through proxyOutputStream, which is created on first use and then kept
 * for later calls.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.mq;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.lang;
using java.nio;
using java.nio.charset;
using java.util;


namespace com.ibm.mq
{
    public partial class MQMessage : com.ibm.mq.MQMD, java.io.DataInput, java.io.DataOutput
    {
        /// <summary>
        /// Writes one byte per character of s, with no length prefix and no charset conversion, so
        /// a string of n characters always adds exactly n bytes.
        /// </summary>
        [LineNumberTable(new byte[] { 167, 221, 103, 186, 103, 104, 103, 54, 198, 103, 146 })]
        [Obsolete]
        [java.lang.Deprecated]
        [Throws(new string[] { "java.io.IOException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeBytes(string s)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "writeBytes(String)", new object[1]
                {
           s
                });
            char[] charArray = s.ToCharArray();
            // One byte per char, so the char count is the exact number of bytes needed.
            this.ensureWriteSpace(charArray.Length);
            for (int index = 0; index < charArray.Length; ++index)
                this.dataBuffer.put((byte)(charArray[index] & byte.MaxValue));
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "writeBytes(String)");
        }

        /// <summary>
        /// Writes a two-byte char using the integer byte order held in the low nibble of encoding.
        /// </summary>
        [Throws(new string[] { "java.io.IOException" })]
        [LineNumberTable(new byte[] { 167, 245, 103, 191, 0, 103, 188, 113, 133, 113, 130, 103, 190, 149, 103, 145, 167, 110, 103, 146 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeChar(int v)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "writeChar(int)", new object[1]
                {
           java.lang.Integer.valueOf(v)
                });
            // Space is reserved before the encoding check, so this call also runs when the method
            // then throws.
            this.ensureWriteSpace(2);
            // encoding & 15 isolates the integer-encoding nibble: 0 and 1 select big-endian, 2
            // selects little-endian, and any other value is rejected with an IOException.
            switch (this.encoding & 15)
            {
                case 0:
                case 1:
                    this.dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
                    break;
                case 2:
                    this.dataBuffer.order(java.nio.ByteOrder.LITTLE_ENDIAN);
                    break;
                default:
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.data(this, "writeChar(int)", "Unsupported encoding: ", java.lang.Integer.toString(this.encoding & 15));
                    java.io.IOException exception = new java.io.IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.writeChar()"));
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "writeChar(int)", exception);
                    throw exception;
            }
            // The (char) cast keeps only the low 16 bits of v; for example 0x12345 becomes 0x2345,
            // written big-endian as 0x23 0x45.
            this.dataBuffer.putChar((char)v);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "writeChar(int)");
        }

        /// <summary>
        /// Writes an 8-byte double whose layout is chosen by the float-encoding field, encoding
        /// &amp; 3840 (bits 0xF00).
        /// </summary>
        [Throws(new string[] { "java.io.IOException" })]
        [LineNumberTable(new byte[] { 168, 70, 103, 191, 1, 103, 191, 24, 113, 110, 133, 113, 110, 133, 136, 113, 109, 130, 103, 191, 2, 149, 103, 145, 167, 103, 146 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeDouble(double v)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeDouble(double)", new object[1]
                {
           java.lang.Double.valueOf(v)
                });
            this.ensureWriteSpace(8);
            // 0 and 256 give big-endian IEEE bytes, 512 gives little-endian IEEE bytes, 768 gives
            // the S/390 bit pattern, and any other value throws an IOException after 8 bytes have
            // already been reserved.
            switch (this.encoding & 3840)
            {
                case 0:
                case 256:
                    this.dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
                    this.dataBuffer.putDouble(v);
                    break;
                case 512:
                    this.dataBuffer.order(java.nio.ByteOrder.LITTLE_ENDIAN);
                    this.dataBuffer.putDouble(v);
                    break;
                case 768:
                    // The S/390 form is produced as a long bit pattern and written with putLong,
                    // so the buffer's order still decides the byte sequence and is forced to
                    // big-endian here.
                    long num = MQS390FloatSupport.doubleToS390LongBits(v);
                    this.dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
                    this.dataBuffer.putLong(num);
                    break;
                default:
                    if (Trace.isOn)
                        Trace.data(this, "writeDouble(double)", "Unsupported encoding: ", java.lang.Integer.toString(this.encoding & 3840));
                    java.io.IOException exception = new java.io.IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.writeDouble()"));
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "writeDouble(double)", exception);
                    throw exception;
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQMessage", "writeDouble(double)");
        }

        /// <summary>
        /// Same selection as writeDouble, but for a 4-byte float: IEEE big-endian, IEEE
        /// little-endian, or the S/390 int bit pattern, with any other value of encoding &amp; 3840
        /// rejected.
        /// </summary>
        [Throws(new string[] { "java.io.IOException" })]
        [LineNumberTable(new byte[] { 168, 131, 103, 191, 1, 103, 191, 24, 113, 110, 133, 113, 110, 133, 136, 113, 109, 130, 103, 191, 2, 149, 103, 145, 167, 103, 146 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeFloat(float v)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeFloat(float)", new object[1]
                {
           java.lang.Float.valueOf(v)
                });
            this.ensureWriteSpace(4);
            switch (this.encoding & 3840)
            {
                case 0:
                case 256:
                    this.dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
                    this.dataBuffer.putFloat(v);
                    break;
                case 512:
                    this.dataBuffer.order(java.nio.ByteOrder.LITTLE_ENDIAN);
                    this.dataBuffer.putFloat(v);
                    break;
                case 768:
                    // The converted pattern is written with putInt, so the big-endian order set
                    // next decides the byte sequence.
                    int num = MQS390FloatSupport.floatToS390IntBits(v);
                    this.dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
                    this.dataBuffer.putInt(num);
                    break;
                default:
                    if (Trace.isOn)
                        Trace.data(this, "writeFloat(float)", "Unsupported encoding: ", java.lang.Integer.toString(this.encoding & 3840));
                    java.io.IOException exception = new java.io.IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.writeFloat()"));
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "writeFloat(float)", exception);
                    throw exception;
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQMessage", "writeFloat(float)");
        }

        /// <summary>
        /// Adds trace entry and exit around writeInt, which decides the byte order and space
        /// handling.
        /// </summary>
        [LineNumberTable(new byte[] { 168, 225, 103, 223, 0, 135, 103, 146 })]
        [Throws(new string[] { "java.io.IOException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeInt4(int v)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeInt4(int)", new object[1]
                {
           java.lang.Integer.valueOf(v)
                });
            this.writeInt(v);
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQMessage", "writeInt4(int)");
        }

        /// <summary>
        /// Adds trace entry and exit around writeLong for an 8-byte integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 169, 37, 103, 223, 0, 135, 103, 146 })]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual void writeInt8(long v)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeInt8(long)", new object[1]
                {
           java.lang.Long.valueOf(v)
                });
            this.writeLong(v);
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQMessage", "writeInt8(long)");
        }

        /// <summary>
        /// Adds trace entry and exit around writeShort; v is passed as an int and the narrowing is
        /// left to writeShort.
        /// </summary>
        [LineNumberTable(new byte[] { 169, 111, 103, 191, 0, 135, 103, 146 })]
        [Throws(new string[] { "java.io.IOException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeInt2(int v)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeInt2(int)", new object[1]
                {
           java.lang.Integer.valueOf(v)
                });
            this.writeShort(v);
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQMessage", "writeInt2(int)");
        }

        /// <summary>
        /// Writes v as packed decimal and reserves 2 bytes for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 157, 16, 66, 103, 191, 0, 103, 103, 112, 100, 102, 132, 141, 103, 146 })]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual void writeDecimal2(short v)
        {
            short num = v;
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeDecimal2(short)", new object[1]
                {
           java.lang.Short.valueOf(num)
                });
            // Two bytes are reserved, and the swap below reads packedDecimal[0] and [1], so the
            // converted array must hold at least two bytes.
            this.ensureWriteSpace(2);
            byte[] packedDecimal = MQS390PackedDecimalSupport.convertToPackedDecimal(num);
            // encoding & 240 isolates the decimal-encoding nibble. Only the value 32 reverses the
            // bytes, and every other value writes them unchanged, with no exception. For example
            // [a, b] is written as [b, a].
            if ((this.encoding & 240) == 32)
            {
                byte num1 = packedDecimal[0];
                packedDecimal[0] = packedDecimal[1];
                packedDecimal[1] = num1;
            }
            this.dataBuffer.put(packedDecimal);
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQMessage", "writeDecimal2(short)");
        }

        /// <summary>
        /// Writes v as packed decimal and reserves 4 bytes for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 169, 164, 103, 191, 0, 103, 103, 112, 100, 102, 100, 100, 102, 132, 141, 103, 146 })]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual void writeDecimal4(int v)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeDecimal4(int)", new object[1]
                {
           java.lang.Integer.valueOf(v)
                });
            this.ensureWriteSpace(4);
            byte[] packedDecimal = MQS390PackedDecimalSupport.convertToPackedDecimal(v);
            // When the decimal nibble is 32, the two swaps reverse all four bytes: [a, b, c, d]
            // becomes [d, c, b, a].
            if ((this.encoding & 240) == 32)
            {
                byte num = packedDecimal[0];
                packedDecimal[0] = packedDecimal[3];
                packedDecimal[3] = num;
                byte num1 = packedDecimal[1];
                packedDecimal[1] = packedDecimal[2];
                packedDecimal[2] = num1;
            }
            this.dataBuffer.put(packedDecimal);
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQMessage", "writeDecimal4(int)");
        }

        /// <summary>
        /// Writes v as packed decimal and reserves 8 bytes for it.
        /// </summary>
        [LineNumberTable(new byte[] { 169, 197, 103, 191, 0, 103, 103, 115, 100, 102, 100, 100, 102, 100, 100, 102, 100, 100, 102, 132, 141, 103, 146 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual void writeDecimal8(long v)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeDecimal8(long)", new object[1]
                {
           java.lang.Long.valueOf(v)
                });
            this.ensureWriteSpace(8);
            byte[] packedDecimal = MQS390PackedDecimalSupport.convertToPackedDecimal(v);
            // When the decimal nibble is 32, the four swaps (0↔7, 1↔6, 2↔5, 3↔4) fully reverse the
            // eight bytes. Otherwise the array is written as converted.
            if ((this.encoding & 240) == 32)
            {
                byte num1 = packedDecimal[0];
                packedDecimal[0] = packedDecimal[7];
                packedDecimal[7] = num1;
                byte num2 = packedDecimal[1];
                packedDecimal[1] = packedDecimal[6];
                packedDecimal[6] = num2;
                byte num3 = packedDecimal[2];
                packedDecimal[2] = packedDecimal[5];
                packedDecimal[5] = num3;
                byte num4 = packedDecimal[3];
                packedDecimal[3] = packedDecimal[4];
                packedDecimal[4] = num4;
            }
            this.dataBuffer.put(packedDecimal);
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQMessage", "writeDecimal8(long)");
        }

        /// <summary>
        /// Writes a two-byte big-endian length followed by str's bytes in the charset named
        /// "UTF-8J". If that charset is unavailable, it uses Java's DataOutputStream.writeUTF
        /// through the proxy stream instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 169, 233, 103, 218, 140, 100, 105, 113, 141, byte.MaxValue, 12, 102, 229, 28, 98, 103, 243, 73, 104, 173, 109, 232, 84, 226, 46, 98, 103, 243, 74, 104, 173, 109, 168, 103, 144 })]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual void writeUTF(string str)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeUTF(String)", new object[1]
                {
          str
                });
            try
            {
                byte[] bytes = java.lang.String.instancehelper_getBytes(str, "UTF-8J");
                // The ushort cast keeps the low 16 bits of the byte count so that it fits the
                // two-byte prefix. For example, 300 bytes gives a prefix of 0x01 0x2C.
                int count = (ushort)bytes.Length;
                // The extra 2 bytes are for the length prefix written by putChar below.
                this.ensureWriteSpace(count + 2);
                // The prefix is always big-endian, whatever the encoding field says.
                this.dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
                this.dataBuffer.putChar((char)count);
                this.dataBuffer.put(bytes);
            }
            catch (global::java.nio.charset.UnsupportedCharsetException ex)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "writeUTF(String)", ex, 1);
                // The proxy stream is created on first use and stored, so writeObject and later
                // writeUTF fallbacks reuse the same instance.
                if (this.proxyOutputStream == null)
                    this.proxyOutputStream = new MQMessageOutputStream(this, this);
                // DataOutputStream.writeUTF writes its own two-byte big-endian length and modified
                // UTF-8 bytes into the proxy.
                new java.io.DataOutputStream(proxyOutputStream).writeUTF(str);
            }
            catch (java.io.UnsupportedEncodingException ex)
            {
                // Same fallback as above, taken when the charset name is reported through
                // UnsupportedEncodingException instead of UnsupportedCharsetException.
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "writeUTF(String)", ex, 2);
                if (this.proxyOutputStream == null)
                    this.proxyOutputStream = new MQMessageOutputStream(this, this);
                new java.io.DataOutputStream(proxyOutputStream).writeUTF(str);
            }
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQMessage", "writeUTF(String)");
        }

        /// <summary>
        /// Writes s in the message's characterSet with no length prefix, so a reader must know the
        /// byte count by other means.
        /// </summary>
        [Throws(new string[] { "java.io.IOException" })]
        [LineNumberTable(new byte[] { 170, 45, 103, 154, 155, 103, 133, 235, 69, 115, 104, byte.MaxValue, 0, 78, 226, 52, 97, 103, 209, 145, 103, 145, 199, 103, 144 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeString(string s)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "writeString(String)", new object[1]
                {
          s
                });
            // For the UCS code set, the string goes through writeChars, which decides the
            // per-character format.
            if (this.characterSet == CODESET_UCS)
            {
                this.writeChars(s);
            }
            else
            {
                // A characterSet of 0 is replaced on the message itself by the session default
                // CCSID, so the field stays changed after this call returns.
                if (this.characterSet == 0)
                    this.characterSet = MQSESSION.getDefaultCCSID();
                try
                {
                    // getCharacterSetString maps the numeric CCSID to a charset name. The bytes
                    // are produced first so that exactly their length can be reserved.
                    byte[] bytes = java.lang.String.instancehelper_getBytes(s, this.getCharacterSetString(this.characterSet));
                    this.ensureWriteSpace(bytes.Length);
                    this.dataBuffer.put(bytes);
                }
                catch (global::java.nio.charset.UnsupportedCharsetException ex)
                {
                    // An unknown charset is reported as UnsupportedEncodingException carrying the
                    // CCSID as text; for example, a characterSet of 500 gives the message "500".
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.mq.MQMessage", "writeString(String)", ex);
                    java.io.UnsupportedEncodingException exception = new java.io.UnsupportedEncodingException(java.lang.Integer.toString(this.characterSet));
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "writeString(String)", exception);
                    throw exception;
                }
            }
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQMessage", "writeString(String)");
        }

        /// <summary>
        /// Serializes obj with Java object serialization into the message via the shared proxy
        /// stream.
        /// </summary>
        [Throws(new string[] { "java.io.IOException" })]
        [LineNumberTable(new byte[] { 170, 91, 103, 218, 104, 173, 177, 167, 134, 103, 146 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeObject(object obj)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "writeObject(Object)", new object[1]
                {
          obj
                });
            if (this.proxyOutputStream == null)
                this.proxyOutputStream = new MQMessageOutputStream(this, this);
            // A new ObjectOutputStream writes a fresh stream header on each call, so each object
            // written this way needs its own ObjectInputStream when it is read back.
            ObjectOutputStream objectOutputStream = new ObjectOutputStream(proxyOutputStream);
            objectOutputStream.writeObject(obj);
            // Java's ObjectOutputStream.close flushes the serialized bytes and also closes the
            // underlying proxy stream. The proxyOutputStream field is not cleared, so later calls
            // reuse it.
            objectOutputStream.close();
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "writeObject(Object)");
        }

        /// <summary>
        /// Stores the value as given, with no range check.
        /// </summary>
        [LineNumberTable(new byte[] { 170, 196, 103, 187, 135 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setTotalMessageLength(int tMsgLength)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMessage", "setTotalMessageLength(int)", "setter", java.lang.Integer.valueOf(tMsgLength));
            this._totalMessageLength = tMsgLength;
        }

        /// <summary>
        /// Returns the stored propertyValidation value, tracing it when tracing is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 171, 191, 103, 191, 1 })]
        public virtual int getPropertyValidation()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQMessage", "getPropertyValidation()", "getter", java.lang.Integer.valueOf(this.propertyValidation));
            return this.propertyValidation;
        }

        /// <summary>
        /// Stores the value as given; no range or allowed-value check is made here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 171, 210, 103, 187, 103 })]
        public virtual void setPropertyValidation(int propertyValidation)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQMessage", "setPropertyValidation(int)", "setter", java.lang.Integer.valueOf(propertyValidation));
            this.propertyValidation = propertyValidation;
        }

        /// <summary>
        /// Does nothing but trace entry and exit in this class. Because it is virtual, an override
        /// can add work before a get.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.ibm.mq.MQException" })]
        [LineNumberTable(new byte[] { 172, 46, 103, 208, 103, 146 })]
        protected internal virtual void performProcessingBeforeGet()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "performProcessingBeforeGet()");
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQMessage", "performProcessingBeforeGet()");
        }

        [Throws(new string[] { "com.ibm.mq.MQException" })]
        [LineNumberTable(new byte[] { 153, 173, 66, 103, 191, 4, 137, 103, 146 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setBooleanProperty(string name, bool value)
        {
            // The bool is turned into 0 or 1 for local use and back into a bool for the trace and
            // the call, so the value passed on is unchanged.
            int num = value ? 1 : 0;
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "setBooleanProperty(String,boolean)", new object[2]
                {
           name,
           java.lang.Boolean.valueOf(num != 0)
                });
            // Delegates to the three-argument overload, passing null as the middle argument.
            this.setBooleanProperty(name, null, num != 0);
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQMessage", "setBooleanProperty(String,boolean)");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 183, 63, 103, 190, 137, 103, 146 })]
        [Throws(new string[] { "com.ibm.mq.MQException" })]
        public virtual void setBytesProperty(string name, byte[] value)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "setBytesProperty(String,byte [ ])", new object[2]
                {
           name,
           value
                });
            // Delegates to the three-argument overload with null as the middle argument. The array
            // reference is passed on as given.
            this.setBytesProperty(name, null, value);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "setBytesProperty(String,byte [ ])");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.ibm.mq.MQException" })]
        [LineNumberTable(new byte[] { 153, 151, 131, 103, 191, 4, 137, 103, 146 })]
        public virtual void setByteProperty(string name, byte value)
        {
            // The byte is widened to int and cast back, so the value is unchanged; for example 200
            // stays 200.
            int num = value;
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQMessage", "setByteProperty(String,byte)", new object[2]
                {
           name,
           java.lang.Byte.valueOf((byte) num)
                });
            // Delegates to the three-argument overload with null as the middle argument.
            this.setByteProperty(name, null, (byte)num);
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQMessage", "setByteProperty(String,byte)");
        }
    }
}
