/*
 * Version 1 layout of RfpOPENSPIIN: the options start 12 bytes into the structure, the object
 * descriptor follows straight after the options, and the structure ends after the descriptor.
 * Since both lengths vary, two setters compute the layout in order: setOptionsSize fixes odOffset,
 * then setOdSize derives structSize from it. The getters add the structure's offset to turn
 * relative positions into buffer positions. The policy fields are absent here, and their getters
 * return -1.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi {
    [IKVM.Attributes.SourceFileAttribute("RfpOPENSPIIN.java")]
    internal class RfpOPENSPIIN_V1 : RfpOPENSPIIN {
        /// <summary>
        /// The first 12 bytes come before the options; getOptionsOffset and setOptionsSize repeat
        /// the literal 12, so the constant and those literals must change together.
        /// </summary>
        protected internal const int OPTIONS_OFFSET = 12;
        
        /// <summary>
        /// Descriptor position relative to the structure start; it is 0 until setOptionsSize runs.
        /// </summary>
        protected internal int odOffset;
        
        /// <summary>
        /// Total byte length; it is 0 until setOdSize runs, and getStructSize returns it unchanged.
        /// </summary>
        protected internal int structSize;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeStatics4() {
        }
        
        /// <summary>
        /// This constructor fixes version 1; the next one lets RfpOPENSPIIN_V2 pass its own version
        /// while it reuses the same layout fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 116, 236, 59, 103, 231, 69 })]
        protected internal RfpOPENSPIIN_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1) {
            this.odOffset = 0;
            this.structSize = 0;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 121, 237, 54, 103, 231, 74 })]
        protected internal RfpOPENSPIIN_V1(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion) {
            this.odOffset = 0;
            this.structSize = 0;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 127, 103, 191, 1 })]
        public override int getStructSize() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V1", "getStructSize()", "getter", java.lang.Integer.valueOf(this.structSize));
            }
            return this.structSize;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 75, 110, 103, 187 })]
        public override int getOdOffset() {
            // Example: a structure at buffer offset 100 with odOffset 40 gives 140.
            int absoluteOdOffset = this.offset + this.odOffset;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V1", "getOdOffset()", "getter", java.lang.Integer.valueOf(absoluteOdOffset));
            }
            return absoluteOdOffset;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 88, 106, 103, 187 })]
        public override int getOptionsOffset() {
            // Example: a structure at buffer offset 100 gives 112, whatever the setters have done.
            int optionsOffset = this.offset + 12;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V1", "getOptionsOffset()", "getter", java.lang.Integer.valueOf(optionsOffset));
            }
            return optionsOffset;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 98, 103, 187, 106 })]
        public override void setOptionsSize(int size) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V1", "setOptionsSize(int)", "setter", java.lang.Integer.valueOf(size));
            }
            // Example: 28 bytes of options put the descriptor at 40. RfpOPENSPIIN_V2 overrides
            // this method to insert the policy fields first.
            this.odOffset = 12 + size;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 107, 103, 187, 110 })]
        public override void setOdSize(int size) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V1", "setOdSize(int)", "setter", java.lang.Integer.valueOf(size));
            }
            // This adds to the current odOffset, so it must follow setOptionsSize; with odOffset
            // 40 and a 96-byte descriptor the size is 136, and if it is called first it uses 0 or
            // the value left from an earlier use.
            this.structSize = this.odOffset + size;
        }
        
        /// <summary>
        /// -1 marks the field as absent in version 1; unlike the other getters, it is not a
        /// position in the buffer.
        /// </summary>
        public override int getPolicyErrorQueueOffset() {
            return -1;
        }
        
        public override int getPolicyDataOffsetOffset() {
            return -1;
        }
        
        public override int getPolicyDataLengthOffset() {
            return -1;
        }
        
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 106, 69, 103, 187 })]
        static RfpOPENSPIIN_V1() {
            // Calling the empty base method makes the RfpOPENSPIIN static constructor run before
            // this class's trace call.
            global::com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN.InitializeStatics();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIIN_V1", "static", "SCCS id", sccsid);
            }
        }
    }
}
