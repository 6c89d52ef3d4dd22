/*
 * Provides version 1 of the unsubscribe request struct: a 12-byte fixed part followed by a Usd
 * area whose length the caller supplies. The struct size and the Usd-area start are worked out on
 * each call from the current offset and Usd size. setSpiUsdSize lets a struct the session already
 * holds take the size of a new request. The static constructor runs the parent's initialization
 * first.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
    [IKVM.Attributes.SourceFileAttribute("RfpUNSUBSCRIBESPIIN.java")]
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)32)]
    sealed internal class RfpUNSUBSCRIBESPIIN_V1 : RfpUNSUBSCRIBESPIIN
    {
        /// <summary>
        /// Length of the fixed part in front of the Usd area; the methods below use the same 12
        /// written as a literal.
        /// </summary>
        private const int SPIUSD_OFFSET = 12;
        
        /// <summary>
        /// Byte length of the Usd area, set by the constructor and again by setSpiUsdSize when the
        /// struct is reused.
        /// </summary>
        private int spiUsdSize = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EnsureInV1StaticInit()
        {
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 102, 236, 70, 231, 59, 104 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal RfpUNSUBSCRIBESPIIN_V1(JmqiEnvironment env, byte[] buffer, int offset, int spiUsdSize)
             : 
            base(env, buffer, offset, 1)
        {
            this.spiUsdSize = spiUsdSize;
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 115, 106, 103, 187 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int getSpiUsdOffset()
        {
            // The Usd area starts right after the fixed part. For example, offset 40 gives 52.
            int i = offset + 12;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIIN_V1", "getSpiUsdOffset()", "getter", java.lang.Integer.valueOf(i));
            }
            return i;
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 64, 106, 103, 187 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int getStructSize()
        {
            // For example, a Usd size of 20 gives 32 bytes, and a size of 0 gives just the 12-byte
            // fixed part.
            int i = 12 + spiUsdSize;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIIN_V1", "getStructSize()", "getter", java.lang.Integer.valueOf(i));
            }
            return i;
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 74, 103, 187, 103 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void  setSpiUsdSize(int size)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIIN_V1", "setSpiUsdSize(int)", "setter", java.lang.Integer.valueOf(size));
            }
            // The value is stored as given, and getStructSize reads it on every call, so a change
            // shows at once.
            this.spiUsdSize = size;
        }

        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 109, 165, 103, 187 })]
        static RfpUNSUBSCRIBESPIIN_V1()
        {
            // Forces the parent's static constructor to run first, so the request identifier
            // arrays exist before this class is used.
            RfpUNSUBSCRIBESPIIN.EnsureInStaticInit();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIIN_V1", "static", "SCCS id", sccsid);
            }
        }
    }
}
