/*
 * Encodes and decodes a client header made of a four-character eye-catcher, three 32-bit integers
 * (version, length, count) and a variable-length character field, using the environment's data
 * converter. writeToBuffer and readFromBuffer walk the fields in the same order from a base
 * offset. The variable field's descriptor comes after the integers, and its data comes after the
 * descriptor, addressed relative to that base. Each size query routes through the static getSize,
 * which accepts only version 1. The instance keeps its field values between calls, so reading
 * fills the same fields that a later write sends.
 */
using System;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system
{
    public class ClientQmgrHeader : AbstractMqiStructure
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/ClientQmgrHeader.java";

        /// <summary>
        /// Eye-catcher written as the first four bytes and compared on read; any other value makes
        /// readFromBuffer throw.
        /// </summary>
        public const string ClientQmgrHeader_STRUC_ID = "CQMH";
        public const int ClientQmgrHeader_VERSION_1 = 1;
        public const int ClientQmgrHeader_CURRENT_VERSION = 1;
        /// <summary>
        /// Byte size of the fixed part, which is 16 bytes of eye-catcher and integers plus the
        /// variable field's descriptor, for 32-, 64- and 128-bit pointer sizes. The version-1 and
        /// current values match because getSize supports only version 1.
        /// </summary>
        public const int ClientQmgrHeader_LENGTH_1_32BIT = 36;
        public const int ClientQmgrHeader_LENGTH_1_64BIT = 40;
        public const int ClientQmgrHeader_LENGTH_1_128BIT = 48;
        public const int ClientQmgrHeader_CURRENT_LENGTH_32BIT = 36;
        public const int ClientQmgrHeader_CURRENT_LENGTH_64BIT = 40;
        public const int ClientQmgrHeader_CURRENT_LENGTH_128BIT = 48;
        public const int ClientQmgrHeader_Option_NONE = 0;
        /// <summary>
        /// Widths of the fixed fields. writeToBuffer and readFromBuffer advance pos by these in the
        /// same order, so changing one changes the layout in both directions.
        /// </summary>
        private const int SIZEOF_STRUC_ID = 4;
        private const int SIZEOF_VERSION = 4;
        private const int SIZEOF_LENGTH = 4;
        private const int SIZEOF_COUNT = 4;
        private const int SIZEOF_CLIENT_ID = 20;
        /// <summary>
        /// Serialized header values. version starts at 1, and length and count start at 0. Each is
        /// written exactly as stored, and nothing in this class recomputes them.
        /// </summary>
        private int version;
        private int length;
        private int count;
        /// <summary>
        /// Variable-length identifier created by the environment in the constructor; its descriptor
        /// sits in the fixed part and its bytes follow it.
        /// </summary>
        private MQCHARV clientID;

        static ClientQmgrHeader()
        {
            // Runs once when the class is first used and records the build identifier only while
            // tracing is on.
            if (Trace.isOn) Trace.data("com.ibm.mq.jmqi.system.ClientQmgrHeader", "static", "SCCS id", sccsid);
        }

        public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
        {
            // The fixed part is sized through the stored version, so any version other than 1
            // throws here before clientID is asked for the space its data needs.
            int size = getSize(env, version, ptrSize);
            size += clientID.getRequiredBufferSize(ptrSize, cp);
            return size;
        }

        /// <summary>
        /// Stored without checks and written as the fourth field.
        /// </summary>
        public virtual void setCount(int count)
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "setCount(int)", "setter", java.lang.Integer.valueOf(count));
            this.count = count;
        }

        /// <summary>
        /// Stored and written as given; writeToBuffer does not derive it from the buffer contents.
        /// </summary>
        public virtual void setLength(int length)
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "setLength(int)", "setter", java.lang.Integer.valueOf(length));
            this.length = length;
        }

        public virtual MQCHARV getClientID()
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "getClientID()", "getter", clientID);
            return clientID;
        }

        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
            // The cast expects the structure to have been built with a system environment, whose
            // converter does the code-page and byte-order work for every field.
            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
            int pos = offset;
            int baseaddr = pos;
            dc.writeMQField(ClientQmgrHeader_STRUC_ID, buffer, pos, SIZEOF_STRUC_ID, cp, tls);
            pos += SIZEOF_STRUC_ID;
            dc.writeI32(version, buffer, pos, swap);
            pos += SIZEOF_VERSION;
            dc.writeI32(length, buffer, pos, swap);
            pos += SIZEOF_LENGTH;
            dc.writeI32(count, buffer, pos, swap);
            pos += SIZEOF_COUNT;
            // Example: with offset 100 the integers end at 116, so the clientID descriptor is
            // placed at 116. pos then skips past it to where the variable data goes, which is 140
            // if the descriptor is 24 bytes, as the 40-byte 64-bit length implies.
            int varDataDestOffset = pos;
            pos += MQCHARV.getSize(ptrSize);
            // clientID fills its descriptor at varDataDestOffset and writes its bytes from pos
            // onward with offsets relative to baseaddr. It returns the position after them, which
            // becomes the end of the header.
            pos = clientID.writeToBuffer(buffer, baseaddr, varDataDestOffset, pos, ptrSize, swap, cp);
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
            return pos;
        }

        public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
            int pos = offset;
            int baseaddr = pos;
            int maxOffset = 0;
            // The eye-catcher is checked before anything else is read. A buffer that does not
            // start with it leaves the fields untouched and fails with MQCC_FAILED and reason
            // 6107.
            string structId = dc.readMQField(buffer, pos, SIZEOF_STRUC_ID, cp, tls);
            if (!java.lang.String.instancehelper_equals(structId, ClientQmgrHeader_STRUC_ID))
            {
                JmqiException jmqiEx = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
                if (Trace.isOn) Trace.throwing(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", jmqiEx);
                throw jmqiEx;
            }

            pos += SIZEOF_STRUC_ID;
            // The version is stored as found, without the version-1 check that the size methods
            // apply.
            version = dc.readI32(buffer, pos, swap);
            pos += SIZEOF_VERSION;
            length = dc.readI32(buffer, pos, swap);
            pos += SIZEOF_LENGTH;
            count = dc.readI32(buffer, pos, swap);
            pos += SIZEOF_COUNT;
            // clientID reads its descriptor at pos, resolves its data relative to baseaddr, and
            // returns the position just after the descriptor.
            pos = clientID.readFromBuffer(buffer, baseaddr, pos, ptrSize, swap, tls);
            // The data can lie beyond the descriptor, so its aligned end is taken too; because
            // maxOffset starts at 0, it takes this end unless that end is not positive.
            int optionTmp_clientID = clientID.getEndPosAligned(baseaddr);
            if (optionTmp_clientID > maxOffset)
            {
                maxOffset = optionTmp_clientID;
            }
            // Returns whichever is further, the end of the descriptor or the end of the aligned
            // data, so a caller reading the next structure starts after both.
            if (maxOffset > pos) pos = maxOffset;
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
            return pos;
        }

        public virtual int getCount()
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "getCount()", "getter", java.lang.Integer.valueOf(count));
            return count;
        }

        /// <summary>
        /// Adds the four 4-byte fields and the descriptor size. The clientID data is not included,
        /// so callers add it separately.
        /// </summary>
        private static int getFieldSizeV1(JmqiEnvironment env, int ptrSize)
        {
            int size_ = 0;
            size_ += SIZEOF_STRUC_ID;
            size_ += SIZEOF_VERSION;
            size_ += SIZEOF_LENGTH;
            size_ += SIZEOF_COUNT;
            // The fixed part is 4+4+4+4 bytes plus the MQCHARV descriptor for ptrSize, which
            // matches ClientQmgrHeader_LENGTH_1_32BIT, _64BIT or _128BIT.
            size_ += MQCHARV.getSize(ptrSize);
            return size_;
        }

        public static int getSize(JmqiEnvironment env, int version, int ptrSize)
        {
            int retVal;
            // Only version 1 has a layout; any other value throws with MQCC_FAILED and reason 6128
            // rather than returning a size.
            switch (version)
            {
                case 1:
                    retVal = getSizeV1(env, ptrSize);
                    break;
                default:
                    JmqiException jmqiEx = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, 
                    null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6128, null);
                    throw jmqiEx;
            }
            return retVal;
        }

        public static int getSizeV1(JmqiEnvironment env, int ptrSize)
        {
            return getFieldSizeV1(env, ptrSize);
        }

        public override int getSize(int ptrSize)
        {
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "getSize(int)", new object[] { java.lang.Integer.valueOf(ptrSize) });
            // Uses the stored version, so this throws after setVersion has been given an
            // unsupported value.
            int result = getSize(env, version, ptrSize);
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "getSize(int)", java.lang.Integer.valueOf(result));
            return result;
        }

        public override int getVersion()
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "getVersion()", "getter", java.lang.Integer.valueOf(version));
            return version;
        }

        public virtual int getLength()
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "getLength()", "getter", java.lang.Integer.valueOf(length));
            return length;
        }

        /// <summary>
        /// Protected internal, so instances come from subclasses or from code in the same assembly.
        /// </summary>
        protected internal ClientQmgrHeader(JmqiEnvironment env) : base(env)
        {
            version = ClientQmgrHeader_VERSION_1;
            length = 0;
            count = 0;
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "<init>(JmqiEnvironment)", new object[] { env });
            // clientID is assigned only here, and the size, write and read methods use it without
            // a null check.
            clientID = env.newMQCHARV();
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "<init>(JmqiEnvironment)");
        }

        public override int getCurrentVersion()
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "getCurrentVersion()", "getter", java.lang.Integer.valueOf(ClientQmgrHeader_CURRENT_VERSION));
            return ClientQmgrHeader_CURRENT_VERSION;
        }

        public override int getRequiredInputBufferSize(int ptrSize, JmqiCodepage cp)
        {
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "getRequiredInputBufferSize(int,JmqiCodepage)", new object[] { java.lang.Integer.valueOf(ptrSize), cp });
            int size = getSize(ptrSize);
            // Adds the input space that clientID reports to the fixed part.
            size += clientID.getRequiredInputBufferSize(ptrSize, cp);
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "getRequiredInputBufferSize(int,JmqiCodepage)", java.lang.Integer.valueOf(size));
            return size;
        }

        public override int getMaximumRequiredBufferSize(int ptrSize, JmqiCodepage cp)
        {
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "getMaximumRequiredBufferSize(int,JmqiCodepage)", new object[] { java.lang.Integer.valueOf(ptrSize), cp });
            int size = getSize(ptrSize);
            // Adds a fixed 23 bytes for the variable data instead of asking clientID; with a
            // 40-byte fixed part the result is 63.
            size += 23;
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "getMaximumRequiredBufferSize(int,JmqiCodepage)", java.lang.Integer.valueOf(size));
            return size;
        }

        /// <summary>
        /// Equal when the other object is a ClientQmgrHeader or subclass with the same version,
        /// length and count and an equal clientID. A null argument or any other type gives false.
        /// </summary>
        public override bool equals(object @object)
        {
            bool result = true;
            if (null == @object)
            {
                result = false;
            }
            else if (@object is ClientQmgrHeader)
            {
                ClientQmgrHeader lobject = ((ClientQmgrHeader)(@object));
                result = result && !(version != lobject.getVersion());
                result = result && !(length != lobject.getLength());
                result = result && !(count != lobject.getCount());
                // This branch treats two headers without a clientID as equal without calling
                // equals on null.
                if (null == clientID)
                {
                    result = result && !(null != lobject.getClientID());
                }
                else
                {
                    result = result && !(!java.lang.Object.instancehelper_equals(clientID, lobject.getClientID()));
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Any value is accepted here; an unsupported version only surfaces later, when a size
        /// method throws.
        /// </summary>
        public override void setVersion(int version)
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.ClientQmgrHeader", "setVersion(int)", "setter", java.lang.Integer.valueOf(version));
            this.version = version;
        }

        public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
        {
            // Fields are listed in the order they are serialized.
            fmt.add("version", version);
            fmt.add("length", length);
            fmt.add("count", count);
            fmt.add("clientID", clientID);
        }
    }
}
