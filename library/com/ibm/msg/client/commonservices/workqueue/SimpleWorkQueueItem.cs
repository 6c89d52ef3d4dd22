/*
 * Runs a wrapped Runnable through a state-driven loop built on WorkQueueItem's state. runItem
 * waits on its own monitor while the state is 1, and runs the task while the state is 0. It calls
 * end() after each pass unless repeats() is true. It leaves only when the state reads 3, then sets
 * state 4. A waiting thread is released only by a notify on this object or by an interrupt.
 */
using System;
using java.lang;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.msg.client.commonservices.workqueue
{
    public class SimpleWorkQueueItem : WorkQueueItem
    {
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/workqueue/SimpleWorkQueueItem.java";

        public static void StaticInit()
        {
        }

        internal SimpleWorkQueueItem(java.lang.Runnable r) : base(r)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.SimpleWorkQueueItem", "<init>(Runnable)", new object[]{r});
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.SimpleWorkQueueItem", "<init>(Runnable)");
            }
        }

        public override void runItem()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.SimpleWorkQueueItem", "runItem()");
            }

            // There is no timeout; if the state never becomes 3, the calling thread stays inside
            // runItem.
            while (getState() != 3)
            {
                if (getState() == 1)
                {
                    try
                    {
                        lock (this)
                        {
                            // The state is rechecked under the lock, so the wait is skipped if the
                            // state left 1 before the lock was taken.
                            if (getState() == 1)
                            {
                                java.lang.Object.instancehelper_wait(this);
                            }
                        }
                    }
                    catch (InterruptedException e)
                    {
                        // An interrupt is only traced; the loop goes round again, and if the state
                        // is still 1 the thread waits once more.
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.msg.client.commonservices.workqueue.SimpleWorkQueueItem", "runItem()", e);
                        }
                    }
                }

                if (getState() == 0)
                {
                    // State 2 covers the run of runTask. If runTask throws, the reset to 0 and the
                    // final state 4 are both skipped.
                    setState(2);
                    runTask();
                    setState(0);
                }

                if (!repeats())
                {
                    end();
                }
            }

            setState(4);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.SimpleWorkQueueItem", "runItem()");
            }
        }

        static SimpleWorkQueueItem()
        {
            WorkQueueItem.DoNothing();
            if (Trace.isOn)
            {
                Trace.data("com.ibm.msg.client.commonservices.workqueue.SimpleWorkQueueItem", "static", "SCCS id", sccsid);
            }
        }
    }
}
