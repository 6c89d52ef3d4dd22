/*
 * Maps version 1 of an unsubscribe output structure onto a shared byte buffer, with a 12-byte
 * fixed part followed by a variable-length user-data area. The instance remembers that area's
 * length in spiUsdSize, set by the constructor or by setSpiUsdSize. It reports where the area
 * starts and how big the whole structure is, so both answers change as soon as that length is
 * updated.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp.spi {

    using Trace = com.ibm.msg.client.commonservices.trace.Trace;

    internal sealed class RfpUNSUBSCRIBESPIOUT_V1 : RfpUNSUBSCRIBESPIOUT {
        private const int SPIUSD_OFFSET = 12;
        private int spiUsdSize = 0;
        /// <summary>
        /// Passes 1 to the base constructor as the structure version; spiUsdSize is only stored
        /// here and is not written into the buffer.
        /// </summary>
        protected internal RfpUNSUBSCRIBESPIOUT_V1(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset, int spiUsdSize) : base(env, buffer, offset, 1) {
            this.spiUsdSize = spiUsdSize;
        }
        public override int getSpiUsdOffset() {
            // User data begins right after the 12-byte fixed part (the value of SPIUSD_OFFSET),
            // measured from this structure's own offset in the buffer.
            int offset = this.offset + 12;
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIOUT_V1", "getSpiUsdOffset()", "getter", Convert.ToInt32(offset));
            }
            return offset;
        }
        public override int getStructSize() {
            // Fixed part plus user data, for example a spiUsdSize of 40 gives 52 bytes.
            int size = 12 + spiUsdSize;
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIOUT_V1", "getStructSize()", "getter", Convert.ToInt32(size));
            }
            return size;
        }
        protected internal override void setSpiUsdSize(int spiUsdSize) {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIOUT_V1", "setSpiUsdSize(int)", "setter", Convert.ToInt32(spiUsdSize));
            }
            this.spiUsdSize = spiUsdSize;
        }
        static RfpUNSUBSCRIBESPIOUT_V1() {
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpUNSUBSCRIBESPIOUT_V1", "static", "SCCS id", sccsid);
            }
        }
    }

}
