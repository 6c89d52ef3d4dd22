/*
 * Buffers log and debug events in an in-memory ring queue until a log recorder is connected, then
 * forwards events to that recorder directly. Before connection, logInternal and debugInternal wrap
 * each call in an EventInstance and add it to the shared static queue. The queue is bounded by the
 * session's LOG_MAX_QUEUE, and when it is full it makes room by evicting the oldest event the
 * victim predicate selects. connectInternal drains the queue into ClientServices.logRecorder and
 * then sets cutMode, after which events go straight to the recorder; releaseEventsInternal instead
 * prints and discards whatever is queued. All queue access here happens while holding the queue's
 * monitor.
 */
namespace com.ibm.disthub2.impl.jms
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using IKVM.Attributes;
    using IKVM.Runtime;

    [Implements(new string[] { "com.ibm.disthub2.spi.LogConstants" })]
    public class LoggerImpl : com.ibm.disthub2.impl.client.Logger, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        // False until connectInternal has drained the queue; nothing here resets it, and once
        // true, logging bypasses the queue. It is read once without the lock as a fast path and
        // again under the tempQueue monitor, because connectInternal sets it while holding that
        // monitor.
        private static volatile bool cutMode;
        // Holds buffered EventInstance objects; its monitor also guards the cutMode switch.
        private static LoggerQueue tempQueue;
        // Chooses which queued event may be dropped when the queue is at its limit.
        private static QueuePred findVictim;
        // Selects bits 45 through 47 of an event type, which logItInternal compares against its
        // three known values.
        private const long sevMask = 0xE00000000000L;

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void wr()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void logInternal(long l, string str, object[] objarr)
        {
            // Fast path: once connected, the lock is skipped entirely.
            if (!cutMode)
            {
                Monitor.Enter(tempQueue);
                try
                {
                    // The recheck catches a connect that finished between the unlocked read and
                    // taking the monitor; without it, an event could be queued after the final
                    // drain and never delivered.
                    if (!cutMode)
                    {
                        queueEvent(new EventInstance(l, str, objarr));
                        return;
                    }
                }
                finally
                {
                    Monitor.Exit(tempQueue);
                }
            }
            // Reached only in cut mode, either from the unlocked check or after the locked recheck
            // fails.
            com.ibm.disthub2.impl.client.ClientServices.logRecorder.log(l, global::java.lang.Thread.currentThread(), global::java.lang.System.currentTimeMillis(), str, objarr);
        }

        // Adds an event to the bounded queue, dropping it rather than blocking when space runs
        // out, and a limit of zero discards every event. Below the limit the event is appended. At
        // the limit, an incoming event that itself qualifies as a victim is dropped; otherwise the
        // oldest victim is removed to make room, and if none exists the incoming event is dropped.
        // The lock here is reentrant with the one logInternal and debugInternal already hold.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void queueEvent(com.ibm.disthub2.impl.jms.LoggerImpl.EventInstance evt)
        {
            if (com.ibm.disthub2.impl.client.SessionConfig.getSessionConfig().LOG_MAX_QUEUE != 0)
            {
                Monitor.Enter(tempQueue);
                try
                {
                    if (tempQueue.size() < com.ibm.disthub2.impl.client.SessionConfig.getSessionConfig().LOG_MAX_QUEUE)
                    {
                        tempQueue.enqueue(evt);
                    }
                    else if (!findVictim.test(evt))
                    {
                        if (tempQueue.findAndRemove(findVictim) != null)
                        {
                            tempQueue.enqueue(evt);
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(tempQueue);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoggerImpl() : base()
        {
        }

        // Decides whether an event type should be logged. A connected recorder can veto it, and an
        // exception from that check is itself logged before the configured level masks decide. The
        // top 16 bits of l form a category mask that is ANDed with the level setting chosen by the
        // severity bits; for example, top bits 0x0004 pass only if that setting has bit 2 set. A
        // type whose severity bits match none of the three values is reported and rejected.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool logItInternal(long l)
        {
            try
            {
                // Only an existing recorder that returns false short-circuits; with no recorder,
                // the decision rests on configuration alone.
                if ((com.ibm.disthub2.impl.client.ClientServices.logRecorder != null) && !com.ibm.disthub2.impl.client.ClientServices.logRecorder.logIt(l))
                {
                    return false;
                }
            }
            catch (global::java.lang.Exception exception)
            {
                // The exception goes through the normal queue-or-forward path, and evaluation then
                // continues with the configuration checks.
                this.logInternal(-196670482640255L, "Logger.logIt", new object[] { global::java.lang.String.valueOf(l), new com.ibm.disthub2.impl.util.ExceptionWrapper(exception) });
            }
            // The & 0xffff removes sign-extended bits, so this keeps just bits 48 to 63 even for
            // negative l.
            int num = (int) ((l >> 0x30) & 0xffffL);
            if ((l & sevMask) == 35184372088832L)
            {
                return ((com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig().LOG_LEVEL_ERROR & num) != 0L);
            }
            if ((l & sevMask) == 70368744177664L)
            {
                return ((com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig().LOG_LEVEL_WARNING & num) != 0L);
            }
            if ((l & sevMask) == 105553116266496L)
            {
                return ((com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig().LOG_LEVEL_INFO & num) != 0L);
            }
            this.logInternal(-193920775103866L, "Logger.logIt", new object[] { global::java.lang.String.valueOf(l), global::java.lang.String.valueOf(l & 57344L), new com.ibm.disthub2.impl.util.ExceptionWrapper(new global::java.lang.Throwable()) });
            return false;
        }

        // Uses the same double-checked queue-or-forward logic as logInternal, but builds a debug
        // EventInstance that also carries the caller object.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void debugInternal(long l, object obj, string str, object[] objarr)
        {
            if (!cutMode)
            {
                Monitor.Enter(tempQueue);
                try
                {
                    if (!cutMode)
                    {
                        queueEvent(new EventInstance(l, obj, str, objarr));
                        return;
                    }
                }
                finally
                {
                    Monitor.Exit(tempQueue);
                }
            }
            com.ibm.disthub2.impl.client.ClientServices.logRecorder.debug(l, global::java.lang.Thread.currentThread(), global::java.lang.System.currentTimeMillis(), obj, str, objarr);
        }

        // Writes each buffered event's toString, one per line, to os, empties the queue and
        // returns how many were written. It does not switch to cut mode, so later events are
        // queued again. Holding the monitor across the loop keeps new events from being added
        // mid-drain.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int releaseEventsInternal(global::java.io.OutputStream os)
        {
            Monitor.Enter(tempQueue);
            try
            {
                int num = 0;
                global::java.io.PrintStream stream = new global::java.io.PrintStream(os);
                while (!tempQueue.isEmpty())
                {
                    stream.println(tempQueue.dequeue().ToString());
                    num++;
                }
                return num;
            }
            finally
            {
                Monitor.Exit(tempQueue);
            }
        }

        // Forwards buffered events to the recorder in FIFO order, taking the lock only to dequeue
        // each one so the recorder call runs without holding it. cutMode is set in the same locked
        // block that sees the queue empty, so no event can slip in between the final check and the
        // switch. If the recorder throws, the event being forwarded is put back through queueEvent
        // (subject to the size limit) and the failure is reported to ClientServices.main; cutMode
        // stays false, so events keep being buffered.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void connectInternal()
        {
            EventInstance instance = null;
            Exception exception;
            while (true)
            {
                try
                {
                    Monitor.Enter(tempQueue);
                    try
                    {
                        if (tempQueue.isEmpty())
                        {
                            cutMode = true;
                            Thread.MemoryBarrier();
                            return;
                        }
                        instance = (EventInstance) tempQueue.dequeue();
                    }
                    finally
                    {
                        Monitor.Exit(tempQueue);
                    }
                }
                catch (Exception ex)
                {
                    exception = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
                    break;
                }
                try
                {
                    if (instance.debug)
                    {
                        // Events are stamped with the draining thread and the time of forwarding,
                        // not the time they were first recorded.
                        com.ibm.disthub2.impl.client.ClientServices.logRecorder.debug(instance.type, global::java.lang.Thread.currentThread(), global::java.lang.System.currentTimeMillis(), instance.caller, instance.module, instance.args);
                    }
                    else
                    {
                        com.ibm.disthub2.impl.client.ClientServices.logRecorder.log(instance.type, global::java.lang.Thread.currentThread(), global::java.lang.System.currentTimeMillis(), instance.module, instance.args);
                    }
                    // Cleared after success so the failure path requeues only an event that was
                    // not delivered.
                    instance = null;
                }
                catch (Exception ex)
                {
                    exception = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
                    break;
                }
            }
            try
            {
                // Non-null only if the recorder call failed; a failure during dequeue leaves it
                // null.
                if (instance != null)
                {
                    queueEvent(instance);
                }
                if (com.ibm.disthub2.impl.client.ClientServices.main != null)
                {
                    com.ibm.disthub2.impl.client.ClientServices.main.serviceFailed(com.ibm.disthub2.impl.client.ClientServices.logRecorder, "LogRecorder", exception);
                }
            }
            catch (Exception ex)
            {
                // Errors while reporting the failure are printed rather than propagated.
                global::java.lang.Throwable.instancehelper_printStackTrace(ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None));
            }
        }

        // Creates the shared queue and predicate before any method can lock on tempQueue.
        static LoggerImpl()
        {
            com.ibm.disthub2.impl.client.Logger.ss();
            cutMode = false;
            Thread.MemoryBarrier();
            tempQueue = new LoggerQueue();
            findVictim = new QueuePredInstance();
        }

        public interface QueuePred
        {
            bool test(object item);
        }

        [Implements(new string[] { "com.ibm.disthub2.impl.jms.LoggerImpl$QueuePred" })]
        internal sealed class QueuePredInstance : java.lang.Object, LoggerImpl.QueuePred
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal QueuePredInstance() : base()
            {
            }

            // Returns false only for a non-debug event whose type has bit 45 set, so every debug
            // event and every other log event counts as a victim. Such protected events are never
            // evicted from a full queue, and they are the only incoming events that can evict
            // others.
            public bool test(object item)
            {
                LoggerImpl.EventInstance instance = (LoggerImpl.EventInstance) item;
                return (!instance.debug && ((instance.type & 35184372088832L) != 0L)) ? false : true;
            }
        }

        // A growable circular buffer: m_head indexes the oldest item, m_tail the next free slot,
        // and head == tail means empty. enqueue grows the array as soon as it fills, so head ==
        // tail never has to mean full. Its synchronized methods lock the queue object itself, the
        // same monitor LoggerImpl locks.
        internal sealed class LoggerQueue : java.lang.Object
        {
            protected internal volatile object[] m_array;
            protected internal volatile int m_head;
            protected internal volatile int m_tail;

            [MethodImpl(MethodImplOptions.Synchronized)]
            internal bool isEmpty()
            {
                return (this.m_head == this.m_tail);
            }

            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            internal object dequeue()
            {
                // Blocks until enqueue's notifyAll. LoggerImpl calls dequeue only after checking
                // isEmpty under the same lock, so it never waits here.
                while (this.m_head == this.m_tail)
                {
                    try
                    {
                        base.wait();
                    }
                    catch (global::java.lang.InterruptedException)
                    {
                        com.ibm.disthub2.impl.util.Assert.condition(false);
                    }
                }
                object obj = this.m_array[this.m_head];
                // Clearing the slot drops the queue's reference to the removed item.
                this.m_array[this.m_head] = null;
                LoggerQueue queue = this;
                queue.m_head = (queue.m_head + 1) % this.m_array.Length;
                Thread.MemoryBarrier();
                return obj;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            internal int size()
            {
                // Example with length 4: head 3 and tail 1 wrap, giving 4 - 3 + 1 = 2 items, in
                // slots 3 and 0.
                return ((this.m_tail >= this.m_head) ? (this.m_tail - this.m_head) : ((this.m_array.Length - this.m_head) + this.m_tail));
            }

            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            internal void enqueue(object item)
            {
                com.ibm.disthub2.impl.util.Assert.condition(item != null);
                this.m_array[this.m_tail] = item;
                LoggerQueue queue = this;
                queue.m_tail = (queue.m_tail + 1) % this.m_array.Length;
                Thread.MemoryBarrier();
                // Tail catching up to head means the array just became full; growing now keeps
                // head == tail reserved for empty.
                if (this.m_head == this.m_tail)
                {
                    this.expand_array();
                }
                this.notifyAll();
            }

            /// <summary>
            /// Removes and returns the first item from head onward that the predicate accepts,
            /// shifting later items one slot toward head and moving tail back by one; it returns
            /// null when none match. Adding the length before the modulo keeps the index
            /// non-negative when tail is 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            internal object findAndRemove(LoggerImpl.QueuePred predicate)
            {
                int num = this.m_head;
                while (num != this.m_tail)
                {
                    if (predicate.test(this.m_array[num]))
                    {
                        object obj2 = this.m_array[num];
                        for (int i = num; i != this.m_tail; i = (i + 1) % this.m_array.Length)
                        {
                            this.m_array[i] = this.m_array[(i + 1) % this.m_array.Length];
                        }
                        LoggerQueue queue = this;
                        queue.m_tail = (queue.m_tail - 1 + this.m_array.Length) % this.m_array.Length;
                        Thread.MemoryBarrier();
                        return obj2;
                    }
                    num = (num + 1) % this.m_array.Length;
                }
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LoggerQueue()
            {
                this.m_head = 0;
                this.m_tail = 0;
                this.m_array = new object[4];
                Thread.MemoryBarrier();
            }

            /// <summary>
            /// Doubles the array while keeping items in order; it is called only when full.
            /// Example: length 4, head 2, tail 2: slots 2 and 3 are copied to the same indexes,
            /// slots 0 and 1 go to indexes 4 and 5, and tail becomes 6, so the items run from 2 to
            /// 5 in the new array of 8.
            /// </summary>
            private void expand_array()
            {
                int length = this.m_array.Length;
                object[] destinationArray = new object[length * 2];
                ByteCodeHelper.arraycopy(this.m_array, this.m_head, destinationArray, this.m_head, length - this.m_head);
                ByteCodeHelper.arraycopy(this.m_array, 0, destinationArray, length, this.m_tail);
                this.m_tail += length;
                this.m_array = destinationArray;
                Thread.MemoryBarrier();
            }
        }

        // A snapshot of one deferred log or debug call. debug selects which recorder method
        // connectInternal uses and whether caller is set.
        internal sealed class EventInstance : java.lang.Object
        {
            internal bool debug;
            internal object caller;
            internal string module;
            internal long type;
            internal object[] args;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal EventInstance(long type, string module, object[] args) : base()
            {
                this.debug = false;
                this.module = module;
                this.type = type;
                this.args = args;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal EventInstance(long type, object caller, string module, object[] args) : base()
            {
                this.debug = true;
                this.caller = caller;
                this.module = module;
                this.type = type;
                this.args = args;
            }

            /// <summary>
            /// Example: a debug event with caller X, module M, type 5 and args a and b renders as
            /// Debug: caller=&lt;X&gt;, module=M, type=5, [a, b]; a log event starts with Log:
            /// instead.
            /// </summary>
            public override string toString()
            {
                global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
                if (this.debug)
                {
                    buffer.append("Debug: caller=<");
                    buffer.append(this.caller);
                    buffer.append(">, ");
                }
                else
                {
                    buffer.append("Log: ");
                }
                buffer.append("module=");
                buffer.append(this.module);
                buffer.append(", type=");
                buffer.append(this.type);
                buffer.append(", [");
                for (int i = 0; i < this.args.Length; i++)
                {
                    buffer.append(global::java.lang.String.valueOf(this.args[i]));
                    if ((i + 1) < this.args.Length)
                    {
                        buffer.append(", ");
                    }
                }
                buffer.append("]");
                return buffer.toString();
            }
        }
    }
}
