/*
 * Issues subscribe and notify requests over a remote connection. When one of them fails with a
 * reconnectable reason, it reconnects the connection and repeats the same call. MQSUB,
 * spiSubscribe and the eight-argument jmqiSubscribe each delegate to a nine-argument jmqiSubscribe
 * that returns the RemoteSession used. All three then share one recovery pattern: on a reason
 * other than MQRC_NONE over a reconnectable RemoteHconn, outside the reconnect thread, they call
 * reconnect with that session and call themselves again. If the connection ends up marked failed,
 * its stored completion code, reason and exception replace the results, and the exception goes to
 * the thread's JmqiTls. jmqiNotify first filters out requests that need no remote call, then
 * applies the same pattern to spiNotify.
 */
using System;

namespace com.ibm.mq.jmqi.remote.api
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.mq.jmqi;
    using com.ibm.mq.jmqi.handles;
    using com.ibm.mq.jmqi.remote.impl;
    using com.ibm.mq.jmqi.system;

    public partial class RemoteFAP : com.ibm.mq.jmqi.JmqiImplementation, com.ibm.mq.jmqi.system.JmqiComponent, com.ibm.mq.jmqi.JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, com.ibm.mq.jmqi.JmqiXA
    {
        /// <summary>
        /// Results come back through pCompCode.x and pReason.x rather than a return value or
        /// exception; pHobj and pHsub are passed through unchanged to jmqiSubscribe.
        /// </summary>
        public override void MQSUB(Hconn hconn, MQSD pSubDesc, Phobj pHobj, Phobj pHsub, Pint pCompCode, Pint pReason)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", new object[] {hconn, pSubDesc, pHobj, pHsub, pCompCode, pReason});
            }
            if (Trace.isOn)
            {
                // Before and after dumps frame the call with separator lines, so the parameter
                // holders can be compared once the call has filled them in.
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "__________");
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "MQSUB >>");
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "Hconn", hconn);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "Subdesc", pSubDesc);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "Hobj", pHobj);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "Hsub", pHsub);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "CompCode", pCompCode);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "Reason", pReason);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "__________");
            }
            if (flightRecorder.bcf)
            {
                flightRecorder.entry("RemoteFAP.MQSUB");
            }

            // The trailing false and null select the plain, non-SPI form; the returned session is
            // kept only so it can be passed to reconnect.
            RemoteSession session = jmqiSubscribe(hconn, pSubDesc, pHobj, pHsub, pCompCode, pReason, null, false, null);

            // We want to continue to support explicit reconnect within MQSUB until Xa Connection reconnection
            // is working 
            RemoteHconn c = (RemoteHconn)hconn;
            // Recovery is attempted only when the call reported a reason other than MQRC_NONE, the
            // handle is a non-null RemoteHconn that allows reconnection, and the current thread is
            // not the reconnect thread. A handle of another type makes the cast above throw
            // InvalidCastException, while null passes the cast and is filtered here.
            if (com.ibm.mq.constants.MQConstants.MQRC_NONE != pReason.x && c != null && c.isReconnectable() && !threadIsReconnectThread())
            {
                // Only reasons that RemoteHconn classifies as reconnectable trigger a retry, and
                // only while the connection is not already failed. Example: a reconnectable reason
                // on a healthy connection leads to reconnect and then the full MQSUB again, which
                // overwrites pCompCode and pReason with the retry's outcome; if the retry fails
                // the same way, the nested call repeats this check.
                if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !c.hasFailed())
                {
                    try
                    {
                        // reconnect must succeed before the retry runs; if it throws
                        // JmqiException, the retry is skipped and the outcome is settled by the
                        // hasFailed check below.
                        c.reconnect(session);
                        MQSUB(hconn, pSubDesc, pHobj, pHsub, pCompCode, pReason);
                    }
                    catch (JmqiException e)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", e);
                            // The reconnect() method ensures that the reason code of the exception it throws matches the error code stored
                            // as the reconnection failure
                        }
                        // There will be a failure reason to find inside the connection 
                    }
                }

                // Evaluated whether or not a retry ran. Both a connection already marked failed on
                // entry and one that failed during reconnect replace the call's own codes with the
                // stored reconnection failure.
                if (c.hasFailed())
                {
                    pCompCode.x = c.getReconnectionFailureCompCode();
                    pReason.x = c.getReconnectionFailureReason();
                    // The failure exception is placed in the thread's JmqiTls lastException,
                    // reached through this component's RemoteTls from sysenv, so it is kept
                    // alongside the codes for this thread.
                    RemoteTls xatls = (RemoteTls)sysenv.getComponentTls(jmqiCompId); 
                    JmqiTls tls = sysenv.getJmqiTls(xatls);
                    tls.lastException = c.getReconnectionFailureException();
                }
            }
            // Logged after recovery, so the values shown are the final ones, including any from a
            // retry or a stored reconnection failure.
            if (Trace.isOn)
            {
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "__________");
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "MQSUB <<");
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "Hconn", hconn);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "Subdesc", pSubDesc);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "Hobj", pHobj);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "Hsub", pHsub);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "CompCode", pCompCode);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "Reason", pReason);
                Trace.data(this, "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", "__________");
            }
            if (flightRecorder.bcf)
            {
                flightRecorder.exit("RemoteFAP.MQSUB");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)");
            }
        }

        /// <summary>
        /// Same flow as MQSUB, but passes plpiSD and true so the subscribe is made in its SPI form,
        /// and the retry re-enters spiSubscribe rather than MQSUB.
        /// </summary>
        public override void spiSubscribe(Hconn hconn, LpiSD plpiSD, MQSD pSubDesc, Phobj pHobj, Phobj pHsub, Pint pCompCode, Pint pReason)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", new object[] {hconn, plpiSD, pSubDesc, pHobj, pHsub, pCompCode, pReason});
            }
            if (Trace.isOn)
            {
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "__________");
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "MQSUB >>");
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "Hconn", hconn);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "SpiSD", plpiSD);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "Subdesc", pSubDesc);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "Hobj", pHobj);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "Hsub", pHsub);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "CompCode", pCompCode);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "Reason", pReason);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "__________");
            }
            if (flightRecorder.bcf)
            {
                flightRecorder.entry("RemoteFAP.spiSubscribe");
            }

            RemoteSession session = jmqiSubscribe(hconn, pSubDesc, pHobj, pHsub, pCompCode, pReason, plpiSD, true, null);

            // We want to continue to support explicit reconnect within MQSUB until Xa Connection reconnection
            // is working 
            RemoteHconn c = (RemoteHconn)hconn;
            if (com.ibm.mq.constants.MQConstants.MQRC_NONE != pReason.x && c != null && c.isReconnectable() && !threadIsReconnectThread())
            {
                if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !c.hasFailed())
                {
                    try
                    {
                        c.reconnect(session);
                        // Re-entering spiSubscribe keeps plpiSD in the retried request.
                        spiSubscribe(hconn, plpiSD, pSubDesc, pHobj, pHsub, pCompCode, pReason);
                    }
                    catch (JmqiException e)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", e);
                            // The reconnect() method ensures that the reason code of the exception it throws matches the error code stored
                            // as the reconnection failure
                        }
                        // There will be a failure reason to find inside the connection 
                    }
                }
                // As in MQSUB, this also covers a connection that was already failed before the
                // call.
                if (c.hasFailed())
                {
                    pCompCode.x = c.getReconnectionFailureCompCode();
                    pReason.x = c.getReconnectionFailureReason();
                    RemoteTls xatls = (RemoteTls)sysenv.getComponentTls(jmqiCompId); 
                    JmqiTls tls = sysenv.getJmqiTls(xatls);
                    tls.lastException = c.getReconnectionFailureException();
                }
            }
            if (Trace.isOn)
            {
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "__________");
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "MQSUB <<");
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "Hconn", hconn);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "SpiSD", plpiSD);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "Subdesc", pSubDesc);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "Hobj", pHobj);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "Hsub", pHsub);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "CompCode", pCompCode);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "Reason", pReason);
                Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", "__________");
            }
            if (flightRecorder.bcf)
            {
                flightRecorder.exit("RemoteFAP.spiSubscribe");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)");
            }
        }

        /// <summary>
        /// Void form of the subscribe path in which the caller picks SPI or not by flag. It gets
        /// the same retry handling as MQSUB, but traces only entry and exit, with no parameter
        /// dumps before or after.
        /// </summary>
        public virtual void jmqiSubscribe(Hconn hconn, MQSD pSubDesc, Phobj pHobj, Phobj pHsub, Pint pCompCode, Pint pReason, LpiSD spiSD, bool spiCall)
        {
            // The flag is held as 1 or 0 and turned back into a bool where needed; for example,
            // spiCall true gives 1, which is traced as java.lang.Boolean.TRUE in the entry record.
            int spiCall_ = spiCall ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiSubscribe(Hconn,MQSD,Phobj,Phobj,Pint,Pint,LpiSD,boolean)", new object[] {hconn, pSubDesc, pHobj, pHsub, pCompCode, pReason, spiSD, (0 != spiCall_ ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE)});
            }
            if (flightRecorder.bcf)
            {
                flightRecorder.entry("RemoteFAP.jmqiSubscribe");
            }

            // Calls the nine-argument overload, which returns the session; this eight-argument
            // method itself returns nothing.
            RemoteSession session = jmqiSubscribe(hconn, pSubDesc, pHobj, pHsub, pCompCode, pReason, spiSD, 0 != spiCall_, null);

            // We want to continue to support explicit reconnect within MQSUB until Xa Connection reconnection
            // is working 
            RemoteHconn c = (RemoteHconn)hconn;
            if (com.ibm.mq.constants.MQConstants.MQRC_NONE != pReason.x && c != null && c.isReconnectable() && !threadIsReconnectThread())
            {
                if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !c.hasFailed())
                {
                    try
                    {
                        c.reconnect(session);
                        // The retry calls this eight-argument method again, so a further
                        // reconnectable failure repeats the recovery one level deeper.
                        jmqiSubscribe(hconn, pSubDesc, pHobj, pHsub, pCompCode, pReason, spiSD, 0 != spiCall_);
                    }
                    catch (JmqiException e)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiSubscribe(Hconn,MQSD,Phobj,Phobj,Pint,Pint,LpiSD,boolean)", e);
                            // The reconnect() method ensures that the reason code of the exception it throws matches the error code stored
                            // as the reconnection failure
                        }
                        // There will be a failure reason to find inside the connection 
                    }
                }
                if (c.hasFailed())
                {
                    pCompCode.x = c.getReconnectionFailureCompCode();
                    pReason.x = c.getReconnectionFailureReason();
                    RemoteTls xatls = (RemoteTls)sysenv.getComponentTls(jmqiCompId);
                    JmqiTls tls = sysenv.getJmqiTls(xatls);
                    tls.lastException = c.getReconnectionFailureException();
                }
            }
            if (flightRecorder.bcf)
            {
                flightRecorder.exit("RemoteFAP.jmqiSubscribe");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiSubscribe(Hconn,MQSD,Phobj,Phobj,Pint,Pint,LpiSD,boolean)");
            }
        }

        /// <summary>
        /// Passes a notification for getterHconn to spiNotify, unless the request is rejected or
        /// there is nothing to deliver to. notifyHconn takes no part in that decision and is only
        /// handed on when the call is repeated after a reconnect.
        /// </summary>
        public override void jmqiNotify(Hconn notifyHconn, Hconn getterHconn, int options, LpiNotifyDetails notifyDetails, Pint pCompCode, Pint pReason)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiNotify(Hconn,Hconn,final int,LpiNotifyDetails,final Pint,final Pint)", new object[] {notifyHconn, getterHconn, java.lang.Integer.valueOf(options), notifyDetails, pCompCode, pReason});
            }
            if (flightRecorder.bcf)
            {
                flightRecorder.entry("RemoteFAP.jmqiNotify");
            }
            // client decides whether spiNotify is called; each branch below that answers the
            // request locally clears it after setting the result codes.
            bool client = true;

            // Only notifications whose details carry reason 2107 are forwarded; any other reason
            // fails immediately with MQCC_FAILED and reason 2298, and nothing is sent.
            if (notifyDetails.getReason() != 2107)
            {
                if (Trace.isOn)
                {
                    Trace.data(this, "jmqiNotify", "invalid reason code " + notifyDetails.getReason());
                }
                pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
                pReason.x = 2298;
                client = false;
            }
            else if (getterHconn is RemoteHconn)
            {
                // With the new callback mechanism, only one callback thread is needed per ConnectionConsumer, and
                // it can use blocking MQCB calls, so asking the question "Is this a connection already in use?" is 
                // less relevant.

                if (!((RemoteHconn)getterHconn).isInUse())
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiNotify(Hconn,Hconn,final int,LpiNotifyDetails,final Pint,final Pint)", "Skipping actual spiNotify call, as no calls are in progress", "");
                    }
                    // A RemoteHconn with no call in progress is answered locally with MQCC_OK and
                    // MQRC_NONE, so a successful result here does not mean a notification was
                    // delivered.
                    pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
                    pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
                    client = false;
                }
            }

            // Reached with client still true when the reason is 2107 and the getter is either a
            // RemoteHconn that is in use or not a RemoteHconn at all, since the in-use check
            // applies only to RemoteHconn.
            if (client)
            {
                RemoteSession session = spiNotify(getterHconn, options, notifyDetails, pCompCode, pReason);
                RemoteHconn c = (RemoteHconn)getterHconn;
                // The retry decision matches the subscribe methods, using getterHconn as the
                // connection to reconnect and the session returned by spiNotify.
                if (com.ibm.mq.constants.MQConstants.MQRC_NONE != pReason.x && c != null && c.isReconnectable() && !threadIsReconnectThread())
                {
                    if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !c.hasFailed())
                    {
                        try
                        {
                            c.reconnect(session);
                            // The repeat re-enters jmqiNotify, so the 2107 and in-use checks run
                            // again on the reconnected handle before spiNotify is reissued.
                            jmqiNotify(notifyHconn, getterHconn, options, notifyDetails, pCompCode, pReason);
                        }
                        catch (JmqiException e)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiNotify(Hconn,Hconn,final int,LpiNotifyDetails,final Pint,final Pint)", e);
                                // The reconnect() method ensures that the reason code of the exception it throws matches the error code stored
                                // as the reconnection failure
                            }
                            // There will be a failure reason to find inside the connection 
                        }
                    }

                    // Stored failure codes and exception override the spiNotify result, as in
                    // MQSUB.
                    if (c.hasFailed())
                    {
                        pCompCode.x = c.getReconnectionFailureCompCode();
                        pReason.x = c.getReconnectionFailureReason();
                        RemoteTls xatls = (RemoteTls)sysenv.getComponentTls(jmqiCompId);
                        JmqiTls tls = sysenv.getJmqiTls(xatls);
                        tls.lastException = c.getReconnectionFailureException();
                    }
                }
            }

            // No branch returns early, so the exit record is written on every path, including the
            // ones answered locally.
            if (flightRecorder.bcf)
            {
                flightRecorder.exit("RemoteFAP.jmqiNotify");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiNotify(Hconn,Hconn,final int,LpiNotifyDetails,final Pint,final Pint)");
            }
        }
    }
}
