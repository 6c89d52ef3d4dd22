/*
 * Two classes model a fixed 12-byte version-1 structure: a 4-character eyecatcher ("DMHO" or
 * "DMPO"), then a 32-bit version, then a 32-bit options word. Each class writes that structure
 * into a byte buffer, or checks one found there, through the data-conversion helper taken from the
 * environment. getRequiredBufferSize gives the byte count that writeToBuffer advances by, and
 * sizing throws for any version other than 1. readFromBuffer checks the eyecatcher and steps over
 * the remaining fields. The two classes share the same logic and differ only in eyecatcher, the
 * option-name pattern used for decoding, and the reason code they throw (2462 versus 2481).
 */
using com.ibm.mq.jmqi.system;
using System;
namespace com.ibm.mq.jmqi
{
    // - MQDMHO -----------------------------------------------------
    public class MQDMHO : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// Identifier string sent to trace once, from the static constructor, when tracing is on.
        /// </summary>
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQDMHO.java";
        /// <summary>
        /// The three SIZEOF constants give the on-buffer layout in write order, and their sum (4 +
        /// 4 + 4 = 12) is the whole structure size.
        /// </summary>
        private const int SIZEOF_STRUCID = 4;
        private const int SIZEOF_VERSION = 4;
        private const int SIZEOF_OPTIONS = 4;
        /// <summary>
        /// Starts at 1 in the constructor; setVersion stores any value, but only 1 can be sized, so
        /// another value fails later in getRequiredBufferSize.
        /// </summary>
        private int version;
        /// <summary>
        /// Bit flags, starting at 0; they are stored and written as a raw int with no validation.
        /// </summary>
        private int options;
        
        /// <summary>
        /// Runs once, before the type is first used, and does work only when tracing is switched
        /// on.
        /// </summary>
        static MQDMHO() 
        {
            
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.MQDMHO", "static", "SCCS id", sccsid);
            }
        }
        
        /// <summary>
        /// Fields are set before the trace entry and exit calls, so a new instance always holds
        /// version 1 and options 0.
        /// </summary>
        protected internal MQDMHO(JmqiEnvironment env) : base(env)
        {
            this.version = 1;
            
            
            this.options = 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDMHO", "<init>(JmqiEnvironment)", env);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDMHO", "<init>(JmqiEnvironment)");
            }
        }
        
        /// <summary>
        /// The pointer size is accepted but plays no part, because no field depends on it: 4 + 4 +
        /// 4 gives 12 on every platform.
        /// </summary>
        public static int getSizeV1(int sizeofNativePointer)
        {
            int num = SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_OPTIONS;
            
            return num;
        }
        
        
        /// <summary>
        /// Version 1 returns 12; any other value, e.g. 0 or 2, throws a JmqiException with
        /// MQCC_FAILED and reason code 2462 instead of returning a size.
        /// </summary>
        public static int getSize(JmqiEnvironment env, int version, int sizeofNativePointer)
        {
            if (version == 1)
            {
                int num = getSizeV1(sizeofNativePointer);
                
                return num;
            }
            
            throw new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2462, null);
        }
        
        
        /// <summary>
        /// Returns the stored version unchanged; the trace call has no side effect on it.
        /// </summary>
        public override int getVersion()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDMHO", "getVersion()", "getter", this.version);
            }
            
            return this.version;
        }
        
        
        public override void setVersion(int version)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDMHO", "setVersion(int)", "setter", version);
            }
            this.version = version;
        }
        
        
        public virtual int getOptions()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                // The options are decoded into flag names only inside the trace guard, so that
                // formatting cost arises only when tracing is on; the pattern matches names
                // beginning "MQDMHO_".
                string str = com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQDMHO_.*");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDMHO", "getOptions()", "getter", java.lang.String.format("%d (0x%x) - %s", new object[] { java.lang.Integer.valueOf(this.options), java.lang.Integer.valueOf(this.options), str }));
            }
            
            return this.options;
        }
        
        
        /// <summary>
        /// Any int is stored as given; unknown bits are kept and later written out unchanged.
        /// </summary>
        public virtual void setOptions(int options)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                string str = com.ibm.mq.constants.MQConstants.decodeOptions(options, "MQDMHO_.*");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDMHO", "setOptions(int)", "setter", java.lang.String.format("%d (0x%x) - %s", new object[] { java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), str }));
            }
            this.options = options;
        }
        
        /// <summary>
        /// The codepage plays no part in the size; this delegates to getSize, so a version other
        /// than 1 throws here.
        /// </summary>
        public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
        {
            return getSize(this.env, this.version, ptrSize);
        }
        
        /// <summary>
        /// Needs at least 12 bytes of room from offset, and returns the offset just past the
        /// structure, e.g. offset 100 returns 112, so a caller can chain the next write.
        /// </summary>
        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDMHO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", buffer, offset, ptrSize, swap, cp, tls);
            }
            
            int offset2 = offset;
            // The environment must be a JmqiSystemEnvironment for this cast to succeed, because
            // only that type supplies the conversion helper.
            com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment)  this.env).getDC();
            // The eyecatcher goes out as a 4-byte character field converted through the given
            // codepage.
            dc.writeMQField("DMHO", buffer, offset2, SIZEOF_STRUCID, cp, tls);
            offset2 += SIZEOF_STRUCID;
            
            
            
            // Version is written before options; this order fixes the byte layout that
            // readFromBuffer expects when it skips these 8 bytes.
            dc.writeI32(this.version, buffer, offset2, swap);
            offset2 += SIZEOF_VERSION;
            
            
            
            // The swap flag is passed on to writeI32 for both integers, so they share one byte
            // order.
            dc.writeI32(this.options, buffer, offset2, swap);
            offset2 += SIZEOF_OPTIONS;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDMHO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", offset2);
            }
            return offset2;
        }
        
        
        /// <summary>
        /// Returns the offset just past the structure, e.g. 100 returns 112, and throws if the
        /// first 4 bytes do not read as the expected eyecatcher.
        /// </summary>
        public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDMHO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", buffer, offset, ptrSize, swap, cp, tls);
            }
            
            int offset2 = offset;
            com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment)  this.env).getDC();
            string struc = dc.readMQField(buffer, offset2, SIZEOF_STRUCID, cp, tls);
            // The eyecatcher is read through the same codepage used for writing, so a mismatched
            // codepage fails this comparison and throws.
            if (!java.lang.String.instancehelper_equals(struc, "DMHO"))
            {
                
                // The exception reuses reason code 2462 from getSize, and it is sent to trace
                // before it is thrown.
                Exception ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2462, null);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.MQDMHO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
                }
                throw ex;
            }
            offset2 += SIZEOF_STRUCID;
            
            // Steps past the 8 bytes of version and options without reading them, so this object's
            // version and options fields keep their current values.
            offset2 += 8;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDMHO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", offset2);
            }
            return offset2;
        }
        
        /// <summary>
        /// Adds raw version and options followed by the decoded flag names; unlike the getters,
        /// this decoding runs whether or not tracing is on.
        /// </summary>
        public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
        {
            fmt.add("Version", this.version);
            fmt.add("Options", this.options);
            string optionFlags = com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQDMHO_.*");
            fmt.add("option flags", optionFlags);
        }
    }

    // - MQDMPO -----------------------------------------------------
    public class MQDMPO : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
    {
        
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
        /// <summary>
        /// Identifier string sent to trace once, from the static constructor, when tracing is on.
        /// </summary>
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQDMPO.java";
        private const int SIZEOF_STRUCID = 4;
        private const int SIZEOF_VERSION = 4;
        private const int SIZEOF_OPTIONS = 4;
        private int version;
        /// <summary>
        /// Starts at 0 and, as with the other class, is written as a raw int with no check of its
        /// bits.
        /// </summary>
        private int options;
        
        static MQDMPO()
        {
            
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.MQDMPO", "static", "SCCS id", sccsid);
            }
        }
        
        protected internal MQDMPO(JmqiEnvironment env) : base(env)
        {
            // Defaults match the other class: version 1 so that sizing succeeds at once, and
            // options 0.
            this.version = 1;
            
            this.options = 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDMPO", "<init>(JmqiEnvironment)", env);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDMPO", "<init>(JmqiEnvironment)");
            }
        }
        
        /// <summary>
        /// Pointer size plays no part; the result is always 4 + 4 + 4 = 12.
        /// </summary>
        public static int getSizeV1(int sizeofNativePointer)
        {
            int num = SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_OPTIONS;
            
            return num;
        }
        
        public static int getSize(JmqiEnvironment env, int version, int sizeofNativePointer)
        {
            if (version == 1)
            {
                int num = getSizeV1(sizeofNativePointer);
                
                return num;
            }
            
            // Any version but 1 fails here with MQCC_FAILED and reason code 2481, the code this
            // class uses in place of 2462.
            throw new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2481, null);
        }
        
        public override int getVersion()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDMPO", "getVersion()", "getter", this.version);
            }
            
            return this.version;
        }
        
        public override void setVersion(int version)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDMPO", "setVersion(int)", "setter", version);
            }
            this.version = version;
        }
        
        public virtual int getOptions()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                string str = com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQDMPO_.*");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDMPO", "getOptions()", "getter", java.lang.String.format("%d (0x%x) - %s", new object[] { java.lang.Integer.valueOf(this.options), java.lang.Integer.valueOf(this.options), str }));
            }
            
            return this.options;
        }
        
        public virtual void setOptions(int options)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // Decoding uses the "MQDMPO_" pattern, so the traced flag names come from this
                // structure's own option set.
                string str = com.ibm.mq.constants.MQConstants.decodeOptions(options, "MQDMPO_.*");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDMPO", "setOptions(int)", "setter", java.lang.String.format("%d (0x%x) - %s", new object[] { java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), str }));
            }
            this.options = options;
        }
        
        public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
        {
            // Throws, through getSize, when setVersion has stored anything but 1.
            return getSize(this.env, this.version, ptrSize);
        }
        
        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDMPO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", buffer, offset, ptrSize, swap, cp, tls);
            }
            
            int offset2 = offset;
            com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment)  this.env).getDC();
            // Same layout as the other class, with "DMPO" as the 4-byte eyecatcher; the call
            // returns offset + 12.
            dc.writeMQField("DMPO", buffer, offset2, SIZEOF_STRUCID, cp, tls);
            offset2 += SIZEOF_STRUCID;
            
            
            
            dc.writeI32(this.version, buffer, offset2, swap);
            offset2 += SIZEOF_VERSION;
            
            
            
            dc.writeI32(this.options, buffer, offset2, swap);
            offset2 += SIZEOF_OPTIONS;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDMPO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", offset2);
            }
            return offset2;
        }
        
        public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDMPO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", buffer, offset, ptrSize, swap, cp, tls);
            }
            
            int offset2 = offset;
            com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment)  this.env).getDC();
            string struc = dc.readMQField(buffer, offset2, SIZEOF_STRUCID, cp, tls);
            // Only an exact "DMPO" match passes; a buffer holding "DMHO" is rejected with reason
            // code 2481.
            if (!java.lang.String.instancehelper_equals(struc, "DMPO"))
            {
                
                Exception ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2481, null);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.MQDMPO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
                }
                throw ex;
            }
            offset2 += SIZEOF_STRUCID;
            
            // Skips version and options together, 4 + 4 bytes, leaving this object's fields as
            // they were.
            offset2 += 8;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDMPO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", offset2);
            }
            return offset2;
        }
        
        public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
        {
            fmt.add("Version", this.version);
            fmt.add("Options", this.options);
            // Flag names are decoded with the "MQDMPO_" pattern and added after the raw values.
            string optionFlags = com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQDMPO_.*");
            fmt.add("option flags", optionFlags);
        }
    }
}
