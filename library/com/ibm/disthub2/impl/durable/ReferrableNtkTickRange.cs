/*
 * A tick range that can hold a link to one ReferredNtkTickRange, which counts the ranges referring
 * to it. Cloning registers the copy with that same referred range, so the copy is counted too.
 * Finalization deregisters the range, which keeps that count in step with the ranges still alive.
 */
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.durable {
    using com.ibm.disthub2.impl.client;
    using com.ibm.disthub2.impl.gd;

    
public partial class ReferrableNtkTickRange : NtkTickRange, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
    {
        private static DebugObject debug = new DebugObject("ReferrableNtkTickRange");
        /// <summary>
        /// Set to the referred range by registerReference and set back to null by
        /// deregisterReference.
        /// </summary>
        private ReferredNtkTickRange @ref;
        
        public override string toString() {
            return new java.lang.StringBuffer().append(base.toString()).append("(").append((sbyte)this.type).append(",[").append(this.startstamp).append(",").append(this.endstamp).append("],ref=").append(@ref)
                .append(")").toString();
        }

        internal virtual ReferredNtkTickRange getReference() {
            return this.@ref;
        }

        internal virtual void setReference(ReferredNtkTickRange @ref) {
            this.@ref = @ref;
        }
        
        public override object clone() {
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "clone", this);
            }
            object o = base.clone();
            // Registering the copy raises the referred range's count by one and points the copy's
            // reference at that range.
            if (this.@ref != null) {
                this.@ref.registerReference((ReferrableNtkTickRange) o);
            }
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "clone", o);
            }
            return o;
        }
        
        public override void finalize() 
        {
            // After deregisterReference has run, for example from fullyRemoved, @ref is null, so
            // the range is not deregistered a second time here.
            if (this.@ref != null) {
                this.@ref.deregisterReference(this);
            }
        }
    }
}
