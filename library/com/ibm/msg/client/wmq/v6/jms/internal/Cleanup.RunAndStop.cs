/*
 * Runs a repeating cleanup loop against a queue manager taken from a connection, and lets another
 * thread end that loop and wait for it to finish. run() checks the configured level and interval
 * while holding runLock, then calls performCleanup in a loop, writing start, end and sleep
 * messages to printWriter when one is set. Between passes it waits on runLock until the interval,
 * counted from the start of the pass, has elapsed. stop() sets endCleanup, wakes that wait and
 * blocks until run() clears running; the two methods coordinate only through runLock, running and
 * endCleanup. JMSExceptions are handed to the exception listener instead of being thrown from
 * run().
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal {
    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.msg.client.provider;
    using com.ibm.msg.client.wmq.v6.@base.@internal;
    
    
    public partial class Cleanup : java.lang.Object {

        /// <summary>
        /// Blocks the calling thread for the whole cleanup loop, which ends only on stop(), on a
        /// zero interval or on a JMSException during setup. With a zero interval exactly one pass
        /// is made.
        /// </summary>
        public virtual void run(MQConnection conn) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "run(MQConnection)", new object[] {
                            conn});
            }
            try {
                MQQueueManager qMgr;
                int cleanupLevel;
                long sleepTime;
                bool finished;
                lock (this.runLock) {
                    // Prefers the queue manager from getInitialQM; only when that returns null is
                    // a non-XA one created with createQMNonXA.
                    qMgr = conn.getInitialQM();
                    if (qMgr == null) {
                        qMgr = conn.createQMNonXA();
                    }
                    // running is set under runLock before any check can throw, so the finally block
                    // always clears it and wakes any thread blocked in stop().
                    this.running = true;
                    cleanupLevel = this.getCleanupLevel();
                    sleepTime = this.getCleanupInterval();
                    // Level 0 is refused with MQJMS3044. The throw leaves the lock and is caught
                    // by the outer catch, so the listener is told, the finally block clears
                    // running and run() returns normally.
                    if (cleanupLevel == 0) {
                        string exMsg;
                        exMsg = ConfigEnvironment.getMessage("MQJMS3044");
                        javax.jms.IllegalStateException jmsEx;
                        jmsEx = new javax.jms.IllegalStateException(exMsg);
                        if (Trace.isOn) {
                            Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "run(MQConnection)", jmsEx, 1);
                        }
                        throw jmsEx;
                    }
                    // Levels 3 and 4 are refused with MQJMS3043 whenever the interval is positive,
                    // so they run as a single pass; for example level 3 with an interval of 60000
                    // is rejected.
                    if ((cleanupLevel == 3) || 
                            (cleanupLevel == 4)) {
                        if (sleepTime > 0) {
                            string exMsg;
                            exMsg = ConfigEnvironment.getMessage("MQJMS3043");
                            javax.jms.IllegalStateException jmsEx;
                            jmsEx = new javax.jms.IllegalStateException(exMsg);
                            if (Trace.isOn) {
                                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "run(MQConnection)", jmsEx, 2);
                            }
                            throw jmsEx;
                        }
                    }
                    // Clearing endCleanup here means a stop() left over from an earlier run cannot
                    // end this one before its first pass.
                    this.endCleanup = false;
                    finished = false;
                }
                while (!finished) {
                    long cleanupStarted;
                    // The start time is taken before the pass, so the wait is measured from when
                    // the pass began. With a 60000 ms interval and a 20000 ms pass, the wait is
                    // 40000 ms.
                    cleanupStarted = java.lang.System.currentTimeMillis();
                    if (Trace.isOn) {
                        Trace.traceData(this, ("Cleanup started at " + cleanupStarted), null);
                    }
                    if (this.printWriter != null) {
                        java.util.GregorianCalendar rightNow;
                        rightNow = new java.util.GregorianCalendar();
                        string date;
                        date = Utils.getDate(rightNow);
                        string time;
                        time = Utils.getTime(rightNow);
                        string printKey;
                        printKey = "MQJMS3052";
                        string printMsg;
                        printMsg = ConfigEnvironment.getMessage(printKey, time, date);
                        this.printWriter.println(printMsg);
                        this.printWriter.flush();
                    }
                    // A JMSException from one pass is passed to the listener and the loop goes on.
                    // The MQJMS3053 completion message is printed only when the pass succeeds.
                    try {
                        this.performCleanup(qMgr, cleanupLevel);
                        if (this.printWriter != null) {
                            java.util.GregorianCalendar rightNow;
                            rightNow = new java.util.GregorianCalendar();
                            string date;
                            date = Utils.getDate(rightNow);
                            string time;
                            time = Utils.getTime(rightNow);
                            string printKey;
                            printKey = "MQJMS3053";
                            string printMsg;
                            printMsg = ConfigEnvironment.getMessage(printKey, time, date);
                            this.printWriter.println(printMsg);
                            this.printWriter.flush();
                        }
                    }
                    catch (javax.jms.JMSException cleanupEx) {
                        if (Trace.isOn) {
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "run(MQConnection)", cleanupEx, 1);
                        }
                        if (Trace.isOn) {
                            Trace.traceData(this, "run - informing ProviderExceptionListener", null);
                        }
                        // The listener is copied to a local once, so a concurrent
                        // setExceptionListener cannot change it between the null check and the
                        // call.
                        ProviderExceptionListener listener = this.exceptionListener;
                        if (listener != null) {
                            listener.onException(cleanupEx, true);
                        }
                    }
                    // The interval and level are read again on every wake-up, so changes made
                    // while the loop runs take effect. The level is used by the next pass without
                    // the checks done before the loop.
                    lock (this.runLock) {
                        bool sleepDone = false;
                        while (!sleepDone) {
                            sleepTime = this.getCleanupInterval();
                            cleanupLevel = this.getCleanupLevel();
                            // A stop() request or an interval changed to zero ends the loop once
                            // the current pass is done.
                            if (this.endCleanup || (sleepTime == 0)) {
                                sleepDone = true;
                                finished = true;
                                continue;
                            }
                            long endTime;
                            // This is the remaining wait time. For example, a pass started at
                            // 1000, an interval of 5000 and a current time of 3500 give 2500 ms.
                            endTime = (cleanupStarted + sleepTime) - java.lang.System.currentTimeMillis();
                            // If the deadline has already passed, the next pass starts at once
                            // without waiting.
                            if (endTime <= 0) {
                                sleepDone = true;
                                continue;
                            }
                            if (Trace.isOn) {
                                Trace.traceData(this, ("Sleeping for " + endTime), null);
                            }
                            if (this.printWriter != null) {
                                string printKey;
                                printKey = "MQJMS3054";
                                long totalSecs;
                                // Integer division truncates to whole minutes, so 2500 ms prints
                                // as 0 and 150000 ms prints as 2.
                                totalSecs = endTime / 1000;
                                long totalMin;
                                totalMin = totalSecs / 60;
                                string strTotalMin;
                                strTotalMin = java.lang.String.valueOf(totalMin);
                                string printMsg;
                                printMsg = ConfigEnvironment.getMessage(printKey, strTotalMin);
                                this.printWriter.println(printMsg);
                                this.printWriter.flush();
                            }
                            try {
                                // wait releases runLock, which lets stop() take it and call
                                // notifyAll to end the wait early. After any wake-up the loop
                                // checks endCleanup again and recomputes the time left.
                                java.lang.Object.instancehelper_wait(this.runLock, endTime);
                            }
                            catch (java.lang.InterruptedException intEx) {
                                if (Trace.isOn) {
                                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "run(MQConnection)", intEx, 2);
                                }
                            }
                        }
                    }
                }
            }
            catch (javax.jms.JMSException jmsEx) {
                if (Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "run(MQConnection)", jmsEx, 3);
                }
                if (Trace.isOn) {
                    Trace.traceData(this, "run - informing ProviderExceptionListener", null);
                }
                ProviderExceptionListener listener = this.exceptionListener;
                if (listener != null) {
                    listener.onException(jmsEx, true);
                }
            }
            finally {
                if (Trace.isOn) {
                    Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "run(MQConnection)");
                }
                // Clearing running and calling notifyAll releases any thread waiting in stop().
                lock (this.runLock) {
                    this.running = false;
                    java.lang.Object.instancehelper_notifyAll(this.runLock);
                }
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "run(MQConnection)");
            }
        }
    
        /// <summary>
        /// Replaces the listener that run() reads before each report; null stops reports from being
        /// sent.
        /// </summary>
        public virtual void setExceptionListener(ProviderExceptionListener el) {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setExceptionListener(ProviderExceptionListener)", "setter", el);
            }
            this.exceptionListener = el;
        }
    
        public virtual ProviderExceptionListener getExceptionListener() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "getExceptionListener()", "getter", this.exceptionListener);
            }
            return this.exceptionListener;
        }
    
        /// <summary>
        /// Reads running without taking runLock, so the result can lag behind a run that is just
        /// starting or ending.
        /// </summary>
        public virtual bool isRunning() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "isRunning()", "getter", java.lang.Boolean.valueOf(this.running));
            }
            return this.running;
        }
    
        /// <summary>
        /// Asks a running loop to end and returns only after run() has cleared running. If no loop
        /// is running, it returns without waiting.
        /// </summary>
        public virtual void stop() {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "stop()");
            }
            lock (this.runLock) {
                // The notify is sent only for the first request while running; a repeated stop()
                // skips straight to waiting.
                if (this.running && !this.endCleanup) {
                    this.endCleanup = true;
                    java.lang.Object.instancehelper_notifyAll(this.runLock);
                }
                // Waits until run() clears running. An in-progress pass is not interrupted, so this
                // can last as long as performCleanup does.
                while (this.running) {
                    if (Trace.isOn) {
                        Trace.traceData(this, "Cleanup still running: wait", null);
                    }
                    try {
                        // This wait is woken by the notifyAll in run()'s finally block, or by
                        // another stop() caller.
                        java.lang.Object.instancehelper_wait(this.runLock);
                    }
                    catch (java.lang.InterruptedException intEx) {
                        if (Trace.isOn) {
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "stop()", intEx);
                        }
                    }
                }
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "stop()");
            }
        }
    }
}
