/*
 * Implements the work-queue manager interface so that every operation, from enqueuing and
 * thread-pool sizing to start, pause and close, fails at once with a CSIException. Each method
 * follows the same order: trace entry when tracing is on, fetch the localized text for message
 * JMSCS0002, build the exception, trace it as thrown, then throw it. No method ever returns
 * normally, so the int results of the pool methods are never produced. The class holds no state
 * beyond the sccsid constant, which the static constructor traces once.
 */
using System;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.msg.client.commonservices.workqueue
{
    public class PIWorkQueueManager : java.lang.Object, com.ibm.msg.client.commonservices.provider.workqueue.CSPWorkQueueManager
    {
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/workqueue/PIWorkQueueManager.java";

        public static void StaticInit()
        {
        }

        public PIWorkQueueManager()
        {
        }

        /// <summary>
        /// The item and priority are used only to record them in the entry trace; nothing is
        /// queued, and the call always ends in the thrown CSIException.
        /// </summary>
        public virtual void enqueueItem(WorkQueueItem newItem, int priority)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "enqueueItem(WorkQueueItem,int)", new object[]{newItem, java.lang.Integer.valueOf(priority)});
            }

            // The text comes from NLSServices under the key JMSCS0002, and every method here uses
            // that same key, so callers see the same message whichever operation they call.
            string message = NLSServices.getMessage("JMSCS0002");
            CSIException e = new CSIException(message);

            // Tracing the exception before throwing pairs this method's entry record with a
            // throwing record rather than an exit record.
            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "enqueueItem(WorkQueueItem,int)", e);
            }

            throw e;
        }

        /// <summary>
        /// Declared to return an int, but like the other pool methods it can only throw, so callers
        /// must expect the CSIException rather than a count.
        /// </summary>
        public virtual int fillThreadPool()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "fillThreadPool()");
            }

            string message = NLSServices.getMessage("JMSCS0002");
            CSIException e = new CSIException(message);

            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "fillThreadPool()", e);
            }

            throw e;
        }

        public virtual int emptyThreadPool()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "emptyThreadPool()");
            }

            string message = NLSServices.getMessage("JMSCS0002");
            CSIException e = new CSIException(message);

            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "emptyThreadPool()", e);
            }

            throw e;
        }

        public virtual int getCurrentThreadPoolSize()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "getCurrentThreadPoolSize()");
            }

            string message = NLSServices.getMessage("JMSCS0002");
            CSIException e = new CSIException(message);

            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "getCurrentThreadPoolSize()", e);
            }

            throw e;
        }

        public virtual void start()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "start()");
            }

            string message = NLSServices.getMessage("JMSCS0002");
            CSIException e = new CSIException(message);

            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "start()", e);
            }

            throw e;
        }

        public virtual void pause()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "pause()");
            }

            string message = NLSServices.getMessage("JMSCS0002");
            CSIException e = new CSIException(message);

            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "pause()", e);
            }

            throw e;
        }

        /// <summary>
        /// Even close throws, so code that closes a manager during cleanup must catch the
        /// CSIException or it propagates.
        /// </summary>
        public virtual void close()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "close()");
            }

            string message = NLSServices.getMessage("JMSCS0002");
            CSIException e = new CSIException(message);

            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "close()", e);
            }

            throw e;
        }

        /// <summary>
        /// Runs once before the type is first used, and records the sccsid only if tracing is
        /// already on at that moment.
        /// </summary>
        static PIWorkQueueManager()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.msg.client.commonservices.workqueue.PIWorkQueueManager", "static", "SCCS id", sccsid);
            }
        }
    }
}
