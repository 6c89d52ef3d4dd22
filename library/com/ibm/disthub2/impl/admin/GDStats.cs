/*
 * Keeps one process-wide set of message, nack and timer counters in a static instance built by the
 * static constructor. Static recording methods such as vMsgRcvd, nackMsgSent or nrtExpired update
 * that instance, and instance getters read it back. Most counters are longs updated through
 * Volatile reads and writes. Nack message and tick counts are instead kept per tracking thread in
 * arrays and summed only when a getter asks. Output streams registered through createdIOSI are
 * walked later by getGdLockWaiting, and array statistics are rendered as semicolon-separated
 * strings.
 */
using System.Threading;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.gd;
using com.ibm.disthub2.impl.util;
using java.lang;
using java.text;

#pragma warning disable 420, 626, 2002

namespace com.ibm.disthub2.impl.admin
{
    public partial class GDStats : java.lang.Object, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
    {
        public long gdVMsgsRcvd = default(long);
        public long gdVMsgsSent = default(long);
        public long gdCuriousVMsgsRcvd = default(long);
        public long gdCuriousVMsgsSent = default(long);
        public long gdForceVMsgsRcvd = default(long);
        public long gdForceVMsgsSent = default(long);
        public long gdAckMsgsRcvd = default(long);
        public long gdAckMsgsSent = default(long);
        public long gdReleaseReplyMsgsRcvd = default(long);
        public long gdReleaseReplyMsgsSent = default(long);
        /// <summary>
        /// Holds only the last total computed by getGdNackMsgsRcvd; nackMsgRcvd updates the
        /// per-thread array rather than this field.
        /// </summary>
        public long gdNackMsgsRcvd = default(long);
        /// <summary>
        /// Indexed by the tracking id of the recording thread; nackMsgRcvd adds one per nack to
        /// that thread's own slot, and getGdNackMsgsRcvd sums the slots.
        /// </summary>
        public volatile long[] gdNackMsgsRcvdByThread = null;
        /// <summary>
        /// Like gdNackMsgsRcvd, this is overwritten with a fresh sum each time getGdNackMsgsSent
        /// runs.
        /// </summary>
        public long gdNackMsgsSent = default(long);
        public volatile long[] gdNackMsgsSentByThread = null;
        public long gdNackTicksRcvd = default(long);
        /// <summary>
        /// Per tracking id, the sum of the tick counts passed to nackMsgRcvd.
        /// </summary>
        public volatile long[] gdNackTicksRcvdByThread = null;
        public long gdNackTicksSent = default(long);
        /// <summary>
        /// Per tracking id, the sum of the tick counts passed to nackMsgSent.
        /// </summary>
        public volatile long[] gdNackTicksSentByThread = null;
        public long gdPubEndNackMsgsSent = default(long);
        public long gdPubEndNackMsgsFromDisk = default(long);
        public long gdGCTExpiry = default(long);
        public long gdNRTExpiry = default(long);
        public long gdDCTExpiry = default(long);
        public long gdNPTExpiry = default(long);
        public long gdNackConsolidated = default(long);
        public long gdMsgsIgnored = default(long);
        public long gdEdgeVMsgsRepeated = default(long);

        /// <summary>
        /// Matches the highest slot nrtExpired writes in edgeNackTimerExpiry and the highest index
        /// getGdEdgeNackTimerExpiry reads.
        /// </summary>
        public const int MAX_TIMER_COUNT = 5;

        /// <summary>
        /// Slot 0 accumulates values from gctExpired; nrtExpired adds to slot i with i capped at 5,
        /// and getGdEdgeNackTimerExpiry reads slots 0 through 5.
        /// </summary>
        public volatile long[] edgeNackTimerExpiry = null;

        /// <summary>
        /// Filled by DTicksNacked through a one-based position; getDTicksNacked prints slots only
        /// up to the first zero.
        /// </summary>
        public volatile long[] DTickNacksSent = null;

        public volatile long[] QTickNacksSent = null;

        /// <summary>
        /// The single instance that every static recording method updates and getGDStats returns.
        /// </summary>
        private static GDStats sgdstats;

        /// <summary>
        /// Number of filled slots at the front of internalOutStrs; the slots after it are spare
        /// capacity.
        /// </summary>
        private int cntIOSIs;

        /// <summary>
        /// Registered streams in registration order, grown by doubling in createdIOSI.
        /// </summary>
        private InternalOutputStreamInfo[] internalOutStrs = null;

        private int cntEOSIs;

        private object edgeOutStrs = null;

        internal static DebugObject debugObject;

        private static SimpleDateFormat dFormatter;

        protected internal static DebugObject debug
        {
            get
            {
                return debugObject;
            }
        }

        /// <summary>
        /// Returns the shared instance; all callers see the same counters.
        /// </summary>
        public static GDStats getGDStats()
        {
            return sgdstats;
        }

        public long getGdVMsgsRcvd()
        {
            return gdVMsgsRcvd;
        }

        public long getGdVMsgsSent()
        {
            return gdVMsgsSent;
        }

        public long getGdCuriousVMsgsRcvd()
        {
            return gdCuriousVMsgsRcvd;
        }

        public long getGdCuriousVMsgsSent()
        {
            return gdCuriousVMsgsSent;
        }

        public long getGdForceVMsgsRcvd()
        {
            return gdForceVMsgsRcvd;
        }

        public long getGdForceVMsgsSent()
        {
            return gdForceVMsgsSent;
        }

        public long getGdAckMsgsRcvd()
        {
            return gdAckMsgsRcvd;
        }

        public long getGdAckMsgsSent()
        {
            return gdAckMsgsSent;
        }

        public long getGdReleaseReplyMsgsRcvd()
        {
            return gdReleaseReplyMsgsRcvd;
        }

        public long getGdReleaseReplyMsgsSent()
        {
            return gdReleaseReplyMsgsSent;
        }

        /// <summary>
        /// Rebuilds the total on every call: it resets gdNackMsgsRcvd to zero, adds every
        /// per-thread slot, then returns the field. For example, slots {2, 0, 5} give 7.
        /// </summary>
        public long getGdNackMsgsRcvd()
        {
            long num = 0L;
            Volatile.Write(ref gdNackMsgsRcvd, num);
            for (int i = 0; i < gdNackMsgsRcvdByThread.Length; i++)
            {
                Volatile.Write(ref gdNackMsgsRcvd, Volatile.Read(ref gdNackMsgsRcvd) + gdNackMsgsRcvdByThread[i]);
            }

            return Volatile.Read(ref gdNackMsgsRcvd);
        }

        /// <summary>
        /// Same rebuild as getGdNackMsgsRcvd, over gdNackMsgsSentByThread into gdNackMsgsSent.
        /// </summary>
        public long getGdNackMsgsSent()
        {
            long num = 0L;
            Volatile.Write(ref gdNackMsgsSent, num);
            for (int i = 0; i < gdNackMsgsSentByThread.Length; i++)
            {
                Volatile.Write(ref gdNackMsgsSent, Volatile.Read(ref gdNackMsgsSent) + gdNackMsgsSentByThread[i]);
            }

            return Volatile.Read(ref gdNackMsgsSent);
        }

        public long getGdPubEndNackMsgsSent()
        {
            return gdPubEndNackMsgsSent;
        }

        public long getGdPubEndNackMsgsFromDisk()
        {
            return gdPubEndNackMsgsFromDisk;
        }

        public long getGdGCTExpiry()
        {
            return gdGCTExpiry;
        }

        public long getGdNRTExpiry()
        {
            return gdNRTExpiry;
        }

        public long getGdDCTExpiry()
        {
            return gdDCTExpiry;
        }

        public long getGdNPTExpiry()
        {
            return gdNPTExpiry;
        }

        public long getGdNackConsolidated()
        {
            return gdNackConsolidated;
        }

        public long getGdMsgIgnored()
        {
            return gdMsgsIgnored;
        }

        /// <summary>
        /// Emits one bracketed group per registered stream, listing only positive stats entries.
        /// For example, stream 0 with stats[2] == 7 gives "[0::(2 7)]", and a stream with no
        /// positive entries gives "[0::]".
        /// </summary>
        public string getGdLockWaiting()
        {
            StringBuffer stringBuffer = new StringBuffer(1024);
            for (int i = 0; i < cntIOSIs; i++)
            {
                InternalOutputStreamInfo internalOutputStreamInfo = internalOutStrs[i];
                stringBuffer.append(new StringBuffer().append("[").append(i).append("::").toString());
                // Holds the stream's monitor while its stats array is read.
                lock (internalOutputStreamInfo)
                {
                    for (int j = 0; j < internalOutputStreamInfo.stats.Length; j++)
                    {
                        if (internalOutputStreamInfo.stats[j] > 0)
                        {
                            stringBuffer.append(new StringBuffer().append("(").append(j).append(" ").append(internalOutputStreamInfo.stats[j]).append(")").toString());
                        }
                    }
                }

                stringBuffer.append("]");
            }

            return stringBuffer.toString();
        }

        /// <summary>
        /// Appends slots 0 through 5, each followed by a semicolon, for example "3;0;0;1;0;0;".
        /// </summary>
        public string getGdEdgeNackTimerExpiry()
        {
            string text = "";
            for (int i = 0; i <= 5; i++)
            {
                text = new StringBuffer().append(text).append(edgeNackTimerExpiry[i]).append(";").toString();
            }

            return text;
        }

        public long getGdEdgeVMsgRepeated()
        {
            return gdEdgeVMsgsRepeated;
        }

        /// <summary>
        /// Stops at the first zero slot, so any nonzero slots after it are not shown; an all-zero
        /// array gives an empty string. For example, {4, 2, 0, 9} gives "4;2;".
        /// </summary>
        public string getDTicksNacked()
        {
            string text = "";
            for (int i = 0; i < DTickNacksSent.Length; i++)
            {
                if (DTickNacksSent[i] == 0L)
                {
                    break;
                }

                text = new StringBuffer().append(text).append(DTickNacksSent[i]).append(";").toString();
            }

            return text;
        }

        /// <summary>
        /// Same zero-terminated rendering as getDTicksNacked, over QTickNacksSent.
        /// </summary>
        public string getQTicksNacked()
        {
            string text = "";
            for (int i = 0; i < QTickNacksSent.Length; i++)
            {
                if (QTickNacksSent[i] == 0L)
                {
                    break;
                }

                text = new StringBuffer().append(text).append(QTickNacksSent[i]).append(";").toString();
            }

            return text;
        }

        /// <summary>
        /// Appends a stream to the shared registry so getGdLockWaiting can walk it. When every slot
        /// is used, the array is replaced by one twice as long with the old entries copied, for
        /// example 8 of 8 used grows to 16.
        /// </summary>
        public static void createdIOSI(InternalOutputStreamInfo iosi)
        {
            InternalOutputStreamInfo[] array;
            if (sgdstats.cntIOSIs == sgdstats.internalOutStrs.Length)
            {
                array = new InternalOutputStreamInfo[sgdstats.cntIOSIs * 2];
                global::System.Array.Copy(sgdstats.internalOutStrs, 0, array, 0, sgdstats.cntIOSIs);
                sgdstats.internalOutStrs = array;
            }

            // Stores iosi at the old count, then advances the count by one.
            InternalOutputStreamInfo[] array2 = sgdstats.internalOutStrs;
            GDStats obj = sgdstats;
            int num = obj.cntIOSIs;
            GDStats gDStats = obj;
            int num2 = num;
            gDStats.cntIOSIs = num + 1;
            array2[num2] = iosi;
        }

        /// <summary>
        /// Always adds one to gdVMsgsRcvd, then at most one subtype counter. b1 marks a forced
        /// message and takes precedence over b2, the curious flag, so with both true only
        /// gdForceVMsgsRcvd also moves.
        /// </summary>
        public static void vMsgRcvd(bool b1, bool b2)
        {

            int num = (b1 ? 1 : 0);
            int num2 = (b2 ? 1 : 0);
            GDStats gDStats = sgdstats;
            long num3 = Volatile.Read(ref gDStats.gdVMsgsRcvd) + 1L;
            Volatile.Write(ref gDStats.gdVMsgsRcvd, num3);
            if (num != 0)
            {
                GDStats gDStats2 = sgdstats;
                long num4 = Volatile.Read(ref gDStats2.gdForceVMsgsRcvd) + 1L;
                Volatile.Write(ref gDStats2.gdForceVMsgsRcvd, num4);
            }
            else if (num2 != 0)
            {
                GDStats gDStats3 = sgdstats;
                long num5 = Volatile.Read(ref gDStats3.gdCuriousVMsgsRcvd) + 1L;
                Volatile.Write(ref gDStats3.gdCuriousVMsgsRcvd, num5);
            }
        }

        /// <summary>
        /// Works like vMsgRcvd but adds i instead of one. For example, i = 3 with only b2 true adds
        /// 3 to both gdVMsgsSent and gdCuriousVMsgsSent.
        /// </summary>
        public static void vMsgSent(int i, bool b1, bool b2)
        {

            int num = (b1 ? 1 : 0);
            int num2 = (b2 ? 1 : 0);
            GDStats gDStats = sgdstats;
            long num3 = Volatile.Read(ref gDStats.gdVMsgsSent) + i;
            Volatile.Write(ref gDStats.gdVMsgsSent, num3);
            if (num != 0)
            {
                GDStats gDStats2 = sgdstats;
                long num4 = Volatile.Read(ref gDStats2.gdForceVMsgsSent) + i;
                Volatile.Write(ref gDStats2.gdForceVMsgsSent, num4);
            }
            else if (num2 != 0)
            {
                GDStats gDStats3 = sgdstats;
                long num5 = Volatile.Read(ref gDStats3.gdCuriousVMsgsSent) + i;
                Volatile.Write(ref gDStats3.gdCuriousVMsgsSent, num5);
            }
        }

        public static void ackMsgRcvd()
        {
            GDStats obj = sgdstats;
            long num = Volatile.Read(ref obj.gdAckMsgsRcvd) + 1L;
            Volatile.Write(ref obj.gdAckMsgsRcvd, num);
        }

        public static void ackMsgSent()
        {
            GDStats obj = sgdstats;
            long num = Volatile.Read(ref obj.gdAckMsgsSent) + 1L;
            Volatile.Write(ref obj.gdAckMsgsSent, num);
        }

        public static void releaseReplyMsgRcvd()
        {
            GDStats obj = sgdstats;
            long num = Volatile.Read(ref obj.gdReleaseReplyMsgsRcvd) + 1L;
            Volatile.Write(ref obj.gdReleaseReplyMsgsRcvd, num);
        }

        public static void releaseReplyMsgSent()
        {
            GDStats obj = sgdstats;
            long num = Volatile.Read(ref obj.gdReleaseReplyMsgsSent) + 1L;
            Volatile.Write(ref obj.gdReleaseReplyMsgsSent, num);
        }

        /// <summary>
        /// Counts per thread: it adds one nack and l ticks to the slots named by the thread's
        /// tracking id, so each tracked thread writes only its own slots.
        /// </summary>
        public static void nackMsgRcvd(long l)
        {
            int trackId = -1;
            java.lang.Thread currentThread = java.lang.Thread.currentThread();
            if (currentThread is TrackableThread)
            {
                trackId = ((TrackableThread)currentThread).getTrackingId();
            }

            // trackId starts at -1, so this also returns for threads that are not TrackableThread;
            // their nacks are dropped without being counted.
            if (trackId < 0)
            {
                return;
            }

            long[] obj = sgdstats.gdNackMsgsRcvdByThread;
            int num = trackId;
            long[] array = obj;
            array[num] = array[num] + 1L;
            long[] obj2 = sgdstats.gdNackTicksRcvdByThread;
            num = trackId;
            array = obj2;
            array[num] = array[num] + l;
        }

        /// <summary>
        /// Mirrors nackMsgRcvd for the sent-side per-thread arrays, with the same silent skip for
        /// untracked threads.
        /// </summary>
        public static void nackMsgSent(long l)
        {
            int trackId = -1;
            java.lang.Thread currentThread = java.lang.Thread.currentThread();
            if (currentThread is TrackableThread)
            {
                trackId = ((TrackableThread)currentThread).getTrackingId();
            }

            if (trackId < 0)
            {
                return;
            }

            long[] obj = sgdstats.gdNackMsgsSentByThread;
            int num = trackId;
            long[] array = obj;
            array[num] = array[num] + 1L;
            long[] obj2 = sgdstats.gdNackTicksSentByThread;
            num = trackId;
            array = obj2;
            array[num] = array[num] + l;
        }

        /// <summary>
        /// Adds l1 to the sent total and l2 to the from-disk total in one call.
        /// </summary>
        public static void pubEndNackMsgSent(long l1, long l2)
        {
            GDStats gDStats = sgdstats;
            long num = Volatile.Read(ref gDStats.gdPubEndNackMsgsSent) + l1;
            Volatile.Write(ref gDStats.gdPubEndNackMsgsSent, num);
            GDStats gDStats2 = sgdstats;
            long num2 = Volatile.Read(ref gDStats2.gdPubEndNackMsgsFromDisk) + l2;
            Volatile.Write(ref gDStats2.gdPubEndNackMsgsFromDisk, num2);
        }

        /// <summary>
        /// Counts one expiry and adds l to edgeNackTimerExpiry slot 0.
        /// </summary>
        public static void gctExpired(long l)
        {
            GDStats obj = sgdstats;
            long num = Volatile.Read(ref obj.gdGCTExpiry) + 1L;
            Volatile.Write(ref obj.gdGCTExpiry, num);
            long[] obj2 = sgdstats.edgeNackTimerExpiry;
            int num2 = 0;
            long[] array = obj2;
            array[num2] = array[num2] + l;
        }

        /// <summary>
        /// Counts one expiry and adds l to the edgeNackTimerExpiry slot chosen by i.
        /// </summary>
        public static void nrtExpired(int i, long l)
        {
            GDStats obj = sgdstats;
            long num = Volatile.Read(ref obj.gdNRTExpiry) + 1L;
            Volatile.Write(ref obj.gdNRTExpiry, num);
            // Folds every larger i into slot 5; for example, i = 9 adds to the same slot as i = 5.
            if (i > 5)
            {
                i = 5;
            }

            long[] obj2 = sgdstats.edgeNackTimerExpiry;
            int num2 = i;
            long[] array = obj2;
            array[num2] = array[num2] + l;
        }

        public static void dctExpired()
        {
            GDStats obj = sgdstats;
            long num = Volatile.Read(ref obj.gdDCTExpiry) + 1L;
            Volatile.Write(ref obj.gdDCTExpiry, num);
        }

        public static void nptExpired()
        {
            GDStats obj = sgdstats;
            long num = Volatile.Read(ref obj.gdNPTExpiry) + 1L;
            Volatile.Write(ref obj.gdNPTExpiry, num);
        }

        /// <summary>
        /// Adds l rather than one, so a single call can record several consolidated nacks.
        /// </summary>
        public static void nackConsolidated(long l)
        {
            GDStats obj = sgdstats;
            long num = Volatile.Read(ref obj.gdNackConsolidated) + l;
            Volatile.Write(ref obj.gdNackConsolidated, num);
        }

        public static void msgIgnored()
        {
            GDStats obj = sgdstats;
            long num = Volatile.Read(ref obj.gdMsgsIgnored) + 1L;
            Volatile.Write(ref obj.gdMsgsIgnored, num);
        }

        public static void edgeVMsgRepeated()
        {
            GDStats obj = sgdstats;
            long num = Volatile.Read(ref obj.gdEdgeVMsgsRepeated) + 1L;
            Volatile.Write(ref obj.gdEdgeVMsgsRepeated, num);
        }

        /// <summary>
        /// i1 is a one-based position (i1 = 1 updates slot 0), and i2 is the amount added there.
        /// </summary>
        public static void DTicksNacked(int i1, int i2)
        {
            long[] obj = sgdstats.DTickNacksSent;
            int num = i1 - 1;
            long[] array = obj;
            array[num] = array[num] + i2;
        }

        /// <summary>
        /// Same one-based update as DTicksNacked, applied to QTickNacksSent.
        /// </summary>
        public static void QTicksNacked(int i1, int i2)
        {
            long[] obj = sgdstats.QTickNacksSent;
            int num = i1 - 1;
            long[] array = obj;
            array[num] = array[num] + i2;
        }

        /// <summary>
        /// Creates the shared instance that every static recorder and getGDStats use.
        /// </summary>
        static GDStats()
        {
            debugObject = new DebugObject("GDStats");
            sgdstats = new GDStats();
            dFormatter = new SimpleDateFormat("yyyy/MM/dd|HH:mm:ss.SSS");
        }
    }
}
