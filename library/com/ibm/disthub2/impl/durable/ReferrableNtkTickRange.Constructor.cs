namespace com.ibm.disthub2.impl.durable {

    public partial class ReferrableNtkTickRange {
        /// <summary>
        /// A range of type b over [l1, l2] that points at rntr; it is registered there as a referer
        /// (which also sets the reference), so the referred range counts it. A null rntr leaves the
        /// range without a reference.
        /// </summary>
        public ReferrableNtkTickRange(byte b, long l1, long l2, ReferredNtkTickRange rntr) : base(b, l1, l2) {
            if (rntr != null) {
                rntr.registerReference(this);
            }
        }
    }
}
