/*
 * Models a work-information header: a common MQHeader prefix (strucId "WIH ", version 1) followed
 * by a 32-byte service name, an 8-byte service step, a 16-byte message token and 32 reserved
 * bytes. writeToBuffer recomputes the total length through getSize, has the MQHeader write the
 * prefix, then writes the body after it. readFromBuffer reads the prefix, checks the strucId and
 * passes control to readBodyFromBuffer, which checks the stored length. Text fields go through the
 * environment's JmqiDC with the given codepage, while the token is copied as raw bytes. Only
 * version 1 has a known size, so size lookups and writes reject any other version.
 */
namespace com.ibm.mq.jmqi {
    using System;
    using System.Runtime.CompilerServices;
    using com.ibm.mq.jmqi.@internal;
    using com.ibm.mq.jmqi.system;
    using com.ibm.msg.client.commonservices.trace;
    public class MQWIH : AbstractMqHeaderStructure {
        internal const string copyright_notice = "Licensed Materials - Property of Example Corp 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Corp.";
        
        public const string sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQWIH.java";
        
        /// <summary>
        /// Body field widths in bytes. Their sum, 32+8+16+32 = 88, is the body size that getSizeV1
        /// adds to the prefix size and the span that readBodyFromBuffer checks against strucLength.
        /// </summary>
        private const int SIZEOF_SERVICENAME = 32;
        
        private const int SIZEOF_SERVICESTEP = 8;
        
        private const int SIZEOF_MSGTOKEN = 16;
        
        private const int SIZEOF_RESERVED = 32;
        
        /// <summary>
        /// Blank defaults that fill the text fields to full width: 8 spaces for the service step
        /// and 32 for the service name.
        /// </summary>
        private const string BLANK8 = "        ";
        
        private const string BLANK32 = "                                ";
        
        private string serviceName;
        
        private string serviceStep;
        
        /// <summary>
        /// Raw bytes with no codepage conversion. writeToBuffer copies exactly 16 bytes from this
        /// array, so any array stored here must hold at least 16 bytes.
        /// </summary>
        private byte[] msgToken;
        
        /// <summary>
        /// Builds its own MQHeader prefix with strucId "WIH " and version 1. The strucLength of 120
        /// is only provisional, because writeToBuffer replaces it with the size computed for the
        /// pointer size in use.
        /// </summary>
        protected internal MQWIH(JmqiEnvironment env)
            : base(env) {
            this.serviceName = BLANK32;
            this.serviceStep = BLANK8;
            this.msgToken = com.ibm.mq.constants.CMQC.MQMTOK_NONE;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.MQWIH", "<init>(JmqiEnvironment)", new object[] {
                            env});
            }
            MQHeader h = env.newMQHeader();
            h.setStrucId("WIH ");
            h.setVersion(1);
            h.setStrucLength(120);
            this.setMqHeader(h);
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.MQWIH", "<init>(JmqiEnvironment)");
            }
        }
        
        /// <summary>
        /// Adds the 88 body bytes to the prefix size. The total varies with pointer width only
        /// through MQHeader.getSize, since the body fields have fixed widths.
        /// </summary>
        public static int getSizeV1(JmqiEnvironment env, int ptrSize) {
            if (Trace.isOn) {
                Trace.entry("com.ibm.mq.jmqi.MQWIH", "getSizeV1(JmqiEnvironment,int)", new object[] {
                            env,
                            ptrSize});
            }
            int size = MQHeader.getSize(env, ptrSize);
            size = size + SIZEOF_SERVICENAME + SIZEOF_SERVICESTEP + SIZEOF_MSGTOKEN + SIZEOF_RESERVED;
            if (Trace.isOn) {
                Trace.exit("com.ibm.mq.jmqi.MQWIH", "getSizeV1(JmqiEnvironment,int)", size);
            }
            return size;
        }
        
        public static int getSize(JmqiEnvironment env, int version, int ptrsize) {
            if (Trace.isOn) {
                Trace.entry("com.ibm.mq.jmqi.MQWIH", "getSize(JmqiEnvironment,int,int)", new object[] {
                            env,
                            version,
                            ptrsize});
            }
            int size;
            // Version 1 is the only layout. Any other value, including 0, throws JmqiException
            // with reason 2142 instead of returning a size.
            switch (version) {
                case 1:
                    size = MQWIH.getSizeV1(env, ptrsize);
                    break;
                default: 
                    com.ibm.mq.jmqi.JmqiException jmqiEx = new com.ibm.mq.jmqi.JmqiException(env, com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2142, null);
                    if (Trace.isOn) {
                        Trace.throwing("com.ibm.mq.jmqi.MQWIH", "getSize(JmqiEnvironment,int,int)", jmqiEx);
                    }
                    throw jmqiEx;
            }
            if (Trace.isOn) {
                Trace.exit("com.ibm.mq.jmqi.MQWIH", "getSize(JmqiEnvironment,int,int)", size);
            }
            return size;
        }
        
        /// <summary>
        /// Reads the body starting at offset, which must lie just past the header prefix, and
        /// returns the offset past the reserved area. The header must already be populated, because
        /// the bytes consumed plus the prefix size are compared with its strucLength. A mismatch
        /// throws JmqiException 2142, but only after the body fields have already been overwritten.
        /// </summary>
        public override int readBodyFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.MQWIH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] {
                            buffer,
                            offset,
                            ptrSize,
                            swap ? true : false,
                            cp,
                            tls});
            }
            int offsetVar = offset;
            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
            MQHeader header = this.getMqHeader();
            this.serviceName = dc.readMQField(buffer, offsetVar, SIZEOF_SERVICENAME, cp, tls);
            offsetVar += SIZEOF_SERVICENAME;
            this.serviceStep = dc.readMQField(buffer, offsetVar, SIZEOF_SERVICESTEP, cp, tls);
            offsetVar += SIZEOF_SERVICESTEP;
            // A new array is allocated, so the token shares storage with neither the input buffer
            // nor the MQMTOK_NONE default.
            this.msgToken = new byte[SIZEOF_MSGTOKEN];
            Array.Copy(buffer, offsetVar, this.msgToken, 0, SIZEOF_MSGTOKEN);
            offsetVar += SIZEOF_MSGTOKEN;
            // Reserved bytes are skipped, not stored.
            offsetVar += SIZEOF_RESERVED;
            // Example: reading from offset 36 moves offsetVar to 124, so 88 bytes were consumed;
            // with a prefix size of 32, the check then requires a strucLength of 120.
            if (offsetVar - offset + MQHeader.getSize(env, ptrSize) != header
                    .getStrucLength()) {
                com.ibm.mq.jmqi.JmqiException jmqiEx = new com.ibm.mq.jmqi.JmqiException(env, com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2142, null);
                if (Trace.isOn) {
                    Trace
                            .throwing(
                                    this,
                                    "com.ibm.mq.jmqi.MQWIH",
                                    "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)",
                                    jmqiEx);
                }
                throw jmqiEx;
            }
            if (Trace.isOn) {
                Trace
                        .exit(
                                this,
                                "com.ibm.mq.jmqi.MQWIH",
                                "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)",
                                offsetVar);
            }
            return offsetVar;
        }
        
        /// <summary>
        /// Wraps an MQHeader supplied by the caller without changing its strucId, version or
        /// length. The body fields keep their blank defaults until they are read.
        /// </summary>
        protected internal MQWIH(JmqiEnvironment env, MQHeader mqHeader)
            : base(env, mqHeader) {
            this.serviceName = BLANK32;
            this.serviceStep = BLANK8;
            this.msgToken = com.ibm.mq.constants.CMQC.MQMTOK_NONE;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.MQWIH", "<init>(JmqiEnvironment,MQHeader)", new object[] {
                            env,
                            mqHeader});
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.MQWIH", "<init>(JmqiEnvironment,MQHeader)");
            }
        }
        
        /// <summary>
        /// The size follows the header's current version, and cp plays no part in it. An
        /// unsupported version throws from getSize.
        /// </summary>
        public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.MQWIH", "getRequiredBufferSize(int,JmqiCodepage)", new object[] {
                            ptrSize,
                            cp});
            }
            int size = MQWIH.getSize(this.env, this.getMqHeader().getVersion(), ptrSize);
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.MQWIH", "getRequiredBufferSize(int,JmqiCodepage)", size);
            }
            return size;
        }
        
        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.MQWIH", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] {
                            buffer,
                            offset,
                            ptrSize,
                            swap ? true : false,
                            cp,
                            tls});
            }
            int offsetVar = offset;
            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
            MQHeader h = this.getMqHeader();
            // The length is recomputed from the version and ptrSize before the header is written,
            // so the emitted strucLength equals the prefix size plus the 88 body bytes. An
            // unsupported version throws here, before anything reaches the buffer.
            int version = h.getVersion();
            int size = MQWIH.getSize(env, version, ptrSize);
            h.setStrucLength(size);
            // The header is written at the original offset, and its returned end offset is
            // where the body starts.
            offsetVar = h.writeToBuffer(buffer, offset, ptrSize, swap ? true : false, cp, tls);
            // Text fields are converted with cp and placed into fixed-width slots by the JmqiDC;
            // offsets then advance by the full slot width.
            dc.writeMQField(this.serviceName, buffer, offsetVar, SIZEOF_SERVICENAME, 
                cp, tls);
            offsetVar += SIZEOF_SERVICENAME;
            dc.writeMQField(this.serviceStep, buffer, offsetVar, SIZEOF_SERVICESTEP, 
                cp, tls);
            offsetVar += SIZEOF_SERVICESTEP;
            Array.Copy(this.msgToken, 0, buffer, offsetVar, SIZEOF_MSGTOKEN);
            offsetVar += SIZEOF_MSGTOKEN;
            // The reserved area is cleared rather than left holding whatever the buffer already
            // contained.
            dc.clear(buffer, offsetVar, SIZEOF_RESERVED);
            offsetVar += SIZEOF_RESERVED;
            if (Trace.isOn) {
                Trace
                        .exit(
                                this,
                                "com.ibm.mq.jmqi.MQWIH",
                                "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)",
                                offsetVar);
            }
            // The returned offset is the end of the whole structure, prefix included.
            return offsetVar;
        }
        
        /// <summary>
        /// Reads the prefix first so that strucId and strucLength are available, then checks the
        /// strucId. Only a match hands control to readBodyFromBuffer, and the header has already
        /// been updated in place even when the check fails.
        /// </summary>
        public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.MQWIH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] {
                            buffer,
                            offset,
                            ptrSize,
                            swap ? true : false,
                            cp,
                            tls});
            }
            MQHeader h = this.getMqHeader();
            int offsetVar = h.readFromBuffer(buffer, offset, ptrSize, swap ? true : false, cp, tls);
            string strucId = h.getStrucId();
            // The comparison is exact and includes the trailing space; a mismatch throws
            // JmqiException with reason 2333.
            if (!"WIH ".Equals(strucId)) {
                com.ibm.mq.jmqi.JmqiException jmqiEx = new com.ibm.mq.jmqi.JmqiException(env, com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2333, null);
                if (Trace.isOn) {
                    Trace
                            .throwing(
                                    this,
                                    "com.ibm.mq.jmqi.MQWIH",
                                    "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)",
                                    jmqiEx);
                }
                throw jmqiEx;
            }
            offsetVar = this.readBodyFromBuffer(buffer, offsetVar, ptrSize, swap ? true : false, cp, tls);
            if (Trace.isOn) {
                Trace
                        .exit(
                                this,
                                "com.ibm.mq.jmqi.MQWIH",
                                "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)",
                                offsetVar);
            }
            return offsetVar;
        }
        
        /// <summary>
        /// Header fields are added first, then the three body fields; the reserved bytes are not
        /// reported.
        /// </summary>
        public override void addFieldsToFormatter(JmqiStructureFormatter fmt) {
            this.getMqHeader().addFieldsToFormatter(fmt);
            fmt.add("serviceName", this.serviceName);
            fmt.add("serviceStep", this.serviceStep);
            fmt.add("msgToken", this.msgToken);
        }
        
        /// <summary>
        /// The SCCS id is traced once at class initialization, and only when tracing is on.
        /// </summary>
        static MQWIH() {
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.MQWIH", "static", "SCCS id", sccsid3);
            }
        }
    }
}
