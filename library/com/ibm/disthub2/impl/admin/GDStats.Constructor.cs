namespace com.ibm.disthub2.impl.admin
{
    public partial class GDStats
    {
        /// <summary>
        /// The one instance (sgdstats). The registry of output streams starts with room for 4 and
        /// doubles (createdIOSI); the edge nack timer table has a slot for each retry 0 to
        /// MAX_TIMER_COUNT (nrtExpired clamps to it); the per-thread counters have a slot for each
        /// tracking id of the dispatch threads, as InternalOutputStreamInfo's flags; the D and Q
        /// tables a slot for each nack round.
        /// </summary>
        public GDStats()
        {
            internalOutStrs = new com.ibm.disthub2.impl.gd.InternalOutputStreamInfo[4];
            edgeNackTimerExpiry = new long[MAX_TIMER_COUNT + 1];
            gdNackMsgsRcvdByThread = new long[64];
            gdNackMsgsSentByThread = new long[64];
            gdNackTicksRcvdByThread = new long[64];
            gdNackTicksSentByThread = new long[64];
            DTickNacksSent = new long[64];
            QTickNacksSent = new long[64];
        }
    }
}
