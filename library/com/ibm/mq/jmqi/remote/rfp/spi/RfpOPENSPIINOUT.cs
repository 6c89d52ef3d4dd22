/*
 * Provides the shared base for the open SPI in/out structure, a verb structure read and written at
 * an offset inside a byte buffer and cached on the remote session. getInstance looks in the
 * session's slot (12, 0); on a miss it builds a version 0 or version 1 layout and stores it, and
 * on a hit it only repoints the cached object at the caller's buffer and offset. The static
 * constructor runs the verb-struct static setup and then fills three four-byte eyecatcher tables,
 * the default one of which initEyecatcher writes into the structure.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi {
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// Base for the open SPI in/out structure. Its cache slot is (12, 0), separate from the input
    /// structure's slot.
    /// </summary>
    public abstract class RfpOPENSPIINOUT : RfpVERBSTRUCT {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpOPENSPIINOUT.java";
        
        /// <summary>
        /// Default eyecatcher table, the one initEyecatcher hands to the base class; it is assigned
        /// in the static constructor, which the runtime runs before any instance or static member
        /// is used.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_OPEN_INOUT;
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_OPEN_INOUT_ASCII;
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_OPEN_INOUT_EBCDIC;
        
        /// <summary>
        /// The body is empty on purpose: calling any static method makes the runtime run this
        /// class's static constructor first, so the version subclasses call this to have the
        /// eyecatcher tables filled before their own static setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics() {
        }
        
        /// <summary>
        /// Same caching rule as the open-input structure. The first call picks the layout from
        /// targetVersion, and later calls only repoint the buffer and offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 31, 103, 223, 21, 143, 99, 179, 105, 194, 137, 106, 130, 103, 199, 103, 176 })]
        public static com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[] {
                            env,
                            remoteSession,
                            buffer,
                            java.lang.Integer.valueOf(offset),
                            java.lang.Integer.valueOf(targetVersion)});
            }
            // Slot (12, 0) belongs to this in/out structure, so it never collides with the input
            // structure cached in (12, 1) on the same session.
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT instance = ((global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT)((object)remoteSession.getSpiStruct(12, 0)));
            if ((instance == null)) {
                // Any value other than 0 or 1, for example 2 or -1, falls to the last branch and
                // gets the version 1 layout, exactly as 1 does.
                int switchIntegerTempVariable = targetVersion;
                if (switchIntegerTempVariable == 0) {
                    instance = new global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT_V0(env, buffer, offset);
                }
                else if (switchIntegerTempVariable == 1) {
                    instance = new global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT_V1(env, buffer, offset);
                }
                else {
                    instance = new global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT_V1(env, buffer, offset);
                }
                // Because the object is stored here, targetVersion matters only on the first call
                // for a session; a later call asking for 0 still gets a version 1 object if that
                // was cached first.
                remoteSession.putSpiStruct(12, 0, instance);
            }
            else {
                // The cached object is shared, so a caller still holding an earlier result now
                // sees this new buffer and offset as well.
                instance.setRfpBuffer(buffer);
                instance.setRfpOffset(offset);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
            }
            return instance;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 67, 109 })]
        public virtual void initEyecatcher() {
            // Only the default table is written; the ASCII and EBCDIC tables are not passed here.
            base.initEyecatcher(global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT.rfpVB_ID_OPEN_INOUT);
        }
        
        /// <summary>
        /// The default size is 12 bytes. The version 0 subclass overrides it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 75, 103, 188 })]
        public override int getStructSize() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT", "getStructSize()", "getter", java.lang.Integer.valueOf(12));
            }
            // The size is a constant and is not read from the buffer, so it stays 12 whatever
            // buffer or offset the object is repointed to.
            return 12;
        }
        
        /// <summary>
        /// Called by the two version subclasses, each passing its own version number, 0 or 1, as
        /// spiVersion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 16, 109 })]
        protected internal RfpOPENSPIINOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : 
                base(env, buffer, offset, spiVersion) {
        }
        
        /// <summary>
        /// The verb-struct statics are initialised first, and then the eyecatcher tables are
        /// filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 133, 101, 103, 249, 83, 159, 0, 159, 0 })]
        static RfpOPENSPIINOUT() {
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT.InitStaticsVerbStruct();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT", "static", "SCCS id", sccsid);
            }
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT.rfpVB_ID_OPEN_INOUT = new byte[] {
                    83,
                    80,
                    79,
                    85};
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT.rfpVB_ID_OPEN_INOUT_ASCII = new byte[] {
                    83,
                    80,
                    79,
                    85};
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT.rfpVB_ID_OPEN_INOUT_EBCDIC = new byte[] {
                    226,
                    215,
                    214,
                    228};
        }
    }
}
