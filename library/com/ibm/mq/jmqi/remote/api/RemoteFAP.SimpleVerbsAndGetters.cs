/*
 * Implements a group of RemoteFAP API verbs that exchange no data themselves, plus simple getters.
 * Results go back through the Pint holders, so callers read pCompCode.x and pReason.x rather than
 * a return value. MQDLTMP, MQMHBUF, MQBUFMH, MQBEGIN and honourRRS only write a failed completion
 * code and a fixed reason. Others delegate: MQPUT1 to jmqiPutMessageWithProps, spiConnect to
 * MQCONNX, and jmqiGet to JmqiTools.getMessage, with the get options adjusted and restored around
 * the call. The getters return fields shared with the rest of the partial class, and most methods
 * bracket their work with Trace and flight-recorder records.
 */
namespace com.ibm.mq.jmqi.remote.api
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    using System.Runtime.CompilerServices;

    using global::java.lang;
    using global::java.nio;

    using global::java.util;

    using global::com.ibm.mq.jmqi;

    using global::com.ibm.mq.jmqi.handles;

    using global::com.ibm.mq.jmqi.@internal;

    using global::com.ibm.mq.jmqi.remote.impl;

    using global::com.ibm.mq.jmqi.remote.util;

    using global::com.ibm.mq.jmqi.system;

    using global::com.ibm.msg.client.commonservices.trace;

    public partial class RemoteFAP : JmqiImplementation, JmqiComponent, JmqiMQ, JmqiSP, JmqiXA
    {
        /// <summary>
        /// Reports failure without using the handle, options or name: completion code MQCC_FAILED
        /// and reason 2298 are written into the holders, and no property is touched.
        /// </summary>
        public override void MQDLTMP(Hconn hConn, Hmsg Hmsg, MQDMPO pDltPropOpts, MQCHARV pName, Pint pCompCode, Pint pReason)
        {
            // Trace and flight-recorder calls are guarded by their flags, so when they are off
            // nothing is built, including the argument array.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQDLTMP(Hconn,Hmsg,MQDMPO,MQCHARV,final Pint,final Pint)", new object[] { hConn, Hmsg, pDltPropOpts, pName, pCompCode, pReason });
            if (flightRecorder.bcf)
                flightRecorder.entry("RemoteFAP.MQDLTMP");
            pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
            pReason.x = 2298;
            if (flightRecorder.bcf)
                flightRecorder.exit("RemoteFAP.MQDLTMP");
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQDLTMP(Hconn,Hmsg,MQDMPO,MQCHARV,final Pint,final Pint)");
        }

        /// <summary>
        /// Like MQDLTMP, this fails unconditionally with MQCC_FAILED and reason 2298. pBuffer and
        /// pDataLength are left as passed, so a caller must check pCompCode before using them.
        /// </summary>
        public override void MQMHBUF(Hconn hConn, Hmsg Hmsg, MQMHBO pMsgHBufOpts, MQCHARV pName, MQMD pMsgDesc, int BufferLength, ByteBuffer pBuffer, Pint pDataLength, Pint pCompCode, Pint pReason)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQMHBUF(Hconn,Hmsg,MQMHBO,MQCHARV,MQMD,int,ByteBuffer,Pint,final Pint,final Pint)", new object[] { hConn, Hmsg, pMsgHBufOpts, pName, pMsgDesc, global::java.lang.Integer.valueOf(BufferLength), pBuffer, pDataLength, pCompCode, pReason });
            if (flightRecorder.bcf)
                flightRecorder.entry("RemoteFAP.MQMHBUF");
            pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
            pReason.x = 2298;
            if (flightRecorder.bcf)
                flightRecorder.exit("RemoteFAP.MQMHBUF");
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQMHBUF(Hconn,Hmsg,MQMHBO,MQCHARV,MQMD,int,ByteBuffer,Pint,final Pint,final Pint)");
        }

        /// <summary>
        /// Gives the same fixed failure as MQMHBUF, reason 2298. The buffer, descriptor and
        /// pDataLength are neither read nor written.
        /// </summary>
        public override void MQBUFMH(Hconn hConn, Hmsg Hmsg, MQBMHO pBufMsgHOpts, MQMD pMsgDesc, int BufferLength, ByteBuffer pBuffer, Pint pDataLength, Pint pCompCode, Pint pReason)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQBUFMH(Hconn,Hmsg,MQBMHO,MQMD,int,ByteBuffer,Pint,final Pint,final Pint)", new object[] { hConn, Hmsg, pBufMsgHOpts, pMsgDesc, global::java.lang.Integer.valueOf(BufferLength), pBuffer, pDataLength, pCompCode, pReason });
            if (flightRecorder.bcf)
                flightRecorder.entry("RemoteFAP.MQBUFMH");
            pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
            pReason.x = 2298;
            if (flightRecorder.bcf)
                flightRecorder.exit("RemoteFAP.MQBUFMH");
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQBUFMH(Hconn,Hmsg,MQBMHO,MQMD,int,ByteBuffer,Pint,final Pint,final Pint)");
        }

        /// <summary>
        /// Receives a message through the shared JmqiTools.getMessage helper, which fills md, the
        /// returned buffer and the Pint outputs. This method only adjusts gmo around that call.
        /// </summary>
        public override ByteBuffer jmqiGet(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int expectedMsgLength, int maxMsgLength, PbyteBuffer pByteBuffer, Pint pMsgTooSmallForBufferCount, Pint pDataLength, Pint pCompCode, Pint pReason)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiGet(Hconn,Hobj,MQMD,MQGMO,int,int,PbyteBuffer,Pint,Pint,Pint,Pint)", new object[] { hconn, hobj, md, gmo, global::java.lang.Integer.valueOf(expectedMsgLength), global::java.lang.Integer.valueOf(maxMsgLength), pByteBuffer, pMsgTooSmallForBufferCount, pDataLength, pCompCode, pReason });
            if (flightRecorder.bcf)
                flightRecorder.entry("RemoteFAP.jmqiGet");
            // Both option words are saved so that the caller's MQGMO looks unchanged after the
            // call, whatever the adjustment below or getMessage did to it.
            int mqintopts = gmo.getOptions();
            // The mask 0x1006 tests the bits 0x2, 0x4 and 0x1000, and 0x4 is added only when none
            // of them is set. For example, options 0x40 become 0x44, while options 0x2 or 0x1000
            // pass through unchanged.
            if ((mqintopts & 0x1006) == 0)
            {
                gmo.setOptions(mqintopts | 4);
            }
            int mqinmatchOpts = gmo.getMatchOptions();
            ByteBuffer returnBuffer = JmqiTools.getMessage(env, this, hconn, hobj, md, gmo, expectedMsgLength, maxMsgLength, pByteBuffer, pMsgTooSmallForBufferCount, pDataLength, pCompCode, pReason);
            // Restoring both words undoes the added 0x4 and any change getMessage made to the
            // match options.
            gmo.setOptions(mqintopts);
            gmo.setMatchOptions(mqinmatchOpts);
            if (flightRecorder.bcf)
                flightRecorder.exit("RemoteFAP.jmqiGet");
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiGet(Hconn,Hobj,MQMD,MQGMO,int,int,PbyteBuffer,Pint,Pint,Pint,Pint)", returnBuffer);
            return returnBuffer;
        }

        /// <summary>
        /// Performs no conversion: buffer, md and every Pint output are left as passed, and the
        /// result is always true.
        /// </summary>
        public override bool jmqiConvertMessage(Hconn hconn, Hobj hobj, int encoding, int ccsid, int options, bool callExitOnLenErr, MQMD md, ByteBuffer buffer, Pint pDataLength, int availableLength, int bufferLength, Pint pCompCode, Pint pReason, Pint pReturnedLength)
        {
            bool callExitOnLenErr0 = callExitOnLenErr;
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiConvertMessage(Hconn,Hobj,int,int,int,boolean,MQMD,ByteBuffer,Pint,int,int,Pint,Pint,Pint)", new object[] { hconn, hobj, global::java.lang.Integer.valueOf(encoding), global::java.lang.Integer.valueOf(ccsid), global::java.lang.Integer.valueOf(options), global::java.lang.Boolean.valueOf(callExitOnLenErr0), md, buffer, pDataLength, global::java.lang.Integer.valueOf(availableLength), global::java.lang.Integer.valueOf(bufferLength), pCompCode, pReason, pReturnedLength });
            // The cast requires a RemoteHobj. A proxy queue on it marks the call as unexpected, so
            // an FFST with probe "01" is recorded, but the method still carries on and returns
            // true.
            RemoteHobj remoteHobj = (RemoteHobj)hobj;
            if (remoteHobj.getProxyQueue() != null)
            {
                global::java.util.HashMap lFFSTInserts = new global::java.util.HashMap();
                lFFSTInserts.put("Description", "Unexpected call to jmqiConvertMessage");
                Trace.ffst(this, "jmqiConvertMessage(Hconn,Hobj,int,int,int,boolean,MQMD,ByteBuffer,Pint,int,int,Pint,Pint,Pint)", "01", lFFSTInserts, null);
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "jmqiConvertMessage(Hconn,Hobj,int,int,int,boolean,MQMD,ByteBuffer,Pint,int,int,Pint,Pint,Pint)", global::java.lang.Boolean.valueOf(true));
            return true;
        }

        /// <summary>
        /// Put-one is routed through jmqiPutMessageWithProps with a null object handle, so the
        /// object descriptor names the target. It also passes no property handle and the fixed
        /// value 135, and the completion code and reason come back from that call.
        /// </summary>
        public override void MQPUT1(Hconn hconn, MQOD pObjDesc, MQMD pMsgDesc, MQPMO pPutMsgOpts, int BufferLength, ByteBuffer pBuffer, Pint pCompCode, Pint pReason)
        {
            if (flightRecorder.bcf)
                flightRecorder.entry("RemoteFAP.MQPUT1");
            jmqiPutMessageWithProps(hconn, null, pObjDesc, pMsgDesc, pPutMsgOpts, BufferLength, pBuffer, null, 0, null, 135, pCompCode, pReason);
            if (flightRecorder.bcf)
                flightRecorder.exit("RemoteFAP.MQPUT1");
        }

        /// <summary>
        /// Never begins a unit of work, and the completion code is always MQCC_FAILED.
        /// </summary>
        public override void MQBEGIN(Hconn hconn, MQBO beginOptions, Pint pCompCode, Pint pReason)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQBEGIN(Hconn,MQBO,Pint,Pint)", new object[] { hconn, beginOptions, pCompCode, pReason });
            if (flightRecorder.bcf)
                flightRecorder.entry("RemoteFAP.MQBEGIN");
            // Reason 2012 is the default. It is kept for handles that are not RemoteHconn and for
            // remote ones whose share option equals 32. Any other share option, for example 0,
            // replaces it with MQRC_HCONN_ERROR.
            pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
            pReason.x = 2012;
            if (hconn is RemoteHconn)
            {
                RemoteHconn remoteHconn = (RemoteHconn)hconn;
                if (remoteHconn.getShareOption() != 32)
                {
                    pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
                    pReason.x = com.ibm.mq.constants.MQConstants.MQRC_HCONN_ERROR;
                }
            }
            if (flightRecorder.bcf)
                flightRecorder.exit("RemoteFAP.MQBEGIN");
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQBEGIN(Hconn,MQBO,Pint,Pint)");
        }

        /// <summary>
        /// pSpiConnectOpts is ignored. The connection is made entirely by MQCONNX, which fills
        /// pHconn, pCompCode and pReason.
        /// </summary>
        public override void spiConnect(string pQMgrName, LpiPrivConnStruct pSpiConnectOpts, MQCNO pConnectOpts, Phconn pHconn, Pint pCompCode, Pint pReason)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,Pint,Pint)", new object[] { pQMgrName, pSpiConnectOpts, pConnectOpts, pHconn, pCompCode, pReason });
            if (flightRecorder.bcf)
                flightRecorder.entry("RemoteFAP.spiConnect");
            MQCONNX(pQMgrName, pConnectOpts, pHconn, pCompCode, pReason);
            if (flightRecorder.bcf)
                flightRecorder.exit("RemoteFAP.spiConnect");
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,Pint,Pint)");
        }

        /// <summary>
        /// Uses neither the handle, the name, rmid nor flags, and always returns 0. The flight
        /// recorder logs a single data record instead of an entry/exit pair.
        /// </summary>
        public override int xa_open_tm(Hconn hconn, string name, int rmid, int flags)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "xa_open_tm(Hconn,String,int,int)", new object[] { hconn, name, global::java.lang.Integer.valueOf(rmid), global::java.lang.Integer.valueOf(flags) });
            if (flightRecorder.bcf)
                flightRecorder.data("RemoteFAP.xa_open_tm");
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "xa_open_tm(Hconn,String,int,int)", global::java.lang.Integer.valueOf(0));
            return 0;
        }

        /// <summary>
        /// Returns the comms buffer pool field as held by this instance, tracing its value when
        /// tracing is on.
        /// </summary>
        public virtual RemoteCommsBufferPool getCommsBufferPool()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "getCommsBufferPool()", "getter", commsBufferPool);
            return commsBufferPool;
        }

        /// <summary>
        /// Returns the connectionFactory field, typed as a RemoteConnectionPool, without creating
        /// or checking it.
        /// </summary>
        public virtual RemoteConnectionPool getConnectionFactory()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "getConnectionFactory()", "getter", connectionFactory);
            return connectionFactory;
        }

        /// <summary>
        /// The same jmqiCompId field is also returned by getTlsComponentId.
        /// </summary>
        public virtual int getJmqiCompId()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "getJmqiCompId()", "getter", global::java.lang.Integer.valueOf(jmqiCompId));
            return jmqiCompId;
        }

        /// <summary>
        /// Accepts any credentials: the handle, user id and password are not checked, and the
        /// result is always MQCC_OK with MQRC_NONE.
        /// </summary>
        public override void authenticate(Hconn hconn, string userId, string password, Pint pCompCode, Pint pReason)
        {
            // A non-null password is traced as eight asterisks so its text never reaches the
            // trace, while a null password is traced as null.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "authenticate(Hconn,String,String,final Pint,final Pint)", new object[] { hconn, userId, password != null ? "********" : password, pCompCode, pReason });
            if (flightRecorder.bcf && flightRecorder.bcf)
                flightRecorder.data("RemoteFAP.authenticate");
            pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
            pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "authenticate(Hconn,String,String,final Pint,final Pint)");
        }

        /// <summary>
        /// Runs the job synchronously on the calling thread, and the handle is only traced. An
        /// exception from run propagates and skips the exit trace.
        /// </summary>
        public override void executeRunnable(Hconn hconn, JmqiRunnable job)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "executeRunnable(Hconn,JmqiRunnable)", new object[] { hconn, job });
            job.run();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "executeRunnable(Hconn,JmqiRunnable)");
        }

        /// <summary>
        /// Reports capabilities as a bit set built by ORing single bits, and always succeeds with
        /// MQCC_OK and MQRC_NONE.
        /// </summary>
        public override void getMetaData(JmqiMetaData metadata, Pint pCompCode, Pint pReason)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "getMetaData(JmqiMetaData,Pint,Pint)", new object[] { metadata, pCompCode, pReason });
            // The result is 2|4|8|16|32|64|128|256 = 510 (0x1FE): every bit from 0x2 to 0x100 is
            // set, and bit 0x1 is left clear.
            int flags = 2;
            flags |= 4;
            flags |= 8;
            flags |= 16;
            flags |= 32;
            flags |= 64;
            flags |= 128;
            flags |= 256;
            metadata.setFlags(flags);
            pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
            pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "getMetaData(JmqiMetaData,Pint,Pint)");
        }

        /// <summary>
        /// Returns a constant true, independent of any connection or state.
        /// </summary>
        public override bool isSharedHandlesSupported()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "isSharedHandlesSupported()", "getter", global::java.lang.Boolean.valueOf(true));
            return true;
        }

        /// <summary>
        /// Reuses jmqiCompId, so this method and getJmqiCompId always return the same value.
        /// </summary>
        public override int getTlsComponentId()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "getTlsComponentId()", "getter", global::java.lang.Integer.valueOf(jmqiCompId));
            return jmqiCompId;
        }

        /// <summary>
        /// Performs no check and only traces entry and exit, so any handle, including null, is
        /// accepted.
        /// </summary>
        public override void checkCmdLevel(Hconn hconn)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "checkCmdLevel(Hconn)", new object[] { hconn });
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "checkCmdLevel(Hconn)");
        }

        /// <summary>
        /// Because the method is static, it uses the Trace.data overload that takes a class name
        /// instead of an instance, and traceIdentifier must be a static field shared by all
        /// instances.
        /// </summary>
        public static int getTraceIdentifier()
        {
            if (Trace.isOn)
                Trace.data("com.ibm.mq.jmqi.remote.api.RemoteFAP", "getTraceIdentifier()", "getter", global::java.lang.Integer.valueOf(traceIdentifier));
            return traceIdentifier;
        }

        /// <summary>
        /// Always fails with MQCC_FAILED and reason 2012, the same pair MQBEGIN sets by default.
        /// </summary>
        public override void honourRRS(Hconn hconn, Pint pCompCode, Pint pReason)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "honourRRS(Hconn,Pint,Pint)", new object[] { hconn, pCompCode, pReason });
            pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
            pReason.x = 2012;
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "honourRRS(Hconn,Pint,Pint)");
        }

        /// <summary>
        /// The handle is only traced. The answer comes from the isDispatchThread flag on the object
        /// getTls returns, passed through an int and back to bool.
        /// </summary>
        public override bool isAsyncConsumeThread(Hconn hconn)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "isAsyncConsumeThread(Hconn)", new object[] { hconn });
            int dispatchThread0 = getTls().isDispatchThread ? 1 : 0;
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "isAsyncConsumeThread(Hconn)", global::java.lang.Boolean.valueOf(dispatchThread0 != 0));
            return dispatchThread0 != 0;
        }
    }
}
