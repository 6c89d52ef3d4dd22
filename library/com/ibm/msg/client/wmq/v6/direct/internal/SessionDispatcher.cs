using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;

namespace com.ibm.msg.client.wmq.v6.direct.@internal {
    public class SessionDispatcher : java.lang.Object, java.lang.Runnable, ClientLogConstants {

        internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
                "                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights" +
                " - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        private const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/SessionDispatcher.java";

        private const String className = "com.ibm.msg.client.wmq.v6.direct.internal.SessionDispatcher";

        static SessionDispatcher() {
            if (Trace.isOn) {
                Trace.data(className, "static", "SCCS id", sccsid);
            }

            debug = new DebugObject("SessionDispatcher");
        }
        /// <summary>
        /// The dispatcher keeps this queue until close() and locks on it to coordinate with stop()
        /// and start().
        /// </summary>
        internal SessionDispatcher(MessageQueue @queue) {

            if (Trace.isOn) {
                Trace.entry(this, className, "<init>(MessageQueue)", new Object[] { @queue });
            }

            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "SessionDispatcher", @queue);
            }

            messageQueue = @queue;

            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "SessionDispatcher");
            }

            if (Trace.isOn) {
                Trace.exit(this, className, "<init>(MessageQueue)");
            }
        }
        public virtual void run() {

            if (Trace.isOn) {
                Trace.entry(this, className, "run()");
            }

            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "run");
            }

            while (alive) {

                // Pull a conversation off the message queue.
                MessageImpl message;
                try {
                    lock (messageQueue) {
                        // A null from dequeue ends the loop and the thread for good; the loop does
                        // not restart on its own after this.
                        if ((message = messageQueue.dequeue()) == null) {
                            break;
                        }

                        // dispatchThread is set while still holding the queue lock, so a stop()
                        // that takes the lock afterwards always sees the delivery in progress and
                        // waits for it.
                        dispatchThread = java.lang.Thread.currentThread();
                    }

                    try {
                        // This does a callback into the pub/sub client, passing
                        // it the message.  Generally this will place the message
                        // into a delivery queue which will be processed by a
                        // different thread.  Delivery queues are processed
                        // sequentially (without parallelism) so there won't be
                        // an issue with calling into the client here.
                        message.dispatch();

                    } catch (java.lang.RuntimeException e) {
                        // Catch any runtime exceptions and rethrow them, after
                        // logging a message.
                        if (Trace.isOn) {
                            Trace.catchBlock(this, className, "run()", e, 1);
                        }
                        if (Logger.logIt(613844851112205L)) {
                            Logger.log(613844851112205L, "SessionDispatcher.run", new ExceptionWrapper(e));
                        }
                        // The runtime exception is logged and rethrown, which leaves the loop and
                        // ends run() after the finally block has cleared dispatchThread.
                        throw e;
                    }
                    finally {
                        // Allow another thread to dispatch this conversation (from the queue)
                        // later.
                        if (Trace.isOn) {
                            Trace.finallyBlock(this, className, "run()");
                        }

                        // Clearing dispatchThread and calling notifyAll under the queue lock
                        // releases any stop() caller waiting for this delivery to end; this runs
                        // even when dispatch throws, so stop() is never left waiting on a failed
                        // delivery.
                        lock (messageQueue) {
                            dispatchThread = null;
                            java.lang.Object.instancehelper_notifyAll(messageQueue);
                        }
                    }

                } catch (java.lang.InterruptedException e) {
                    if (Trace.isOn) {
                        Trace.catchBlock(this, className, "run()", e, 2);
                    }
                    // An interrupt during dequeue or dispatch ends the dispatcher loop rather than
                    // retrying.
                    break;
                } catch (JMSWrappedException e) {
                    // A JMS exception is thrown if a transaction commit fails.
                    // The SessionDispatcher must not terminate - catch JMSWrapped exceptions.
                    if (Trace.isOn) {
                        Trace.catchBlock(this, className, "run()", e, 3);
                    }
                    // Only a JMSWrappedException keeps the loop going; the next pass dequeues the
                    // following message.
                    continue;
                }
                
            }

            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "run");
            }

            if (Trace.isOn) {
                Trace.exit(this, className, "run()");
            }
        }
        public virtual void close(java.lang.Exception e, bool appClose) {

            // The flag is carried as 0 or 1 and turned back into a bool wherever it is passed on.
            int iAppclose = appClose ? 1 : 0;

            if (Trace.isOn) {
                Trace.entry(this, className, "close(Exception,boolean)",
                    new Object[] { e, java.lang.Boolean.valueOf(iAppclose  != 0)});
            }

            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "close", e, java.lang.Boolean.valueOf(iAppclose != 0));
            }

            // alive is volatile so the dispatching thread sees the change on its next loop check
            // without holding a lock.
            alive = false;

            // Ensure that a retrieve from the queue terminates, if the queue is waiting.
            if (messageQueue != null) {
                messageQueue.close(e, iAppclose != 0);
            }
            // After close, messageQueue is null, so a later stop() or start() would fail on
            // lock(null); callers must not pause or resume a closed dispatcher.
            messageQueue = null;

            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "close");
            }

            if (Trace.isOn) {
                Trace.exit(this, className, "close(Exception,boolean)");
            }
        }
        /// <summary>
        /// Stops the SessionDispatcher thread.
        /// </summary>
        internal virtual void stop() {

            if (Trace.isOn) {
                Trace.entry(this, className, "stop()");
            }

            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "stop");
            }

            lock (messageQueue) {
                messageQueue.stop();

                // If the dispatchThread is executing a callback, we need to wait for it to finish.
                while (dispatchThread != null && (dispatchThread != java.lang.Thread.currentThread())) {
                    try {
                        // wait releases the queue lock so the dispatching thread can enter its
                        // finally block and clear dispatchThread.
                        java.lang.Object.instancehelper_wait(messageQueue);
                    } catch (java.lang.InterruptedException e) {
                        if (Trace.isOn) {
                            Trace.catchBlock(this, className, "stop()", e);
                        }
                    }
                }
            }

            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "stop");
            }

            if (Trace.isOn) {
                Trace.exit(this, className, "stop()");
            }
        }
        /// <summary>
        /// Restarts the SessionDispatcher thread.
        /// </summary>
        internal virtual void start() {

            if (Trace.isOn) {
                Trace.entry(this, className, "start()");
            }

            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "start");
            }

            // notifyAll() is needed to restart the queue, after it has been stopped.
            lock (messageQueue) {
                messageQueue.start();
                // Wakes every thread waiting on the queue monitor, including any blocked while the
                // queue was stopped, so they can see the restarted state.
                java.lang.Object.instancehelper_notifyAll(messageQueue);
            }

            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "start");
            }

            if (Trace.isOn) {
                Trace.exit(this, className, "start()");
            }
        }

        private MessageQueue messageQueue;
        private volatile bool alive = true;
        private java.lang.Thread dispatchThread = null;

        private static DebugObject debug;
    }
}
