/*
 * Holds the settings of a get-message-options structure in managed fields and moves them to and
 * from a byte buffer. The buffer layout comes in four cumulative versions of 72, 80, 100 and 112
 * bytes. The constructor sets defaults, the accessors store or return single fields, and getSize
 * or getRequiredBufferSize report how many bytes the current version needs. writeToBuffer writes
 * version, options, waitInterval, signal2, matchOptions, msgToken and messageHandle into their
 * slots and clears most other slots; readFromBuffer checks the four-character eye-catcher, takes
 * the version from the buffer and then fills only the fields that version carries. Both take a
 * swap flag for integer byte order and a codepage for character fields, and both return the offset
 * just past the structure.
 */
using System;
using System.Diagnostics;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi
{
    /// <summary>
    /// readFromBuffer and writeToBuffer cast env to JmqiSystemEnvironment to get its data
    /// converter, so the environment given to the constructor must be of that type by the time
    /// either method runs.
    /// </summary>
    public class MQGMO : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
    {
        /// <summary>
        /// Runs once when the class is first used, and records the sccsid string in the trace only
        /// if tracing is already on at that moment.
        /// </summary>
        static MQGMO()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.MQGMO", "static", "SCCS id", sccsid);
            }
        }

        /// <summary>
        /// Starts as a version 1 structure with options and waitInterval at 0, matchOptions 3, the
        /// three status fields at 32 and a zero-filled 16-byte token. returnedLength stays -1 until
        /// readFromBuffer fills it from a buffer of version 3 or later, or setReturnedLength is
        /// called.
        /// </summary>
        protected internal MQGMO(JmqiEnvironment env)
            : base(env)
        {
            this.version = 1;
            this.options = 0;
            this.waitInterval = 0;
            this.resolvedQName = null;
            this.matchOptions = 3;
            this.groupStatus = 32;
            this.segmentStatus = 32;
            this.segmentation = 32;
            // The token array is allocated once here; readFromBuffer and setMsgToken copy into it
            // and no method in this class replaces it, so its length stays 16.
            this.msgToken = new byte[SIZEOF_MSG_TOKEN];
            this.returnedLength = -1;
            this.messageHandle = 0L;
            this.signal2 = 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQGMO", "<init>(JmqiEnvironment)", new object[] { env });
            }
            global::java.util.Arrays.fill(this.msgToken, 0);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQGMO", "<init>(JmqiEnvironment)");
            }
        }

        public new static void DoNothing()
        {
        }

        /// <summary>
        /// Returns the stored options unchanged; with tracing on it also logs them in decimal, in
        /// hex and as the MQGMO_ flag names decoded from the bits, so 20 is logged as "20 (0x14) -
        /// " followed by the decoded names.
        /// </summary>
        public virtual int getOptions()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::System.String text = com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQGMO_.*");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "getOptions()", "getter", global::java.lang.String.format("%d (0x%x) - %s", new object[] { global::java.lang.Integer.valueOf(this.options), global::java.lang.Integer.valueOf(this.options), text }));
            }
            return this.options;
        }

        /// <summary>
        /// Stores the value as given, with no check against known flags; the trace line uses the
        /// same decimal, hex and decoded-names format as getOptions.
        /// </summary>
        public virtual void setOptions(int options)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::System.String text = com.ibm.mq.constants.MQConstants.decodeOptions(options, "MQGMO_.*");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "setOptions(int)", "setter", global::java.lang.String.format("%d (0x%x) - %s", new object[] { global::java.lang.Integer.valueOf(options), global::java.lang.Integer.valueOf(options), text }));
            }
            this.options = options;
        }

        /// <summary>
        /// The version decides the layout used by getRequiredBufferSize, writeToBuffer and
        /// readFromBuffer; readFromBuffer overwrites it with the version found in the buffer.
        /// </summary>
        public override int getVersion()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "getVersion()", "getter", global::java.lang.Integer.valueOf(this.version));
            }
            return this.version;
        }

        /// <summary>
        /// Unlike the other setters, this one traces entry and exit rather than a single data line;
        /// writeToBuffer clears the returned-length slot instead of writing this value.
        /// </summary>
        public virtual void setReturnedLength(int returnedLength)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQGMO", "setReturnedLength(int)", new object[] { global::java.lang.Integer.valueOf(returnedLength) });
            }
            this.returnedLength = returnedLength;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQGMO", "setReturnedLength(int)");
            }
        }

        /// <summary>
        /// No range check happens here; a version outside 1 to 4 is rejected only when getSize or
        /// getRequiredBufferSize runs. writeToBuffer given such a value uses its &gt;= checks, so 0
        /// writes only the 72-byte base and 5 writes all 112 bytes.
        /// </summary>
        public override void setVersion(int version)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "setVersion(int)", "setter", global::java.lang.Integer.valueOf(version));
            }
            this.version = version;
        }

        /// <summary>
        /// Returns the internal 16-byte array itself, so changes the caller makes to it show up in
        /// this structure and in the next writeToBuffer.
        /// </summary>
        public virtual byte[] getMsgToken()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "getMsgToken()", this.msgToken);
            }
            return this.msgToken;
        }

        /// <summary>
        /// matchOptions sits at offset 72 from version 2 onward; writeToBuffer writes it for
        /// version 2 or later, and readFromBuffer reads it back only when isGet is false.
        /// </summary>
        public virtual void setMatchOptions(int matchOptions)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "setMatchOptions(int)", "setter", global::java.lang.Integer.valueOf(matchOptions));
            }
            this.matchOptions = matchOptions;
        }

        /// <summary>
        /// Hands the argument, the token array and a length of 16 to JmqiTools.byteArrayCopy; the
        /// field keeps pointing at its own array, so the caller's array is never shared.
        /// </summary>
        public virtual void setMsgToken(byte[] msgToken)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "setMsgToken(byte [ ])", msgToken);
            }
            com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(msgToken, 0, this.msgToken, 0, SIZEOF_MSG_TOKEN);
        }

        public virtual int getWaitInterval()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "getWaitInterval()", "getter", global::java.lang.Integer.valueOf(this.waitInterval));
            }
            return this.waitInterval;
        }

        /// <summary>
        /// Stored as given; writeToBuffer writes it at offset 12, while readFromBuffer updates it
        /// only when isGet is false.
        /// </summary>
        public virtual void setWaitInterval(int waitInterval)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "setWaitInterval(int)", "setter", global::java.lang.Integer.valueOf(waitInterval));
            }
            this.waitInterval = waitInterval;
        }

        /// <summary>
        /// Only readFromBuffer fills this, from the 48-character field at offset 24; writeToBuffer
        /// clears that field rather than writing this value.
        /// </summary>
        public virtual global::System.String getResolvedQName()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "getResolvedQName()", "getter", this.resolvedQName);
            }
            return this.resolvedQName;
        }

        public virtual void setResolvedQName(global::System.String resolvedQName)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "setResolvedQName(String)", "setter", resolvedQName);
            }
            this.resolvedQName = resolvedQName;
        }

        public virtual int getMatchOptions()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "getMatchOptions()", "getter", global::java.lang.Integer.valueOf(this.matchOptions));
            }
            return this.matchOptions;
        }

        /// <summary>
        /// Group status, segment status and segmentation are single bytes at offsets 76, 77 and 78
        /// in a version 2 or later buffer. readFromBuffer converts each one to codepage 1208, and
        /// writeToBuffer clears those bytes instead of writing these fields.
        /// </summary>
        public virtual int getGroupStatus()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "getGroupStatus()", "getter", global::java.lang.Integer.valueOf(this.groupStatus));
            }
            return this.groupStatus;
        }

        public virtual void setGroupStatus(int groupStatus)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "setGroupStatus(int)", "setter", global::java.lang.Integer.valueOf(groupStatus));
            }
            this.groupStatus = groupStatus;
        }

        public virtual int getSegmentation()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "getSegmentation()", "getter", global::java.lang.Integer.valueOf(this.segmentation));
            }
            return this.segmentation;
        }

        public virtual void setSegmentation(int segmentation)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "setSegmentation(int)", "setter", global::java.lang.Integer.valueOf(segmentation));
            }
            this.segmentation = segmentation;
        }

        public virtual int getSegmentStatus()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "getSegmentStatus()", "getter", global::java.lang.Integer.valueOf(this.segmentStatus));
            }
            return this.segmentStatus;
        }

        public virtual void setSegmentStatus(int segmentStatus)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "setSegmentStatus(int)", "setter", global::java.lang.Integer.valueOf(segmentStatus));
            }
            this.segmentStatus = segmentStatus;
        }

        /// <summary>
        /// Holds -1 unless setReturnedLength was called or readFromBuffer read a version 3 or later
        /// buffer; in the second case it is the 4-byte value at offset 96.
        /// </summary>
        public virtual int getReturnedLength()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "getReturnedLength()", "getter", global::java.lang.Integer.valueOf(this.returnedLength));
            }
            return this.returnedLength;
        }

        /// <summary>
        /// The handle is a 64-bit value at offset 104 that exists only in the version 4 layout;
        /// both read and write apply the swap flag to its byte order.
        /// </summary>
        public virtual long getMessageHandle()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "getMessageHandle()", "getter", global::java.lang.Long.valueOf(this.messageHandle));
            }
            return this.messageHandle;
        }

        public virtual void setMessageHandle(long messageHandle)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "setMessageHandle(long)", "setter", global::java.lang.Long.valueOf(messageHandle));
            }
            this.messageHandle = messageHandle;
        }

        /// <summary>
        /// signal2 sits at offset 20 in every version, and it is written and read regardless of
        /// isGet.
        /// </summary>
        public virtual int getSignal2()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "getSignal2()", "getter", global::java.lang.Integer.valueOf(this.signal2));
            }
            return this.signal2;
        }

        public virtual void setSignal2(int signal2)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "setSignal2(int)", "setter", global::java.lang.Integer.valueOf(signal2));
            }
            this.signal2 = signal2;
        }

        /// <summary>
        /// 72 bytes: eye-catcher, version, options, waitInterval, a 4-byte slot and signal2 at 4
        /// bytes each, followed by the 48-byte queue name.
        /// </summary>
        public static int getSizeV1(int sizeofNativePointer)
        {
            return 72;
        }

        /// <summary>
        /// Adds matchOptions (4 bytes) and four single bytes, namely group status, segment status,
        /// segmentation and one reserved byte, giving 80.
        /// </summary>
        public static int getSizeV2(int sizeofNativePointer)
        {
            return getSizeV1(sizeofNativePointer) + 4 + 1 + 1 + 1 + 1;
        }

        /// <summary>
        /// Adds the 16-byte token and the 4-byte returned length, giving 100.
        /// </summary>
        public static int getSizeV3(int sizeofNativePointer)
        {
            return getSizeV2(sizeofNativePointer) + 16 + 4;
        }

        /// <summary>
        /// Adds 4 reserved bytes and the 8-byte handle, giving 112; the pointer size is passed
        /// down, but none of the four sizes depend on it.
        /// </summary>
        public static int getSizeV4(int sizeofNativePointer)
        {
            return getSizeV3(sizeofNativePointer) + 4 + 8;
        }

        /// <summary>
        /// Returns the size for versions 1 to 4; any other version, including 0 or a negative
        /// value, throws JmqiException with completion code 2 and reason 2186, the same reason
        /// readFromBuffer uses for a bad eye-catcher.
        /// </summary>
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        public static int getSize(JmqiEnvironment env, int version, int sizeofNativePointer)
        {
            if (version == 1) {
                return getSizeV1(sizeofNativePointer);
            }
            if (version == 2) {
                return getSizeV2(sizeofNativePointer);
            }
            if (version == 3) {
                return getSizeV3(sizeofNativePointer);
            }
            if (version == 4) {
                return getSizeV4(sizeofNativePointer);
            }
            throw new global::com.ibm.mq.jmqi.JmqiException(env, global::com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2186, null);
        }

        /// <summary>
        /// Sizes the buffer from the current version field, so it must be called after any
        /// setVersion; an unsupported version throws here, before any write.
        /// </summary>
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        public override int getRequiredBufferSize(int ptrSize, com.ibm.mq.jmqi.system.JmqiCodepage cp)
        {
            return getSize(this.env, this.version, ptrSize);
        }

        /// <summary>
        /// Reads with isGet false, so options, waitInterval and matchOptions are all taken from the
        /// buffer.
        /// </summary>
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        public override int readFromBuffer(byte[] buffer, int pos, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
        {
            return this.readFromBuffer(buffer, pos, false, ptrSize, swap, cp, tls);
        }

        /// <summary>
        /// Parses the structure at offset and returns the offset just past it; a version 4 buffer
        /// at offset 10 returns 122. When isGet is true, options, waitInterval and matchOptions are
        /// stepped over and keep their current values, and fields outside the version's blocks are
        /// left unchanged.
        /// </summary>
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        public virtual int readFromBuffer(byte[] buffer, int offset, bool isGet, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
        {
            int num = isGet ? 1 : 0;
            int num2 = swap ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQGMO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, global::java.lang.Integer.valueOf(offset), global::java.lang.Boolean.valueOf(num != 0), global::java.lang.Integer.valueOf(ptrSize), global::java.lang.Boolean.valueOf(num2 != 0), cp, tls });
            }
            global::System.String value = "GMO ";
            int num3 = offset;
            // The converter handles codepage conversion for character fields and byte order for
            // integers.
            com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)this.env).getDC();
            global::System.String text = dc.readMQField(buffer, num3, 4, cp, tls);
            // A buffer whose first four characters, read in codepage cp, are not "GMO " is
            // rejected before any field is changed.
            if (!global::java.lang.String.instancehelper_equals(text, value)) {
                JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2186, null);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.MQGMO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", ex);
                }
                throw ex;
            }
            num3 += 4;
            // From here on, the buffer's version drives the parse, not any value set earlier by
            // setVersion.
            this.version = dc.readI32(buffer, num3, num2 != 0);
            num3 += 4;
            // Both branches move the cursor by the same 16 bytes, ending at offset 24 from the
            // start, so the queue name is found in the same place either way.
            if (num != 0) {
                // Steps over options and waitInterval (8 bytes), then over the 4-byte slot before
                // signal2.
                num3 += 8;
                num3 += 4;
                this.signal2 = dc.readI32(buffer, num3, num2 != 0);
                num3 += 4;
            }
            else {
                this.options = dc.readI32(buffer, num3, num2 != 0);
                num3 += 4;
                this.waitInterval = dc.readI32(buffer, num3, num2 != 0);
                num3 += 4;
                // Steps over the 4-byte slot before signal2 without reading it.
                num3 += 4;
                this.signal2 = dc.readI32(buffer, num3, num2 != 0);
                num3 += 4;
            }
            // The queue name is read as 48 characters in codepage cp and is filled in for every
            // version.
            this.resolvedQName = dc.readMQField(buffer, num3, 48, cp, tls);
            num3 += 48;
            if (this.version >= 2) {
                // The matchOptions slot is always stepped over, whether or not it is stored, so
                // the status bytes stay at offset 76.
                if (num == 0) {
                    this.matchOptions = dc.readI32(buffer, num3, num2 != 0);
                }
                num3 += 4;
                // Each status byte is converted on its own from cp into the codepage with id 1208.
                // A byte that cannot be converted is logged when tracing is on and replaced by 32,
                // and parsing continues.
                com.ibm.mq.jmqi.system.JmqiCodepage jmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, 1208);
                try {
                    byte[] array = new byte[1];
                    dc.convertBytes(buffer, num3, cp, array, 0, jmqiCodepage, 1, tls);
                    // array[0] is an unsigned byte, so the stored value lies between 0 and 255.
                    this.groupStatus = array[0];
                }
                catch (JmqiException ex2) {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.MQGMO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", ex2, 1);
                        com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", new global::java.lang.StringBuilder().append("GroupStatus character ").append(buffer[num3]).append(" cannot be converted into 1208. Using default value").toString(), null);
                    }
                    this.groupStatus = 32;
                }
                num3++;
                try {
                    byte[] array = new byte[1];
                    dc.convertBytes(buffer, num3, cp, array, 0, jmqiCodepage, 1, tls);
                    this.segmentStatus = array[0];
                }
                catch (JmqiException ex4) {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.MQGMO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", ex4, 2);
                        com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", new global::java.lang.StringBuilder().append("SegmentStatus character ").append(buffer[num3]).append(" cannot be converted into 1208. Using default value").toString(), null);
                    }
                    this.segmentStatus = 32;
                }
                num3++;
                try {
                    byte[] array = new byte[1];
                    dc.convertBytes(buffer, num3, cp, array, 0, jmqiCodepage, 1, tls);
                    this.segmentation = array[0];
                }
                catch (JmqiException ex6) {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.MQGMO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", ex6, 3);
                        com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQGMO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", new global::java.lang.StringBuilder().append("Segmentation character ").append(buffer[num3]).append(" cannot be converted into 1208. Using default value").toString(), null);
                    }
                    this.segmentation = 32;
                }
                num3++;
                // Steps over the reserved byte, leaving the cursor at offset 80 from the start,
                // where the token begins.
                num3++;
            }
            if (this.version >= 3L) {
                // The token is copied as raw bytes, with no codepage conversion or byte swapping.
                global::java.lang.System.arraycopy(buffer, num3, this.msgToken, 0, 16);
                num3 += 16;
                this.returnedLength = dc.readI32(buffer, num3, num2 != 0);
                num3 += 4;
            }
            if (this.version >= 4L) {
                // Steps over 4 reserved bytes so that the 8-byte handle starts at offset 104.
                num3 += 4;
                this.messageHandle = dc.readI64(buffer, num3, num2 != 0);
                num3 += 8;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQGMO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", global::java.lang.Integer.valueOf(num3));
            }
            return num3;
        }

        /// <summary>
        /// Feeds the formatter name-value pairs for a readable dump, adding the decoded option
        /// names next to the raw options value.
        /// </summary>
        public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
        {
            fmt.add("version", this.version);
            fmt.add("options", this.options);
            global::System.String value = com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQGMO_.*");
            fmt.add("option flags", value);
            fmt.add("waitInterval", this.waitInterval);
            fmt.add("signal2", this.signal2);
            fmt.add("resolvedQName", this.resolvedQName);
            fmt.add("matchOptions", this.matchOptions);
            fmt.add("groupStatus", this.groupStatus);
            fmt.add("segmentStatus", this.segmentStatus);
            fmt.add("msgToken", this.msgToken);
            fmt.add("returnedLength", this.returnedLength);
            fmt.add("messageHandle", this.messageHandle);
        }

        /// <summary>
        /// Writes the layout for the current version at offset and returns the end offset, for
        /// example 80 for version 2 from offset 0. The buffer needs at least getRequiredBufferSize
        /// bytes past offset. There is no isGet choice here: options, waitInterval and, from
        /// version 2, matchOptions are always written.
        /// </summary>
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
        {
            int num2 = swap ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQGMO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, global::java.lang.Integer.valueOf(offset), global::java.lang.Integer.valueOf(ptrSize), global::java.lang.Boolean.valueOf(num2 != 0), cp, tls });
            }
            int num = offset;
            com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)this.env).getDC();
            // The eye-catcher is encoded in codepage cp, and readFromBuffer must be given a
            // matching codepage to recognise it.
            dc.writeMQField("GMO ", buffer, num, 4, cp, tls);
            num += 4;
            dc.writeI32(this.version, buffer, num, num2 != 0);
            num += 4;
            dc.writeI32(this.options, buffer, num, num2 != 0);
            num += 4;
            dc.writeI32(this.waitInterval, buffer, num, num2 != 0);
            num += 4;
            // Advances over the 4-byte slot before signal2 without writing to it.
            num += 4;
            dc.writeI32(this.signal2, buffer, num, num2 != 0);
            num += 4;
            // The 48-byte queue-name field is cleared through the converter rather than filled
            // from resolvedQName.
            dc.clear(buffer, num, 48);
            num += 48;
            if (this.version >= 2) {
                dc.writeI32(this.matchOptions, buffer, num, num2 != 0);
                num += 4;
                // Clears the four single-byte fields (group status, segment status, segmentation
                // and the reserved byte) in one step instead of writing the stored status values.
                dc.clear(buffer, num, 4);
                num += 4;
            }
            if (this.version >= 3L) {
                // Copies the token bytes as they are; the returned-length slot after them is
                // cleared, not filled from returnedLength.
                global::java.lang.System.arraycopy(this.msgToken, 0, buffer, num, 16);
                num += 16;
                dc.clear(buffer, num, 4);
                num += 4;
            }
            if (this.version >= 4L) {
                // Clears the 4 reserved bytes so that the handle lands at offset 104.
                dc.clear(buffer, num, 4);
                num += 4;
                dc.writeI64(this.messageHandle, buffer, num, num2 != 0);
                num += 8;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQGMO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", global::java.lang.Integer.valueOf(num));
            }
            return num;
        }

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQGMO.java";

        /// <summary>
        /// Byte widths of each slot in the layout, in buffer order; the size and buffer methods
        /// step by the same amounts, and only SIZEOF_MSG_TOKEN is referenced by name.
        /// </summary>
        private const int SIZEOF_STRUCID = 4;

        private const int SIZEOF_VERSION = 4;

        private const int SIZEOF_OPTIONS = 4;

        private const int SIZEOF_WAIT_INTERVAL = 4;

        private const int SIZEOF_SIGNAL_1 = 4;

        private const int SIZEOF_SIGNAL_2 = 4;

        private const int SIZEOF_RESOLVED_Q_NAME = 48;

        private const int SIZEOF_MATCH_OPTIONS = 4;

        private const int SIZEOF_GROUP_STATUS = 1;

        private const int SIZEOF_SEGMENT_STATUS = 1;

        private const int SIZEOF_SEGMENTATION = 1;

        private const int SIZEOF_RESERVED_1 = 1;

        private const int SIZEOF_MSG_TOKEN = 16;

        private const int SIZEOF_RETURNED_LENGTH = 4;

        private const int SIZEOF_RESERVED_2 = 4;

        private const int SIZEOF_MSGHANDLE = 8;

        /// <summary>
        /// Layout version, which getSize accepts only from 1 to 4; it starts at 1 and is replaced
        /// by readFromBuffer.
        /// </summary>
        private int version;

        private int options;

        private int waitInterval;

        private global::System.String resolvedQName;

        private int matchOptions;

        private int groupStatus;

        private int segmentStatus;

        private int segmentation;

        /// <summary>
        /// Always the 16-byte array made in the constructor; setMsgToken and readFromBuffer copy
        /// into it.
        /// </summary>
        private byte[] msgToken;

        private int returnedLength;

        private long messageHandle;

        private int signal2;
    }
}
