/*
 * Wraps one fixed-capacity java.nio ByteBuffer that a RemoteMsgAreaPool hands out, and guards it
 * with an inUse flag. The flag and a use counter are the only state the item keeps. getBuffer,
 * addUseCount and free all call ensureInUse first. free passes the item back to its pool, and the
 * pool calls invalidate, which clears the flag and drops the buffer. From then on those three
 * methods write an FFST record and throw JmqiException instead of touching the freed storage.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using IKVM.Attributes;
using java.nio;
using java.util;

namespace com.ibm.mq.jmqi.remote.util
{
    [Implements(new string[] { "com.ibm.mq.jmqi.remote.util.RemoteMsgArea" })]
    [Modifiers(Modifiers.Super)]
    internal sealed class RemoteMsgAreaItem : JmqiObject, RemoteMsgArea
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/util/RemoteMsgAreaItem.java";

        // Owning pool, set once in the constructor; free hands the item back to it.
        private RemoteMsgAreaPool pool;

        // Heap buffer allocated at construction with the requested capacity; invalidate sets it to
        // null so a freed item holds no storage.
        private ByteBuffer buffer;

        // Starts at 0 by default; changed relatively by addUseCount and absolutely by setUseCount,
        // and read only through getUseCount.
        private int useCount;

        // True from construction until invalidate runs; ensureInUse tests it to reject use of a
        // freed item.
        private bool inUse;

        // Calling this empty method makes C# run the static constructor first, if it has not run
        // yet, so the id trace happens before the first item is built.
        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeItemStatics()
        {
        }

        // Guard for operations that need live storage: it returns quietly while inUse is true, and
        // otherwise reports the use of a freed buffer.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        [LineNumberTable(new byte[]
	{
		160, 133, 103, 144, 107, 102, 109, 113,
		114, 185, 103, 177, 167, 103, 146
	})]
        private void ensureInUse()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "ensureInUse()");
            }

            if (!inUse)
            {
                // The FFST record carries the item itself and a description, so the diagnostic
                // shows which buffer was used after being freed.
                HashMap hashMap = new HashMap();
                hashMap.put("Buffer", this);
                hashMap.put("Description", "This buffer has already been freed");
                Trace.ffst(this, "ensureInUse()", "01", hashMap, null);
                // Fails with MQCC_FAILED and MQRC_UNEXPECTED_ERROR and no AMQ message text, since
                // this is an internal state error rather than a queue manager response.
                JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "ensureInUse()", jmqiException);
                }

                throw jmqiException;
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "ensureInUse()");
            }
        }

        // Builds a live item tied to the pool that created it, normally called from
        // RemoteMsgAreaPool.allocBuffer with the pool passing itself.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
	{
		29, 233, 48, 167, 231, 78, 103, 223,
		8, 103, 199, 140, 103, 178
	})]
        public RemoteMsgAreaItem(JmqiEnvironment env, RemoteMsgAreaPool pool, int capacity)
            : base(env)
        {
            this.pool = null;
            buffer = null;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "<init>(JmqiEnvironment,RemoteMsgAreaPool,int)", new object[] { env, pool, java.lang.Integer.valueOf(capacity) });
            }

            this.pool = pool;
            inUse = true;
            // The capacity goes straight to ByteBuffer.allocate, so a negative value makes
            // java.nio throw IllegalArgumentException; for example, 4096 gives a buffer of
            // capacity 4096 and limit 4096.
            buffer = ByteBuffer.allocate(capacity);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "<init>(JmqiEnvironment,RemoteMsgAreaPool,int)");
            }
        }

        // Adds incr to the counter, and a negative incr lowers it: a count of 2 with incr -1
        // becomes 1. No range check is made, and a freed item throws before the count changes.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        [LineNumberTable(new byte[]
	{
		57, 103, 191, 0, 134, 104, 110, 143,
		103, 144
	})]
        public void addUseCount(int incr)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "addUseCount(int)", new object[] { java.lang.Integer.valueOf(incr) });
            }

            ensureInUse();
            RemoteMsgAreaItem remoteMsgAreaItem;
            // The update runs under this item's own monitor, so concurrent addUseCount calls on
            // one item do not lose increments.
            Monitor.Enter((remoteMsgAreaItem = this));
            try
            {
                useCount += incr;
            }
            finally
            {
                Monitor.Exit(remoteMsgAreaItem);
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "addUseCount(int)");
            }
        }

        // Checks the item is still live, then lets the pool invalidate it. A second free therefore
        // fails in ensureInUse instead of reaching the pool again.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        [LineNumberTable(new byte[]
	{
		77, 103, 144, 102, 140, 103, 146
	})]
        public void free()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "free()");
            }

            ensureInUse();
            pool.freeBuffer(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "free()");
            }
        }

        // Returns the item's own ByteBuffer object, so position, limit and contents are shared
        // with every other holder of it. A freed item throws here instead.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        [LineNumberTable(new byte[]
	{
		93, 134, 103, 187
	})]
        public ByteBuffer getBuffer()
        {
            ensureInUse();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "getBuffer()", "getter", buffer);
            }

            return buffer;
        }

        // Reports the capacity fixed at allocation; unlike getBuffer, it does not call ensureInUse
        // first.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        [LineNumberTable(new byte[]
	{
		106, 140, 103, 187
	})]
        public int getCapacity()
        {
            int val = buffer.capacity();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "getCapacity()", "getter", java.lang.Integer.valueOf(val));
            }

            return val;
        }

        // Lets callers test whether the item is freed without triggering the FFST and exception
        // that ensureInUse would raise.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
	{
		123, 103, 191, 1
	})]
        public bool isInUse()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "isInUse()", "getter", java.lang.Boolean.valueOf(inUse));
            }

            return inUse;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
	{
		160, 73, 103, 191, 1
	})]
        public int getUseCount()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "getUseCount()", "getter", java.lang.Integer.valueOf(useCount));
            }

            return useCount;
        }

        // Overwrites the counter outright, without taking the item's monitor and without an inUse
        // check.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
	{
		160, 86, 103, 219, 103
	})]
        public void setUseCount(int newUseCount)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "setUseCount(int)", "setter", java.lang.Integer.valueOf(newUseCount));
            }

            useCount = newUseCount;
        }

        // Called by RemoteMsgAreaPool.freeBuffer. It marks the item unusable and drops the buffer
        // so later guarded calls fail, and a repeat call just repeats the same assignments.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
	{
		160, 98, 103, 144, 103, 135, 103, 146
	})]
        public void invalidate()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "invalidate()");
            }

            inUse = false;
            buffer = null;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "invalidate()");
            }
        }

        // Gives back the pool passed to the constructor; it is unaffected by invalidate.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
	{
		160, 117, 103, 187
	})]
        public RemoteMsgAreaPool getPool()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "getPool()", "getter", pool);
            }

            return pool;
        }

        // Runs once, before the class is first used, and traces the SCCS id when tracing is on.
        [LineNumberTable(new byte[]
	{
		159, 186, 103, 187
	})]
        static RemoteMsgAreaItem()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.util.RemoteMsgAreaItem", "static", "SCCS id", sccsid);
            }
        }
    }
}
