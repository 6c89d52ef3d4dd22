/*
 * Maps the combined input/output struct of an SPI put verb onto a shared buffer. The struct holds
 * a message descriptor and put-message options, and the caller supplies the size of each.
 * getInstance caches one V1 layout per remote session and, on reuse, repoints it and refreshes
 * both sizes; subclasses turn those sizes into offsets. checkID recognises the identifier in
 * either of two encodings, and initEyecatcher writes it. The three identifier arrays are null
 * until the static constructor fills them.
 */
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
    using com.ibm.mq.jmqi.remote.impl;
    using com.ibm.msg.client.commonservices.trace;
    using System;


    // Depends on which level of SPI this is, we need a different layout

    public abstract class RfpPUTSPIINOUT : RfpVERBSTRUCT
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpPUTSPIINOUT.java";

        /// <summary>
        /// Filled in the static constructor rather than inline; C# runs that constructor before any
        /// member of this class is used, so checkID and initEyecatcher always see them set.
        /// </summary>
        private static byte[] rfpVB_ID_PUT_INOUT;
        private static byte[] rfpVB_ID_PUT_INOUT_ASCII;
        private static byte[] rfpVB_ID_PUT_INOUT_EBCDIC;

        public static RfpPUTSPIINOUT getInstance(JmqiEnvironment env, RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion, int msgDescSize, int putMsgOptsSize)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int,int)", new object[] { env, remoteSession, buffer, Convert.ToInt32(offset), Convert.ToInt32(targetVersion), Convert.ToInt32(msgDescSize), Convert.ToInt32(putMsgOptsSize) });
            }
            // Cached under the key (2, 0).
            RfpPUTSPIINOUT rfpptspiinout = (RfpPUTSPIINOUT)remoteSession.getSpiStruct(2, 0);
            if (rfpptspiinout == null)
            {
                // Only the V1 layout is ever built here; targetVersion is traced but does not
                // choose a layout. The cast before caching therefore always holds.
                rfpptspiinout = new RfpPUTSPIINOUT_V1(env, buffer, offset, msgDescSize, putMsgOptsSize);
                remoteSession.putSpiStruct(2, 0, (RfpPUTSPIINOUT_V1)rfpptspiinout);
            }
            else
            {
                // The cached struct is repointed at the caller's buffer and offset. Both sizes are
                // then refreshed, message descriptor first and options second, so the offsets
                // follow the current sizes.
                rfpptspiinout.setRfpBuffer(buffer);
                rfpptspiinout.setRfpOffset(offset);
                rfpptspiinout.setMsgDescSize(msgDescSize);
                rfpptspiinout.setPutMsgOptsSize(putMsgOptsSize);
            }
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int,int)", rfpptspiinout);
            }
            return rfpptspiinout;
        }

        public virtual void initEyecatcher()
        {
            base.initEyecatcher(rfpVB_ID_PUT_INOUT);
        }

        public virtual bool checkID()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIINOUT", "checkID()");
            }
            // True when the four bytes at offset equal either the ASCII or the EBCDIC identifier.
            // Offset plus 3 must lie inside the buffer or indexing throws.
            bool flag = !((this.buffer[this.offset] != rfpVB_ID_PUT_INOUT_ASCII[0] || this.buffer[this.offset + 1] != rfpVB_ID_PUT_INOUT_ASCII[1] || this.buffer[this.offset + 2] != rfpVB_ID_PUT_INOUT_ASCII[2] || this.buffer[this.offset + 3] != rfpVB_ID_PUT_INOUT_ASCII[3]) && (this.buffer[this.offset] != rfpVB_ID_PUT_INOUT_EBCDIC[0] || this.buffer[this.offset + 1] != rfpVB_ID_PUT_INOUT_EBCDIC[1] || this.buffer[this.offset + 2] != rfpVB_ID_PUT_INOUT_EBCDIC[2] || this.buffer[this.offset + 3] != rfpVB_ID_PUT_INOUT_EBCDIC[3]));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIINOUT", "checkID()", Convert.ToBoolean(flag));
            }
            return flag;
        }

        public RfpPUTSPIINOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
        {
        }

        /// <summary>
        /// Subclasses return these as buffer-absolute offsets derived from the sizes set through
        /// the setters below.
        /// </summary>
        public abstract int getMsgDescOffset();

        public abstract int getPutMsgOptsOffset();

        public static void InitPutSpiInOut()
        {
        }

        /// <summary>
        /// Called by getInstance on reuse, before setPutMsgOptsSize.
        /// </summary>
        protected internal abstract void setMsgDescSize(int msgDescSize);

        protected internal abstract void setPutMsgOptsSize(int putMsgOptsSize);

        static RfpPUTSPIINOUT()
        {
            RfpVERBSTRUCT.InitStaticsVerbStruct();
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIINOUT", "static", "SCCS id", sccsid);
            }
            // The base form and its ASCII copy hold the same bytes, so a struct marked by
            // initEyecatcher passes checkID.
            rfpVB_ID_PUT_INOUT = new byte[]
            {
                83,
                80,
                80,
                85
            };
            rfpVB_ID_PUT_INOUT_ASCII = new byte[]
            {
                83,
                80,
                80,
                85
            };
            rfpVB_ID_PUT_INOUT_EBCDIC = new byte[]
            {
                226,
                215,
                215,
                228
            };
        }
    }
}
