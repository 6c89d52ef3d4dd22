/*
 * Reads and writes the 12-byte verb header at a given offset in a shared byte buffer: bytes 0 to 3
 * hold the eyecatcher, bytes 4 to 7 the version and bytes 8 to 11 the length. Every integer access
 * goes through Int32Codec with a caller-supplied swap flag that selects the byte order, so reads
 * must use the same flag as the matching writes. The instance keeps one value of its own,
 * spiVersion, which setDefaultVersion copies into the buffer. setVersion and getVersion work on
 * the buffer directly and neither changes nor reads that field.
 */
using System;
using com.ibm.mq.jmqi.remote.@internal;

namespace com.ibm.mq.jmqi.remote.rfp.spi {

    using Trace = com.ibm.msg.client.commonservices.trace.Trace;

    public class RfpVERBSTRUCT : RfpStructure {
        /// <summary>Called to make this class's static initializer run first.</summary>
        public static void InitStaticsVerbStruct()
        {
        }

        internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpVERBSTRUCT.java";

        /// <summary>
        /// Byte offset of the version field from the start of the header.
        /// </summary>
        protected internal const int VERSION_OFFSET = 4;

        /// <summary>
        /// Byte offset of the length field from the start of the header.
        /// </summary>
        protected internal const int LENGTH_OFFSET = 8;

        /// <summary>
        /// Total header size: a 4-byte eyecatcher plus the 4-byte version and the 4-byte length.
        /// </summary>
        public const int VERBSTRUCT_SIZE = 12;

        /// <summary>
        /// Version that setDefaultVersion writes; it stays SPI_VERSION_0 unless the four-argument
        /// constructor supplies another value.
        /// </summary>
        private int spiVersion = SPI_VERSION_0;

        protected internal const int SPI_VERSION_0 = 0;

        protected internal const int SPI_VERSION_1 = 1;


        protected internal const int SPI_VERSION_2 = 2;


        protected internal const int SPI_VERSION_3 = 3;

        /// <summary>
        /// Verb structure type codes; SPI_VERBSTRUCT_TYPE_MAX equals the OUT code, the highest of
        /// the three.
        /// </summary>
        public const int SPI_VERBSTRUCT_TYPE_INOUT = 0;

        public const int SPI_VERBSTRUCT_TYPE_IN = 1;

        public const int SPI_VERBSTRUCT_TYPE_OUT = 2;

        public const int SPI_VERBSTRUCT_TYPE_MAX = 2;

        /// <summary>
        /// Writes the stored spiVersion rather than a parameter, so the result depends on which
        /// constructor built this instance.
        /// </summary>
        public virtual void setDefaultVersion(bool swap) {
            int swap0 = swap ? 1 : 0;
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT", "setDefaultVersion(boolean)", "setter", Convert.ToBoolean( swap0 != 0));
            }
            Int32Codec.writeI32(spiVersion, buffer, offset + 4, swap0 != 0);
        }
        /// <summary>
        /// Returns the fixed 12-byte header size; a subclass may override this when its structure
        /// is longer.
        /// </summary>
        public virtual int getStructSize() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT", "getStructSize()", "getter", 12);
            }
            return VERBSTRUCT_SIZE;
        }
        /// <summary>
        /// Stores length as a 32-bit integer at offset+8, in the byte order chosen by swap.
        /// </summary>
        public virtual void setLength(int length, bool swap) {
            int swap0 = swap ? 1 : 0;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT", "setLength(int,boolean)", length, swap0 != 0);
            }
            Int32Codec.writeI32(length, buffer, offset + 8, swap0 != 0);
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT", "setLength(int,boolean)");
            }
        }
        /// <summary>
        /// Reads the version back from the buffer rather than the spiVersion field, so it reflects
        /// the last setVersion or setDefaultVersion call on this buffer.
        /// </summary>
        public virtual int getVersion(bool swap) {
            int swap0 = swap ? 1 : 0;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT", "getVersion(boolean)", swap0 != 0);
            }
            int returnStatement_1 = Int32Codec.readI32(buffer, offset + 4, swap0 != 0);
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT", "getVersion(boolean)", Convert.ToInt32(returnStatement_1));
            }
            return returnStatement_1;
        }
        public virtual void setVersion(int version, bool swap) {
            int swap0 = swap ? 1 : 0;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT", "setVersion(int,boolean)", version, swap0 != 0);
            }
            Int32Codec.writeI32(version, buffer, offset + 4, swap0 != 0);
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT", "setVersion(int,boolean)");
            }
        }
        public RfpVERBSTRUCT(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset) {
        }
        public RfpVERBSTRUCT(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset) {
            this.spiVersion = spiVersion;
        }
        /// <summary>
        /// Copies all bytes of eyeCatcher into the buffer starting at the header's own offset, with
        /// no swapping.
        /// </summary>
        public virtual void initEyecatcher(byte[] eyeCatcher) {
            Array.Copy(eyeCatcher, 0, buffer, offset, eyeCatcher.Length);
        }
        /// <summary>
        /// Reads the 32-bit length at offset+8; swap must match the byte order used when it was
        /// written.
        /// </summary>
        public virtual int getLength(bool swap) {
            int swap0 = swap ? 1 : 0;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT", "getLength(boolean)", swap0 != 0);
            }
            int returnStatement_1 = Int32Codec.readI32(buffer, offset + 8, swap0 != 0);
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT", "getLength(boolean)", Convert.ToInt32(returnStatement_1));
            }
            return returnStatement_1;
        }
        static RfpVERBSTRUCT() {
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT", "static", "SCCS id", sccsid);
            }
        }
    }

}
