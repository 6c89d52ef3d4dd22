namespace com.ibm.disthub2.impl.durable {
    public partial class SimplePSUpdateThread {
        /// <summary>
        /// A writer on psc that commits once highLimit urgent units or generalLimit units in all
        /// have been done (checkCommit), and at the latest every maxCommitInterval ms by the timer
        /// on tp (timerExpired), which is armed here.
        /// </summary>
        public SimplePSUpdateThread(object psm, com.ibm.disthub2.impl.durable.pstore.PSConnection psc, int highLimit, int generalLimit, com.ibm.disthub2.impl.gd.TimerThreadPool tp, int maxCommitInterval) : base(psm, psc) {
            this.highLimit = highLimit;
            this.generalLimit = generalLimit;
            this.currhLimit = 0;
            this.currgLimit = 0;
            this.timerpool = tp;
            this.maxCommitInterval = maxCommitInterval;
            this.commitSinceExpiry = false;
            this.timerpool.setTimer(this.maxCommitInterval, this);
        }
    }
}
