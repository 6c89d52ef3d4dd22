/*
 * A sealed version 1 variant of the RfpNOTIFYSPIOUT structure: it passes version 1 to the base
 * constructor with the caller's buffer and offset, and it reports a structure size that is always
 * 12 bytes, whatever the buffer holds.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi {
    [IKVM.Attributes.SourceFileAttribute("RfpNOTIFYSPIOUT.java")]
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)32)]
    internal sealed class RfpNOTIFYSPIOUT_V1 : RfpNOTIFYSPIOUT {
        /// <summary>
        /// Only binds the buffer and offset and fixes the version at 1; the constructor reads
        /// nothing from the buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 70, 108 })]
        protected internal RfpNOTIFYSPIOUT_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 75, 103, 188 })]
        public override int getStructSize() {
            // The size is constant, unlike RfpOPENSPIIN_V1, where the size depends on which
            // setters have run; when trace is on, the same 12 is logged before it is returned.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIOUT_V1", "getStructSize()", "getter", java.lang.Integer.valueOf(12));
            }
            return 12;
        }
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 100, 69, 103, 187 })]
        static RfpNOTIFYSPIOUT_V1() {
            // The base class's static method is called before the trace step, so the base class is
            // touched first.
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIOUT.EnsureNotifyOutInitialized();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIOUT_V1", "static", "SCCS id", sccsid);
            }
        }
    }
}
