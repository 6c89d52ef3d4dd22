/*
 * Supplies the version 1 layout of the open in/out structure, which getInstance builds for
 * targetVersion 1 and for any value other than 0. It passes 1 to the base constructor, overrides
 * neither getStructSize nor getLength, and its static constructor forces the parent's static setup
 * to run before it traces its sccsid.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi {
    /// <summary>
    /// Version 1 layout of the open in/out structure. It inherits the base size of 12 bytes.
    /// </summary>
    [IKVM.Attributes.SourceFileAttribute("RfpOPENSPIINOUT.java")]
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)32)]
    internal sealed class RfpOPENSPIINOUT_V1 : RfpOPENSPIINOUT {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 91, 108 })]
        protected internal RfpOPENSPIINOUT_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1) {
        }
        
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 95, 69, 103, 187 })]
        static RfpOPENSPIINOUT_V1() {
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT.InitializeStatics();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT_V1", "static", "SCCS id", sccsid);
            }
        }
    }
}
