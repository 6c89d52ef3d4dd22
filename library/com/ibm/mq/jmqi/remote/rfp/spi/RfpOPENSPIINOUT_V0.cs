/*
 * Supplies the version 0 layout of the open in/out structure, which getInstance builds when the
 * first request on a session asks for targetVersion 0. It passes 0 to the shared base constructor,
 * reports a fixed struct size of 8 bytes in place of the base class's 12, and answers getLength
 * with -1 rather than a computed length. Its static constructor calls the parent's empty
 * InitializeStatics so the parent's eyecatcher tables are in place before this class traces its
 * sccsid.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi {
    /// <summary>
    /// Version 0 layout of the open in/out structure.
    /// </summary>
    [IKVM.Attributes.SourceFileAttribute("RfpOPENSPIINOUT.java")]
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)32)]
    internal sealed class RfpOPENSPIINOUT_V0 : RfpOPENSPIINOUT {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 102, 108 })]
        protected internal RfpOPENSPIINOUT_V0(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 0) {
        }
        
        /// <summary>
        /// This version has no computed length and always returns -1 whatever the flag is, so
        /// callers must treat -1 as "not available".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 102, 66, 103, 223, 0, 162, 103, 182 })]
        public override int getLength(bool flag) {
            // The flag is turned into 0 or 1 only so it can be traced; it never affects the value
            // returned.
            int flagValue = flag ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT_V0", "getLength(boolean)", new object[] {
                            flagValue != 0});
            }
            // For both true and false the result is -1, so the flag cannot be used to get a size
            // from this version; getStructSize, which gives 8, is the figure this layout offers.
            int length = -1;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT_V0", "getLength(boolean)", java.lang.Integer.valueOf(length));
            }
            return length;
        }
        
        /// <summary>
        /// Version 0 is 8 bytes, 4 fewer than the 12 bytes the base class reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 127, 98, 103, 187 })]
        public override int getStructSize() {
            int size = 8;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT_V0", "getStructSize()", "getter", java.lang.Integer.valueOf(size));
            }
            return size;
        }
        
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 108, 69, 103, 187 })]
        static RfpOPENSPIINOUT_V0() {
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT.InitializeStatics();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIINOUT_V0", "static", "SCCS id", sccsid);
            }
        }
    }
}
