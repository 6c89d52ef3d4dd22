/*
 * A versioned structure laid over a caller's byte buffer at an offset, with one subclass per
 * layout version. getInstance keeps one instance per RemoteSession under the key pair (12, 1). The
 * first call builds RfpOPENSPIIN_V1 or RfpOPENSPIIN_V2 from targetVersion and stores it, and later
 * calls only rebind that object to the new buffer and offset. Callers then give the options size
 * and then the descriptor size, and read absolute field positions through the abstract getters.
 * initEyecatcher hands a four-byte identifier to the RfpVERBSTRUCT overload.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi {
    using System.Runtime.CompilerServices;
    
    public abstract class RfpOPENSPIIN : RfpVERBSTRUCT {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpOPENSPIIN.java";
        
        /// <summary>
        /// rfpVB_ID_OPEN_IN is filled with the same four byte values as the _ASCII array, so
        /// initEyecatcher writes that form; the _EBCDIC array holds four different values.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_OPEN_IN;
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_OPEN_IN_ASCII;
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_OPEN_IN_EBCDIC;
        
        /// <summary>
        /// The body is empty, but any call to it, such as the one from RfpOPENSPIIN_V1's static
        /// constructor, makes the runtime run this class's static constructor first, so the
        /// identifier arrays are filled before subclasses rely on them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 23, 103, 223, 21, 143, 99, 147, 105, 162, 137, 111, 130, 103, 167, 103, 176 })]
        public static com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[] {
                            env,
                            remoteSession,
                            buffer,
                            java.lang.Integer.valueOf(offset),
                            java.lang.Integer.valueOf(targetVersion)});
            }
            // The cached lookup comes first, so targetVersion matters only when the session has
            // nothing stored yet; a session keeps whichever version it built on its first call.
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN instance = ((global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN)((object)remoteSession.getSpiStruct(12, 1)));
            if ((instance == null)) {
                int switchIntegerTempVariable = targetVersion;
                // Versions 1 and 2 map to their own classes; any other value, such as 0 or 3,
                // falls through to RfpOPENSPIIN_V2.
                if (switchIntegerTempVariable == 1) {
                    instance = new global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V1(env, buffer, offset);
                } else if (switchIntegerTempVariable == 2) {
                    instance = new global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V2(env, buffer, offset);
                } else {
                    instance = new global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V2(env, buffer, offset);
                }
                // The cast to RfpOPENSPIIN_V1 holds for both concrete classes, because
                // RfpOPENSPIIN_V2 derives from it.
                remoteSession.putSpiStruct(12, 1, ((global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V1)(instance)));
            }
            else {
                // Only the buffer and offset are rebound; layout fields such as odOffset and
                // structSize keep the values from the last use until setOptionsSize and setOdSize
                // run again.
                instance.setRfpBuffer(buffer);
                instance.setRfpOffset(offset);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
            }
            return instance;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 63, 109 })]
        public virtual void initEyecatcher() {
            // The identifier array is static, so every instance passes the same array object to
            // the base.
            base.initEyecatcher(global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN.rfpVB_ID_OPEN_IN);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 7, 109 })]
        protected internal RfpOPENSPIIN(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : 
                base(env, buffer, offset, spiVersion) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 133, 101, 103, 249, 160, 66, 159, 0, 159, 0 })]
        static RfpOPENSPIIN() {
            // RfpVERBSTRUCT.InitStaticsVerbStruct is called before anything else, so the base
            // class is touched ahead of the trace call and the array setup.
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT.InitStaticsVerbStruct();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN", "static", "SCCS id", sccsid);
            }
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN.rfpVB_ID_OPEN_IN = new byte[] {
                    83,
                    80,
                    79,
                    73};
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN.rfpVB_ID_OPEN_IN_ASCII = new byte[] {
                    83,
                    80,
                    79,
                    73};
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN.rfpVB_ID_OPEN_IN_EBCDIC = new byte[] {
                    226,
                    215,
                    214,
                    201};
        }
        
        /// <summary>
        /// Every offset getter returns an absolute position in the buffer, with the structure's own
        /// offset already added; the sizes given to the setters are byte counts that fix where
        /// later fields start.
        /// </summary>
        public abstract int getOptionsOffset();
        
        public abstract void setOptionsSize(int i);
        
        /// <summary>
        /// In version 1 these three getters return -1 instead of a buffer position.
        /// </summary>
        public abstract int getPolicyErrorQueueOffset();
        
        public abstract int getPolicyDataOffsetOffset();
        
        public abstract int getPolicyDataLengthOffset();
        
        /// <summary>
        /// The result depends on setOptionsSize having run first, because the descriptor is placed
        /// after the options.
        /// </summary>
        public abstract int getOdOffset();
        
        public abstract void setOdSize(int i);
    }
}
