/*
 * Keeps a stream of tick ranges, each added through accumCs and linked to a ReferredNtkTickRange.
 * numCss is a running count of the ticks those ranges cover. accumCs adds a range's inclusive
 * length after storing it. The partlyRemoved and fullyRemoved overrides subtract whatever is taken
 * away, and a full removal also breaks the range's link to its referred range.
 * getOutstandingCTicks reports the count.
 */
using System;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.durable {
    using com.ibm.disthub2.impl.client;
    using com.ibm.disthub2.impl.gd;
    using com.ibm.disthub2.impl.util;

    
public partial class ReferrableNtkStream : NtkStream, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
    {
        private static DebugObject debug = new DebugObject("ReferrableNtkStream");
        /// <summary>
        /// Inclusive tick total of the ranges held. It starts at zero and is asserted to stay
        /// non-negative after each removal.
        /// </summary>
        private long numCss;
        
        public virtual void accumCs(RangeObject ro, ReferredNtkTickRange rntr, FastVector fv) {
            // The new range gets type 7, copies ro's start and end stamps, and is handed rntr as
            // its referred range.
            ReferrableNtkTickRange referrableNtkTickRange = new ReferrableNtkTickRange(7, ro.startstamp, ro.endstamp, rntr);
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "accumCs", new java.lang.StringBuffer().append(referrableNtkTickRange.toString()).append(",numCss=").append(this.numCss).toString());
            }
            this.accumCsInternal(referrableNtkTickRange, fv);
            // Both ends are inclusive, so startstamp 10 and endstamp 14 add 5. The count is
            // updated only after accumCsInternal has stored the range.
            this.numCss += referrableNtkTickRange.endstamp - referrableNtkTickRange.startstamp + 1L;
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "accumCs", new java.lang.StringBuffer().append("numCss=").append(this.numCss).toString());
            }
        }

        public virtual long getOutstandingCTicks() {
            return this.numCss;
        }
        
        /// <summary>
        /// Any call fails this assertion, so ranges enter this stream through accumCs instead.
        /// </summary>
        public override void accumCp(RangeObject ro, FastVector fv) {
            Assert.failure("ReferrableNtkStream.accumCp should never be called");
        }
        
        protected internal override void partlyRemoved(NtkTickRange ntr, long l) {
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "partlyRemoved", new java.lang.StringBuffer().append(l).append(java.lang.Object.instancehelper_toString(ntr)).append(",numCss=").append(this.numCss).toString());
            }
            // l is the number of ticks taken from ntr. Unlike fullyRemoved, this leaves the
            // range's reference alone.
            this.numCss -= l;
            // A negative count is logged with its value before the assertion below checks it.
            if (this.numCss < 0L && debug.debugIt(2)) {
                debug.debug(-175584356845707L, "partlyRemoved", new java.lang.StringBuffer().append("numCss < 0 (").append(this.numCss).append(")").toString());
            }
            Assert.condition(this.numCss >= 0L);
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "partlyRemoved", new java.lang.StringBuffer().append(l).append(java.lang.Object.instancehelper_toString(ntr)).toString());
            }
        }
        
        protected internal override void fullyRemoved(NtkTickRange ntr) {
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "fullyRemoved", new java.lang.StringBuffer().append(java.lang.Object.instancehelper_toString(ntr)).append(",numCss=").append(this.numCss).toString());
            }
            // Subtracts the whole inclusive length, for example 10 ticks for a range [20,29].
            this.numCss -= ntr.endstamp - ntr.startstamp + 1L;
            if (this.numCss < 0L && debug.debugIt(2)) {
                debug.debug(-175584356845707L, "fullyRemoved", new java.lang.StringBuffer().append("numCss < 0 (").append(this.numCss).append(")").toString());
            }
            Assert.condition(this.numCss >= 0L);
            // The cast relies on every range here being a ReferrableNtkTickRange. Deregistering
            // removes the range from its referred range's referer set, lowers that range's count
            // and may fire its clean listeners.
            ReferrableNtkTickRange referrableNtkTickRange = (ReferrableNtkTickRange) ntr;
            ReferredNtkTickRange reference = referrableNtkTickRange.getReference();
            if (reference != null) {
                reference.deregisterReference(referrableNtkTickRange);
            }
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "fullyRemoved", java.lang.Object.instancehelper_toString(ntr));
            }
        }
        
        public ReferrableNtkStream() {
            this.numCss = 0L;
        }
    }
}
