/*
 * A tick range that other ranges refer to. It stores the referring ReferrableNtkTickRange objects
 * as Hashtable keys, keeps a count of them and holds a list of ReferenceCleanListener objects.
 * registerReference and deregisterReference update the table, the count and the referrer's back
 * link together. When the count drops to zero, each listener's onClean is called in registration
 * order.
 */
using System;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.durable {
    using com.ibm.disthub2.impl.client;
    using com.ibm.disthub2.impl.gd;
    using com.ibm.disthub2.impl.util;
    using java.util;

    
public partial class ReferredNtkTickRange : NtkTickRange, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
    {
        private static DebugObject debug;
        /// <summary>
        /// Single shared value stored against every referer key; only the keys carry meaning.
        /// </summary>
        private static java.lang.Boolean present;
        private Hashtable referers;
        /// <summary>
        /// Raised by one on every registerReference call, even when rntr is already a key in
        /// referers.
        /// </summary>
        private int refCnt;
        private Vector cls;
        
        static ReferredNtkTickRange() {
            debug = new DebugObject("ReferredNtkTickRange");
            present = new java.lang.Boolean(true);
        }
        
        public virtual int getReferenceCount() {
            return this.refCnt;
        }
        
        public virtual void registerCleanListener(ReferenceCleanListener rcl) {
            this.cls.addElement(rcl);
        }
        
        public virtual Enumeration getAllReferers() {
            return this.referers.keys();
        }
        
        public virtual void deregisterReference(ReferrableNtkTickRange rntr) {
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "deregisterReference", rntr.toString());
            }
            ReferredNtkTickRange reference = rntr.getReference();
            // A range with no reference is ignored, so a second call for the same range has no
            // further effect once the first call has cleared it.
            if (reference == null) {
                if (debug.debugIt(64)) {
                    debug.debug(-142394261359015L, "deregisterReference", "oldRef == null");
                }
                return;
            }
            // The range must point at this object and be listed in referers; otherwise
            // Assert.failure is reached.
            if (reference != this || this.referers.get(rntr) == null) {
                Assert.failure("referring to somebody but not me or I don't know it");
            }
            rntr.setReference(null);
            this.referers.remove(rntr);
            this.refCnt--;
            // Listeners fire each time the count reaches zero. For example, one registration
            // followed by one deregistration calls every onClean once.
            if (this.refCnt == 0) {
                int i = 0;
                while (i < this.cls.size()) {
                    ((ReferenceCleanListener) this.cls.elementAt(i)).onClean();
                    i++;
                }
            }
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "deregisterReference", rntr);
            }
        }
        
        /// <summary>
        /// rntr is pointed back at this range last, so a later deregisterReference for rntr passes
        /// the ownership check above.
        /// </summary>
        public virtual void registerReference(ReferrableNtkTickRange rntr) {
            this.referers.put(rntr, present);
            this.refCnt++;
            rntr.setReference(this);
        }
        
        public override string toString() {
            return new java.lang.StringBuffer().append(base.toString()).append("(").append((sbyte)this.type).append(",[").append(this.startstamp).append(",").append(this.endstamp).append("])").toString();
        }
    }
}
