/*
 * Commits batched persistent updates once enough work units have been counted, or on a periodic
 * timer when no count-triggered commit has happened since the last tick. updateCommitInfo counts
 * each unit, and checkCommit compares the counts with their limits and commits. timerExpired runs
 * under the doneUnits lock and re-arms itself for maxCommitInterval. The commitSinceExpiry flag
 * links the two commit paths.
 */
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.disthub2.impl.durable {
    [Implements(new string[] {"com.ibm.disthub2.impl.gd.ExpiryHandle"})]
    public partial class SimplePSUpdateThread : com.ibm.disthub2.impl.durable.PSUpdateThread, com.ibm.disthub2.impl.gd.ExpiryHandle {
        
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        
        [SourceFile("SimplePSUpdateThread.java")]
        [Implements(new string[] {"com.ibm.disthub2.impl.durable.PSUpdateThread$PSWorkUnit"})]
        [InnerClass(null, Modifiers.Public | Modifiers.Abstract | Modifiers.Interface | Modifiers.Static)]
        public interface PriorityPSWorkUnit : com.ibm.disthub2.impl.durable.PSUpdateThread.PSWorkUnit {
            
            // A true result makes the unit count toward both the high and the general limit.
            bool highPriority();
            
        }
        
        internal int highLimit;
        
        internal int generalLimit;
        
        // Running count checked against generalLimit, reset to zero after each successful commit.
        internal int currgLimit;
        
        internal int currhLimit;
        
        internal com.ibm.disthub2.impl.gd.TimerThreadPool timerpool;
        
        internal int maxCommitInterval;
        
        internal bool commitSinceExpiry;
        
        [LineNumberTable(new byte[] {40, 103, 104, 142, 110}), MethodImpl(MethodImplOptions.NoInlining)]
        public override void updateCommitInfo(com.ibm.disthub2.impl.durable.PSUpdateThread.PSWorkUnit psutpswu) {
            // A unit that does not implement PriorityPSWorkUnit makes this cast throw
            // InvalidCastException.
            SimplePSUpdateThread.PriorityPSWorkUnit unit = ((SimplePSUpdateThread.PriorityPSWorkUnit)(object)psutpswu);
            if (unit.highPriority()) {
                this.currhLimit++;
            }
            // Example: with highLimit 2 and generalLimit 10, two high-priority units give
            // currhLimit 2 and currgLimit 2, so the next checkCommit commits.
            this.currgLimit++;
        }
        
        [LineNumberTable(new byte[] {48, 156, 103, 102, 103, 210, 2, 193}), MethodImpl(MethodImplOptions.NoInlining)]
        public override void checkCommit() {
            if (this.currhLimit >= this.highLimit || this.currgLimit >= this.generalLimit) {
                try {
                    // Set before committing, so the next timer tick is skipped even if the commit
                    // throws; the counters then stay unreset and the next check retries.
                    this.commitSinceExpiry = true;
                    this.commitAndNotify();
                    this.currhLimit = 0;
                    this.currgLimit = 0;
                }
                catch (java.io.IOException) {
                }
            }
        }
        
        [LineNumberTable(new byte[] {62, 109, 104, 201, 102, 103, 207, 16, 193, 117, 115}), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void timerExpired(com.ibm.disthub2.impl.gd.TimerHandle th) {
            lock (this.doneUnits) {
                // A count-triggered commit already ran this interval, so clear the flag and skip
                // one timer commit.
                if (this.commitSinceExpiry) {
                    this.commitSinceExpiry = false;
                }
                else {
                    try {
                        this.commitAndNotify();
                        this.currhLimit = 0;
                        this.currgLimit = 0;
                    }
                    catch (java.io.IOException) {
                    }
                }
            }
            // Re-arms outside the lock on every expiry, including after a failed commit.
            this.timerpool.setTimer(this.maxCommitInterval, this);
        }
        
        [System.Runtime.CompilerServices.SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        public static void en() {
        }
        
        [HideFromJava]
        static SimplePSUpdateThread() {
            PSUpdateThread.ea();
        }
    }
}
