/*
 * Issues a subscription request on a local connection and asks which subscribers share a named
 * subscription. The request method converts the handles, serialises the optional SRD and SRO
 * structures into byte buffers cached in thread-local storage, and calls the native layer either
 * directly or through a worker thread on the connection. It then decodes the same buffers back
 * into the caller's objects, so a structure works as both input and output. Failures are reported
 * through pCompCode and pReason rather than thrown. The inquiry method only fetches the
 * thread-local state and hands the work to JmqiTools.
 */
using System;

using com.ibm.msg.client.commonservices.cssystem;
using com.ibm.msg.client.commonservices.log;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;

using com.ibm.mq.jmqi.local.@internal.@base;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;

    /**
    * Implementation of API functions 
    **/
    public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, JmqiSP, JmqiXA, JmqiComponent
    {

        /**
        * <p>
        * MQSUB - Requests subscription to a topic
        * </p>
        *
        * @param hconn    HCONN handle
        * @param hsub     Input. An unset HOBJ. 
        * @param action   Input. Part of the subscription.
        * @param lpiSRD   Input/output. Variant part of the subscription. 
        * @param subRqOpts Input. Options area for the subscription request.
        * @param pCompCode Indicating success or failure
        * @param pReason   MQ reason code
        *
        **/
        public override void lpiSPISubscriptionRequest(Hconn hconn,
                                                       Hobj hsub,
                                                       int action,
                                                       LpiSRD lpiSRD, // optional - input/output
                                                       MQSRO subRqOpts, // optional - input
                                                       Pint pCompCode,
                                                       Pint pReason) 
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ",
                            "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)",
                            new Object[] {hconn, hsub, java.lang.Integer.valueOf(action), 
                                          lpiSRD, 
                                          subRqOpts, 
                                          pCompCode, pReason});
            // Dumps every argument, including the incoming completion and reason codes, so the
            // trace can be compared with the matching dump after the call.
            if (Trace.isOn)
            {
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "__________");
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "lpiSPISubscriptionRequest >>");
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "Hconn", hconn);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "Hsub", hsub);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "action", java.lang.Integer.valueOf(action));
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "LpiSRD", lpiSRD);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "MQSRO", subRqOpts);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "CompCode", pCompCode);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "Reason", pReason);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "__________");
            }

            // Get thread local storage
            LocalTls      tls     = (LocalTls) sysenv.getComponentTls(jmqiCompId);
            // The JMQI-level TLS is passed to every writeToBuffer and readFromBuffer call below
            // and is where a failure from leaving an RRS call is recorded.
            JmqiTls       jtls    = sysenv.getJmqiTls(tls);

            // Set only after enterCall succeeds, so the finally block calls leaveCall only when a
            // matching enterCall has run; if enterCall throws, this stays null.
            LocalHconn    lhconn=null;

            try
            {

                // Convert hconn to internal type
                LocalHconn    locl_hconn    = getLocalHconn(hconn);

                // Convert hobj to internal type
                LocalHobj     locl_hsub     = LocalHobj.getLocalHobj(env, hsub);

                // Get Buffer components as required

                byte[] qmname_bytes   = locl_hconn.getQMNameBytes();

                // Stays null unless running on z/OS, and the native call receives null in that
                // case.
                byte[] rxpb_bytes = null;

                if (CSSystem.currentPlatform() == CSSystem.Platform.PLATFORM_ZOS)
                {
                    // The connection's updated RXPB is written into its own per-thread buffer,
                    // separate from the SRD and SRO buffers, so the three structures never overlap
                    // within one call.
                    var t_updatedRxpb = locl_hconn.getUpdatedRxpb();
                    // The size depends on the pointer width and native code page, so it is
                    // computed per call rather than fixed.
                    var t_rxpb_size = t_updatedRxpb.getRequiredBufferSize(ptrSize, nativeCp);

                    // Grow-only reuse: with a 100-byte cached buffer and a size of 120, a new
                    // 120-byte array replaces it; a later size of 80 reuses that 120-byte array
                    // and only its first 80 bytes are meaningful.
                    if ((tls.rxpbBuf == null) || (tls.rxpbBuf.Length < t_rxpb_size))
                        tls.rxpbBuf = new byte[t_rxpb_size];

                    rxpb_bytes = tls.rxpbBuf;
                    // Serialised at offset 0 with the connection's byte order (swap) and code
                    // page, matching the layout the native side expects.
                    t_updatedRxpb.writeToBuffer(rxpb_bytes, 0, ptrSize, swap, nativeCp, jtls);
                }

                // A null SRD leaves this null, so the native call gets no SRD buffer and no
                // readback is done afterwards.
                byte[] lpisrd_bytes = null;

                // Write data to buffer
                if (lpiSRD != null)
                {
                    // Same grow-only sizing as the RXPB buffer, but held in tls.lpiOptBuf.
                    int      lpisub_size   = lpiSRD.getRequiredBufferSize(ptrSize, nativeCp);

                    if ((tls.lpiOptBuf == null) || (tls.lpiOptBuf.Length < lpisub_size))
                        tls.lpiOptBuf = new byte[lpisub_size];

                    // The cached array itself is passed to the native call, so the output is
                    // written into the same bytes and later decoded from them.
                    lpisrd_bytes = tls.lpiOptBuf;
                    lpiSRD.writeToBuffer(lpisrd_bytes, 
                                         0, 
                                         ptrSize, 
                                         swap, 
                                         nativeCp, 
                                         jtls);
                }

                // As with the SRD, a null options structure means no buffer is passed and nothing
                // is read back.
                byte[] sro_bytes   = null;

                if (subRqOpts != null)
                {
                    int sro_size   = subRqOpts.getRequiredBufferSize(ptrSize, nativeCp);

                    // The options use tls.optBuf, a different field from the SRD buffer, so both
                    // can be live in the same call.
                    if ((tls.optBuf == null) || (tls.optBuf.Length < sro_size))
                        tls.optBuf = new byte[sro_size];

                    sro_bytes = tls.optBuf;
                    // Encoded with the same pointer size, swap flag and code page that
                    // readFromBuffer uses later; a mismatch would corrupt the returned fields.
                    subRqOpts.writeToBuffer(sro_bytes, 
                                            0, 
                                            ptrSize, 
                                            swap, 
                                            nativeCp, 
                                            jtls);
                }

                // If necessary, invoke the native call on a worker thread.
                if (useWorkerThread && (!jtls.isAsyncConsumeThread(hconn)))
                    locl_hconn.syncExec(new SubscriptionRequestRunnable(this,
                                                                        env, 
                                                                        locl_hconn, 
                                                                        qmname_bytes, 
                                                                        rxpb_bytes,
                                                                        locl_hsub,
                                                                        action,
                                                                        lpisrd_bytes,
                                                                        sro_bytes,
                                                                        pCompCode, 
                                                                        pReason));
                else
                {
                    // For RRS adapters the direct call is bracketed by enterCall and leaveCall on
                    // the connection; the worker-thread path above does not do this here.
                    if(adapterIsRRS)
                    {
                        // enterCall runs before lhconn is assigned, so if it throws the finally
                        // block skips leaveCall.
                        locl_hconn.enterCall();
                        lhconn=locl_hconn;
                    }

                    // The first argument turns native tracing on only when tracing is active and
                    // the Native class is traced; completion and reason codes are written straight
                    // into pCompCode and pReason.
                    Native.lpiSPISubscriptionRequest(
                                                     Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native") ,
                                                     locl_hconn.getValue(),
                                                     qmname_bytes, 
                                                     rxpb_bytes,
                                                     locl_hsub,
                                                     action,
                                                     lpisrd_bytes,
                                                     sro_bytes,
                                                     pCompCode, 
                                                     pReason);
                }

                // Read output area to local variables
                if (lpiSRD != null)
                    lpiSRD.readFromBuffer(
                                          lpisrd_bytes, 
                                          0, 
                                          ptrSize, 
                                          swap, 
                                          nativeCp,
                                          jtls);

                // The readback runs after either call path once it has returned without throwing,
                // so on the worker path the buffers must already be filled when syncExec returns.
                if (subRqOpts != null)
                    subRqOpts.readFromBuffer(
                                             sro_bytes,
                                             0, 
                                             ptrSize, 
                                             swap, 
                                             nativeCp,
                                             jtls);
             }

            catch (JmqiException e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", e, 1);
                // A JMQI exception from handle conversion, marshalling or the worker-thread call
                // becomes the returned codes and the SRD and SRO outputs are not read back.
                pCompCode.x = e.getCompCode();
                pReason.x = e.getReason();
            }
            catch (java.lang.UnsatisfiedLinkError e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", e, 2);
                // A missing native entry point is reported as MQCC_FAILED with reason 2298 instead
                // of propagating the link error.
                pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
                pReason.x = 2298;
            }
            catch (Exception e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", e, 3);
                // Any other failure is handed to castUnexpectedException, as in the other calls.
                castUnexpectedException("lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", 1, e);
            }
            finally
            {
                if (Trace.isOn)
                    Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)");

                // Runs on success and failure alike, so an RRS call that was entered is always
                // left.
                if (lhconn != null)
                {
                    try
                    {
                        // A failure here overrides whatever codes the native call produced, even a
                        // successful result.
                        lhconn.leaveCall();
                    }
                    catch (JmqiException je)
                    {
                        if (Trace.isOn)
                            Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", je, 4);
                        // The exception is kept on the thread's JMQI TLS as well as mapped into
                        // the completion and reason codes.
                        jtls.lastException = je;
                        pCompCode.x = je.getCompCode();
                        pReason.x = je.getReason();
                    }
                }
            }

            // Dumps the same fields as on entry, now holding the final codes and any SRD and SRO
            // output read back from the buffers.
            if (Trace.isOn)
            {
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "__________");
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "lpiSPISubscriptionRequest <<");
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "Hconn", hconn);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "Hsub", hsub);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "action", java.lang.Integer.valueOf(action));
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "LpiSRD", lpiSRD);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "MQSRO", subRqOpts);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "CompCode", pCompCode);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "Reason", pReason);
                Trace.data(this, "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)", "__________");
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "lpiSPISubscriptionRequest(Hconn,Hobj,final int,LpiSRD,MQSRO,final Pint,final Pint)");
        }

        /**
          * Inquire the names of the subscribers to a named subscription
          **/
        public override java.util.List jmqiInquireNamedSubscribers(Hconn hconn,
                                                                   LpiCALLOPT callOptions,
                                                                   string subName,
                                                                   Pint pCompCode,
                                                                   Pint pReason)
        {
            // Only the entry arguments are traced here; the result list is traced on exit.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ",
                            "jmqiInquireNamedSubscribers(Hconn,LpiCALLOPT,String,final Pint,final Pint)",
                            new Object[] {hconn,
                                          callOptions,
                                          subName,
                                          pCompCode,
                                          pReason});

            // Get thread local storage
            LocalTls      tls     = (LocalTls) sysenv.getComponentTls(jmqiCompId);
            // The JMQI TLS is fetched here only to be passed on to JmqiTools along with this
            // object.
            JmqiTls       jtls    = sysenv.getJmqiTls(tls);

            // JmqiTools does the whole inquiry with this object as the MQ implementation, setting
            // pCompCode and pReason itself; this method adds no error handling of its own.
            java.util.List subs = JmqiTools.jmqiInquireNamedSubscribers(env,
                                                                        this,
                                                                        jtls,
                                                                        hconn,
                                                                        callOptions,
                                                                        subName,
                                                                        pCompCode,
                                                                        pReason);

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ",
                           "jmqiInquireNamedSubscribers(Hconn,LpiCALLOPT,String,final Pint,final Pint)",
                           subs);

            // The list is returned exactly as JmqiTools produced it, so callers must check
            // pCompCode and pReason rather than rely on the list alone.
            return subs;
        }
    }
}
