/*
 * Gives each session a reusable view of the unsubscribe reply held in a byte buffer, and lets
 * callers confirm that the buffer really holds that reply. getInstance looks in the session cache
 * under key (8, 2). On a miss it builds a V1 object and stores it. On a hit it points the cached
 * object at the new buffer, offset and user-data size. checkID then compares the four bytes at the
 * current offset with the marker tables filled by the static constructor, and initEyecatcher
 * writes the plain marker. Because every call on a session returns one shared object, getInstance
 * must run before each use so that the buffer and offset belong to the current reply.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
    /// <summary>
    /// Reply part of the unsubscribe call. Each session caches it under key (8, 2). It is the only
    /// one of the three parts that checks an incoming marker.
    /// </summary>
    public abstract class RfpUNSUBSCRIBESPIOUT : RfpVERBSTRUCT
    {
        internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpUNSUBSCRIBESPIOUT.java";
        
        /// <summary>
        /// The three marker tables are static, filled once by the static constructor and shared by
        /// every instance. checkID reads only the ASCII and EBCDIC tables, and initEyecatcher reads
        /// only the plain one.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_UNSUBSCRIBE_OUT;
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_UNSUBSCRIBE_OUT_ASCII;
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_UNSUBSCRIBE_OUT_EBCDIC;

        /// <summary>
        /// The reply's user-data position and size are likewise left to the version subclass.
        /// </summary>
        public abstract int getSpiUsdOffset();
        
        /// <summary>
        /// getInstance calls this on reuse of a cached object, so that a new reply's user-data size
        /// replaces the earlier one before any size or offset is read.
        /// </summary>
        protected internal abstract void setSpiUsdSize(int i);

        /// <summary>
        /// The body is empty on purpose. Calling any static member runs the static constructor
        /// first, so calling this guarantees that the marker tables are filled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EnsureOutStaticInit()
        {
        }

        /// <summary>
        /// Any targetVersion maps to V1, as for the request part.
        /// </summary>
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 24, 103, 255, 31, 69, 142, 99, 236, 69, 139, 110, 130, 103, 103, 200, 103, 176 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new static RfpUNSUBSCRIBESPIOUT getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion, int spiUsdSize)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int)", new object[] { env, remoteSession, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion), java.lang.Integer.valueOf(spiUsdSize) });
            }
            // A null result means this session has not built a reply part yet. Any other object
            // stored under (8, 2) must be an RfpUNSUBSCRIBESPIOUT, or the cast throws
            // InvalidCastException.
            RfpUNSUBSCRIBESPIOUT arfpUNSUBSCRIBESPIOUT = (RfpUNSUBSCRIBESPIOUT)remoteSession.getSpiStruct(8, 2);
            if (arfpUNSUBSCRIBESPIOUT == null)
            {
                int i;
                switch (i = targetVersion)
                {

                    case 1: 
                        // fall through
                    
                    default:
                        {
                            // targetVersion matters only on this first build. For example, a first
                            // call with version 0 stores a V1 object, and a later call with
                            // version 1 simply reuses it.
                            arfpUNSUBSCRIBESPIOUT = new RfpUNSUBSCRIBESPIOUT_V1(env, buffer, offset, spiUsdSize);
                            // The object is stored only on a cache miss. Later calls find it and
                            // go through the reuse branch instead.
                            remoteSession.putSpiStruct(8, 2, arfpUNSUBSCRIBESPIOUT);
                        }
                        break;

                }
            }
            else
            {
                // The cached reply is pointed at the new buffer and offset, and the user-data size
                // is reset. A stale size would misstate the reply's length.
                arfpUNSUBSCRIBESPIOUT.setRfpBuffer(buffer);
                arfpUNSUBSCRIBESPIOUT.setRfpOffset(offset);
                arfpUNSUBSCRIBESPIOUT.setSpiUsdSize(spiUsdSize);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int)", arfpUNSUBSCRIBESPIOUT);
            }
            return arfpUNSUBSCRIBESPIOUT;
        }

        /// <summary>
        /// Because this method is declared with new, it hides the base method. A call made through
        /// a RfpVERBSTRUCT reference reaches the base version, not this check.
        /// </summary>
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 70, 103, 144, 255, 160, 98, 74, 103, 246, 71 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new virtual bool checkID()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIOUT", "checkID()");
            }
            // The result is true when the four bytes at offset match either the ASCII or the
            // EBCDIC marker. That means the reply is accepted in either encoding without knowing
            // the peer's code page. Four bytes must be readable from offset onward.
            int flag = (((sbyte)buffer[offset] != (sbyte)rfpVB_ID_UNSUBSCRIBE_OUT_ASCII[0] || (sbyte)buffer[offset + 1] != (sbyte)rfpVB_ID_UNSUBSCRIBE_OUT_ASCII[1] || (sbyte)buffer[offset + 2] != (sbyte)rfpVB_ID_UNSUBSCRIBE_OUT_ASCII[2] || (sbyte)buffer[offset + 3] != (sbyte)rfpVB_ID_UNSUBSCRIBE_OUT_ASCII[3]) && ((sbyte)buffer[offset] != (sbyte)rfpVB_ID_UNSUBSCRIBE_OUT_EBCDIC[0] || (sbyte)buffer[offset + 1] != (sbyte)rfpVB_ID_UNSUBSCRIBE_OUT_EBCDIC[1] || (sbyte)buffer[offset + 2] != (sbyte)rfpVB_ID_UNSUBSCRIBE_OUT_EBCDIC[2] || (sbyte)buffer[offset + 3] != (sbyte)rfpVB_ID_UNSUBSCRIBE_OUT_EBCDIC[3]) ? 0 : 1);
            // Worked cases. If the buffer holds the ASCII marker, the first group of comparisons
            // is false, so the && is false and flag is 1. The same happens for the EBCDIC marker
            // through the second group. If the buffer holds neither marker, both groups are true
            // and flag is 0.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIOUT", "checkID()", java.lang.Boolean.valueOf(flag != 0));
            }
            return flag != 0;
        }

        /// <summary>
        /// spiVersion is passed straight to the base class. Only subclasses and code in the same
        /// assembly can construct this class, and getInstance builds only the V1 subclass.
        /// </summary>
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 8, 109 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal RfpUNSUBSCRIBESPIOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : 
                base(env, buffer, offset, spiVersion)
        {
        }

        /// <summary>
        /// Outgoing data is always stamped with the plain table here, never with the EBCDIC one.
        /// Like checkID, this method is declared with new, so it hides the base method.
        /// </summary>
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 64, 109 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new virtual void  initEyecatcher()
        {
            // This writes the plain marker, which is the same as the ASCII form.
            initEyecatcher(rfpVB_ID_UNSUBSCRIBE_OUT);
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 133, 69, 103, 249, 160, 69, 127, 0, 127, 0 })]
        static RfpUNSUBSCRIBESPIOUT()
        {
            // The shared verb-struct statics must be set up before this class's tables, because
            // the trace call and later methods depend on the base state.
            RfpVERBSTRUCT.InitStaticsVerbStruct();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIOUT", "static", "SCCS id", sccsid);
            }
            // The plain and ASCII tables hold the same four values but are separate arrays. A
            // change to one does not affect the other.
            rfpVB_ID_UNSUBSCRIBE_OUT = new byte[]{
                                                    (byte)(sbyte)83, 
                                                    (byte)(sbyte)80, 
                                                    (byte)(sbyte)85, 
                                                    (byte)(sbyte)79
                                                };
            rfpVB_ID_UNSUBSCRIBE_OUT_ASCII = new byte[]{
                                                          (byte)(sbyte)83, 
                                                          (byte)(sbyte)80, 
                                                          (byte)(sbyte)85, 
                                                          (byte)(sbyte)79
                                                      };
            // The EBCDIC marker is checked in checkID, so a reply from an EBCDIC peer is still
            // recognised.
            rfpVB_ID_UNSUBSCRIBE_OUT_EBCDIC = new byte[]{
                                                           unchecked((byte)-30), 
                                                           unchecked((byte)-41), 
                                                           unchecked((byte)-28), 
                                                           unchecked((byte)-42)
                                                       };
        }
    }
}
