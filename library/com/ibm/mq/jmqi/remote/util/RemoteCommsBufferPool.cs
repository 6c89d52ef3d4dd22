/*
 * Keeps a pool of reusable communication buffers in a doubly linked free chain, so that a buffer
 * of a requested capacity can be handed out again instead of being created anew. allocBuffer
 * searches the chain for an item of exactly the requested capacity and unlinks it, or builds a new
 * item bound to this pool, then resets it. freeBuffer lowers the buffer's use count under the
 * buffer's own monitor. When the count reaches zero, it pushes the buffer onto the head of the
 * chain. The chain is read and changed only while poolLock is held.
 */
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.ibm.mq.jmqi.remote.util
{
    public class RemoteCommsBufferPool : JmqiObject
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/util/RemoteCommsBufferPool.java";

        /// <summary>
        /// Head of the doubly linked chain of free items, joined through their prev and next links.
        /// Null means the chain is empty, and allocBuffer then creates a new item.
        /// </summary>
        private RemoteCommsBufferItem freeChainHead = null;

        /// <summary>
        /// Monitor held around every read or change of freeChainHead and the chain links. It is a
        /// dedicated PoolLock object, not the pool itself.
        /// </summary>
        private readonly object poolLock;

        /// <summary>
        /// When tracing is on at class load, records the sccsid constant once.
        /// </summary>
        static RemoteCommsBufferPool()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.util.RemoteCommsBufferPool", "static", "SCCS id", sccsid);
            }
        }

        public static void InitializeStatics()
        {
        }

        public RemoteCommsBufferPool(JmqiEnvironment env) : 
            base(env)
        {
            poolLock = new PoolLock(this);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, typeof(RemoteCommsBufferPool).FullName, "<init>(JmqiEnvironment)", new object[] { env });
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, typeof(RemoteCommsBufferPool).FullName, "<init>(JmqiEnvironment)");
            }
        }

        [Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"})]
        public virtual RemoteCommsBuffer allocBuffer(int capacity)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, typeof(RemoteCommsBufferPool).FullName, "allocBuffer(int)", new object[] { Integer.valueOf(capacity) });
            }
            RemoteCommsBufferItem value;
            global::System.Threading.Monitor.Enter(poolLock);
            try
            {
                value = freeChainHead;
                // Linear walk from the head. freeBuffer pushes onto the head, so among free items
                // of equal capacity the most recently freed one is found first.
                while (value != null && value.getCapacity() != capacity)
                {
                    value = value.getNextBuffer();
                }
                if (value != null)
                {
                    // Unlinks the match by joining its neighbours. With no previous item, the
                    // match was the head, so the head moves on to its successor, which may be
                    // null.
                    RemoteCommsBufferItem localPrevBuffer = value.getPrevBuffer();
                    RemoteCommsBufferItem localNextBuffer = value.getNextBuffer();
                    if (localNextBuffer != null)
                    {
                        localNextBuffer.setPrevBuffer(localPrevBuffer);
                    }
                    if (localPrevBuffer != null)
                    {
                        localPrevBuffer.setNextBuffer(localNextBuffer);
                    }
                    else
                    {
                        freeChainHead = localNextBuffer;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(poolLock);
            }
            // Creation happens after the pool lock is released, so several threads that all miss
            // at once each build their own item.
            if (value == null)
            {
                RemoteCommsBufferItem.DoNothing();
                value = new RemoteCommsBufferItem(env, this, capacity);
            }
            // reset(true) is applied on both paths, so a reused item is prepared the same way as a
            // fresh one.
            value.reset(true);
            value.setDataAvailable(0);
            value.setDataUsed(0);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, typeof(RemoteCommsBufferPool).FullName, "allocBuffer(int)", value);
            }
            return value;
        }

        [Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"})]
        public virtual void freeBuffer(RemoteCommsBuffer iBuffer)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, typeof(RemoteCommsBufferPool).FullName, "freeBuffer(RemoteCommsBuffer)", new object[] { iBuffer });
            }
            RemoteCommsBufferItem localBuffer = (RemoteCommsBufferItem)iBuffer;
            // Ownership check against the pool recorded in the item when allocBuffer created it.
            if (localBuffer.getPool() != this)
            {
                HashMap hashMap = new HashMap();
                hashMap.put("Buffer", localBuffer);
                hashMap.put("Pool", this);
                hashMap.put("Description", "Buffer was not allocated from this pool.");
                global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "freeBuffer(RemoteCommsBuffer)", "01", hashMap, null);
                JmqiException localJmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, typeof(RemoteCommsBufferPool).FullName, "freeBuffer(RemoteCommsBuffer)", localJmqiException, 1);
                }
                throw localJmqiException;
            }
            bool localDoFreeBuffer = false;
            // The buffer's own monitor guards its in-use flag and use count. A buffer not in use,
            // or with a count of zero or less, counts as an extra free and is rejected.
            global::System.Threading.Monitor.Enter(localBuffer);
            try
            {
                if (!localBuffer.isInUse() || localBuffer.getUseCount() <= 0)
                {
                    HashMap hashMap_1 = new HashMap();
                    hashMap_1.put("Buffer", localBuffer);
                    hashMap_1.put("buffer.isInUse()", java.lang.Boolean.valueOf(localBuffer.isInUse()));
                    hashMap_1.put("buffer.useCount", Integer.valueOf(localBuffer.getUseCount()));
                    hashMap_1.put("Description", "Buffer in invalid state.");
                    global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "freeBuffer(RemoteCommsBuffer)", "01", hashMap_1, null);
                    JmqiException localJmqiException_1 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, typeof(RemoteCommsBufferPool).FullName, "freeBuffer(RemoteCommsBuffer)", localJmqiException_1, 2);
                    }
                    throw localJmqiException_1;
                }
                // Example: a count of 2 becomes 1 and the buffer stays out of the pool. A count of
                // 1 becomes 0, so the buffer is reset with false and marked for return.
                int useCount = localBuffer.getUseCount();
                useCount += -1;
                localBuffer.setUseCount(useCount);
                if (useCount == 0)
                {
                    localBuffer.reset(false);
                    localDoFreeBuffer = true;
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(localBuffer);
            }
            // The pool lock is taken only after the buffer's monitor has been released, so this
            // method never holds both monitors at once.
            if (localDoFreeBuffer)
            {
                global::System.Threading.Monitor.Enter(poolLock);
                try
                {
                    // Push onto the head: the old head's prev link points to this item and the
                    // item's next link points to the old head. With an empty chain, the item
                    // simply becomes the head.
                    if (freeChainHead != null)
                    {
                        freeChainHead.setPrevBuffer(localBuffer);
                        localBuffer.setNextBuffer(freeChainHead);
                    }
                    freeChainHead = localBuffer;
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(poolLock);
                }
                // After a buffer is returned, lets the scheduler run other waiting threads.
                java.lang.Thread.@yield();
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, typeof(RemoteCommsBufferPool).FullName, "freeBuffer(RemoteCommsBuffer)");
            }
        }

        /// <summary>
        /// Object whose only use in the pool is as the monitor for the free chain. Its constructor
        /// records the owning pool and emits trace entry and exit.
        /// </summary>
        internal sealed class PoolLock : java.lang.Object
        {
            internal RemoteCommsBufferPool Pool;

            internal PoolLock(RemoteCommsBufferPool paramRemoteCommsBufferPool) : 
                base()
            {
                Pool = paramRemoteCommsBufferPool;
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.util.PoolLock", "<init>()");
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.util.PoolLock", "<init>()");
                }
            }
        }
    }
}
