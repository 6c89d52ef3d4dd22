/*
 * Decodes one 20-byte record of five 32-bit integers (verb id, highest inout, in and out versions,
 * and flags) from a byte buffer. It also hands out two shared instances that are filled in
 * directly instead of being read from a buffer. readFromBuffer overwrites all five fields and
 * returns the offset just past the record, so a caller can decode consecutive records by passing
 * each returned offset to the next call. getQuerySpi and getDummy each create their instance once
 * under a lock on the type and return that same object on every later call.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;

namespace com.ibm.mq.jmqi.remote.rfp.spi {

    using Trace = com.ibm.msg.client.commonservices.trace.Trace;

    public class RfpVerbArray : JmqiObject {
        internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpVerbArray.java";

        private int verbId = 0;

        private int maxInoutVersion = 0;

        private int maxInVersion = 0;

        private int maxOutVersion = 0;

        private int flags = 0;

        /// <summary>
        /// Shared instance from getDummy, created on first use and kept for the life of the
        /// process.
        /// </summary>
        private static RfpVerbArray dummyVerbArray = null;

        /// <summary>
        /// Shared instance from getQuerySpi, created on first use and kept for the life of the
        /// process.
        /// </summary>
        private static RfpVerbArray queryVerbArray = null;

        /// <summary>
        /// Verb id given to the dummy instance, set apart from the query instance's id of 1.
        /// </summary>
        private const int DUMMY_VERBID = -1;

        private const int DUMMY_VERSION = 1;

        private const int DUMMY_FLAGS = 0;

        public virtual int getMaxInoutVersion() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "getMaxInoutVersion()", "getter", Convert.ToInt32(maxInoutVersion));
            }
            return maxInoutVersion;
        }
        public virtual int getMaxInVersion() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "getMaxInVersion()", "getter", Convert.ToInt32(maxInVersion));
            }
            return maxInVersion;
        }
        public virtual int getMaxOutVersion() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "getMaxOutVersion()", "getter", Convert.ToInt32(maxOutVersion));
            }
            return maxOutVersion;
        }
        /// <summary>
        /// Five 32-bit fields of 4 bytes each, matching what readFromBuffer consumes.
        /// </summary>
        public static int getRequiredBufferSize() {
            int returnStatement_1 = 20;
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "getRequiredBufferSize()", "getter", Convert.ToInt32(returnStatement_1));
            }
            return returnStatement_1;
        }
        public static RfpVerbArray getQuerySpi(JmqiEnvironment env) {
            // The lock makes the null check and creation one step, so concurrent first callers end
            // up sharing a single instance; the env of the first caller is the one kept.
            lock (typeof(RfpVerbArray)) {
                if (Trace.isOn) {
                    Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "getQuerySpi(JmqiEnvironment)", env);
                }
                if (queryVerbArray == null) {
                    queryVerbArray = new RfpVerbArray(env);
                    // Verb id 1 with every maximum version at 1 and flags at 0.
                    queryVerbArray.verbId = 1;
                    queryVerbArray.maxInoutVersion = 1;
                    queryVerbArray.maxInVersion = 1;
                    queryVerbArray.maxOutVersion = 1;
                    queryVerbArray.flags = DUMMY_FLAGS;
                }
                if (Trace.isOn) {
                    Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "getQuerySpi(JmqiEnvironment)", queryVerbArray);
                }
                return queryVerbArray;
            }
        }
        public virtual int getVerbId() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "getVerbId()", "getter", Convert.ToInt32(verbId));
            }
            return verbId;
        }
        public static RfpVerbArray getDummy(JmqiEnvironment env) {
            lock (typeof(RfpVerbArray)) {
                if (Trace.isOn) {
                    Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "getDummy(JmqiEnvironment)", env);
                }
                // Same field values as the query instance apart from the verb id of -1.
                if (dummyVerbArray == null) {
                    dummyVerbArray = new RfpVerbArray(env);
                    dummyVerbArray.verbId = DUMMY_VERBID;
                    dummyVerbArray.maxInoutVersion = 1;
                    dummyVerbArray.maxInVersion = 1;
                    dummyVerbArray.maxOutVersion = 1;
                    dummyVerbArray.flags = DUMMY_FLAGS;
                }
                if (Trace.isOn) {
                    Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "getDummy(JmqiEnvironment)", dummyVerbArray);
                }
                return dummyVerbArray;
            }
        }
        public RfpVerbArray(JmqiEnvironment env) : base(env) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "<init>(JmqiEnvironment)", env);
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "<init>(JmqiEnvironment)");
            }
        }
        public virtual int readFromBuffer(byte[] buffer, int offset, bool swap) {
            int swap0 = swap ? 1 : 0;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "readFromBuffer(byte [ ],int,boolean)", buffer, offset, swap0 != 0);
            }
            int offset0 = offset;
            // The environment must be a JmqiSystemEnvironment, because the cast throws otherwise;
            // its data converter does the byte-order-aware reads.
            JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
            // Fields are read in a fixed order, each 4 bytes after the previous one, in the byte
            // order chosen by swap.
            verbId = dc.readI32(buffer, offset0, swap0 != 0);
            offset0 += 4;
            maxInoutVersion = dc.readI32(buffer, offset0, swap0 != 0);
            offset0 += 4;
            maxInVersion = dc.readI32(buffer, offset0, swap0 != 0);
            offset0 += 4;
            maxOutVersion = dc.readI32(buffer, offset0, swap0 != 0);
            offset0 += 4;
            flags = dc.readI32(buffer, offset0, swap0 != 0);
            offset0 += 4;
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "readFromBuffer(byte [ ],int,boolean)", Convert.ToInt32(offset0));
            }
            // Returns the position just past the record, for example 100 in gives 120 out.
            return offset0;
        }
        public virtual int getFlags() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "getFlags()", "getter", Convert.ToInt32(flags));
            }
            return flags;
        }
        static RfpVerbArray() {
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpVerbArray", "static", "SCCS id", sccsid);
            }
            // Both shared instances start as null, so the first getQuerySpi or getDummy call
            // creates them.
            dummyVerbArray = null;
            queryVerbArray = null;
        }
    }

}
