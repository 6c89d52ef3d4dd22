/*
 * Provides version 1 of the unsubscribe in/out struct, used for target version 1 and every other
 * value except 0. It keeps the parent's 12-byte size and its identifier and only fixes the version
 * passed to the base at 1.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
    [IKVM.Attributes.SourceFileAttribute("RfpUNSUBSCRIBESPIINOUT.java")]
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)32)]
    sealed internal class RfpUNSUBSCRIBESPIINOUT_V1 : RfpUNSUBSCRIBESPIINOUT
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EnsureInOutV1StaticInit()
        {
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 91, 108 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal RfpUNSUBSCRIBESPIINOUT_V1(JmqiEnvironment env, byte[] buffer, int offset)
             : 
            base(env, buffer, offset, 1)
        {
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 95, 69, 103, 187 })]
        static RfpUNSUBSCRIBESPIINOUT_V1()
        {
            // Runs the parent's static constructor first so that its identifier arrays are filled
            // before this class is used.
            RfpUNSUBSCRIBESPIINOUT.EnsureInOutStaticInit();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIINOUT_V1", "static", "SCCS id", sccsid);
            }
        }
    }
}
