/*
 * Holds the fields of a message descriptor and converts them to and from a fixed-layout byte
 * buffer. The constructors fill in defaults, and the copy constructor then overlays a source's
 * values. Getters and setters change single fields, while writeToBuffer and readFromBuffer walk
 * one shared field order, advance a position by each field's SIZEOF constant and return the
 * position after the last field. Their flag arguments choose which field groups are written,
 * cleared or skipped, and a five-field tail is handled only when version is 2 or more. getSize
 * gives the length: 324 bytes for version 1 and 364 for version 2.
 */
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// Derives from AbstractMqiStructure and overrides its getVersion, setVersion,
	/// getRequiredBufferSize, the short writeToBuffer and readFromBuffer forms, and
	/// addFieldsToFormatter. The structure base code can therefore size, serialise and format a
	/// descriptor without knowing its fields.
	/// </summary>
	public class MQMD
        : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
	{
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
"(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted" +
" by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQM" +
"D.java";
        /// <summary>
        /// The SIZEOF constants are the byte widths of the fields in buffer order, starting with
        /// the 4-byte structure id that has no field of its own. getSizeV1 and getSizeV2 sum them,
        /// and the buffer methods add them to pos. Changing one width shifts every later field, so
        /// all three sets of code must change together.
        /// </summary>
        private const int SIZEOF_STRUCID = 4;

        private const int SIZEOF_VERSION = 4;

        private const int SIZEOF_REPORT = 4;

        private const int SIZEOF_MSG_TYPE = 4;

        private const int SIZEOF_EXPIRY = 4;

        private const int SIZEOF_FEEDBACK = 4;

        private const int SIZEOF_ENCODING = 4;

        private const int SIZEOF_CCSID = 4;

        /// <summary>
        /// Eight bytes is also the width that setFormat pads short strings to and that
        /// writeToBuffer and readFromBuffer pass for the format field.
        /// </summary>
        private const int SIZEOF_FORMAT = 8;

        private const int SIZEOF_PRIORITY = 4;

        private const int SIZEOF_PERSISTENCE = 4;

        /// <summary>
        /// Also used to allocate msgId in the constructors and as the length of every copy into or
        /// out of that array, so the array always holds exactly 24 bytes.
        /// </summary>
        private const int SIZEOF_MSGID = 24;

        private const int SIZEOF_CORRELID = 24;

        private const int SIZEOF_BACKOUT_COUNT = 4;

        private const int SIZEOF_REPLY_TO_Q = 48;

        private const int SIZEOF_REPLY_TO_Q_MGR = 48;

        private const int SIZEOF_USER_IDENTIFIER = 12;

        private const int SIZEOF_ACCOUNTING_TOKEN = 32;

        private const int SIZEOF_APPL_IDENTITY_DATA = 32;

        private const int SIZEOF_PUT_APPL_TYPE = 4;

        private const int SIZEOF_PUT_APPL_NAME = 28;

        private const int SIZEOF_PUT_DATE = 8;

        private const int SIZEOF_PUT_TIME = 8;

        private const int SIZEOF_APPL_ORIGIN_DATA = 4;

        private const int SIZEOF_GROUP_ID = 24;

        private const int SIZEOF_MSG_SEQ_NUMBER = 4;

        private const int SIZEOF_OFFSET = 4;

        private const int SIZEOF_MSG_FLAGS = 4;

        private const int SIZEOF_ORIGINAL_LENGTH = 4;

        /// <summary>
        /// Starts at 1. Only version 2 or more makes the buffer methods and conditionalCopy handle
        /// the groupId to originalLength tail, and getSize accepts only 1 or 2.
        /// </summary>
        private int version;

        private int report;

        private int msgType;

        private int expiry;

        private int feedback;

        private int encoding;

        private int codedCharSetId;

        /// <summary>
        /// setFormat keeps this at least 8 characters long. readFromBuffer, the copy constructor
        /// and conditionalCopy assign it directly without that padding.
        /// </summary>
        private string format;

        private int priority;

        private int persistence;

        /// <summary>
        /// msgId, correlId, accountingToken and groupId are each allocated once in the constructor.
        /// The setters and copies fill those same array objects and never replace them.
        /// </summary>
        private byte[] msgId;

        private byte[] correlId;

        private int backoutCount;

        private string replyToQ;

        private string replyToQMgr;

        private string userIdentifier;

        private byte[] accountingToken;

        private string applIdentityData;

        private int putApplType;

        private string putApplName;

        private string putDate;

        private string putTime;

        private string applOriginData;

        private byte[] groupId;

        private int msgSeqNumber;

        /// <summary>
        /// Exposed through getOffset and setOffset, not through accessors named after the field.
        /// </summary>
        private int physicalMsgOffset;

        private int msgFlags;

        private int originalLength;

        public virtual int getCodedCharSetId()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getCodedCharSetId()", "getter", codedCharSetId);
            }
            return codedCharSetId;
        }

        public virtual int getEncoding()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getEncoding()", "getter", encoding);
            }
            return encoding;
        }

        /// <summary>
        /// Returns the held array itself, not a copy. Writing into the returned array changes this
        /// descriptor's msgId directly.
        /// </summary>
        public virtual byte[] getMsgId()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "getMsgId()", msgId);
            }
            return msgId;
        }

        public virtual int getPersistence()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getPersistence()", "getter", persistence);
            }
            return persistence;
        }

        /// <summary>
        /// Normalises the format to a string of at least eight characters, so writeToBuffer always
        /// has a full-width value to write.
        /// </summary>
        public virtual void setFormat(string format)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQMD", "setFormat(String)", new object[] { format });
            }
            // A null format becomes eight spaces, the same value the constructors start with.
            if (format == null)
            {
                this.format = "        ";
            }
            else
            {
                // Strings shorter than eight characters go through JmqiTools.left with width 8,
                // for example "ABC" with width 8.
                if (format.Length < 8)
                {
                    this.format = com.ibm.mq.jmqi.@internal.JmqiTools.left(format, 8);
                }
                else
                {
                    // Strings of eight or more characters are stored unchanged. writeToBuffer
                    // passes width SIZEOF_FORMAT for this field.
                    this.format = format;
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQMD", "setFormat(String)");
            }
        }

        public virtual string getFormat()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQMD", "getFormat()");
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQMD", "getFormat()", format);
            }
            return format;
        }

        public virtual void setEncoding(int encoding)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setEncoding(int)", "setter", encoding);
            }
            this.encoding = encoding;
        }

        public virtual void setCodedCharSetId(int codedCharSetId)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setCodedCharSetId(int)", "setter", codedCharSetId);
            }
            this.codedCharSetId = codedCharSetId;
        }

        public virtual byte[] getCorrelId()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "getCorrelId()", correlId);
            }
            // Returns the held 24-byte array, so changes made by the caller affect this
            // descriptor.
            return correlId;
        }

        /// <summary>
        /// Fills the existing 24-byte msgId array instead of storing the caller's array. The field
        /// never changes which array it refers to.
        /// </summary>
        public virtual void setMsgId(byte[] msgId)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "setMsgId(byte [ ])", msgId);
            }
            // Exactly SIZEOF_MSGID bytes are requested from the start of the caller's array into
            // the start of the held one.
            com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(msgId, 0, this.msgId, 0, SIZEOF_MSGID);
        }

        public virtual void setCorrelId(byte[] correlId)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "setCorrelId(byte [ ])", correlId);
            }
            // Copies SIZEOF_CORRELID bytes into the held array, the same way setMsgId does. The
            // caller's array is not kept.
            com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(correlId, 0, this.correlId, 0, SIZEOF_CORRELID);
        }

        public virtual int getPutApplType()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getPutApplType()", "getter", putApplType);
            }
            return putApplType;
        }

        public virtual string getPutApplName()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getPutApplName()", "getter", putApplName);
            }
            return putApplName;
        }

        public virtual string getPutDate()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getPutDate()", "getter", putDate);
            }
            return putDate;
        }

        public virtual string getPutTime()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getPutTime()", "getter", putTime);
            }
            return putTime;
        }

        public virtual void setPersistence(int persistence)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setPersistence(int)", "setter", persistence);
            }
            this.persistence = persistence;
        }

        /// <summary>
        /// Creates a version-1 descriptor with default values. getRequiredBufferSize reports 324
        /// bytes until setVersion changes the version.
        /// </summary>
        protected internal MQMD(JmqiEnvironment env)
            : base(env)
        {
            {
                // Defaults are assigned before tracing so that the descriptor is fully set up even
                // when tracing is off.
                version = 1;
                report = 0;
                msgType = 8;
                expiry = -1;
                feedback = 0;
                encoding = 273;
                codedCharSetId = 0;
                format = "        ";
                priority = -1;
                persistence = 2;
                // The fixed-length byte arrays are created here and only here. Every setter and
                // copy depends on them already existing with their SIZEOF lengths.
                msgId = new byte[SIZEOF_MSGID];
                correlId = new byte[SIZEOF_CORRELID];
                backoutCount = 0;
                // String fields start as null and stay null until a setter, a copy or
                // readFromBuffer assigns them. writeToBuffer then passes whatever value they hold
                // to the DC write methods.
                replyToQ = null;
                replyToQMgr = null;
                userIdentifier = null;
                accountingToken = new byte[SIZEOF_ACCOUNTING_TOKEN];
                applIdentityData = null;
                putApplType = 0;
                putApplName = null;
                putDate = null;
                putTime = null;
                applOriginData = null;
                groupId = new byte[SIZEOF_GROUP_ID];
                msgSeqNumber = 1;
                physicalMsgOffset = 0;
                msgFlags = 0;
                originalLength = -1;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQMD", "<init>(JmqiEnvironment)", new object[] { env });
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQMD", "<init>(JmqiEnvironment)");
            }
        }

        /// <summary>
        /// Makes an independent copy of source. It first runs the same defaults as the one-argument
        /// constructor and then overwrites every field, version included.
        /// </summary>
        protected internal MQMD(JmqiEnvironment env, com.ibm.mq.jmqi.MQMD source)
            : base(env)
        {
            {
                // Setting defaults first gives this instance its own fresh arrays. The byte copies
                // below then fill those arrays instead of sharing the source's arrays.
                version = 1;
                report = 0;
                msgType = 8;
                expiry = -1;
                feedback = 0;
                encoding = 273;
                codedCharSetId = 0;
                format = "        ";
                priority = -1;
                persistence = 2;
                msgId = new byte[SIZEOF_MSGID];
                correlId = new byte[SIZEOF_CORRELID];
                backoutCount = 0;
                replyToQ = null;
                replyToQMgr = null;
                userIdentifier = null;
                accountingToken = new byte[SIZEOF_ACCOUNTING_TOKEN];
                applIdentityData = null;
                putApplType = 0;
                putApplName = null;
                putDate = null;
                putTime = null;
                applOriginData = null;
                groupId = new byte[SIZEOF_GROUP_ID];
                msgSeqNumber = 1;
                physicalMsgOffset = 0;
                msgFlags = 0;
                originalLength = -1;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQMD", "<init>(JmqiEnvironment,MQMD)", new object[] { env, source });
            }
            // Version is copied as well, so the copy has the same size and the same tail handling
            // as the source.
            this.version = source.version;
            this.report = source.report;
            this.msgType = source.msgType;
            this.expiry = source.expiry;
            this.feedback = source.feedback;
            this.encoding = source.encoding;
            this.codedCharSetId = source.codedCharSetId;
            this.format = source.format;
            this.priority = source.priority;
            this.persistence = source.persistence;
            // Copying into the newly allocated arrays means later changes to either descriptor's
            // ids or token do not show up in the other.
            com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(source.msgId, 0, this.msgId, 0, SIZEOF_MSGID);
            com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(source.correlId, 0, this.correlId, 0, SIZEOF_CORRELID);
            this.backoutCount = source.backoutCount;
            // String fields share references with source. This is harmless because C# strings
            // cannot be changed.
            this.replyToQ = source.replyToQ;
            this.replyToQMgr = source.replyToQMgr;
            this.userIdentifier = source.userIdentifier;
            com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(source.accountingToken, 0, this.accountingToken, 0, SIZEOF_ACCOUNTING_TOKEN);
            this.applIdentityData = source.applIdentityData;
            this.putApplType = source.putApplType;
            this.putApplName = source.putApplName;
            this.putDate = source.putDate;
            this.putTime = source.putTime;
            this.applOriginData = source.applOriginData;
            com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(source.groupId, 0, this.groupId, 0, SIZEOF_GROUP_ID);
            this.msgSeqNumber = source.msgSeqNumber;
            this.physicalMsgOffset = source.physicalMsgOffset;
            this.msgFlags = source.msgFlags;
            this.originalLength = source.originalLength;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQMD", "<init>(JmqiEnvironment,MQMD)");
            }
        }

        /// <summary>
        /// Copies the field values from source into an existing target but leaves target.version
        /// unchanged. The target's version decides whether the version-2 tail is copied.
        /// </summary>
        internal static void conditionalCopy(com.ibm.mq.jmqi.MQMD source, com.ibm.mq.jmqi.MQMD target)
        {
            // Version is not copied, so a version-1 target stays version 1 even if source is
            // version 2.
            target.report = source.report;
            target.msgType = source.msgType;
            target.expiry = source.expiry;
            target.feedback = source.feedback;
            target.encoding = source.encoding;
            target.codedCharSetId = source.codedCharSetId;
            target.format = source.format;
            target.priority = source.priority;
            target.persistence = source.persistence;
            // System.Array.Copy throws if a source array is null or shorter than the length given.
            // Each byte array must therefore hold at least its SIZEOF length, which the
            // constructors and setters keep.
            System.Array.Copy(source.msgId, 0, target.msgId, 0, SIZEOF_MSGID);
            System.Array.Copy(source.correlId, 0, target.correlId, 0, SIZEOF_CORRELID);
            target.backoutCount = source.backoutCount;
            target.replyToQ = source.replyToQ;
            target.replyToQMgr = source.replyToQMgr;
            target.userIdentifier = source.userIdentifier;
            System.Array.Copy(source.accountingToken, 0, target.accountingToken, 0, SIZEOF_ACCOUNTING_TOKEN);
            target.applIdentityData = source.applIdentityData;
            target.putApplType = source.putApplType;
            target.putApplName = source.putApplName;
            target.putDate = source.putDate;
            target.putTime = source.putTime;
            target.applOriginData = source.applOriginData;
            // Checks target.version, not source.version. A version-2 target copied from a
            // version-1 source receives that source's tail values, which keep their defaults
            // unless they were set.
            if (target.version >= 2)
            {
                System.Array.Copy(source.groupId, 0, target.groupId, 0, SIZEOF_GROUP_ID);
                target.msgSeqNumber = source.msgSeqNumber;
                target.physicalMsgOffset = source.physicalMsgOffset;
                target.msgFlags = source.msgFlags;
                target.originalLength = source.originalLength;
            }
        }

        /// <summary>
        /// Sums the widths of the structure id and every version-1 field: eight 4-byte fields (32),
        /// format 8, priority and persistence 8, two 24-byte ids, backoutCount 4, two 48-byte
        /// names, 12, two 32-byte fields, 4, 28, two 8-byte fields and 4. The total is 324.
        /// </summary>
        public static int getSizeV1(int sizeofNativePointer)
        {
            return SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_REPORT + SIZEOF_MSG_TYPE + SIZEOF_EXPIRY + SIZEOF_FEEDBACK + SIZEOF_ENCODING + SIZEOF_CCSID + SIZEOF_FORMAT + SIZEOF_PRIORITY + SIZEOF_PERSISTENCE + SIZEOF_MSGID + SIZEOF_CORRELID + SIZEOF_BACKOUT_COUNT + SIZEOF_REPLY_TO_Q + SIZEOF_REPLY_TO_Q_MGR + SIZEOF_USER_IDENTIFIER + SIZEOF_ACCOUNTING_TOKEN + SIZEOF_APPL_IDENTITY_DATA + SIZEOF_PUT_APPL_TYPE + SIZEOF_PUT_APPL_NAME + SIZEOF_PUT_DATE + SIZEOF_PUT_TIME + SIZEOF_APPL_ORIGIN_DATA;
        }

        /// <summary>
        /// Adds the five tail widths to the version-1 size: 24 + 4 + 4 + 4 + 4 = 40, so 324 + 40 =
        /// 364.
        /// </summary>
        public static int getSizeV2(int sizeofNativePointer)
        {
            return getSizeV1(sizeofNativePointer) + SIZEOF_GROUP_ID + SIZEOF_MSG_SEQ_NUMBER + SIZEOF_OFFSET + SIZEOF_MSG_FLAGS + SIZEOF_ORIGINAL_LENGTH;
        }

        /// <summary>
        /// Selects the size by version. Version 1 gives 324 and version 2 gives 364, and any other
        /// version, including 0 or 3, throws.
        /// </summary>
        public static int getSize(JmqiEnvironment env, int version, int sizeofNativePointer)
        {
            int @out;
            if (version == 1)
            {
                @out = getSizeV1(sizeofNativePointer);
            }
            else
            {
                if (version == 2)
                {
                    @out = getSizeV2(sizeofNativePointer);
                }
                else
                {
                    // An unsupported version fails with MQCC_FAILED and reason MQRC_MD_ERROR, the
                    // same reason readFromBuffer uses for a bad structure id.
                    JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_MD_ERROR, null);
                    throw ex;
                }
            }
            return @out;
        }

        /// <summary>
        /// Serialises the descriptor into buffer starting at offset and returns the position just
        /// past the last byte written. The buffer must already have room for getSize bytes from
        /// offset. isGet clears the groups that are marked on each branch, setId chooses whether
        /// the identity group is written or cleared, and setOrig does the same for the origin
        /// group. setId and setOrig only matter when isGet is false.
        /// </summary>
        public virtual int writeToBuffer(byte[] buffer, int offset, bool isGet, bool setId, bool setOrig, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
        {
            bool _isGet = (isGet) ? true : false;
            bool _setId = (setId) ? true : false;
            bool _setOrig = (setOrig) ? true : false;
            bool _swap = (swap) ? true : false;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQMD", "writeToBuffer(byte [ ],int,boolean,boolean,boolean,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, offset, _isGet, _setId, _setOrig, ptrSize, _swap, cp, tls });
            }
            // The data-conversion helper comes from the environment, which must be a
            // JmqiSystemEnvironment; otherwise the cast throws InvalidCastException before
            // anything is written.
            com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).getDC();
            int pos = offset;
            // Write the structure id.
            dc.writeMQField("MD  ", buffer, pos, SIZEOF_STRUCID, cp, tls);
            pos += SIZEOF_STRUCID;
            // Version is always written, even for a get, because the reader uses it to decide
            // whether the tail is present.
            dc.writeI32(version, buffer, pos, _swap);
            pos += 4;
            // On a get, the fields below are cleared instead of written.
            if (_isGet)
            {
                // The 16 cleared bytes span report, msgType, expiry and feedback (4 each), so pos
                // lands on encoding just as it does in the else branch.
                dc.clear(buffer, pos, 16);
                pos += 16;
            }
            else
            {
                dc.writeI32(report, buffer, pos, _swap);
                pos += 4;
                dc.writeI32(msgType, buffer, pos, _swap);
                pos += 4;
                dc.writeI32(expiry, buffer, pos, _swap);
                pos += 4;
                dc.writeI32(feedback, buffer, pos, _swap);
                pos += 4;
            }
            // Encoding and coded character set id are written in both modes. Unlike the groups
            // around them, they are never cleared.
            dc.writeI32(encoding, buffer, pos, _swap);
            pos += 4;
            dc.writeI32(codedCharSetId, buffer, pos, _swap);
            pos += 4;
            if (_isGet)
            {
                // These 16 bytes are format (8), priority (4) and persistence (4), so the next
                // step starts at msgId in both branches.
                dc.clear(buffer, pos, 16);
                pos += 16;
            }
            else
            {
                // Format is written as a text field 8 wide using cp and tls. Integer fields use
                // writeI32 with the swap flag instead.
                dc.writeMQField(format, buffer, pos, SIZEOF_FORMAT, cp, tls);
                pos += 8;
                dc.writeI32(priority, buffer, pos, _swap);
                pos += 4;
                dc.writeI32(persistence, buffer, pos, _swap);
                pos += 4;
            }
            // msgId and correlId are copied as raw bytes in every mode, with no code page
            // conversion and no byte swapping.
            System.Array.Copy(msgId, 0, buffer, pos, SIZEOF_MSGID);
            pos += SIZEOF_MSGID;
            System.Array.Copy(correlId, 0, buffer, pos, SIZEOF_CORRELID);
            pos += SIZEOF_CORRELID;
            if (_isGet)
            {
                // The clear covers 4 + 48 + 48 + 12 + 32 + 32 + 4 + 28 + 8 + 8 + 4 = 228 bytes,
                // everything from backoutCount through applOriginData.
                int size = SIZEOF_BACKOUT_COUNT + SIZEOF_REPLY_TO_Q + SIZEOF_REPLY_TO_Q_MGR + SIZEOF_USER_IDENTIFIER + SIZEOF_ACCOUNTING_TOKEN + SIZEOF_APPL_IDENTITY_DATA + SIZEOF_PUT_APPL_TYPE + SIZEOF_PUT_APPL_NAME + SIZEOF_PUT_DATE + SIZEOF_PUT_TIME + SIZEOF_APPL_ORIGIN_DATA;
                dc.clear(buffer, pos, size);
                pos += size;
            }
            else
            {
                dc.writeI32(backoutCount, buffer, pos, _swap);
                pos += 4;
                dc.writeMQField(replyToQ, buffer, pos, SIZEOF_REPLY_TO_Q, cp, tls);
                pos += SIZEOF_REPLY_TO_Q;
                dc.writeMQField(replyToQMgr, buffer, pos, SIZEOF_REPLY_TO_Q_MGR, cp, tls);
                pos += SIZEOF_REPLY_TO_Q_MGR;
                // With setId set, the user identifier, accounting token and identity data are
                // written. Otherwise their 76 bytes are zeroed by the else branch.
                if (_setId)
                {
                    dc.writeMQField(userIdentifier, buffer, pos, SIZEOF_USER_IDENTIFIER, cp, tls);
                    pos += SIZEOF_USER_IDENTIFIER;
                    System.Array.Copy(accountingToken, 0, buffer, pos, SIZEOF_ACCOUNTING_TOKEN);
                    pos += SIZEOF_ACCOUNTING_TOKEN;
                    // applIdentityData goes through writeField, not writeMQField, and
                    // readFromBuffer mirrors this with readField. The two must stay paired.
                    dc.writeField(applIdentityData, buffer, pos, SIZEOF_APPL_IDENTITY_DATA, cp, tls);
                    pos += SIZEOF_APPL_IDENTITY_DATA;
                }
                else
                {
                    // If we're not setting back the ids, clear that bit of the structure.
                    int size = SIZEOF_USER_IDENTIFIER + SIZEOF_ACCOUNTING_TOKEN + SIZEOF_APPL_IDENTITY_DATA;
                    // The cleared span is 12 + 32 + 32 = 76 bytes, so pos still reaches
                    // putApplType at the same offset as when the ids are written.
                    dc.clear(buffer, pos, size);
                    pos += size;
                }
                // With setOrig set, the five origin fields are written. Otherwise their 52 bytes
                // are zeroed.
                if (_setOrig)
                {
                    dc.writeI32(putApplType, buffer, pos, _swap);
                    pos += 4;
                    // putApplName also uses writeField, matching readField in readFromBuffer.
                    dc.writeField(putApplName, buffer, pos, SIZEOF_PUT_APPL_NAME, cp, tls);
                    pos += SIZEOF_PUT_APPL_NAME;
                    dc.writeMQField(putDate, buffer, pos, SIZEOF_PUT_DATE, cp, tls);
                    pos += SIZEOF_PUT_DATE;
                    dc.writeMQField(putTime, buffer, pos, SIZEOF_PUT_TIME, cp, tls);
                    pos += SIZEOF_PUT_TIME;
                    dc.writeMQField(applOriginData, buffer, pos, SIZEOF_APPL_ORIGIN_DATA, cp, tls);
                    // Advancing by 4 equals SIZEOF_APPL_ORIGIN_DATA, so the running position stays
                    // aligned with the layout.
                    pos += 4;
                }
                else
                {
                    // If we're not setting back the PA, clear that bit of the structure.
                    int size = SIZEOF_PUT_APPL_TYPE + SIZEOF_PUT_APPL_NAME + SIZEOF_PUT_DATE + SIZEOF_PUT_TIME + SIZEOF_APPL_ORIGIN_DATA;
                    // The cleared span is 4 + 28 + 8 + 8 + 4 = 52 bytes.
                    dc.clear(buffer, pos, size);
                    pos += size;
                }
            }
            // The tail is written for any version of 2 or more. For version 1 the method stops at
            // 324 bytes past offset.
            if (version >= 2)
            {
                // groupId, msgSeqNumber and the offset are written even for a get. Only msgFlags
                // and originalLength are cleared in that mode.
                System.Array.Copy(groupId, 0, buffer, pos, SIZEOF_GROUP_ID);
                pos += SIZEOF_GROUP_ID;
                dc.writeI32(msgSeqNumber, buffer, pos, _swap);
                pos += 4;
                dc.writeI32(physicalMsgOffset, buffer, pos, _swap);
                pos += 4;
                if (_isGet)
                {
                    // The cleared span is 4 + 4 = 8 bytes, the last two tail fields.
                    int size = SIZEOF_MSG_FLAGS + SIZEOF_ORIGINAL_LENGTH;
                    dc.clear(buffer, pos, size);
                    pos += size;
                }
                else
                {
                    dc.writeI32(msgFlags, buffer, pos, _swap);
                    pos += 4;
                    dc.writeI32(originalLength, buffer, pos, _swap);
                    pos += 4;
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQMD", "writeToBuffer(byte [ ],int,boolean,boolean,boolean,int,boolean,JmqiCodepage,JmqiTls)", pos);
            }
            // Returns offset plus the structure length. For example, version 2 written at offset
            // 100 returns 464, and version 1 written at offset 0 returns 324.
            return pos;
        }

        /// <summary>
        /// Fills this descriptor from buffer starting at offset and returns the position after the
        /// structure. isPut skips the two header groups instead of reading them, while setId and
        /// setOrig skip the identity and origin groups. Skipped groups keep their current values in
        /// this object.
        /// </summary>
        public virtual int readFromBuffer(byte[] buffer, int offset, bool isPut, bool setId, bool setOrig, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
        {
            bool _isPut = (isPut) ? true : false;
            bool _setId = (setId) ? true : false;
            bool _setOrig = (setOrig) ? true : false;
            bool _swap = (swap) ? true : false;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQMD", "readFromBuffer(byte [ ],int,boolean,boolean,boolean,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, offset, _isPut, _setId, _setOrig, ptrSize, _swap, cp, tls });
            }
            com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).getDC();
            int pos = offset;
            {
                // The 4-byte structure id must read back as the same text that writeToBuffer
                // writes. Any mismatch throws MQRC_MD_ERROR before any field of this object is
                // changed.
                string id = dc.readMQField(buffer, pos, SIZEOF_STRUCID, cp, tls);
                if (!id.Equals("MD  "))
                {
                    JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_MD_ERROR, null);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.MQMD", "readFromBuffer(byte [ ],int,boolean,boolean,boolean,int,boolean,JmqiCodepage,JmqiTls)", ex);
                    }
                    throw ex;
                }
            }
            pos += SIZEOF_STRUCID;
            if (_isPut)
            {
                // Skips 44 bytes, version through persistence. Version is not read, so the tail
                // check below uses the version this object already holds.
                pos += SIZEOF_VERSION + SIZEOF_REPORT + SIZEOF_MSG_TYPE + SIZEOF_EXPIRY + SIZEOF_FEEDBACK + SIZEOF_ENCODING + SIZEOF_CCSID + SIZEOF_FORMAT + SIZEOF_PRIORITY + SIZEOF_PERSISTENCE;
            }
            else
            {
                // Version is read first among the fields because it later decides whether the
                // 40-byte tail is read.
                version = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_VERSION;
                report = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_REPORT;
                msgType = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_MSG_TYPE;
                expiry = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_EXPIRY;
                feedback = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_FEEDBACK;
                encoding = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_ENCODING;
                codedCharSetId = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_CCSID;
                format = dc.readMQField(buffer, pos, SIZEOF_FORMAT, cp, tls);
                pos += SIZEOF_FORMAT;
                priority = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_PRIORITY;
                persistence = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_PERSISTENCE;
            }
            // msgId and correlId are always copied from the buffer as raw bytes into the held
            // arrays. The buffer must hold SIZEOF_MSGID + SIZEOF_CORRELID bytes at this point.
            System.Array.Copy(buffer, pos, msgId, 0, SIZEOF_MSGID);
            pos += SIZEOF_MSGID;
            System.Array.Copy(buffer, pos, correlId, 0, SIZEOF_CORRELID);
            pos += SIZEOF_CORRELID;
            if (_isPut)
            {
                // Skips backoutCount and both reply names, 4 + 48 + 48 = 100 bytes.
                pos += SIZEOF_BACKOUT_COUNT + SIZEOF_REPLY_TO_Q + SIZEOF_REPLY_TO_Q_MGR;
            }
            else
            {
                backoutCount = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_BACKOUT_COUNT;
                replyToQ = dc.readMQField(buffer, pos, SIZEOF_REPLY_TO_Q, cp, tls);
                pos += SIZEOF_REPLY_TO_Q;
                replyToQMgr = dc.readMQField(buffer, pos, SIZEOF_REPLY_TO_Q_MGR, cp, tls);
                pos += SIZEOF_REPLY_TO_Q_MGR;
            }
            if (_setId)
            {
                // If the ids were set by the caller, just skip this part of the structure.
                pos += SIZEOF_USER_IDENTIFIER + SIZEOF_ACCOUNTING_TOKEN + SIZEOF_APPL_IDENTITY_DATA;
            }
            else
            {
                userIdentifier = dc.readMQField(buffer, pos, SIZEOF_USER_IDENTIFIER, cp, tls);
                pos += SIZEOF_USER_IDENTIFIER;
                System.Array.Copy(buffer, pos, accountingToken, 0, SIZEOF_ACCOUNTING_TOKEN);
                pos += SIZEOF_ACCOUNTING_TOKEN;
                // Uses readField to mirror writeField in writeToBuffer for this field.
                applIdentityData = dc.readField(buffer, pos, SIZEOF_APPL_IDENTITY_DATA, cp, tls);
                pos += SIZEOF_APPL_IDENTITY_DATA;
            }
            if (_setOrig)
            {
                // If the PA was set by the caller, just skip this part of the structure.
                pos += SIZEOF_PUT_APPL_TYPE + SIZEOF_PUT_APPL_NAME + SIZEOF_PUT_DATE + SIZEOF_PUT_TIME + SIZEOF_APPL_ORIGIN_DATA;
            }
            else
            {
                putApplType = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_PUT_APPL_TYPE;
                // putApplName is read with readField, matching writeField on the write side.
                putApplName = dc.readField(buffer, pos, SIZEOF_PUT_APPL_NAME, cp, tls);
                pos += SIZEOF_PUT_APPL_NAME;
                putDate = dc.readMQField(buffer, pos, SIZEOF_PUT_DATE, cp, tls);
                pos += SIZEOF_PUT_DATE;
                putTime = dc.readMQField(buffer, pos, SIZEOF_PUT_TIME, cp, tls);
                pos += SIZEOF_PUT_TIME;
                applOriginData = dc.readMQField(buffer, pos, SIZEOF_APPL_ORIGIN_DATA, cp, tls);
                pos += SIZEOF_APPL_ORIGIN_DATA;
            }
            // Reads groupId, msgSeqNumber, offset, msgFlags and originalLength only when the
            // current version is 2 or more. Otherwise they keep their values and pos stops after
            // applOriginData.
            if (version >= 2)
            {
                System.Array.Copy(buffer, pos, groupId, 0, SIZEOF_GROUP_ID);
                pos += SIZEOF_GROUP_ID;
                msgSeqNumber = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_MSG_SEQ_NUMBER;
                physicalMsgOffset = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_OFFSET;
                msgFlags = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_MSG_FLAGS;
                originalLength = dc.readI32(buffer, pos, _swap);
                pos += SIZEOF_ORIGINAL_LENGTH;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQMD", "readFromBuffer(byte [ ],int,boolean,boolean,boolean,int,boolean,JmqiCodepage,JmqiTls)", pos);
            }
            // With no skips, a version-1 read at offset 0 returns 324 and a version-2 read returns
            // 364. Skipping moves pos forward by the same amounts, so the result matches a full
            // read.
            return pos;
        }

        /// <returns> Returns the accountingToken.
        ///  </returns>
        public virtual byte[] getAccountingToken()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "getAccountingToken()", accountingToken);
            }
            // Returns the held 32-byte array, not a copy.
            return accountingToken;
        }

        /// <param name="accountingToken">The accountingToken to set.
        ///  </param>
        public virtual void setAccountingToken(byte[] accountingToken)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "setAccountingToken(byte [ ])", accountingToken);
            }
            // Copies SIZEOF_ACCOUNTING_TOKEN bytes into the existing array, so the field keeps the
            // array created in the constructor.
            com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(accountingToken, 0, this.accountingToken, 0, SIZEOF_ACCOUNTING_TOKEN);
        }

        /// <returns> Returns the applIdentityData.
        ///  </returns>
        public virtual string getApplIdentityData()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getApplIdentityData()", "getter", applIdentityData);
            }
            return applIdentityData;
        }

        /// <param name="applIdentityData">The applIdentityData to set.
        ///  </param>
        public virtual void setApplIdentityData(string applIdentityData)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setApplIdentityData(String)", "setter", applIdentityData);
            }
            // Stored as given. The 32-byte width is applied only when writeToBuffer writes the
            // field.
            this.applIdentityData = applIdentityData;
        }

        /// <returns> Returns the applOriginData.
        ///  </returns>
        public virtual string getApplOriginData()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getApplOriginData()", "getter", applOriginData);
            }
            return applOriginData;
        }

        /// <param name="applOriginData">The applOriginData to set.
        ///  </param>
        public virtual void setApplOriginData(string applOriginData)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setApplOriginData(String)", "setter", applOriginData);
            }
            // Stored as given. The 4-byte width is applied only when the field is written to a
            // buffer.
            this.applOriginData = applOriginData;
        }

        /// <returns> Returns the backoutCount.
        ///  </returns>
        public virtual int getBackoutCount()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getBackoutCount()", "getter", backoutCount);
            }
            return backoutCount;
        }

        /// <param name="backoutCount">The backoutCount to set.
        ///  </param>
        public virtual void setBackoutCount(int backoutCount)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setBackoutCount(int)", "setter", backoutCount);
            }
            this.backoutCount = backoutCount;
        }

        /// <returns> Returns the expiry.
        ///  </returns>
        public virtual int getExpiry()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getExpiry()", "getter", expiry);
            }
            return expiry;
        }

        /// <param name="expiry">The expiry to set.
        ///  </param>
        public virtual void setExpiry(int expiry)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setExpiry(int)", "setter", expiry);
            }
            this.expiry = expiry;
        }

        /// <returns> Returns the feedback.
        ///  </returns>
        public virtual int getFeedback()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getFeedback()", "getter", feedback);
            }
            return feedback;
        }

        /// <param name="feedback">The feedback to set.
        ///  </param>
        public virtual void setFeedback(int feedback)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setFeedback(int)", "setter", feedback);
            }
            this.feedback = feedback;
        }

        /// <returns> Returns the groupId.
        ///  </returns>
        public virtual byte[] getGroupId()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "getGroupId()", groupId);
            }
            // Returns the held 24-byte array, which is used only by version-2 buffer handling.
            return groupId;
        }

        /// <param name="groupId">The groupId to set.
        ///  </param>
        public virtual void setGroupId(byte[] groupId)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "setGroupId(byte [ ])", groupId);
            }
            // Copies SIZEOF_GROUP_ID bytes into the existing groupId array.
            com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(groupId, 0, this.groupId, 0, SIZEOF_GROUP_ID);
        }

        /// <returns> Returns the msgFlags.
        ///  </returns>
        public virtual int getMsgFlags()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getMsgFlags()", "getter", msgFlags);
            }
            return msgFlags;
        }

        /// <param name="msgFlags">The msgFlags to set.
        ///  </param>
        public virtual void setMsgFlags(int msgFlags)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setMsgFlags(int)", "setter", msgFlags);
            }
            // msgFlags is written only for version 2 or more and only when writeToBuffer is not
            // clearing for a get.
            this.msgFlags = msgFlags;
        }

        /// <returns> Returns the msgSeqNumber.
        ///  </returns>
        public virtual int getMsgSeqNumber()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getMsgSeqNumber()", "getter", msgSeqNumber);
            }
            return msgSeqNumber;
        }

        /// <param name="msgSeqNumber">The msgSeqNumber to set.
        ///  </param>
        public virtual void setMsgSeqNumber(int msgSeqNumber)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setMsgSeqNumber(int)", "setter", msgSeqNumber);
            }
            this.msgSeqNumber = msgSeqNumber;
        }

        /// <returns> Returns the msgType.
        ///  </returns>
        public virtual int getMsgType()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getMsgType()", "getter", msgType);
            }
            return msgType;
        }

        /// <param name="msgType">The msgType to set.
        ///  </param>
        public virtual void setMsgType(int msgType)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setMsgType(int)", "setter", msgType);
            }
            this.msgType = msgType;
        }

        /// <returns> Returns the offset.
        ///  </returns>
        public virtual int getOffset()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getOffset()", "getter", physicalMsgOffset);
            }
            // Returns physicalMsgOffset. This value and the buffer-position offset arguments of
            // the buffer methods are unrelated.
            return physicalMsgOffset;
        }

        /// <param name="physicalMsgOffset">The offset to set.
        ///  </param>
        public virtual void setOffset(int physicalMsgOffset)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setOffset(int)", "setter", physicalMsgOffset);
            }
            this.physicalMsgOffset = physicalMsgOffset;
        }

        /// <returns> Returns the originalLength.
        ///  </returns>
        public virtual int getOriginalLength()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getOriginalLength()", "getter", originalLength);
            }
            return originalLength;
        }

        /// <param name="originalLength">The originalLength to set.
        ///  </param>
        public virtual void setOriginalLength(int originalLength)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setOriginalLength(int)", "setter", originalLength);
            }
            // Written only for version 2 or more, and cleared instead when writeToBuffer runs with
            // isGet set.
            this.originalLength = originalLength;
        }

        /// <returns> Returns the priority.
        ///  </returns>
        public virtual int getPriority()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getPriority()", "getter", priority);
            }
            return priority;
        }

        /// <param name="priority">The priority to set.
        ///  </param>
        public virtual void setPriority(int priority)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setPriority(int)", "setter", priority);
            }
            this.priority = priority;
        }

        /// <param name="putApplName">The putApplName to set.
        ///  </param>
        public virtual void setPutApplName(string putApplName)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setPutApplName(String)", "setter", putApplName);
            }
            this.putApplName = putApplName;
        }

        /// <param name="putApplType">The putApplType to set.
        ///  </param>
        public virtual void setPutApplType(int putApplType)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setPutApplType(int)", "setter", putApplType);
            }
            this.putApplType = putApplType;
        }

        /// <param name="putDate">The putDate to set.
        ///  </param>
        public virtual void setPutDate(string putDate)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setPutDate(String)", "setter", putDate);
            }
            // Stored exactly as given. setPutDateAndTime overwrites both putDate and putTime.
            this.putDate = putDate;
        }

        /// <param name="putTime">The putTime to set.
        ///  </param>
        public virtual void setPutTime(string putTime)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setPutTime(String)", "setter", putTime);
            }
            this.putTime = putTime;
        }

        /// <summary>
        /// Builds putDate and putTime from numeric parts. Each part goes through JmqiTools.fix with
        /// the width shown and is appended in order, so the date is year then month then day, and
        /// the time is hour, minute, second and millis.
        /// </summary>
        public virtual void setPutDateAndTime(int year, int month, int day, int hour, int minute, int second, int millis)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQMD", "setPutDateAndTime(int,int,int,int,int,int,int)", new object[] { year, month, day, hour, minute, second, millis });
            }
            // The year is passed with width 4 and the month and day with width 2 each. The joined
            // result becomes putDate.
            java.lang.StringBuffer buff = new java.lang.StringBuffer();
            buff.append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(year, 4));
            buff.append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(month, 2));
            buff.append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(day, 2));
            putDate = buff.toString();
            // A fresh StringBuffer is used so the time string does not include the date parts.
            buff = new java.lang.StringBuffer();
            buff.append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(hour, 2));
            buff.append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(minute, 2));
            buff.append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(second, 2));
            buff.append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(millis, 2));
            // Both fields are replaced on every call, and any earlier setPutDate or setPutTime
            // values are lost.
            putTime = buff.toString();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQMD", "setPutDateAndTime(int,int,int,int,int,int,int)");
            }
        }

        /// <returns> Returns the replyToQ.
        ///  </returns>
        public virtual string getReplyToQ()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getReplyToQ()", "getter", replyToQ);
            }
            return replyToQ;
        }

        /// <param name="replyToQ">The replyToQ to set.
        ///  </param>
        public virtual void setReplyToQ(string replyToQ)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setReplyToQ(String)", "setter", replyToQ);
            }
            this.replyToQ = replyToQ;
        }

        /// <returns> Returns the replyToQMgr.
        ///  </returns>
        public virtual string getReplyToQMgr()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getReplyToQMgr()", "getter", replyToQMgr);
            }
            return replyToQMgr;
        }

        /// <param name="replyToQmgr">The replyToQmgr to set.
        ///  </param>
        public virtual void setReplyToQMgr(string replyToQmgr)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setReplyToQMgr(String)", "setter", replyToQmgr);
            }
            this.replyToQMgr = replyToQmgr;
        }

        /// <returns> Returns the report.
        ///  </returns>
        public virtual int getReport()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getReport()", "getter", report);
            }
            return report;
        }

        /// <param name="report">The report to set.
        ///  </param>
        public virtual void setReport(int report)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setReport(int)", "setter", report);
            }
            this.report = report;
        }

        /// <returns> Returns the userIdentifier.
        ///  </returns>
        public virtual string getUserIdentifier()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getUserIdentifier()", "getter", userIdentifier);
            }
            return userIdentifier;
        }

        /// <param name="userIdentifier">The userIdentifier to set.
        ///  </param>
        public virtual void setUserIdentifier(string userIdentifier)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setUserIdentifier(String)", "setter", userIdentifier);
            }
            // Stored as given. writeToBuffer writes it 12 wide, and only when setId is true and
            // isGet is false.
            this.userIdentifier = userIdentifier;
        }

        /// <returns> Returns the version.
        ///  </returns>
        public override int getVersion()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "getVersion()", "getter", version);
            }
            return version;
        }

        /// <param name="version">The version to set.
        ///  </param>
        public override void setVersion(int version)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQMD", "setVersion(int)", "setter", version);
            }
            // Changing the version changes getRequiredBufferSize, and a value other than 1 or 2
            // makes it throw. The version also decides whether the buffer methods process the
            // tail.
            this.version = version;
        }

        public override int getRequiredBufferSize(int ptrSize, com.ibm.mq.jmqi.system.JmqiCodepage cp)
        {
            // Uses the current version, so the size always matches what the short writeToBuffer
            // writes for version 1 or 2.
            return getSize(env, version, ptrSize);
        }

        public override int writeToBuffer(byte[] buffer, int pos, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
        {
            bool swapStructure = (swap) ? true : false;
            // Uses isGet false, setId true and setOrig true, so every field is written in full and
            // nothing is cleared.
            return writeToBuffer(buffer, pos, false, true, true, ptrSize, swapStructure, cp, tls);
        }

        public override int readFromBuffer(byte[] buffer, int pos, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
        {
            bool swapStructure = (swap) ? true : false;
            // Uses isPut false, setId false and setOrig false, so every field, version included,
            // is read from the buffer and nothing is skipped.
            return readFromBuffer(buffer, pos, false, false, false, ptrSize, swapStructure, cp, tls);
        }

        /// <summary>
        /// Adds all 28 fields in buffer order, including the version-2 tail, whatever the current
        /// version is.
        /// </summary>
        public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
        {
            fmt.add("version", version);
            fmt.add("report", report);
            fmt.add("msgType", msgType);
            fmt.add("expiry", expiry);
            fmt.add("feedback", feedback);
            fmt.add("encoding", encoding);
            fmt.add("codedCharSetId", codedCharSetId);
            fmt.add("format", format);
            fmt.add("priority", priority);
            fmt.add("persistence", persistence);
            fmt.add("msgId", msgId);
            fmt.add("correlId", correlId);
            fmt.add("backoutCount", backoutCount);
            fmt.add("replyToQ", replyToQ);
            fmt.add("replyToQMgr", replyToQMgr);
            fmt.add("userIdentifier", userIdentifier);
            fmt.add("accountingToken", accountingToken);
            fmt.add("applIdentityData", applIdentityData);
            fmt.add("putApplType", putApplType);
            fmt.add("putApplName", putApplName);
            fmt.add("putDate", putDate);
            fmt.add("putTime", putTime);
            fmt.add("applOriginData", applOriginData);
            fmt.add("groupId", groupId);
            fmt.add("msgSeqNumber", msgSeqNumber);
            fmt.add("physicalMsgOffset", physicalMsgOffset);
            fmt.add("msgFlags", msgFlags);
            fmt.add("originalLength", originalLength);
        }

        /// <summary>
        /// Runs once when the type is first used. It logs sccsid only if tracing is on at that
        /// moment.
        /// </summary>
        static MQMD()
        {
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.MQMD", "static", "SCCS id", sccsid);
                }
            }
        }
	}
}
