/*
 * Version 2 layout: it keeps the RfpOPENSPIIN_V1 layout but puts three policy fields between the
 * options and the object descriptor, which moves the descriptor 56 bytes further in. Only
 * setOptionsSize and the policy getters change. setOdSize, getOdOffset and getStructSize are
 * inherited and pick up the shifted odOffset.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi {
    [IKVM.Attributes.SourceFileAttribute("RfpOPENSPIIN.java")]
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)32)]
    internal sealed class RfpOPENSPIIN_V2 : RfpOPENSPIIN_V1 {
        /// <summary>
        /// These positions are relative to the structure start, and setOptionsSize sets them; each
        /// stays 0 before that call.
        /// </summary>
        private int policyErrorQueueOffset;
        
        private int policyDataOffsetOffset;
        
        private int policyDataLengthOffset;
        
        /// <summary>
        /// Version 2 goes through the four-argument RfpOPENSPIIN_V1 constructor, so odOffset and
        /// structSize also start at 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 152, 108 })]
        protected internal RfpOPENSPIIN_V2(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 2) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 161, 103, 187, 106, 111, 110, 110 })]
        public override void setOptionsSize(int size) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V1", "setOptionsSize(int)", "setter", java.lang.Integer.valueOf(size));
            }
            // Example: 28 bytes of options give the error queue at 40, the data offset at 88 after
            // the 48-byte field, the data length at 92 and the descriptor at 96, compared with 40
            // in version 1.
            this.policyErrorQueueOffset = 12 + size;
            this.policyDataOffsetOffset = this.policyErrorQueueOffset + 48;
            this.policyDataLengthOffset = this.policyDataOffsetOffset + 4;
            this.odOffset = this.policyDataLengthOffset + 4;
        }
        
        /// <summary>
        /// These are absolute positions like the RfpOPENSPIIN_V1 getters, and they have meaning
        /// only after setOptionsSize has run.
        /// </summary>
        public override int getPolicyErrorQueueOffset() {
            return this.offset + this.policyErrorQueueOffset;
        }
        
        public override int getPolicyDataOffsetOffset() {
            return this.offset + this.policyDataOffsetOffset;
        }
        
        public override int getPolicyDataLengthOffset() {
            return this.offset + this.policyDataLengthOffset;
        }
        
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 81, 133, 103, 155 })]
        static RfpOPENSPIIN_V2() {
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V1.InitializeStatics4();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V2", "static", "SCCS id", sccsid);
            }
        }
    }
}
