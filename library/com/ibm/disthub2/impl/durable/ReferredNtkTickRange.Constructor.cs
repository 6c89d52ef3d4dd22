namespace com.ibm.disthub2.impl.durable {

    public partial class ReferredNtkTickRange {
        /// <summary>
        /// A range of type b over [l1, l2] with no referers and no clean listeners yet.
        /// </summary>
        public ReferredNtkTickRange(byte b, long l1, long l2) : base(b, l1, l2) {
            this.referers = new java.util.Hashtable();
            this.refCnt = 0;
            this.cls = new java.util.Vector();
        }
    }
}
