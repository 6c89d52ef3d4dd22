/*
 * Provides the abstract in/out struct for the unsubscribe verb of a remote session, laid over a
 * caller's buffer at an offset. getInstance keeps one struct per session under the key pair (8,
 * 0). It builds the version 0 class only for target version 0 and the version 1 class for every
 * other value. A held struct is reused by resetting just its buffer and offset, because this
 * struct has no variable-length part. The default size is 12 bytes, which version 1 keeps and
 * version 0 overrides, and the static constructor sets up the base class statics before the
 * identifier arrays.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
    public abstract class RfpUNSUBSCRIBESPIINOUT : RfpVERBSTRUCT
    {
        internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpUNSUBSCRIBESPIINOUT.java";
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_UNSUBSCRIBE_INOUT;
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_UNSUBSCRIBE_INOUT_ASCII;
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static byte[] rfpVB_ID_UNSUBSCRIBE_INOUT_EBCDIC;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EnsureInOutStaticInit()
        {
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 31, 103, 223, 21, 142, 99, 211, 105, 162, 137, 105, 130, 103, 199, 103, 176 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static RfpUNSUBSCRIBESPIINOUT getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[] { env, remoteSession, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion) });
            }
            // The key (8, 0) differs from the request side's (8, 1), so one session can hold both
            // structs at once.
            RfpUNSUBSCRIBESPIINOUT arfpUNSUBSCRIBESPIINOUT = (RfpUNSUBSCRIBESPIINOUT)remoteSession.getSpiStruct(8, 0);
            if (arfpUNSUBSCRIBESPIINOUT == null)
            {
                int i;
                // Version selection: 0 gives the 8-byte version 0 class. Both 1 and any other
                // value, such as 2 or -1, give the 12-byte version 1 class.
                switch (i = targetVersion)
                {

                    case 0: 
                    {
                        arfpUNSUBSCRIBESPIINOUT = new RfpUNSUBSCRIBESPIINOUT_V0(env, buffer, offset);
                        break;

                    }

                    case 1: 
                    {
                        arfpUNSUBSCRIBESPIINOUT = new RfpUNSUBSCRIBESPIINOUT_V1(env, buffer, offset);
                        break;

                    }

                    default: 
                    {
                        arfpUNSUBSCRIBESPIINOUT = new RfpUNSUBSCRIBESPIINOUT_V1(env, buffer, offset);
                        break;

                    }

                }
                // The struct is stored only when it was just created; later calls get this
                // instance back even if they pass a different targetVersion.
                remoteSession.putSpiStruct(8, 0, arfpUNSUBSCRIBESPIINOUT);
            }
            else
            {
                // Only the buffer and offset are reset, because the size is fixed by the version
                // chosen when the struct was built.
                arfpUNSUBSCRIBESPIINOUT.setRfpBuffer(buffer);
                arfpUNSUBSCRIBESPIINOUT.setRfpOffset(offset);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", arfpUNSUBSCRIBESPIINOUT);
            }
            return arfpUNSUBSCRIBESPIINOUT;
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 75, 103, 188 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int getStructSize()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIINOUT", "getStructSize()", "getter", java.lang.Integer.valueOf(12));
            }
            return 12;
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 67, 109 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new virtual void  initEyecatcher()
        {
            // Writes the in/out identifier through the base overload, using the plain array only.
            initEyecatcher(rfpVB_ID_UNSUBSCRIBE_INOUT);
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 16, 109 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal RfpUNSUBSCRIBESPIINOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : 
                base(env, buffer, offset, spiVersion)
        {
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 133, 101, 103, 249, 83, 159, 0, 159, 0 })]
        static RfpUNSUBSCRIBESPIINOUT()
        {
            // Base statics are set up first, and then the three identifier arrays are filled.
            RfpVERBSTRUCT.InitStaticsVerbStruct();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIINOUT", "static", "SCCS id", sccsid);
            }
            rfpVB_ID_UNSUBSCRIBE_INOUT = new byte[]{
                                                      (byte)(sbyte)83, 
                                                      (byte)(sbyte)80, 
                                                      (byte)(sbyte)85, 
                                                      (byte)(sbyte)85
                                                  };
            rfpVB_ID_UNSUBSCRIBE_INOUT_ASCII = new byte[]{
                                                            (byte)(sbyte)83, 
                                                            (byte)(sbyte)80, 
                                                            (byte)(sbyte)85, 
                                                            (byte)(sbyte)85
                                                        };
            rfpVB_ID_UNSUBSCRIBE_INOUT_EBCDIC = new byte[]{
                                                             unchecked((byte)-30), 
                                                             unchecked((byte)-41), 
                                                             unchecked((byte)-28), 
                                                             unchecked((byte)-28)
                                                         };
        }
    }
}
