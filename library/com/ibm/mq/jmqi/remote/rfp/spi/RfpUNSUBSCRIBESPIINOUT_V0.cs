/*
 * Provides version 0 of the unsubscribe in/out struct, which getInstance builds only when the
 * target version is exactly 0. It passes version 0 to the base and reports a struct size of 8
 * bytes in place of the parent's 12. getLength returns -1 whatever flag it is given.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
    [IKVM.Attributes.SourceFileAttribute("RfpUNSUBSCRIBESPIINOUT.java")]
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)32)]
    sealed internal class RfpUNSUBSCRIBESPIINOUT_V0 : RfpUNSUBSCRIBESPIINOUT
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EnsureInOutV0StaticInit()
        {
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 102, 108 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal RfpUNSUBSCRIBESPIINOUT_V0(JmqiEnvironment env, byte[] buffer, int offset)
             : 
            base(env, buffer, offset, 0)
        {
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 102, 66, 103, 223, 0, 162, 103, 182 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int getLength(bool flag)
        {
            int flagValue = flag ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIINOUT_V0", "getLength(boolean)", new object[] { java.lang.Boolean.valueOf(flagValue != 0) });
            }
            int i = - 1;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIINOUT_V0", "getLength(boolean)", java.lang.Integer.valueOf(i));
            }
            return i;
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 127, 98, 103, 187 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int getStructSize()
        {
            int i = 8;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIINOUT_V0", "getStructSize()", "getter", java.lang.Integer.valueOf(i));
            }
            return i;
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 108, 69, 103, 187 })]
        static RfpUNSUBSCRIBESPIINOUT_V0()
        {
            // Forces the parent's static constructor to run first, so its identifier arrays exist;
            // the traced sccsid is the one this class inherits.
            RfpUNSUBSCRIBESPIINOUT.EnsureInOutStaticInit();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIINOUT_V0", "static", "SCCS id", sccsid);
            }
        }
    }
}
