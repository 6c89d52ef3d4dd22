/*
 * Holds the messages waiting for one consumer, split into a high-priority FIFO and a normal FIFO,
 * and hands them out in that order to threads that block, wait with a timeout or poll on the
 * object's own monitor. start, stop and close set the delivery state and wake every waiter so it
 * can look again. enqueue enforces an optional cap by dropping disposable messages, and reports
 * the overflow to the message's connection. When flow control is on, each enqueue and dequeue
 * updates this queue's node in a free-space heap shared through its lock and may widen the
 * connection's receive window. moveTo and moveMessagesFor move queued messages into another queue
 * while both monitors are held.
 */
namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
        "com.ibm.disthub2.spi.ClientExceptionConstants", 
        "com.ibm.disthub2.spi.ClientLogConstants"})]
    public class MessageQueue : global::java.lang.Object, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (" +
            "c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restr" +
            "icted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Con" +
            "tract with IBM Corp.";
        // Identification string that the static constructor writes to the trace when tracing is
        // on.
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6" +
            "/src/com/ibm/msg/client/wmq/v6/direct/internal/MessageQueue.java";
        // Created once in the static constructor and shared by all instances. Its debugIt level
        // checks gate the entry, exit and detail messages written by every method.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static com.ibm.disthub2.impl.client.DebugObject debug;
        // FIFO for messages whose JMS priority is 4 or less. It is drained only after
        // priorityQueue is empty.
        private com.ibm.disthub2.impl.util.Queue normalQueue;
        // FIFO for messages whose JMS priority is above 4. dequeueImmediate always takes from it
        // first.
        private com.ibm.disthub2.impl.util.Queue priorityQueue;
        // Set to the current thread just before a wait in dequeue or dequeueWait, and set back to
        // null in their finally blocks and by close.
        private global::java.lang.Thread blockedThread;
        // Starts true. It is set false by close, or by enqueue when the cap is still reached after
        // disposables are dropped. Once false, blocking dequeues stop waiting. Each write is
        // followed by a full memory barrier.
        private volatile bool alive;
        // Starts true, so a new queue hands out nothing until start is called. While true, every
        // dequeue variant acts as if both queues were empty.
        private bool stopped;
        // Chooses what a blocked dequeue does once the queue is no longer alive: return null when
        // true, throw a wrapped exception when false. It starts true and only close changes it.
        private bool appConnectionClosed;
        // Cause handed to close. dequeue wraps it in the exception it throws when
        // appConnectionClosed is false.
        private global::java.lang.Exception eConnectionClosed;
        // Number of messages held in both queues together. Every add or removal in this class
        // changes it, and dequeueImmediate asserts that it never goes below zero.
        private int messageCount;
        // Cap on messageCount. Zero or a negative value turns off the overflow handling in
        // enqueue. moveMessagesFor builds its scratch queue with 0 so that queue never overflows.
        private int maxMessageCount;
        // This queue's node in the shared free-space heap. Its priority field holds the free space
        // last reported for this queue.
        private com.ibm.disthub2.impl.util.PriorityQueueNode hdl;
        // Heap shared with the connection. Every access here locks it, while this queue's monitor
        // is already held, so the lock order is queue first, then heap.
        private ConnectionImpl.FreeSpaceHeap fsh;
        // Connection whose receive window dequeueImmediate advances when the heap minimum rises.
        private ConnectionImpl conn;
        // Only when true do enqueue and dequeueImmediate touch fsh, hdl and conn. It stays false
        // until setFreeSpaceHeapStuff reads the configuration.
        private bool enableFlowControl;
        // Attaches the free-space heap, this queue's node in it and the owning connection, then
        // turns flow control on or off from the base configuration. Flow control cannot take
        // effect before this call, because the constructor sets the flag to false. If the
        // configuration flag is true, fsh and hdl must be non-null, since the next enqueue or
        // dequeue dereferences them.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 87, 103, 223, 3, 103, 103, 135, 
            112, 103, 178})]
        public virtual void setFreeSpaceHeapStuff(ConnectionImpl.FreeSpaceHeap fsh, com.ibm.disthub2.impl.util.PriorityQueueNode hdl, ConnectionImpl conn)
        {
            // The isOn check means the argument array passed to the trace entry is only built when
            // tracing is active.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "setFreeSpaceHeapStuff(ConnectionImpl.FreeSpaceHeap,PriorityQueueNode,ConnectionImpl)", new object[] {
                            fsh,
                            hdl,
                            conn});
            }
            this.fsh = fsh;
            this.hdl = hdl;
            this.conn = conn;
            // The flag is read when this method runs, not on every message, so later configuration
            // changes do not reach this queue until the method is called again.
            this.enableFlowControl = global::com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig().ENABLE_CLIENT_FLOW_CONTROL;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "setFreeSpaceHeapStuff(ConnectionImpl.FreeSpaceHeap,PriorityQueueNode,ConnectionImpl)");
            }
        }
        // Creates an empty, stopped, alive queue with the given cap. No message comes out until
        // start has been called.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            123, 232, 18, 238, 70, 231, 71, 231, 70, 231, 
            92, 103, 191, 0, 110, 184, 107, 139, 167, 135, 
            110, 152, 103, 146})]
        internal MessageQueue(int maxMessageCount)
        {
            // A full barrier follows the volatile write, as with every other write to alive.
            this.alive = true;
            System.Threading.Thread.MemoryBarrier();
            // A new queue stays stopped until start is called. Until then, dequeue blocks even
            // when messages arrive.
            this.stopped = true;
            // This default only matters after alive turns false without close, as on the enqueue
            // overflow path. A blocked dequeue then returns null instead of throwing.
            this.appConnectionClosed = true;
            this.eConnectionClosed = null;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "<init>(int)", new object[] {
                            global::java.lang.Integer.valueOf(maxMessageCount)});
            }
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "MessageQueue");
            }
            this.normalQueue = new com.ibm.disthub2.impl.util.Queue();
            this.priorityQueue = new com.ibm.disthub2.impl.util.Queue();
            this.maxMessageCount = maxMessageCount;
            // Flow control stays off until setFreeSpaceHeapStuff is called.
            this.enableFlowControl = false;
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "MessageQueue");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "<init>(int)");
            }
        }
        
        // Turns delivery on and wakes all waiters. Threads blocked in dequeue or dequeueWait then
        // re-check the queues and take a message if one is there.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            163, 8, 103, 144, 110, 184, 103, 134, 110, 152, 
            103, 146})]
        internal virtual void start()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "start()");
            }
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "start");
            }
            // The flag is set before notifyAll so that woken threads already see the queue as
            // started when they re-check their loop conditions.
            this.stopped = false;
            global::java.lang.Object.instancehelper_notifyAll(this);
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "start");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "start()");
            }
        }
        
        // Moves every queued message into target while holding this queue's monitor and then
        // target's. priorityQueue entries go into target's priorityQueue and normalQueue entries
        // into its normalQueue, each in FIFO order, so the split by priority is kept. Both
        // counters change by one per message. target's cap and flow-control accounting are not
        // consulted.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 82, 103, 186, 110, 185, 136, 109, 119, 110, 
            110, 98, 109, 119, 110, 110, 98, 102, 143, 110, 
            152, 103, 176})]
        internal virtual void moveTo(com.ibm.msg.client.wmq.v6.direct.@internal.MessageQueue target)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "moveTo(MessageQueue)", new object[] {
                            target});
            }
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "moveTo", target);
            }
            // Locking target lets this method call notifyAll on it below, and keeps target's
            // consumers from dequeuing a half-moved batch. Here a message moved from either queue
            // is simply appended behind whatever target already holds.
            lock (target)
            {
                while (!this.priorityQueue.isEmpty())
                {
                    target.priorityQueue.enqueue(this.priorityQueue.dequeue());
                    target.messageCount++;
                    this.messageCount--;
                }
                while (!this.normalQueue.isEmpty())
                {
                    target.normalQueue.enqueue(this.normalQueue.dequeue());
                    target.messageCount++;
                    this.messageCount--;
                }
                // Wakes target's waiters so that a consumer blocked on an empty target sees the
                // new messages.
                global::java.lang.Object.instancehelper_notifyAll(target);
            }
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "moveTo");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "moveTo(MessageQueue)");
            }
        }
        
        // Moves the messages that answer true to isFor(consumer) into target, and keeps the rest
        // in this queue in their original relative order. For example, normalQueue [A, B, C],
        // where only B is for the consumer, leaves [A, C] here and appends B to target's
        // normalQueue.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 128, 103, 190, 110, 186, 135, 200, 109, 113, 
            110, 105, 109, 110, 130, 136, 98, 109, 113, 110, 
            105, 109, 110, 130, 136, 162, 103, 102, 143, 110, 
            152, 103, 176})]
        internal virtual void moveMessagesFor(com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl consumer, com.ibm.msg.client.wmq.v6.direct.@internal.MessageQueue target)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "moveMessagesFor(MessageConsumerImpl,MessageQueue)", new object[] {
                            consumer,
                            target});
            }
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "moveMessageFor", consumer, target);
            }
            // Scratch queue with cap 0, so its enqueue never overflows, and with flow control off.
            // It routes by the same JMS priority rule, so each non-matching message returns to the
            // queue it came from.
            com.ibm.msg.client.wmq.v6.direct.@internal.MessageQueue movedMessagesQueue = new com.ibm.msg.client.wmq.v6.direct.@internal.MessageQueue(0);
            lock (target)
            {
                while (!this.priorityQueue.isEmpty())
                {
                    com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl currentMessage
                         = (com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl)this.priorityQueue.dequeue();
                    // Every removed message is subtracted here. The ones kept are added back by
                    // movedMessagesQueue.moveTo(this), which increments this queue's count once
                    // for each.
                    this.messageCount--;
                    if (currentMessage.isFor(consumer))
                    {
                        target.priorityQueue.enqueue(currentMessage);
                        target.messageCount++;
                    }
                    else
                    {
                        // Going through the scratch queue instead of re-appending here keeps the
                        // while loop from seeing the same message again.
                        movedMessagesQueue.enqueue(currentMessage);
                    }
                }
                while (!this.normalQueue.isEmpty())
                {
                    com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl currentMessage
                         = (com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl)this.normalQueue.dequeue();
                    this.messageCount--;
                    if (currentMessage.isFor(consumer))
                    {
                        target.normalQueue.enqueue(currentMessage);
                        target.messageCount++;
                    }
                    else
                    {
                        movedMessagesQueue.enqueue(currentMessage);
                    }
                }
                // Calls moveTo on the scratch queue while this monitor is held. moveTo takes the
                // scratch queue's own monitor, then re-enters this queue's monitor, which the
                // current thread already owns. Priority messages are put back first, then normal
                // ones.
                movedMessagesQueue.moveTo(this);
                // Only target's waiters are woken. This queue ends with the same non-matching
                // messages it had.
                global::java.lang.Object.instancehelper_notifyAll(target);
            }
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "moveMessagesFor");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "moveMessagesFor(MessageConsumerImpl,MessageQueue)");
            }
        }
        
        // Blocks until the queue is started and holds a message, then returns the next message,
        // priority first. After close, or after an overflow marks the queue not alive, a caller
        // that would otherwise wait gets null or a JMSWrappedException, depending on
        // appConnectionClosed. Messages still queued are returned first as long as the queue is
        // started. An interrupt during the wait is re-thrown as a new InterruptedException.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "java.lang.InterruptedException", 
            "com.ibm.msg.client.wmq.v6.direct.internal.JMSWrappedException"})]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 9, 103, 144, 110, 248, 69, 127, 9, 109, 
            105, 110, 153, 103, 178, 162, 127, 11, 103, 178, 
            167, 139, 102, 106, 105, 110, 158, 103, 178, 243, 
            89, 103, 176, 103, 240, 59, 103, 176, 103, 226, 
            37, 127, 11, 103, 178, 240, 81, 103, 176, 103, 
            228, 59, 103, 176, 103, 231, 46, 98, 103, 178, 
            124, 103, 179, 168, 103, 176, 103, 97, 133, 136, 
            110, 186, 103, 179})]
        internal virtual com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl dequeue()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeue()");
            }
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "dequeue");
            }
            // The loop is only entered when there is nothing to hand out, so alive is only checked
            // then. A closed but started queue with messages still delivers them through
            // dequeueImmediate below. Waking from notifyAll or spuriously always leads back to
            // this test.
            while (this.stopped || this.priorityQueue.isEmpty() && this.normalQueue.isEmpty())
            {
                // After close(), a consumer gets null when the application closed the connection,
                // otherwise an exception linked to the cause passed to close().
                if (!this.alive)
                {
                    if (this.appConnectionClosed)
                    {
                        if (debug.debugIt(64))
                        {
                            debug.debug(-142394261359015L, "dequeue", null);
                        }
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeue()", null, 1);
                        }
                        return null;
                    }
                    // The cause recorded by close is passed both as the argument of the reason
                    // string and as the linked exception.
                    global::com.ibm.msg.client.wmq.v6.direct.@internal.JMSWrappedException jmse = new global::com.ibm.msg.client.wmq.v6.direct.@internal.JMSWrappedException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(218068710, new object[] {
                                    this.eConnectionClosed}), this.eConnectionClosed);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeue()", jmse, 1);
                    }
                    throw jmse;
                }
                // Records the consumer now waiting. Only one thread is tracked; a second blocked
                // consumer overwrites the first.
                this.blockedThread = global::java.lang.Thread.currentThread();
                try
                {
                    // Releases this monitor while waiting. enqueue, start, stop, close and another
                    // queue's moveTo or moveMessagesFor targeting this queue each call notifyAll
                    // and wake it.
                    global::java.lang.Object.instancehelper_wait(this);
                    // Checked straight after waking, before the loop condition, so a close that
                    // happens while waiting ends the call even if messages are present.
                    if (!this.alive)
                    {
                        if (this.appConnectionClosed)
                        {
                            if (debug.debugIt(64))
                            {
                                debug.debug(-142394261359015L, "dequeue", "appConnectionClosed=true", null);
                            }
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeue()", null, 2);
                            }
                            return null;
                        }
                        global::com.ibm.msg.client.wmq.v6.direct.@internal.JMSWrappedException jmse = new global::com.ibm.msg.client.wmq.v6.direct.@internal.JMSWrappedException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(218068710, new object[] {
                                        this.eConnectionClosed}), this.eConnectionClosed);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeue()", jmse, 2);
                        }
                        throw jmse;
                    }
                }
                catch (global::java.lang.InterruptedException iex)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeue()", iex);
                    }
                    // The interrupt is turned into a new InterruptedException that carries a
                    // reason string built from the original.
                    global::java.lang.InterruptedException interrupted = new global::java.lang.InterruptedException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1613710283, new object[] {
                                    iex}));
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeue()", interrupted, 3);
                    }
                    throw interrupted;
                }
                finally
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeue()");
                    }
                    // Runs on every exit from the wait, whether normal, by return, or by
                    // exception, so blockedThread never keeps pointing at a thread that has left.
                    this.blockedThread = null;
                }
            }
            // Reached only when the queue is started and at least one sub-queue holds a message,
            // which meets dequeueImmediate's precondition.
            com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl message = this.dequeueImmediate();
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "dequeue", message);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeue()", message, 3);
            }
            return message;
        }
        
        // Returns a message as soon as one can be delivered within timeout milliseconds, or null
        // once the deadline passes. A timeout of zero or less skips the waiting loop, so the call
        // returns null at once unless a message is already there. If the queue is found not alive
        // before a wait, it throws InterruptedException whatever the close reason. An interrupt
        // during the wait propagates unchanged.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "java.lang.InterruptedException", 
            "com.ibm.msg.client.wmq.v6.direct.internal.JMSWrappedException"})]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 150, 103, 191, 0, 110, 222, 127, 3, 135, 
            110, 153, 103, 178, 162, 102, 228, 73, 103, 106, 
            113, 103, 177, 167, 139, 173, 103, 176, 103, 227, 
            59, 226, 69, 130, 127, 3, 136, 110, 154, 103, 
            179, 163, 102, 197, 110, 185, 103, 178})]
        internal virtual com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl dequeueWait(long timeout)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeueWait(long)", new object[] {
                            global::java.lang.Long.valueOf(timeout)});
            }
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "dequeueWait", global::java.lang.Long.valueOf(timeout));
            }
            // Fast path: a started queue with a message returns it without waiting and without
            // looking at alive.
            if (!this.stopped)
            {
                if (!this.priorityQueue.isEmpty() || !this.normalQueue.isEmpty())
                {
                    com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl message = this.dequeueImmediate();
                    if (debug.debugIt(64))
                    {
                        debug.debug(-142394261359015L, "dequeueWait", message);
                    }
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeueWait(long)", message, 1);
                    }
                    return message;
                }
            }
            long currentTime = global::java.lang.System.currentTimeMillis();
            // Absolute deadline in wall-clock milliseconds. For example, timeout 500 at time T
            // gives T+500, and the first wait is for 500 ms. A timeout large enough to push the
            // sum past the long range makes targetTime smaller than currentTime, so the loop does
            // not run.
            long targetTime = currentTime + timeout;
            // Each pass re-reads the clock, so a wake by notifyAll at T+120 that finds nothing
            // waits again for only the remaining 380 ms.
            for (; targetTime > currentTime; currentTime = global::java.lang.System.currentTimeMillis())
            {
                // Unlike dequeue, a closed queue always gives InterruptedException here, never
                // null or the JMSWrappedException.
                if (!this.alive)
                {
                    global::java.lang.InterruptedException iex = new global::java.lang.InterruptedException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1683405580, null));
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeueWait(long)", iex);
                    }
                    throw iex;
                }
                this.blockedThread = global::java.lang.Thread.currentThread();
                try
                {
                    // targetTime - currentTime is always positive inside the loop, so this is
                    // never wait(0), which would mean an unbounded wait.
                    global::java.lang.Object.instancehelper_wait(this, targetTime - currentTime);
                }
                finally
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeueWait(long)");
                    }
                    this.blockedThread = null;
                }
                // Woken while still stopped or empty, the loop goes round again until the
                // deadline. alive is checked again at the top of the loop.
                if (!this.stopped)
                {
                    if (!this.priorityQueue.isEmpty() || !this.normalQueue.isEmpty())
                    {
                        com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl message = this.dequeueImmediate();
                        if (debug.debugIt(64))
                        {
                            debug.debug(-142394261359015L, "dequeueWait", message);
                        }
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeueWait(long)", message, 2);
                        }
                        return message;
                    }
                }
            }
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "dequeueWait", null);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeueWait(long)", null, 3);
            }
            // Reached when the deadline passes without a deliverable message.
            return null;
        }
        
        // Returns the next message at once, or null if the queue is stopped or both sub-queues are
        // empty. alive is never checked, so after close any remaining messages are still returned
        // one by one, and then null.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 109, 103, 176, 110, 184, 98, 127, 3, 167, 
            110, 185, 103, 177})]
        internal virtual com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl dequeueNoWait()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeueNoWait()");
            }
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "dequeueNoWait");
            }
            com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl message = null;
            // A stopped queue yields null even when messages are queued.
            if (!this.stopped)
            {
                if (!this.priorityQueue.isEmpty() || !this.normalQueue.isEmpty())
                {
                    message = this.dequeueImmediate();
                }
            }
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "dequeueNoWait", message);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeueNoWait()", message);
            }
            return message;
        }
        
        // Marks the queue as no longer alive, records the cause and the kind of close for dequeue
        // to report, and wakes all waiters. Queued messages are left in place, so dequeueNoWait,
        // and a started dequeue, can still take them. A second call replaces the recorded reason.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            158, 193, 162, 103, 191, 4, 110, 191, 0, 110, 
            168, 103, 167, 103, 166, 110, 152, 103, 178})]
        internal virtual void close(global::java.lang.Exception exception, bool appConnClosed)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "close(Exception,boolean)", new object[] {
                            exception,
                            global::java.lang.Boolean.valueOf(appConnClosed)});
            }
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "close", exception, global::java.lang.Boolean.valueOf(appConnClosed));
            }
            // alive is set before notifyAll, so woken dequeue and dequeueWait callers see the
            // close when they re-check.
            this.alive = false;
            System.Threading.Thread.MemoryBarrier();
            // The close reason is recorded and every waiter woken whether or not blockedThread is
            // set: it names only the last consumer to wait, and is cleared as soon as that one
            // leaves even while others still wait.
            this.appConnectionClosed = appConnClosed;
            this.eConnectionClosed = exception;
            this.blockedThread = null;
            global::java.lang.Object.instancehelper_notifyAll(this);
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "close");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "close(Exception,boolean)");
            }
        }
        
        // Adds a message to the priority or normal FIFO and wakes waiters, returning true. When a
        // positive cap is already reached, disposable messages are dropped first and the overflow
        // is reported. If the queue is still full after that, it is marked not alive, emptied, and
        // false is returned without adding the message. With flow control on, the shared heap is
        // told about the reduced free space before the message is added.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 117, 103, 186, 110, 249, 70, 253, 69, 109, 
            191, 48, 102, 180, 104, 103, 130, 103, 103, 104, 
            115, 162, 116, 104, 103, 130, 103, 110, 104, 115, 
            226, 70, 113, 99, 127, 18, 105, 162, 103, 114, 
            243, 69, 110, 109, 150, 142, 107, 107, 103, 183, 
            226, 69, 110, 107, 111, 109, 115, 110, 127, 2, 
            119, 112, 127, 48, 162, 109, 255, 48, 70, 110, 
            184, 110, 109, 130, 173, 250, 72, 226, 58, 98, 
            103, 178, 167, 110, 184, 103, 183})]
        internal virtual bool enqueue(com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl message)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "enqueue(MessageImpl)", new object[] {
                            message});
            }
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "enqueue", message);
            }
            // Overflow example: cap 3, count 3, priorityQueue [A (disposable), B], normalQueue
            // [C]. After the purge priorityQueue holds [B] and normalQueue [C], and the count is
            // 2. The report carries 1 as the free space. Because 2 is below 3, the new message is
            // then added normally.
            if (this.maxMessageCount > 0 && this.messageCount >= this.maxMessageCount)
            {
                if (debug.debugIt(2))
                {
                    debug.debug(2L, "enqueue", "**>Msg count=" + this.messageCount + " .ge. max(" + this.maxMessageCount + ") will clear disposables");
                }
                // One scratch vector serves both sub-queues. Each refill loop removes exactly the
                // n elements it just counted, so the vector is empty again before the normal queue
                // is scanned.
                global::java.util.Vector qVector = new global::java.util.Vector();
                com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl element;
                // Drains priorityQueue completely, keeping only non-disposable messages in arrival
                // order.
                while ((element = (com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl)this.priorityQueue.dequeueOrNull()) != null)
                {
                    if (!element.getDisposable())
                    {
                        qVector.addElement(element);
                    }
                }
                int n = qVector.size();
                // The count is rebuilt from the survivors instead of adjusted, so it matches the
                // queue contents exactly: priority survivors here, plus normal survivors below.
                this.messageCount = n;
                while (n-- > 0)
                {
                    this.priorityQueue.enqueue(qVector.remove(0));
                }
                // Same purge for normalQueue. Its survivors are added to the count rather than
                // replacing it.
                while ((element = (com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl)this.normalQueue.dequeueOrNull()) != null)
                {
                    if (!element.getDisposable())
                    {
                        qVector.addElement(element);
                    }
                }
                n = qVector.size();
                this.messageCount += n;
                while (n-- > 0)
                {
                    this.normalQueue.enqueue(qVector.remove(0));
                }
                // The connection is reached through the incoming message's consumer and session.
                // This chain must resolve for the overflow path to proceed.
                ConnectionImpl connection = message.getConsumer().getSession().getConnection();
                if (connection != null)
                {
                    // The value passed into the reason string is the free space left after the
                    // purge, cap minus remaining count.
                    com.ibm.mq.jms.JMSMessageQueueOverflowException e = new com.ibm.mq.jms.JMSMessageQueueOverflowException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1003358355, new object[] {
                                    global::java.lang.Integer.valueOf(this.maxMessageCount - this.messageCount)}));
                    // The second argument is false.
                    connection.deliverException(e, false);
                }
                else
                {
                    // With no connection to report to, a failure record tagged with the
                    // connection's absence is written instead.
                    global::java.util.HashMap data = new global::java.util.HashMap();
                    data.put("ConnectionImpl", "null");
                    global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "enqueue(MessageImpl)", "XO006001", data, null);
                }
                // Still at or above the cap means every queued message was non-disposable.
                if (this.messageCount >= this.maxMessageCount)
                {
                    if (debug.debugIt(2))
                    {
                        debug.debug(2L, "enqueue", "**>Msg Q full with NON disposables, will throw exception to close connection");
                    }
                    // alive goes false here without notifyAll and without touching
                    // appConnectionClosed. Threads already blocked only see it when something else
                    // wakes them.
                    this.alive = false;
                    System.Threading.Thread.MemoryBarrier();
                    // Both sub-queues are discarded and false is returned, so the new message is
                    // dropped too. messageCount is left at its value from the purge.
                    this.normalQueue.makeEmptyAndClean();
                    this.priorityQueue.makeEmptyAndClean();
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "enqueue(MessageImpl)", global::java.lang.Boolean.valueOf(false), 1);
                    }
                    return false;
                }
            }
            // Counted before the message is placed and before the flow-control update, so free
            // space below already includes this message.
            this.messageCount++;
            if (this.enableFlowControl)
            {
                // Example: cap 100 and count now 41 give free space 59. If hdl.priority is 60, the
                // node is lowered by 1 to 59.
                int freeSpace = this.maxMessageCount - this.messageCount;
                long oldhdlpri = this.hdl.priority;
                // The node is only ever lowered on enqueue. If the reported free space is already
                // at or below the new value, nothing changes.
                if (freeSpace < this.hdl.priority)
                {
                    lock (this.fsh)
                    {
                        // changePriority takes a delta, not a new value, so the negative
                        // difference moves the node down to exactly freeSpace.
                        this.fsh.changePriority(freeSpace - (int)this.hdl.priority, this.hdl);
                    }
                    if (debug.debugIt(2))
                    {
                        debug.debug(-175584356845707L, "enqueue", this.conn + ":freeSpace=" + freeSpace + ",changed priority from " + oldhdlpri);
                    }
                }
                else if (debug.debugIt(2))
                {
                    debug.debug(-175584356845707L, "enqueue", this.conn + ":freeSpace=" + freeSpace + ",priority not updated:" + oldhdlpri);
                }
            }
            try
            {
                if (debug.debugIt(16))
                {
                    debug.debug(16L, "enqueue", "finally doing it", message);
                }
                // JMS priorities 5 and above go to priorityQueue, and 0 through 4 go to
                // normalQueue. For example, 4 is normal and 5 is priority.
                if (message.getJMSPriority().intValue() > 4)
                {
                    this.priorityQueue.enqueue(message);
                }
                else
                {
                    this.normalQueue.enqueue(message);
                }
                // Wakes all blocked consumers, and any dequeueWait callers, so they re-check the
                // queues.
                global::java.lang.Object.instancehelper_notifyAll(this);
            }
            catch (global::javax.jms.JMSException jex)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "enqueue(MessageImpl)", jex);
                }
                // getJMSPriority is the call in this block that declares JMSException. A failure
                // is handed to the assertion helper rather than returned.
                global::com.ibm.disthub2.impl.util.Assert.failure(jex);
            }
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "enqueue");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "enqueue(MessageImpl)", global::java.lang.Boolean.valueOf(true), 2);
            }
            return true;
        }
        
        // Stops delivery without discarding messages and wakes all waiters. Blocked dequeue
        // callers find the queue stopped and wait again, while dequeueWait callers keep waiting
        // only until their deadlines.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 236, 103, 144, 110, 184, 103, 134, 110, 152, 
            103, 146})]
        internal virtual void stop()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "stop()");
            }
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "stop");
            }
            // Set before notifyAll so that woken threads see the stopped state when they re-check.
            this.stopped = true;
            global::java.lang.Object.instancehelper_notifyAll(this);
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "stop");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "stop()");
            }
        }
        
        // Removes the head of priorityQueue, or of normalQueue if priorityQueue is empty, and
        // decrements the count. Callers must first make sure one of the two holds a message,
        // because an empty queue triggers an assertion failure. With flow control on, the freed
        // slot may raise this queue's node in the heap and widen the connection's receive window.
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 247, 103, 176, 110, 216, 98, 109, 113, 98, 
            109, 209, 99, 110, 184, 165, 110, 113, 107, 142, 
            109, 108, 115, 191, 1, 142, 255, 8, 74, 255, 
            4, 56, 98, 103, 255, 0, 71, 109, 127, 72, 
            176, 109, 127, 72, 205, 109, 191, 53, 181, 110, 
            185, 103, 177})]
        internal virtual com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl dequeueImmediate()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeueImmediate()");
            }
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "dequeueImmediate");
            }
            com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl message = null;
            // Priority messages always go first. A normal message waits until priorityQueue is
            // empty, however long ago it arrived.
            if (!this.priorityQueue.isEmpty())
            {
                message = (com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl)this.priorityQueue.dequeue();
            }
            else if (!this.normalQueue.isEmpty())
            {
                message = (com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl)this.normalQueue.dequeue();
            }
            // Every caller in this class checks for a non-empty queue beforehand, so reaching null
            // means the precondition was broken.
            if (message == null)
            {
                if (debug.debugIt(16))
                {
                    debug.debug(-153415734321212L, "dequeueImmediate: result==null");
                }
                global::com.ibm.disthub2.impl.util.Assert.failure();
            }
            this.messageCount--;
            // Guards the counter against more removals than additions. moveTo, moveMessagesFor and
            // enqueue's purge must keep messageCount equal to the number of messages held.
            global::com.ibm.disthub2.impl.util.Assert.condition(this.messageCount >= 0);
            // Raising the node only when it is the heap minimum means the window is limited by the
            // fullest queue. Freeing space in any other queue does not change it.
            if (this.enableFlowControl)
            {
                int freeSpace = this.maxMessageCount - this.messageCount;
                // Uses the heap's lock, shared with enqueue, while this monitor is held, which is
                // the same queue-then-heap order.
                lock (this.fsh)
                {
                    long oldHandlePriority = this.hdl.priority;
                    if (this.hdl == this.fsh.minNode())
                    {
                        // Sets the node to the current free space through a delta. For example,
                        // cap 100 and count dropping from 41 to 40 gives free space 60, so a node
                        // at 59 receives +1.
                        this.fsh.changePriority(freeSpace - (int)this.hdl.priority, this.hdl);
                        // The window only moves if the heap minimum actually rose. If another node
                        // also sat at 59, the minimum stays 59 and nothing is sent. If the next
                        // smallest was 70, the minimum becomes 60 and the window advances to 60.
                        if (this.fsh.minPriority() > oldHandlePriority)
                        {
                            try
                            {
                                // An IOException from the connection is only traced. The message
                                // is still returned, and the heap keeps its new priority.
                                this.conn.advanceRecvWindow((int)this.fsh.minPriority());
                            }
                            catch (global::java.io.IOException iex)
                            {
                                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                {
                                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeueImmediate()", iex);
                                }
                            }
                            if (debug.debugIt(2))
                            {
                                debug.debug(-175584356845707L, "dequeueImmediate", this.conn + ":freeSpace=" + freeSpace + ",oldprio=" + oldHandlePriority + ",advancedRecvWindow to " + this.fsh.minPriority());
                            }
                        }
                        else if (debug.debugIt(2))
                        {
                            debug.debug(-175584356845707L, "dequeueImmediate", this.conn + ":freeSpace=" + freeSpace + ",oldprio=" + oldHandlePriority + ",recvwindow not advanced:" + this.fsh.minPriority());
                        }
                    }
                    else if (debug.debugIt(2))
                    {
                        debug.debug(-175584356845707L, "dequeueImmediate", this.conn + ":freeSpace=" + freeSpace + ",priority not changed");
                    }
                }
            }
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "dequeueImmediate", message);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "dequeueImmediate()", message);
            }
            return message;
        }
        
        // Runs once before any instance exists. It traces the identification string and creates
        // the shared debug object every constructor and method uses.
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            33, 103, 249, 83})]
        static MessageQueue()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.MessageQueue", "static", "SCCS id", sccsid);
            }
            // Must be assigned before the first constructor runs, since the constructor calls
            // debug.debugIt right away.
            debug = new com.ibm.disthub2.impl.client.DebugObject("MessageQueue");
        }
    }
}
