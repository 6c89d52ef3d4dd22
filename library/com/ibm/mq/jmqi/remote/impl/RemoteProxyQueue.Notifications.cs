/*
 * Handles asynchronous notifications and connection failures for a proxy queue. Each one becomes a
 * change to the shared status bit field and, where waiting getters must learn of it, either a
 * queued failure message or a wake-up on getterEventMonitor. receiveNotification runs while
 * holding the queue mutex taken by requestMutex. Status bits change under statusSync, and getters
 * are woken under getterEventMonitor, with getterEventMonitor taken before statusSync where both
 * are held. notifyConnectionFailure records the failing exception before waking waiters, while
 * releaseWaitingGetters wakes them without recording anything.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.mq.jmqi.remote.util;
using java.lang;
using java.util;

namespace com.ibm.mq.jmqi.remote.impl
{
    public partial class RemoteProxyQueue : RemoteIntHashtableEntry
    {
        /// <summary>
        /// Decodes the notification code and decides, per code, which status bits change and
        /// whether to queue a failure reply or wake getters. The reply takes precedence, so code 1
        /// or 2, which sets both flags, queues a message and does not notify getterEventMonitor.
        /// </summary>
        internal virtual void receiveNotification(RemoteTls ctx, RfpTSH tsh, RfpNOTIFICATION N)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "receiveNotification(RemoteTls,RfpTSH,RfpNOTIFICATION)", new object[]
                {
                    ctx,
                    tsh,
                    N
                }
                );
            }
            RemoteSession remoteSession = hconn.getSession();
            // b is the session's swap flag, and every field read from N in this method is decoded
            // with it.
            var b = remoteSession.isSwap();

            var sendReply = false;
            var generateEvent = false;

            // The queue mutex covers all decoding and replying and is released in the finally
            // block even if a case throws.
            requestMutex(ctx);
            try
            {
                switch (N.getNotificationCode(b))
                {
                    case 12:
                        lock (statusSync)
                        {
                            status &= ~0x1000;
                        }
                        break;

                    case 1:
                        lock (statusSync)
                        {
                            status |= 0x8;
                        }
                        generateEvent = true;
                        sendReply = true;
                        break;

                    case 2:
                        lock (statusSync)
                        {
                            status &= ~0x8;
                        }
                        generateEvent = true;
                        sendReply = true;
                        break;

                    case 7:
                        lock (statusSync)
                        {
                            status |= 0x100;
                        }
                        hconn.setQuiescing();
                        generateEvent = true;
                        break;

                    case 14:
                        lock (statusSync)
                        {
                            status |= 0x2000;
                        }
                        // The failure starts out as the notification's own value, but a
                        // reconnectable connection may replace it below.
                        lastCompCode = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                        lastReason = N.getValue(b);
                        var reconnecting = false;
                        // Only reconnectable connections take this path. A qualifying reason marks
                        // the connection eligible for reconnect, and if reconnection has already
                        // failed, the stored completion code and reason come from that failed
                        // attempt instead.
                        if (hconn.isReconnectable())
                        {
                            if (RemoteHconn.isReconnectableReasonCode(lastReason))
                            {
                                hconn.eligibleForReconnect(remoteSession, true);
                            }
                            reconnecting = hconn.isReconnecting();
                            if (hconn.hasFailed())
                            {
                                lastCompCode = hconn.getReconnectionFailureCompCode();
                                lastReason = hconn.getReconnectionFailureReason();
                            }
                        }
                        // While reconnecting, neither the connection event nor a reply is produced
                        // here, although generateEvent is still set. Example: reason 2009 on a
                        // connection that is not reconnecting raises an event on hconn, while
                        // reason 2373 queues a reply instead.
                        if (!reconnecting)
                        {
                            if (lastReason == 2009)
                            {
                                hconn.raiseEvent(lastReason);
                            }
                            else if (lastReason == 2373)
                            {
                                sendReply = true;
                            }
                        }
                        generateEvent = true;
                        break;

                    case 16:
                        lock (statusSync)
                        {
                            status |= 0x40000000;
                        }
                        generateEvent = true;
                        break;

                    default:
                        // An unrecognised code produces a first-failure record with a hex dump of
                        // the whole transmission. Status, replies and events are left untouched.
                        var bufferDump = new StringBuffer();
                        JmqiTools.hexDump(tsh.getRfpBuffer(), null, tsh.getRfpOffset(), tsh.getTransLength(), bufferDump);
                        var parms = new HashMap();
                        parms.put("NotificationCode", Integer.valueOf(N.getNotificationCode(b)));
                        parms.put("rfpBuffer", bufferDump);
                        parms.put("Description", "Unexpected notification code");

                        Trace.ffst(this, "receiveNotification(RemoteTls,RfpTSH,RfpNOTIFICATION)", "01", parms, null);
                        break;
                }

                if (sendReply)
                {
                    // A 24-byte message of type 0 with a failed completion code is added through
                    // addPhysicalMessage, using the parent connection's thread-local state.
                    var M = allocMessage(ctx, 24);
                    M.setType(0);
                    M.setCompCode(com.ibm.mq.constants.CMQC.MQCC_FAILED);
                    // The reply carries the raw notification value rather than lastReason, so a
                    // reason replaced after a failed reconnection does not appear here.
                    M.setReason(N.getValue(b));
                    addPhysicalMessage(hconn.getParentConnection().getRemoteFap().getTls(), M);
                }
                else if (generateEvent && (status & 0x2) != 0 && (status & 0x4) == 0)
                {
                    // Getters are woken only when bit 0x2 is set and bit 0x4 is still clear.
                    // Setting 0x4 before notifyAll means later events are not signalled again
                    // while that bit stays set.
                    lock (getterEventMonitor)
                    {
                        lock (statusSync)
                        {
                            status |= 0x4;
                        }
                        java.lang.Object.instancehelper_notifyAll(getterEventMonitor);
                    }
                }
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "receiveNotification(RemoteTls,RfpTSH,RfpNOTIFICATION)");
                }
                releaseMutex(ctx);
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "receiveNotification(RemoteTls,RfpTSH,RfpNOTIFICATION)");
            }
        }

        /// <summary>
        /// Notify any threads waiting for the receipt of a message that the connection has failed.
        /// <para>
        /// The failure is recorded and all threads that are waiting on this queue are woken.
        /// </para>
        /// </summary>
        /// <param name="e"> the exception that caused the connection to fail </param>
        public virtual void notifyConnectionFailure(System.Exception e)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "notifyConnectionFailure(Throwable)", new object[]
                {
                    e
                }
                );
            }
            lock (getterEventMonitor)
            {
                // The exception is stored under the same monitor the waiters wait on, and before
                // they are woken.
                connectionFailure = e;
                java.lang.Object.instancehelper_notifyAll(getterEventMonitor);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "notifyConnectionFailure(Throwable)");
            }
        }

        /// <summary>
        /// This method should be called when the client queue manager is closed to ensure that all the threads currently waiting to receive a message are released.
        /// </summary>
        internal virtual void releaseWaitingGetters()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "releaseWaitingGetters()");
            }
            lock (getterEventMonitor)
            {
                // This only wakes waiters: no status bit or failure is recorded, so waking alone
                // gives them no new state to read.
                java.lang.Object.instancehelper_notifyAll(getterEventMonitor);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "releaseWaitingGetters()");
            }
        }
    }
}
