/*
 * Provides the abstract request-side struct for the unsubscribe verb of a remote session. The
 * struct is laid over a caller's byte buffer at a given offset. getInstance looks for a struct the
 * session already holds and either builds a version 1 implementation or points the held one at the
 * new buffer, offset and Usd size. Subclasses supply the struct size and the Usd-area position
 * through the abstract members, and initEyecatcher hands this verb's four-byte identifier to the
 * base class. The static constructor sets up the base class statics before it fills the identifier
 * arrays.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
    public abstract class RfpUNSUBSCRIBESPIIN : RfpVERBSTRUCT
    {
        internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpUNSUBSCRIBESPIIN.java";
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_UNSUBSCRIBE_IN;
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_UNSUBSCRIBE_IN_ASCII;
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_UNSUBSCRIBE_IN_EBCDIC;
        
        /// <summary>
        /// Total byte length of the struct; in the version 1 class it grows with the Usd size.
        /// </summary>
        public abstract override int getStructSize();
        
        /// <summary>
        /// Absolute buffer position where the Usd area starts, worked out from the struct's own
        /// offset.
        /// </summary>
        public abstract int getSpiUsdOffset();
        
        /// <summary>
        /// Stores the Usd size; getInstance calls this when it reuses a held struct, so the size
        /// matches the current request.
        /// </summary>
        protected internal abstract void setSpiUsdSize(int i);

        /// <summary>
        /// Empty on purpose: a subclass's static constructor calls it so that this type's static
        /// constructor runs first, and NoInlining keeps the call from being dropped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EnsureInStaticInit()
        {
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 24, 103, 255, 31, 69, 142, 99, 236, 69, 139, 110, 130, 103, 103, 200, 103, 176 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new static RfpUNSUBSCRIBESPIIN getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion, int spiUsdSize)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int)", new object[] { env, remoteSession, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion), java.lang.Integer.valueOf(spiUsdSize) });
            }
            // Asks the session for the struct it holds under the key pair (8, 1); the key does not
            // include targetVersion, so once a struct is held, the version argument no longer
            // changes which class is returned.
            RfpUNSUBSCRIBESPIIN arfpUNSUBSCRIBESPIIN = (RfpUNSUBSCRIBESPIIN)remoteSession.getSpiStruct(8, 1);
            if (arfpUNSUBSCRIBESPIIN == null)
            {
                int i;
                // Every targetVersion builds the version 1 struct, whether it is 1 or any other
                // value such as 0 or 7, and the new struct is then stored in the session under the
                // same key.
                switch (i = targetVersion)
                {

                    case 1: 
                        // fall through
                    
                    default:
                        {
                            arfpUNSUBSCRIBESPIIN = new RfpUNSUBSCRIBESPIIN_V1(env, buffer, offset, spiUsdSize);
                            remoteSession.putSpiStruct(8, 1, arfpUNSUBSCRIBESPIIN);
                        }
                        break;

                }
            }
            else
            {
                // Reuse path: nothing is allocated, and the held struct gets the new buffer,
                // offset and Usd size. All three must be reset, because getStructSize and
                // getSpiUsdOffset are worked out from them on each call.
                arfpUNSUBSCRIBESPIIN.setRfpBuffer(buffer);
                arfpUNSUBSCRIBESPIIN.setRfpOffset(offset);
                arfpUNSUBSCRIBESPIIN.setSpiUsdSize(spiUsdSize);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int)", arfpUNSUBSCRIBESPIIN);
            }
            return arfpUNSUBSCRIBESPIIN;
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 66, 109 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new virtual void  initEyecatcher()
        {
            // Only the plain identifier array is passed to the base overload, not the ASCII or
            // EBCDIC variants.
            initEyecatcher(rfpVB_ID_UNSUBSCRIBE_IN);
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 8, 109 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal RfpUNSUBSCRIBESPIIN(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : 
                base(env, buffer, offset, spiVersion)
        {
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 133, 69, 103, 249, 160, 69, 159, 0, 159, 0 })]
        static RfpUNSUBSCRIBESPIIN()
        {
            // Base class statics are set up first, before this class traces its id or builds its
            // arrays.
            RfpVERBSTRUCT.InitStaticsVerbStruct();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIIN", "static", "SCCS id", sccsid);
            }
            rfpVB_ID_UNSUBSCRIBE_IN = new byte[]{
                                                    (byte)(sbyte)83, 
                                                    (byte)(sbyte)80, 
                                                    (byte)(sbyte)85, 
                                                    (byte)(sbyte)73
                                                };
            rfpVB_ID_UNSUBSCRIBE_IN_ASCII = new byte[]{
                                                         (byte)(sbyte)83, 
                                                         (byte)(sbyte)80, 
                                                         (byte)(sbyte)85, 
                                                         (byte)(sbyte)73
                                                     };
            rfpVB_ID_UNSUBSCRIBE_IN_EBCDIC = new byte[]{
                                                          unchecked((byte)-30), 
                                                          unchecked((byte)-41), 
                                                          unchecked((byte)-28), 
                                                          unchecked((byte)-55)
                                                      };
        }
    }
}
