/*
 * Buffers incoming messages in a growable circular array and hands them one at a time to a
 * listener on the thread that executes run. Producers call enqueue, which stores a message at enq
 * and wakes the consumer. run removes a message at deq while holding the lock, but calls the
 * listener only after releasing it. The buffer state (queue, enq and deq) is guarded by locking on
 * the dispatcher itself. Flow control ties in too: each constructor sets the connector's maximum
 * window to 1024, and run and purgeQ pass 1024 minus the number still queued to advanceRecvWindow.
 */
using System;
using IKVM.Attributes;

namespace com.ibm.disthub2.impl.client
{
    public sealed class Dispatcher : java.lang.Object, java.lang.Runnable, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ExceptionConstants
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static DebugObject debug;
        /// <summary>
        /// Receives messages when durable is false; each message is passed on its own.
        /// </summary>
        public com.ibm.disthub2.client.Listener listener;
        /// <summary>
        /// Receives messages when durable is true, together with the subid or reconnId from the
        /// message's SubscriptionInfo.
        /// </summary>
        public com.ibm.disthub2.client.SubscriptionListener sublistener;
        public bool durable;
        private ConnectorImpl conn;
        /// <summary>
        /// Starts at 16 slots and doubles when full; set to null by shutdown, which tells run to
        /// exit.
        /// </summary>
        private MessageImpl[] queue;
        /// <summary>
        /// Same value as the 1024 literal used for window sizes throughout this class.
        /// </summary>
        private const int maxQueuedMessages = 1024;
        /// <summary>
        /// Counts deliveries since the window was last advanced; only run reads or writes it, and
        /// it does so outside the lock.
        /// </summary>
        private int consumed;
        /// <summary>
        /// enq == deq means empty; enqueue grows the array as soon as a write makes them equal, so
        /// equality never stands for a full buffer.
        /// </summary>
        internal int enq;
        internal int deq;

        /// <summary>
        /// Selects subscription-aware delivery through sl and sets the connector's maximum window
        /// size to 1024.
        /// </summary>
        [LineNumberTable(new byte[] { 54, 232, 22, 231, 71, 237, 71, 231, 94, 103, 103, 103, 109 })]
        public Dispatcher(com.ibm.disthub2.client.SubscriptionListener sl, ConnectorImpl ci)
            : base()
        {
            durable = false;
            queue = new MessageImpl[16];
            consumed = 0;
            sublistener = sl;
            conn = ci;
            durable = true;
            ci.setMaxWindowSize(1024);
        }

        /// <summary>
        /// Selects plain delivery through l and sets the connector's maximum window size to 1024.
        /// </summary>
        [LineNumberTable(new byte[] { 
            39, 232, 37, 231, 71, 237, 71, 231, 79, 103, 
            103, 103, 109
         })]
        public Dispatcher(com.ibm.disthub2.client.Listener l, ConnectorImpl ci)
            : base()
        {
            durable = false;
            queue = new MessageImpl[16];
            consumed = 0;
            listener = l;
            conn = ci;
            durable = false;
            ci.setMaxWindowSize(1024);
        }

        /// <summary>
        /// Clearing queue and then notifying wakes a waiting run, which returns without delivering
        /// anything still buffered.
        /// </summary>
        [LineNumberTable(new byte[] { 98, 103, 104 })]
        public void shutdown()
        {
            lock (this)
            {
                queue = null;
                java.lang.Object.instancehelper_notify(this);
            }
        }

        /// <summary>
        /// Wraps enq to 0 at the array end; if the write made enq reach deq, the buffer is full,
        /// and the array is doubled before the waiting consumer is woken.
        /// </summary>
        [LineNumberTable(new byte[] { 
            71, 123, 111, 103, 113, 200, 116, 138, 105, 127, 
            1, 116, 110, 135, 104
         })]
        public void enqueue(MessageImpl mi)
        {
            lock (this)
            {
                queue[enq++] = mi;
                if (enq == queue.Length)
                {
                    enq = 0;
                }
                if (enq == deq)
                {
                    int length = queue.Length;
                    // Lengths run 16, 32 and so on, so with client flow control on, filling a
                    // buffer longer than 1024 slots reports an assertion failure before it grows.
                    if (BaseConfig.getBaseConfig().ENABLE_CLIENT_FLOW_CONTROL && length > 1024)
                    {
                        com.ibm.disthub2.impl.util.Assert.failure("queue already reached max capacity, flow control failed");
                    }
                    // Growth example: length 16, deq 5, full. Slots 5..15 keep their positions and
                    // slots 0..4 move to 16..20. enq becomes 21, leaving 16 messages contiguous
                    // from deq in 32 slots.
                    MessageImpl[] grown = new MessageImpl[length * 2];
                    IKVM.Runtime.ByteCodeHelper.arraycopy(queue, deq, grown, deq, length - deq);
                    IKVM.Runtime.ByteCodeHelper.arraycopy(queue, 0, grown, length, enq);
                    enq += length;
                    queue = grown;
                }
                java.lang.Object.instancehelper_notify(this);
            }
        }

        /// <summary>
        /// Removes every queued message whose subInfo is the same object as si, compacting the rest
        /// toward deq in their original order.
        /// </summary>
        [LineNumberTable(new byte[] { 
            106, 98, 103, 135, 105, 104, 105, 105, 134, 109, 
            140, 100, 108, 142, 103, 100, 127, 11, 106, 141, 
            104
         })]
        [Throws(new string[] { "java.io.IOException" })]
        public void purgeQ(SubscriptionInfo si)
        {
            lock (this)
            {
                int purged = 0;
                int readIndex = deq;
                int writeIndex = deq;
                do
                {
                    // A null slot ends the scan early; every slot read is cleared, so slots left
                    // behind by compaction hold null.
                    MessageImpl messageImpl = queue[readIndex];
                    if (messageImpl == null)
                    {
                        break;
                    }
                    queue[readIndex] = null;
                    if (messageImpl.subInfo == si)
                    {
                        purged++;
                    }
                    else
                    {
                        queue[writeIndex++] = messageImpl;
                        if (writeIndex == queue.Length)
                        {
                            writeIndex = 0;
                        }
                    }
                    readIndex++;
                    if (readIndex == queue.Length)
                    {
                        readIndex = 0;
                    }
                }
                while (readIndex != enq);
                // The survivors end at writeIndex, so enq moves back by the number purged.
                enq = writeIndex;
                if (purged > 0)
                {
                    // Corrects for wrap: enq 3, deq 10 and length 16 give 3 - 10 + 16 = 9 queued,
                    // so the window passed is 1015.
                    int queued = (enq - deq + (enq - deq >= 0 ? 0 : queue.Length));
                    int window = 1024 - queued;
                    conn.advanceRecvWindow(window);
                }
                java.lang.Object.instancehelper_notify(this);
            }
        }

        [LineNumberTable(new byte[] { 
            160, 70, 162, 104, 150, 110, 147, 104, 107, 110, 
            125, 111, 103, 112, 118, 107, 99, 109, 129, 104, 
            141, 112, 165, 136, 106, 108, 152, 109, 99, 103, 
            106, 104, 138, 100, 105, 104, 104, 136, 119, 103, 
            105, 104, 152, 184, 113, 255, 3, 76, 98, 106, 
            104, 106, 100, 170, 140, 119, 100, 213, 99, 108, 
            129, 104, 109, 172, 110, 149, 104, 127, 11, 106, 
            109, 127, 31, 103, 205, 229, 61, 161
         })]
        public void run()
        {
            // Set when taking a message leaves the queue empty, which forces a window update after
            // that delivery.
            bool drained = false;
            while (true)
            {
                MessageImpl messageImpl;
                lock (this)
                {
                    // Interrupts are ignored; the loop just rechecks its condition.
                    while (enq == deq && queue != null)
                    {
                        try
                        {
                            java.lang.Object.instancehelper_wait(this);
                        }
                        catch (java.lang.InterruptedException)
                        {
                        }
                    }
                    if (queue == null)
                    {
                        return;
                    }
                    messageImpl = queue[deq];
                    queue[deq++] = null;
                    if (deq == queue.Length)
                    {
                        deq = 0;
                    }
                    if (enq == deq)
                    {
                        drained = true;
                    }
                }
                if (durable)
                {
                    // A null message ends delivery: the listener gets a null call and the thread
                    // returns.
                    if (messageImpl == null)
                    {
                        sublistener.onMessage(null, null);
                        return;
                    }
                    SubscriptionInfo subscriptionInfo = messageImpl.subInfo;
                    com.ibm.disthub2.impl.util.Assert.condition(subscriptionInfo != null);
                    // Gap and silence messages count as persistent whatever getPersistent returns.
                    bool persistent = messageImpl.gapMsg || messageImpl.silenceMsg || messageImpl.getPersistent();
                    // Mode 1 delivers every message with the subid, but only while the
                    // subscription is active.
                    if (subscriptionInfo.subMode == 1)
                    {
                        if (subscriptionInfo.active)
                        {
                            sublistener.onMessage(messageImpl, subscriptionInfo.subid);
                        }
                        else if (debug.debugIt(16))
                        {
                            debug.debug(-153415734321212L, "run", " delivery not done, reason=message delivery suppressed");
                        }
                    }
                    else if (subscriptionInfo.subMode == 4)
                    {
                        // Mode 4 handles only messages counted as persistent; all others are
                        // dropped.
                        bool deliver = true;
                        if (persistent)
                        {
                            // The SubscriptionInfo stays locked while its positions and latest are
                            // checked and updated, and the listener is called after release.
                            lock (subscriptionInfo)
                            {
                                // Targetted messages skip the greaterThanTmin check and are always
                                // accepted.
                                if (!messageImpl.targetted)
                                {
                                    deliver = subscriptionInfo.greaterThanTmin(messageImpl);
                                }
                                if (deliver)
                                {
                                    subscriptionInfo.advanceDelivered(messageImpl);
                                    subscriptionInfo.advanceTmin(messageImpl);
                                    // Silence messages advance the positions but do not replace
                                    // latest.
                                    if (!messageImpl.silenceMsg)
                                    {
                                        subscriptionInfo.latest = messageImpl;
                                    }
                                }
                            }
                            if (deliver)
                            {
                                if (subscriptionInfo.active)
                                {
                                    // Gap messages go to gap; others, silence messages included,
                                    // go to onMessage with reconnId.
                                    if (messageImpl.gapMsg)
                                    {
                                        sublistener.gap(messageImpl, subscriptionInfo.reconnId);
                                    }
                                    else
                                    {
                                        sublistener.onMessage(messageImpl, subscriptionInfo.reconnId);
                                    }
                                }
                                else if (debug.debugIt(16))
                                {
                                    debug.debug(-153415734321212L, "run", " delivery not done, reason=message delivery suppressed");
                                }
                            }
                        }
                    }
                    else
                    {
                        // For other modes, persistent messages pass only if greaterThanTmin and
                        // then advance Tmin, while non-persistent ones pass only in mode 2. The
                        // active flag is not checked here.
                        bool deliver;
                        lock (subscriptionInfo)
                        {
                            if (messageImpl.getPersistent())
                            {
                                deliver = subscriptionInfo.greaterThanTmin(messageImpl);
                                if (deliver)
                                {
                                    subscriptionInfo.advanceTmin(messageImpl);
                                }
                            }
                            else
                            {
                                deliver = subscriptionInfo.subMode == 2;
                            }
                        }
                        if (deliver)
                        {
                            sublistener.onMessage(messageImpl, subscriptionInfo.subid);
                        }
                    }
                }
                else
                {
                    if (messageImpl == null)
                    {
                        listener.onMessage(null);
                        return;
                    }
                    SubscriptionInfo subscriptionInfo = messageImpl.subInfo;
                    // Messages for a non-durable listener must carry no SubscriptionInfo.
                    com.ibm.disthub2.impl.util.Assert.condition(subscriptionInfo == null);
                    listener.onMessage(messageImpl);
                }
                consumed++;
                // Since 341 * 3 = 1023 < 1024, the window is refreshed after 342 deliveries, or
                // sooner if the queue drained.
                if (!drained && consumed * 3 < 1024)
                {
                    continue;
                }
                try
                {
                    lock (this)
                    {
                        // Computed under the lock because enqueue and purgeQ move enq and deq
                        // concurrently.
                        int queued = enq - deq + (enq - deq >= 0 ? 0 : queue.Length);
                        int window = 1024 - queued;
                        conn.advanceRecvWindow(window);
                    }
                    // Reset only after a successful update; after an IOException the counters keep
                    // their values, so the next delivery tries again.
                    consumed = 0;
                    drained = false;
                }
                catch (java.io.IOException)
                {
                }
            }
        }

        /// <summary>
        /// Creates the shared debug object used for the suppressed-delivery traces in run.
        /// </summary>
        [LineNumberTable(55)]
        static Dispatcher()
        {
            Dispatcher.debug = new DebugObject("Dispatcher");
        }
    }
}
