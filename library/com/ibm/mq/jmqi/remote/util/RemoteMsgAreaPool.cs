/*
 * Creates and retires RemoteMsgAreaItem buffers for the remote layer. allocBuffer builds a new
 * item with exactly the requested capacity. freeBuffer takes the item back and invalidates it, so
 * its storage is released and later guarded calls on it fail. The shown code keeps no list of
 * items and reuses none.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.remote.util
{
    public class RemoteMsgAreaPool : JmqiObject
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/util/RemoteMsgAreaPool.java";

        /// <summary>
        /// Empty method; calling it makes C# run this class's static constructor, with its id
        /// trace, if it has not run yet.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializePoolStatics()
        {
        }

        /// <summary>
        /// Synchronized on the pool instance, so frees through one pool happen one at a time. The
        /// argument is cast to RemoteMsgAreaItem, and any other RemoteMsgArea implementation raises
        /// InvalidCastException. No inUse check is made here; RemoteMsgAreaItem.free performs it
        /// before calling in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        [LineNumberTable(new byte[]
	{
		56, 103, 218, 167, 134, 103, 178
	})]
        public virtual void freeBuffer(RemoteMsgArea iBuffer)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaPool", "freeBuffer(RemoteMsgArea)", new object[] { iBuffer });
            }

            RemoteMsgAreaItem remoteMsgAreaItem = (RemoteMsgAreaItem)iBuffer;
            remoteMsgAreaItem.invalidate();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaPool", "freeBuffer(RemoteMsgArea)");
            }
        }

        /// <summary>
        /// Holds no state beyond the environment passed to the JmqiObject base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
	{
		12, 105, 103, 186, 103, 178
	})]
        public RemoteMsgAreaPool(JmqiEnvironment env)
            : base(env)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaPool", "<init>(JmqiEnvironment)", new object[] { env });
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaPool", "<init>(JmqiEnvironment)");
            }
        }

        /// <summary>
        /// Returns a new item on every call, owned by this pool and with its in-use flag set. For
        /// example, allocBuffer(8192) yields an item whose getCapacity is 8192. Nothing is taken
        /// from earlier freed items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        [LineNumberTable(new byte[]
	{
		32, 103, 223, 0, 179, 103, 177
	})]
        public virtual RemoteMsgArea allocBuffer(int requiredCapacity)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaPool", "allocBuffer(int)", new object[] { java.lang.Integer.valueOf(requiredCapacity) });
            }

            // Makes sure the item class has run its static setup before the first instance is
            // constructed.
            RemoteMsgAreaItem.InitializeItemStatics();
            RemoteMsgAreaItem remoteMsgAreaItem = new RemoteMsgAreaItem(env, this, requiredCapacity);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteMsgAreaPool", "allocBuffer(int)", remoteMsgAreaItem);
            }

            return remoteMsgAreaItem;
        }

        /// <summary>
        /// Runs once, before the class is first used, and traces the SCCS id when tracing is on.
        /// </summary>
        [LineNumberTable(new byte[]
	{
		159, 179, 103, 187
	})]
        static RemoteMsgAreaPool()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.util.RemoteMsgAreaPool", "static", "SCCS id", sccsid);
            }
        }
    }
}
