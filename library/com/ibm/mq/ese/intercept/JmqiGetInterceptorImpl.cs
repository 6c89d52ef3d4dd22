/*
 * Turns protected messages back into their plain form on the get path. Each public before-hook
 * packs its call arguments into an MQGetParameters and calls beforeGet, and each after-hook does
 * the same and calls afterGet with the MQGetContext that the before-hook returned. When the
 * queue's policy qop is nonzero, beforeGet resolves the SmqiObject, keeps copies of the MQMD and
 * MQGMO in the context and drops MQGMO_ACCEPT_TRUNCATED_MSG, so a short buffer leaves the message
 * on the queue with MQRC_TRUNCATED_MSG_FAILED. afterGet restores those options and calls
 * unprotectMessage, which reads a truncated message again through the browse cursor or a temporary
 * browse handle, then parses headers, checks the 104-byte header, unprotects, validates and
 * converts the payload and copies the result into the caller's buffer. Results and errors reach
 * the caller only through the shared Pint, MQMD, MQGMO and buffer objects, and a failed
 * destructive get sends the message to an error queue through handleGetError.
 */
namespace com.ibm.mq.ese.intercept
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
#pragma warning disable 626
#pragma warning disable 109

    using System;
    using System.Text;

    using com.ibm.mq.constants;
    using com.ibm.mq.jmqi;
    using com.ibm.mq.jmqi.handles;
    using com.ibm.mq.jmqi.system;
    using com.ibm.mq.ese.core;
    using com.ibm.mq.ese.conv;
    using com.ibm.mq.ese.nls;
    using com.ibm.mq.ese.prot;
    using com.ibm.mq.ese.service;
    using com.ibm.msg.client.commonservices.trace;

    /// <summary>
    /// Per-get state is not kept in fields declared here: it travels in the MQGetContext that a
    /// before-hook returns and the matching after-hook receives, and in MQGetParameters objects
    /// built afresh for every hook call, so the two halves share only that context and the caller's
    /// own Pint, MQMD, MQGMO and buffer objects.
    /// </summary>
    public class JmqiGetInterceptorImpl : AbstractJmqiInterceptor, JmqiGetInterceptor, JmqiInterceptor
    {
        /// <summary>
        /// Runs once per process: it traces the sccsid string when tracing is on and fills CLASS,
        /// which every ffst and AmsErrorMessages call in this class passes as its source name.
        /// </summary>
        static JmqiGetInterceptorImpl()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "static", "SCCS id", sccsid);
            }

            CLASS = typeof(global::com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl).FullName;
        }

        /// <summary>
        /// Full type name used as the class tag in FFST and error-log calls; it is null until the
        /// static constructor has run.
        /// </summary>
        private static string CLASS;

        /// <summary>
        /// Prepares one get. It returns a context with no SmqiObject when the input fails
        /// validation or the object lookup throws, a context that reuses the caller's MQMD and
        /// MQGMO when qop is 0, and a context holding copies when qop is nonzero. The only null
        /// return is for a nonzero qop when the container cannot do cryptography, with MQCC_FAILED
        /// and MQRC_SECURITY_ERROR already written to the caller's codes.
        /// </summary>
        private MQGetContext beforeGet(MQGetParameters param)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "beforeGet(MQGetParameters)");
            }

            string methodName = "beforeGet";
            // validateInput has already written a reason where cc and rc exist; the context
            // returned here carries no SmqiObject, so validateInputAfter later rejects it with
            // MQRC_HOBJ_ERROR.
            if (!validateInput(param))
            {
                return new MQGetContext(param.msgDesc, param.getMsgOpts);
            }

            SmqiObject smqiObject;
            try
            {
                // Lookup of the SmqiObject for this connection and object handle; an
                // EseMQException is reported with probe MP004001 and its reason is copied into the
                // caller's codes below.
                smqiObject = getSmqiObject(param.hconn, param.hobj, methodName);
            }
            catch (global::com.ibm.mq.ese.service.EseMQException exception)
            {
                java.util.HashMap data = new java.util.HashMap();
                data.put("exception", exception);
                global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, methodName, "MP004001", data, null);
                global::com.ibm.mq.ese.nls.AmsErrorMessages.logException(CLASS, methodName, exception);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "beforeGet(MQGetParameters)", exception);
                }

                // The reason carried by the exception becomes the caller's reason through
                // setErrorReasonCode, so the get that follows sees the failure the lookup
                // reported.
                setErrorReasonCode(param.cc, param.rc, exception.getReason());
                return new MQGetContext(param.msgDesc, param.getMsgOpts);
            }

            // A qop of 0 means the message is passed through untouched: the context then keeps
            // references to the caller's own MQMD and MQGMO instead of copies, and afterGet skips
            // all unprotect work.
            int inputQop = smqiObject.getSecPolicy().getQop();
            // Codes are reset before the real get so that values left over from earlier calls on
            // the same Pint objects cannot be mistaken for this get's outcome.
            param.cc.x = CMQC.MQCC_OK;
            param.rc.x = CMQC.MQRC_NONE;
            MQGetContext context;
            if (inputQop == 0)
            {
                context = new MQGetContext(param.msgDesc, param.getMsgOpts, smqiObject);
            }
            else
            {
                // Protection is required but no cryptography is available, so the get is refused
                // outright rather than returning a message that could not be unprotected.
                if (!contextContainer.isCryptoCapable())
                {
                    param.cc.x = CMQC.MQCC_FAILED;
                    param.rc.x = CMQC.MQRC_SECURITY_ERROR;
                    return null;
                }

                // The copies keep the MQMD and MQGMO as they were before the real get, which
                // writes output fields into the caller's MQMD; getOrigMQMD and getOrigGmo later
                // hand these copies to every re-read and removal so they start from the caller's
                // original request.
                context = new MQGetContext(env.copyMQMD(param.msgDesc), mqService.copyGetMsgOpts(param.getMsgOpts), smqiObject);
                // With truncation accepted, a too-small buffer would let the real get remove a
                // truncated protected message whose payload could never be recovered; clearing the
                // flag makes that get fail with MQRC_TRUNCATED_MSG_FAILED and leave the message,
                // and restoreGmoOpts sets the flag again in afterGet. Example: SYNCPOINT plus
                // ACCEPT_TRUNCATED_MSG becomes SYNCPOINT alone.
                if (isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_ACCEPT_TRUNCATED_MSG))
                {
                    int options = param.getMsgOpts.getOptions();
                    options &= ~CMQC.MQGMO_ACCEPT_TRUNCATED_MSG;
                    param.getMsgOpts.setOptions(options);
                }
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "beforeGet(MQGetParameters)");
            }

            return context;
        }

        /// <summary>
        /// Finishes one get. For a qop of 0 it only checks its inputs; otherwise restoreGmoOpts
        /// must run before unprotectMessage, because unprotectMessage, notTruncatedMsgFailed and
        /// convert read MQGMO_CONVERT and MQGMO_ACCEPT_TRUNCATED_MSG from the caller's current
        /// options.
        /// </summary>
        private void afterGet(MQGetContext ctx, MQGetParameters param)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "afterGet(MQGetContext, MQGetParameters)");
            }

            // Only a probe MP004007 is written here; any reason the validation could set is
            // already in the caller's codes.
            if (!validateInput(param))
            {
                java.util.HashMap data = new java.util.HashMap();
                global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, "afterGet", "MP004007", data, null);
                return;
            }

            // Fails when the context has no SmqiObject, which is how beforeGet's early returns
            // show up here, or when the object has no policy.
            if (!validateInputAfter(ctx, param))
            {
                java.util.HashMap data = new java.util.HashMap();
                global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, "afterGet", "MP004008", data, null);
                return;
            }

            // The policy comes from the context built in beforeGet, so the decision to unprotect
            // matches the one taken before the real get.
            global::com.ibm.mq.ese.core.SecurityPolicy secPolicy = ctx.getSecPolicy();
            if (secPolicy.getQop() != 0)
            {
                restoreGmoOpts(ctx, param);
                unprotectMessage(ctx, param);
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "afterGet(MQGetContext, MQGetParameters)");
            }
        }

        /// <summary>
        /// Entry used with a PbyteBuffer holder: the buffer is taken from the holder at this moment
        /// and maxMsgLength becomes the parameters' length limit; expectedMsgLength and
        /// msgTooSmallForBufferCount are only traced.
        /// </summary>
        public virtual MQGetContext beforeJmqiGet(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int expectedMsgLength, int maxMsgLength, PbyteBuffer byteBuffer, Pint msgTooSmallForBufferCount, Pint dataLength, Pint cc, Pint rc)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "beforeJmqiGet(Hconn, Hobj, MQMD, MQGMO, int, int, PbyteBuffer, Pint, Pint, Pint, Pint)", new object[]{hconn, hobj, md, gmo, java.lang.Integer.valueOf(expectedMsgLength), java.lang.Integer.valueOf(maxMsgLength), byteBuffer, msgTooSmallForBufferCount, dataLength, cc, rc});
            }

            // The returned context must be passed unchanged to afterJmqiGet; the MQGetParameters
            // built here is not kept.
            MQGetContext ret = beforeGet(new MQGetParameters(hconn, hobj, md, gmo, maxMsgLength, byteBuffer.getBuffer(), dataLength, cc, rc));
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "beforeJmqiGet(Hconn, Hobj, MQMD, MQGMO, int, int, PbyteBuffer, Pint, Pint, Pint, Pint)", new object[] { hconn, hobj, md, gmo, java.lang.Integer.valueOf(expectedMsgLength), java.lang.Integer.valueOf(maxMsgLength), byteBuffer, msgTooSmallForBufferCount, dataLength, cc, rc });
            }

            return ret;
        }

        /// <summary>
        /// Entry for the plain MQGET call; bufferLength is the limit that getMaxMsgLength later
        /// caps by the buffer's capacity.
        /// </summary>
        public virtual MQGetContext beforeMQGET(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int bufferLength, java.nio.ByteBuffer buffer, Pint dataLength, Pint cc, Pint rc)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "beforeMQGET(Hconn, Hobj, MQMD, MQGMO, int, ByteBuffer, Pint, Pint, Pint)", new object[]{hconn, hobj, md, gmo, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc});
            }

            // After beforeGet the buffer is cleared, putting position at 0 and limit at capacity,
            // so the real get can fill it from the start.
            MQGetContext ret = beforeGet(new MQGetParameters(hconn, hobj, md, gmo, bufferLength, buffer, dataLength, cc, rc));
            ((global::java.nio.Buffer)buffer).clear();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "beforeMQGET(Hconn, Hobj, MQMD, MQGMO, int, ByteBuffer, Pint, Pint, Pint)", new object[] { hconn, hobj, md, gmo, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc });
            }

            return ret;
        }

        /// <summary>
        /// Same flow as beforeMQGET but without clearing the buffer; spiOptions is only traced.
        /// </summary>
        public virtual MQGetContext beforeSpiGet(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, SpiGetOptions spiOptions, int bufferLength, java.nio.ByteBuffer buffer, Pint dataLength, Pint cc, Pint rc)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "beforeSpiGet(Hconn, Hobj, MQMD, MQGMO, SpiGetOptions, int, ByteBuffer,Pint, Pint, Pint)", new object[]{hconn, hobj, md, gmo, spiOptions, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc});
            }

            // The context returned here is the one afterSpiGet expects.
            MQGetContext ret = beforeGet(new MQGetParameters(hconn, hobj, md, gmo, bufferLength, buffer, dataLength, cc, rc));
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "beforeSpiGet(Hconn, Hobj, MQMD, MQGMO, SpiGetOptions, int, ByteBuffer,Pint, Pint, Pint)", new object[] { hconn, hobj, md, gmo, spiOptions, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc });
            }

            return ret;
        }

        /// <summary>
        /// Same flow as beforeSpiGet for the JmqiGetMessage entry; the buffer is passed on as
        /// given.
        /// </summary>
        public virtual MQGetContext beforeJmqiGetMessage(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int bufferLength, java.nio.ByteBuffer buffer, Pint dataLength, Pint cc, Pint rc)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "beforeJmqiGetMessage(Hconn, Hobj, MQMD, MQGMO, int, ByteBuffer, Pint, Pint, Pint)", new object[]{hconn, hobj, md, gmo, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc});
            }

            MQGetContext ret = beforeGet(new MQGetParameters(hconn, hobj, md, gmo, bufferLength, buffer, dataLength, cc, rc));
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "beforeJmqiGetMessage(Hconn, Hobj, MQMD, MQGMO, int, ByteBuffer, Pint, Pint, Pint)", new object[] { hconn, hobj, md, gmo, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc });
            }

            return ret;
        }

        /// <summary>
        /// A new MQGetParameters is built from the current holder buffer, so anything stored in the
        /// before-hook's parameters object, such as newBuffer, does not carry over; only the
        /// context does.
        /// </summary>
        public virtual void afterJmqiGet(MQGetContext eseGetContext, Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int expectedMsgLength, int maxMsgLength, PbyteBuffer byteBuffer, Pint msgTooSmallForBufferCount, Pint dataLength, Pint cc, Pint rc)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "afterJmqiGet(MQGetContext, Hconn, Hobj, MQMD, MQGMO, int, int, PbyteBuffer, Pint, Pint, Pint, Pint)", new object[]{eseGetContext, hconn, hobj, md, gmo, java.lang.Integer.valueOf(expectedMsgLength), java.lang.Integer.valueOf(maxMsgLength), byteBuffer, msgTooSmallForBufferCount, dataLength, cc, rc});
            }

            afterGet(eseGetContext, new MQGetParameters(hconn, hobj, md, gmo, maxMsgLength, byteBuffer.getBuffer(), dataLength, cc, rc));
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "afterJmqiGet(MQGetContext, Hconn, Hobj, MQMD, MQGMO, int, int, PbyteBuffer, Pint, Pint, Pint, Pint)", new object[] { eseGetContext, hconn, hobj, md, gmo, java.lang.Integer.valueOf(expectedMsgLength), java.lang.Integer.valueOf(maxMsgLength), byteBuffer, msgTooSmallForBufferCount, dataLength, cc, rc });
            }
        }

        /// <summary>
        /// After-hook for the plain MQGET path, pairing with beforeMQGET.
        /// </summary>
        public virtual void afterMQGET(MQGetContext eseGetData, Hconn hconn, Hobj hobj, MQMD msgDesc, MQGMO getMsgOpts, int bufferLength, java.nio.ByteBuffer buffer, Pint dataLength, Pint cc, Pint rc)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "afterMQGET(MQGetContext, Hconn, Hobj, MQMD, MQGMO, int, ByteBuffer, Pint, Pint, Pint)", new object[]{eseGetData, hconn, hobj, msgDesc, getMsgOpts, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc});
            }

            // After processing, the buffer is rewound, setting position to 0 and keeping the
            // limit, so the caller reads the returned message from its first byte.
            afterGet(eseGetData, new MQGetParameters(hconn, hobj, msgDesc, getMsgOpts, bufferLength, buffer, dataLength, cc, rc));
            ((global::java.nio.Buffer)buffer).rewind();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "afterMQGET(MQGetContext, Hconn, Hobj, MQMD, MQGMO, int, ByteBuffer, Pint, Pint, Pint)", new object[] { eseGetData, hconn, hobj, msgDesc, getMsgOpts, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc });
            }
        }

        /// <summary>
        /// After-hook paired with beforeSpiGet; the buffer is left positioned as processing left
        /// it.
        /// </summary>
        public virtual void afterSpiGet(MQGetContext eseGetData, Hconn hconn, Hobj hobj, MQMD msgDesc, MQGMO getMsgOpts, SpiGetOptions spiOptions, int bufferLength, java.nio.ByteBuffer buffer, Pint dataLength, Pint cc, Pint rc)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "afterSpiGet(MQGetContext, Hconn, Hobj, MQMD, MQGMO, SpiGetOptions, int, ByteBuffer, Pint, Pint, Pint)", new object[]{eseGetData, hconn, hobj, msgDesc, getMsgOpts, spiOptions, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc});
            }

            afterGet(eseGetData, new MQGetParameters(hconn, hobj, msgDesc, getMsgOpts, bufferLength, buffer, dataLength, cc, rc));
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "afterSpiGet(MQGetContext, Hconn, Hobj, MQMD, MQGMO, SpiGetOptions, int, ByteBuffer, Pint, Pint, Pint)", new object[] { eseGetData, hconn, hobj, msgDesc, getMsgOpts, spiOptions, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc });
            }
        }

        /// <summary>
        /// After-hook paired with beforeJmqiGetMessage; mqmd and mqgmo are the caller's objects and
        /// receive any restored options and output.
        /// </summary>
        public virtual void afterJmqiGetMessage(MQGetContext eseGetData, Hconn hconn, Hobj hobj, MQMD mqmd, MQGMO mqgmo, int bufferLength, java.nio.ByteBuffer buffer, Pint dataLength, Pint cc, Pint rc)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "afterJmqiGetMessage(MQGetContext, Hconn, Hobj, MQMD, MQGMO, int, ByteBuffer, Pint, Pint, Pint)", new object[]{eseGetData, hconn, hobj, mqmd, mqgmo, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc});
            }

            afterGet(eseGetData, new MQGetParameters(hconn, hobj, mqmd, mqgmo, bufferLength, buffer, dataLength, cc, rc));
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "afterJmqiGetMessage(MQGetContext, Hconn, Hobj, MQMD, MQGMO, int, ByteBuffer, Pint, Pint, Pint)", new object[] { eseGetData, hconn, hobj, mqmd, mqgmo, java.lang.Integer.valueOf(bufferLength), buffer, dataLength, cc, rc });
            }
        }

        /// <summary>
        /// Checks the inputs in a fixed order and stops at the first null, so only one reason is
        /// written; for example a null hobj and a null msgDesc yield only MQRC_HOBJ_ERROR. When cc
        /// or rc is null no reason can be written at all, so the result is false with only a trace
        /// line. The buffer is not checked here; unprotectMessage checks it.
        /// </summary>
        private bool validateInput(MQGetParameters param)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateInput(MQGetParameters)");
            }

            bool valid = true;
            if (param.cc == null || param.rc == null)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateInput(MQGetParameters)", "Illegal parameters: CompCode or Reason are NULL", new object[] { param.cc, param.rc });
                }

                valid = false;
            }
            else if (param.hconn == null)
            {
                setErrorReasonCode(param.cc, param.rc, CMQC.MQRC_HCONN_ERROR);
                valid = false;
            }
            else if (param.hobj == null)
            {
                setErrorReasonCode(param.cc, param.rc, CMQC.MQRC_HOBJ_ERROR);
                valid = false;
            }
            else if (param.msgDesc == null)
            {
                setErrorReasonCode(param.cc, param.rc, CMQC.MQRC_MD_ERROR);
                valid = false;
            }
            else if (param.getMsgOpts == null)
            {
                setErrorReasonCode(param.cc, param.rc, CMQC.MQRC_GMO_ERROR);
                valid = false;
            }
            else if (param.dataLength == null)
            {
                setErrorReasonCode(param.cc, param.rc, CMQC.MQRC_DATA_LENGTH_ERROR);
                valid = false;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateInput(MQGetParameters)", new object[] { java.lang.Boolean.valueOf(valid) });
            }

            return valid;
        }

        /// <summary>
        /// Checks what afterGet needs from the context: a missing SmqiObject gives MQRC_HOBJ_ERROR
        /// and an error-log entry, and a missing policy gives MQRC_NOT_AUTHORIZED.
        /// </summary>
        private bool validateInputAfter(MQGetContext ctx, MQGetParameters param)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateInputAfter(MQGetContext, MQGetParameters)");
            }

            string methodName = "validateInputAfter";
            bool valid = true;
            SmqiObject smqiObject = ctx.getSmqiObject();
            if (smqiObject == null)
            {
                java.util.HashMap props = new java.util.HashMap();
                props.put("AMS_INSERT_INTERNAL_ERROR_CODE", new java.lang.Integer(CMQC.MQRC_HOBJ_ERROR).toString());
                global::com.ibm.mq.ese.nls.AmsErrorMessages.log(CLASS, methodName, AmsErrorMessages.qy, props);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateInputAfter(MQGetContext, MQGetParameters)", "Could not resolve queue information from context", "");
                }

                setErrorReasonCode(param.cc, param.rc, CMQC.MQRC_HOBJ_ERROR);
                valid = false;
            }
            else
            {
                global::com.ibm.mq.ese.core.SecurityPolicy smqiPolicy = smqiObject.getSecPolicy();
                if (smqiPolicy == null)
                {
                    setErrorReasonCode(param.cc, param.rc, CMQC.MQRC_NOT_AUTHORIZED);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateInputAfter(MQGetContext, MQGetParameters)", "Could not find security policy information in Hobj", "");
                    }

                    valid = false;
                }
                else
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateInputAfter(MQGetContext, MQGetParameters)", "Security policy information found in Hobj", smqiPolicy);
                    }
                }
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateInputAfter(MQGetContext, MQGetParameters)", new object[] { java.lang.Boolean.valueOf(valid) });
            }

            return valid;
        }

        /// <summary>
        /// Puts back the caller's MQGMO_ACCEPT_TRUNCATED_MSG and MQGMO_CONVERT flags from the
        /// original copy by OR-ing them in; it never clears a flag. Example: original CONVERT plus
        /// ACCEPT_TRUNCATED_MSG, current CONVERT alone, result both flags again.
        /// </summary>
        private void restoreGmoOpts(MQGetContext ctx, MQGetParameters param)
        {
            int optionsOrig = ctx.getOrigGmo().getOptions();
            if (isOptionSet(optionsOrig, CMQC.MQGMO_ACCEPT_TRUNCATED_MSG))
            {
                param.getMsgOpts.setOptions(param.getMsgOpts.getOptions() | CMQC.MQGMO_ACCEPT_TRUNCATED_MSG);
            }

            if (isOptionSet(optionsOrig, CMQC.MQGMO_CONVERT))
            {
                param.getMsgOpts.setOptions(param.getMsgOpts.getOptions() | CMQC.MQGMO_CONVERT);
            }
        }

        /// <summary>
        /// Decides whether and how the payload can be unprotected, then routes every failure from
        /// the work below into one of the exception handlers, which set the reason and call
        /// handleGetError.
        /// </summary>
        private void unprotectMessage(MQGetContext ctx, MQGetParameters param)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "unprotectMessage(MQGetContext, MQGetParameters)");
            }

            string methodName = "unprotectMessage";
            MsgStatus status = new MsgStatus();
            // A conversion request on a protected message can come back as warning
            // MQRC_FORMAT_ERROR; the codes are set to OK so processing continues, and the context
            // flag lets process restore that warning when an unprotected message is tolerated as
            // is.
            if (param.cc.x == CMQC.MQCC_WARNING && param.rc.x == CMQC.MQRC_FORMAT_ERROR
                   && isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_CONVERT))
            {
                param.cc.x = CMQC.MQCC_OK;
                param.rc.x = CMQC.MQRC_NONE;
                ctx.setFormatErrorNeglected(true);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "unprotectMessage(MQGetContext, MQGetParameters)", "Conversion requested, setting MQRC_NONE", "");
                }
            }

            // Because && binds tighter than ||, work continues only for MQRC_NONE or
            // MQRC_TRUNCATED_MSG_FAILED with a completion code below MQCC_FAILED. Example:
            // MQRC_TRUNCATED_MSG_FAILED with MQCC_WARNING goes on, while MQRC_NO_MSG_AVAILABLE
            // returns with the caller's codes untouched.
            if (param.rc.x != CMQC.MQRC_TRUNCATED_MSG_FAILED && param.rc.x != CMQC.MQRC_NONE || param.cc.x >= CMQC.MQCC_FAILED)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "unprotectMessage(MQGetContext, MQGetParameters)");
                }

                return;
            }

            // Unprotected output is written into param.buffer, so without it the get fails with
            // MQRC_BUFFER_ERROR before any re-read or removal happens.
            if (param.buffer == null)
            {
                param.cc.x = CMQC.MQCC_FAILED;
                param.rc.x = CMQC.MQRC_BUFFER_ERROR;
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "unprotectMessage(MQGetContext, MQGetParameters)", "buffer must not be null", "");
                }

                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "unprotectMessage(MQGetContext, MQGetParameters)");
                }

                return;
            }

            try
            {
                // The real get left the message on the queue because it did not fit, so it has to
                // be read again with a larger buffer. The browse route is taken only when the
                // object was opened for browse and the caller used a browse or under-cursor
                // option; every other get goes through getNoBrowse.
                if (param.rc.x == CMQC.MQRC_TRUNCATED_MSG_FAILED)
                {
                    if (isOptionSet(ctx.getSmqiObject().getOpenOpts(), CMQC.MQOO_BROWSE)
                           && (isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_BROWSE_FIRST)
                           || isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_BROWSE_NEXT)
                           || isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_BROWSE_MSG_UNDER_CURSOR)
                           || isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_MSG_UNDER_CURSOR)))
                    {
                        getBrowse(param, ctx, status);
                    }
                    else
                    {
                        getNoBrowse(param, ctx, status);
                    }
                }
                else
                {
                    // The whole message is already in the caller's buffer; it counts as removed
                    // unless a browse option was used, which matters for the size check in process
                    // and for handleGetError.
                    status.isComplete = true;
                    if (!isBrowse(param.getMsgOpts))
                    {
                        status.isRemoved = true;
                    }

                    process(ctx, param, status);
                }
            }
            catch (JmqiException exception)
            {
                // A JmqiException is reported with FFDC, routed to error handling and then kept on
                // the thread-local state, after handleGetError has run.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "unprotectMessage(MQGetContext, MQGetParameters)", exception);
                }

                onException(ctx, param, methodName, status, exception, exception.getReason());
                JmqiTls tls = getTls();
                tls.lastException = exception;
            }
            catch (UnprotectException exception)
            {
                // Unprotect and validation failures carry their own AMBI exception and reason code
                // and are logged without an FFDC probe.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "unprotectMessage(MQGetContext, MQGetParameters)", exception);
                }

                onExceptionNoFFDC(ctx, param, methodName, status, exception.getAmbiException(), exception.getReasonCode());
            }
            catch (global::System.Exception exception)
            {
                // Any other failure gets an FFDC probe and MQRC_UNEXPECTED_ERROR as the caller's
                // reason.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "unprotectMessage(MQGetContext, MQGetParameters)", exception);
                }

                onException(ctx, param, methodName, status, exception, CMQC.MQRC_UNEXPECTED_ERROR);
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "unprotectMessage(MQGetContext, MQGetParameters)");
            }
        }

        /// <summary>
        /// Re-reads a truncated message on the caller's own handle, starting from fresh copies of
        /// the original MQMD and MQGMO each time. Every re-read drops truncation acceptance and
        /// replaces waiting with MQGMO_NO_WAIT, so it returns the whole message or fails at once
        /// instead of blocking.
        /// </summary>
        private void getBrowse(MQGetParameters param, MQGetContext context, MsgStatus status)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getBrowse(MQGetParameters, MQGetContext, MsgStatus)");
            }

            MQMD newMsgDesc = env.copyMQMD(context.getOrigMQMD());
            MQGMO newGetMsgOpts = mqService.copyGetMsgOpts(context.getOrigGmo());
            int options;
            // For a pure browse the original browse option is reused unchanged apart from the
            // truncation and wait flags, and nothing is removed from the queue afterwards.
            if (isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_BROWSE_FIRST)
                   || isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_BROWSE_NEXT)
                   || isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_BROWSE_MSG_UNDER_CURSOR))
            {
                options = newGetMsgOpts.getOptions();
                options &= ~CMQC.MQGMO_ACCEPT_TRUNCATED_MSG;
                options &= ~CMQC.MQGMO_WAIT;
                options |= CMQC.MQGMO_NO_WAIT;
                newGetMsgOpts.setOptions(options);
                // getInLoop keeps growing the buffer until the message fits; on success the new
                // buffer replaces param.newBuffer so that process parses it instead of the
                // caller's short buffer.
                java.nio.ByteBuffer buffer = getInLoop(param, context, param.hobj, newMsgDesc, newGetMsgOpts, 0);
                if (param.cc.x == CMQC.MQCC_OK)
                {
                    status.isComplete = true;
                    param.newBuffer = buffer;
                    process(context, param, status);
                }
            }
            else
            {
                // Only the MQGMO_MSG_UNDER_CURSOR case reaches here, since the other three options
                // were taken above. When the caller accepted truncation the under-cursor get is
                // repeated as it was; otherwise it becomes MQGMO_BROWSE_MSG_UNDER_CURSOR, so the
                // message is read in full first and removed only afterwards.
                if (isOptionSet(context.getOrigGmo().getOptions(), CMQC.MQGMO_ACCEPT_TRUNCATED_MSG))
                {
                    options = newGetMsgOpts.getOptions();
                    options &= ~CMQC.MQGMO_ACCEPT_TRUNCATED_MSG;
                    options &= ~CMQC.MQGMO_WAIT;
                    options |= CMQC.MQGMO_NO_WAIT;
                    newGetMsgOpts.setOptions(options);
                }
                else
                {
                    // Example: MSG_UNDER_CURSOR plus WAIT becomes BROWSE_MSG_UNDER_CURSOR plus
                    // NO_WAIT, turning the destructive get into a browse of the same message.
                    options = newGetMsgOpts.getOptions();
                    options &= ~CMQC.MQGMO_ACCEPT_TRUNCATED_MSG;
                    options &= ~CMQC.MQGMO_MSG_UNDER_CURSOR;
                    options |= CMQC.MQGMO_BROWSE_MSG_UNDER_CURSOR;
                    options &= ~CMQC.MQGMO_WAIT;
                    options |= CMQC.MQGMO_NO_WAIT;
                    newGetMsgOpts.setOptions(options);
                }

                java.nio.ByteBuffer buffer = getInLoop(param, context, param.hobj, newMsgDesc, newGetMsgOpts, 0);
                if (param.cc.x == CMQC.MQCC_OK)
                {
                    status.isComplete = true;
                    param.newBuffer = buffer;
                    process(context, param, status);
                }

                // Removal happens only after processing left MQRC_NONE and only on the
                // browse-then-remove route; a successful removal marks the message as removed.
                if (param.rc.x == CMQC.MQRC_NONE && !isOptionSet(context.getOrigGmo().getOptions(), CMQC.MQGMO_ACCEPT_TRUNCATED_MSG)
                       && removeMsgUnderCursor(param, context))
                {
                    status.isRemoved = true;
                }
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getBrowse(MQGetParameters, MQGetContext, MsgStatus)");
            }
        }

        /// <summary>
        /// Re-reads a truncated message for a destructive get. If the caller accepted truncation
        /// the destructive get is simply repeated; otherwise the message is browsed in full through
        /// a temporary handle and then removed by its message token.
        /// </summary>
        private void getNoBrowse(MQGetParameters param, MQGetContext context, MsgStatus status)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getNoBrowse(MQGetParameters, MQGetContext, MsgStatus)");
            }

            string methodName = "getNoBrowse";
            // A successful repeat of the destructive get both completes and removes the message,
            // so both status flags are set before process runs.
            if (isOptionSet(context.getOrigGmo().getOptions(), CMQC.MQGMO_ACCEPT_TRUNCATED_MSG))
            {
                MQMD newMsgDesc = env.copyMQMD(context.getOrigMQMD());
                MQGMO newGetMsgOpts = mqService.copyGetMsgOpts(context.getOrigGmo());
                int options = newGetMsgOpts.getOptions();
                options &= ~CMQC.MQGMO_ACCEPT_TRUNCATED_MSG;
                options &= ~CMQC.MQGMO_WAIT;
                options |= CMQC.MQGMO_NO_WAIT;
                newGetMsgOpts.setOptions(options);
                java.nio.ByteBuffer buffer = getInLoop(param, context, param.hobj, newMsgDesc, newGetMsgOpts, 0);
                if (param.cc.x == CMQC.MQCC_OK)
                {
                    status.isComplete = true;
                    status.isRemoved = true;
                    param.newBuffer = buffer;
                    process(context, param, status);
                }
            }
            else
            {
                /* A separate browse handle walks the queue; the message found is then removed by its token. */
                bool opened = false;
                // The temporary handle is opened on the resolved queue name with MQOO_BROWSE only,
                // so its browse cursor is independent of the caller's handle.
                Phobj hTemp = env.newPhobj();
                Pint oCompCode = env.newPint();
                Pint oReason = env.newPint();
                global::com.ibm.mq.jmqi.MQOD od = env.newMQOD();
                od.setObjectName(context.getSmqiObject().getResolvedName());
                this.jmqi.MQOPEN(param.hconn, od, CMQC.MQOO_BROWSE, hTemp, oCompCode, oReason);
                // Failure to open the browse handle is reported to the caller as
                // MQRC_SECURITY_ERROR, with the open's own reason kept only as a log insert.
                if (oCompCode.x == CMQC.MQCC_FAILED)
                {
                    param.cc.x = CMQC.MQCC_FAILED;
                    param.rc.x = CMQC.MQRC_SECURITY_ERROR;
                    java.util.HashMap props = new java.util.HashMap();
                    props.put("AMS_INSERT_MQ_REASON_CODE", new java.lang.Integer(oReason.x).toString());
                    global::com.ibm.mq.ese.nls.AmsErrorMessages.log(CLASS, methodName, global::com.ibm.mq.ese.nls.AmsErrorMessages.qo, props);
                }
                else
                {
                    try
                    {
                        // Set inside the try so that the finally block closes the handle only once
                        // the open has succeeded.
                        opened = true;
                        // Each pass browses the next matching message, unprotects it and tries to
                        // remove that exact message by token; the loop goes on to the next message
                        // only when removal reports MQRC_NO_MSG_AVAILABLE and ends on any other
                        // outcome.
                        while (true)
                        {
                            MQMD newMsgDesc = env.copyMQMD(context.getOrigMQMD());
                            MQGMO newGetMsgOpts = mqService.copyGetMsgOpts(context.getOrigGmo());
                            // MQGMO version 3 is raised to so that the browse returns a message
                            // token, which removeMsgByMsgToken then matches on.
                            if (newGetMsgOpts.getVersion() < CMQC.MQGMO_VERSION_3)
                            {
                                newGetMsgOpts.setVersion(CMQC.MQGMO_VERSION_3);
                            }

                            // Browsing is done outside syncpoint and without
                            // MQGMO_MARK_SKIP_BACKOUT; the later removal by token starts from the
                            // original options, so syncpoint applies to the destructive step only.
                            // BROWSE_NEXT on a fresh handle starts at the first message, and later
                            // passes move on from there.
                            int options = newGetMsgOpts.getOptions();
                            options &= ~CMQC.MQGMO_ACCEPT_TRUNCATED_MSG;
                            options &= ~CMQC.MQGMO_MSG_UNDER_CURSOR;
                            options &= ~CMQC.MQGMO_MARK_SKIP_BACKOUT;
                            options &= ~CMQC.MQGMO_SYNCPOINT;
                            options &= ~CMQC.MQGMO_SYNCPOINT_IF_PERSISTENT;
                            options &= ~CMQC.MQGMO_BROWSE_FIRST;
                            options |= CMQC.MQGMO_BROWSE_NEXT;
                            options &= ~CMQC.MQGMO_WAIT;
                            options |= CMQC.MQGMO_NO_WAIT;

                            newGetMsgOpts.setOptions(options);

                            // The re-read runs on the temporary handle, while removal uses the
                            // caller's handle in param.hobj.
                            java.nio.ByteBuffer buffer = getInLoop(param, context, hTemp.getHobj(), newMsgDesc, newGetMsgOpts, 0);
                            if (param.cc.x == CMQC.MQCC_OK)
                            {
                                status.isComplete = true;
                                param.newBuffer = buffer;
                                // The token of the message just browsed is stored in the context,
                                // where both removeMsgByMsgToken and handleGetError look for it.
                                byte[] newMsgToken = newGetMsgOpts.getMsgToken();
                                context.setMsgToken(newMsgToken);
                                process(context, param, status);
                            }

                            // Any reason other than MQRC_NONE, including a failure set during
                            // process, ends the loop with that reason left for the caller.
                            if (param.rc.x != CMQC.MQRC_NONE || isOptionSet(context.getOrigGmo().getOptions(), CMQC.MQGMO_ACCEPT_TRUNCATED_MSG))
                            {
                                break;
                            }

                            // Removal succeeded, so the caller receives the unprotected copy of
                            // the message that was actually taken off the queue.
                            if (removeMsgByMsgToken(param, context))
                            {
                                status.isRemoved = true;
                                break;
                            }

                            // A failed removal has already put its own codes into param through
                            // cleanUpAfterFailedRemoval; only MQRC_NO_MSG_AVAILABLE leads to
                            // browsing the next message.
                            if (param.rc.x != CMQC.MQRC_NO_MSG_AVAILABLE)
                            {
                                break;
                            }
                        }
                    }
                    finally
                    {
                        if (opened)
                        {
                            // The close writes its result into oCompCode and oReason, so it never
                            // overwrites the codes returned to the caller.
                            this.jmqi.MQCLOSE(param.hconn, hTemp, CMQC.MQCO_NONE, oCompCode, oReason);
                        }
                    }
                }
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getNoBrowse(MQGetParameters, MQGetContext, MsgStatus)");
            }
        }

        /// <summary>
        /// A null MQGMO counts as not browsing, and MQGMO_MSG_UNDER_CURSOR on its own is a
        /// destructive get, not a browse.
        /// </summary>
        private bool isBrowse(MQGMO gmo)
        {
            return gmo != null && (isOptionSet(gmo.getOptions(), CMQC.MQGMO_BROWSE_FIRST)
                   || isOptionSet(gmo.getOptions(), CMQC.MQGMO_BROWSE_NEXT)
                   || isOptionSet(gmo.getOptions(), CMQC.MQGMO_BROWSE_MSG_UNDER_CURSOR));
        }

        /// <summary>
        /// Produces the caller's output from param.newBuffer. The steps run in order: parse
        /// headers, read the 104-byte header, then either pass a tolerated unprotected message
        /// through, or check qop, unprotect, validate, and convert before copying. Checks that fail
        /// throw UnprotectException or JmqiException, which unprotectMessage catches.
        /// </summary>
        private void process(MQGetContext ctx, MQGetParameters param, MsgStatus status)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "process(MQGetContext, MQGetParameters, MsgStatus)");
            }

            string methodName = "process";
            global::com.ibm.mq.ese.core.SecurityPolicy inputSecPolicy = ctx.getSecPolicy();
            // param.newBuffer is either the caller's buffer from the real get or the larger buffer
            // from a re-read in getInLoop.
            MessageBufferProcessor msgBufProcessor = processMessageHeaders(ctx, param);
            AMBIHeader ambiHeader = getAmbiHeader(inputSecPolicy.getTolerateFlag(), msgBufProcessor);
            // With tolerate flag 1 and no valid header, the message is returned as read; passing
            // true makes constructOutput count only the buffer's limit, since the headers are
            // already inside it.
            if (ambiHeader == null && inputSecPolicy.getTolerateFlag() == 1)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "process(MQGetContext, MQGetParameters, MsgStatus)", "tolerate not protected message", "");
                }

                constructOutput(ctx, param, msgBufProcessor, param.newBuffer, true);
                // Puts back the format-error warning that unprotectMessage or getInLoop cleared,
                // unless output construction has just reported truncation.
                if (ctx.isFormatErrorNeglected() && param.rc.x != CMQC.MQRC_TRUNCATED_MSG_FAILED)
                {
                    param.cc.x = CMQC.MQCC_WARNING;
                    param.rc.x = CMQC.MQRC_FORMAT_ERROR;
                }
            }
            else
            {
                // Each of these throws UnprotectException when its check fails, so no output is
                // built for a message that fails qop, unprotect or signer checks.
                validateQop(ambiHeader, inputSecPolicy);
                MessageUnprotectInfo unprotInfo = unprotect(ctx.getSmqiObject().getUser(), inputSecPolicy, msgBufProcessor);
                validateUnprotected(param, ambiHeader, ctx.getSmqiObject(), unprotInfo);
                // A message with the null flag has no payload to return: only the message headers
                // are kept, with the original format restored.
                if (ambiHeader.isNullMessage())
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "process(MQGetContext, MQGetParameters, MsgStatus)", "null flag is set in the PDMQ header", "");
                    }

                    // Restores the payload format recorded in the header so the caller's headers
                    // describe the unprotected data, not the protected form.
                    msgBufProcessor.setPayloadFormat(ambiHeader.getOrigFormat(), param.hconn.getCcsid());
                    constructNullMsgOutput(param, msgBufProcessor);
                }
                else
                {
                    msgBufProcessor.setPayloadFormat(ambiHeader.getOrigFormat(), param.hconn.getCcsid());
                    byte[] msgData;
                    // Conversion is done only when the whole result fits or the caller accepts
                    // truncation. Example: 36 header bytes plus 1000 data bytes against a limit of
                    // 1024 gives 1036, so without MQGMO_ACCEPT_TRUNCATED_MSG the raw unprotected
                    // bytes are used.
                    if (notTruncatedMsgFailed(param, msgBufProcessor, unprotInfo.getUnprotectedData()))
                    {
                        msgData = convert(ctx, param, msgBufProcessor, unprotInfo.getUnprotectedData());
                    }
                    else
                    {
                        msgData = unprotInfo.getUnprotectedData();
                    }

                    // A message already removed from the queue that still does not fit, with
                    // truncation not accepted, is reported as MQRC_CONVERTED_MSG_TOO_BIG through
                    // onException, which routes it to error handling; constructOutput below then
                    // still fills the caller's buffer.
                    if (status.isRemoved && msgBufProcessor.getMqHeadersLength() + msgData.Length > param.getMaxMsgLength()
                           && !isOptionSet(ctx.getOrigGmo().getOptions(), CMQC.MQGMO_ACCEPT_TRUNCATED_MSG))
                    {
                        java.util.HashMap props = new java.util.HashMap();
                        props.put("AMS_INSERT_Q_NAME", ctx.getSmqiObject().getResolvedName());
                        props.put("AMS_INSERT_MQ_COMPLETION_CODE", new java.lang.Integer(CMQC.MQCC_FAILED).toString());
                        props.put("AMS_INSERT_MQ_REASON_CODE", new java.lang.Integer(CMQC.MQRC_CONVERTED_MSG_TOO_BIG).toString());
                        EseMQException e = new EseMQException(AmsErrorMessages.CONVERTED_MSG_TOO_BIG, props);
                        e.setReason(CMQC.MQRC_CONVERTED_MSG_TOO_BIG);
                        onException(ctx, param, methodName, status, e, CMQC.MQRC_CONVERTED_MSG_TOO_BIG);
                    }

                    // Wrapping gives a buffer whose limit equals msgData's length, which is how
                    // constructOutput measures the data.
                    constructOutput(ctx, param, msgBufProcessor, java.nio.ByteBuffer.wrap(msgData), false);
                }
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "process(MQGetContext, MQGetParameters, MsgStatus)");
            }
        }

        /// <summary>
        /// Writes FFDC probe MP004002 and then does the same as onExceptionNoFFDC.
        /// </summary>
        private void onException(MQGetContext ctx, MQGetParameters param, string methodName, MsgStatus status, global::System.Exception exception, int completionReason)
        {
            java.util.HashMap data = new java.util.HashMap();
            data.put("exception", exception);
            global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, methodName, "MP004002", data, null);
            onExceptionNoFFDC(ctx, param, methodName, status, exception, completionReason);
        }

        /// <summary>
        /// Logs the exception, makes completionReason the caller's reason and hands that reason on
        /// to handleGetError, which restores the same codes before it returns.
        /// </summary>
        private void onExceptionNoFFDC(MQGetContext ctx, MQGetParameters param, string methodName, MsgStatus status, global::System.Exception exception, int completionReason)
        {
            global::com.ibm.mq.ese.nls.AmsErrorMessages.logException(CLASS, methodName, exception);
            setErrorReasonCode(param.cc, param.rc, completionReason);
            handleGetError(param, ctx, param.rc.x, status);
        }

        /// <summary>
        /// Repeats MQGET with a buffer sized from the caller's dataLength until the message no
        /// longer comes back truncated. bufferLength never shrinks. Example: the first get reports
        /// 5000, so a 5000-byte buffer is used; if that get reports 6000, the next pass allocates
        /// 6000. The last parameter takes no part in the work.
        /// </summary>
        private java.nio.ByteBuffer getInLoop(MQGetParameters param, MQGetContext ctx, Hobj hobj, MQMD msgDesc, MQGMO getMsgOpts, int x)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getInLoop(MQGetParameters, MQGetContext, Hobj, MQMD, MQGMO)", new object[]{param, ctx, hobj, msgDesc, getMsgOpts});
            }

            string methodName = "getInLoop";
            int bufferLength = 0;
            java.nio.ByteBuffer buffer;
            do
            {
                // honor the current message size
                bufferLength = java.lang.Math.max(bufferLength, param.dataLength.x);
                buffer = java.nio.ByteBuffer.allocate(bufferLength);
                // The get writes into the caller's own dataLength, cc and rc objects, so each pass
                // sees the length the previous attempt reported.
                this.jmqi.MQGET(param.hconn, hobj, msgDesc, getMsgOpts,
                    bufferLength, buffer, param.dataLength, param.cc, param.rc);
            }
            while (param.rc.x == CMQC.MQRC_TRUNCATED_MSG_FAILED);

            // A format error from conversion is treated as success here and noted in the context,
            // so process can handle the protected data itself.
            if (param.rc.x == CMQC.MQRC_FORMAT_ERROR)
            {
                ctx.setFormatErrorNeglected(true);
                param.cc.x = CMQC.MQCC_OK;
                param.rc.x = CMQC.MQRC_NONE;
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getInLoop(MQGetParameters, MQGetContext, Hobj, MQMD, MQGMO)", "Treating MQRC_FORMAT_ERROR as MQCC_OK, MQRC_NONE", "");
                }
            }

            // Any other failure is logged and left in the caller's codes; callers look at param.cc
            // before using the returned buffer.
            if (param.cc.x != CMQC.MQCC_OK)
            {
                java.util.HashMap props = new java.util.HashMap();
                props.put("AMS_INSERT_MQ_COMPLETION_CODE", new java.lang.Integer(param.cc.x).toString());
                props.put("AMS_INSERT_MQ_REASON_CODE", new java.lang.Integer(param.rc.x).toString());
                global::com.ibm.mq.ese.nls.AmsErrorMessages.log(CLASS, methodName, global::com.ibm.mq.ese.nls.AmsErrorMessages.rj, props);
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getInLoop(MQGetParameters, MQGetContext, Hobj, MQMD, MQGMO)", "bufferLength", java.lang.Integer.valueOf(bufferLength));
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getInLoop(MQGetParameters, MQGetContext, Hobj, MQMD, MQGMO)", new object[] { param, ctx, hobj, msgDesc, getMsgOpts });
            }

            // The buffer from the last attempt; its contents are only meaningful when param.cc is
            // MQCC_OK.
            return buffer;
        }

        /// <summary>
        /// Removes the message under the browse cursor on the caller's handle with a zero-length
        /// buffer and truncation accepted, so the message is removed without transferring its data.
        /// Conversion and waiting are turned off, and the MQMD is a copy so the caller's descriptor
        /// is not changed. MQRC_TRUNCATED_MSG_ACCEPTED and MQRC_NONE (an empty message) both count
        /// as removed.
        /// </summary>
        private bool removeMsgUnderCursor(MQGetParameters param, MQGetContext context)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "removeMsgUnderCursor(MQGetParameters, MQGetContext)");
            }

            bool removed = false;
            MQMD newMsgDesc = env.copyMQMD(param.msgDesc);
            MQGMO newGetMsgOpts = mqService.copyGetMsgOpts(context.getOrigGmo());
            int options = newGetMsgOpts.getOptions();
            options |= CMQC.MQGMO_ACCEPT_TRUNCATED_MSG;
            options |= CMQC.MQGMO_MSG_UNDER_CURSOR;
            options &= ~CMQC.MQGMO_BROWSE_MSG_UNDER_CURSOR;
            options &= ~CMQC.MQGMO_CONVERT;
            options &= ~CMQC.MQGMO_WAIT;
            newGetMsgOpts.setOptions(options);
            Pint dataLength = env.newPint();
            Pint cc = env.newPint();
            Pint rc = env.newPint();
            java.nio.ByteBuffer buffer = java.nio.ByteBuffer.allocate(0);
            this.jmqi.MQGET(param.hconn, param.hobj, newMsgDesc, newGetMsgOpts, 0, buffer, dataLength, cc, rc);
            if (rc.x == CMQC.MQRC_TRUNCATED_MSG_ACCEPTED || rc.x == CMQC.MQRC_NONE)
            {
                removed = true;
            }
            else
            {
                // On failure the removal's codes and length replace what the caller would have
                // seen.
                cleanUpAfterFailedRemoval(param, dataLength.x, cc.x, rc.x);
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "removeMsgUnderCursor(MQGetParameters, MQGetContext)", new object[] { java.lang.Boolean.valueOf(removed) });
            }

            return removed;
        }

        /// <summary>
        /// Replaces the caller's result with the failed removal's codes and length and zero-fills
        /// the whole backing array, so no unprotected data already copied into the buffer stays
        /// visible. The limit is the smaller of dataLength and capacity; for example 5000 against a
        /// capacity of 1024 gives 1024.
        /// </summary>
        private void cleanUpAfterFailedRemoval(MQGetParameters param, int dataLength, int cc, int rc)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "cleanUpAfterFailedRemoval(MQGetParameters, int, int, int)");
            }

            param.cc.x = cc;
            param.rc.x = rc;
            param.dataLength.x = dataLength;
            java.util.Arrays.fill(param.buffer.array(), 0);
            ((global::java.nio.Buffer)param.buffer).clear();
            ((global::java.nio.Buffer)param.buffer).limit(java.lang.Math.min(dataLength, param.buffer.capacity()));
            // The returned-length field exists only from MQGMO version 3 onward, so older option
            // structures are left as they are.
            if (param.getMsgOpts.getVersion() >= CMQC.MQGMO_VERSION_3)
            {
                param.getMsgOpts.setReturnedLength(dataLength);
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "cleanUpAfterFailedRemoval(MQGetParameters, int, int, int)");
            }
        }

        /// <summary>
        /// Removes a specific message destructively on the caller's handle, matching by message
        /// token when the context holds one and falling back to message id plus correlation id
        /// otherwise. The ids come from a copy of the caller's MQMD, which the get has filled with
        /// those of the message read. As in removeMsgUnderCursor, the data is not transferred and
        /// conversion, waiting and signalling are turned off.
        /// </summary>
        private bool removeMsgByMsgToken(MQGetParameters param, MQGetContext context)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "removeMsgByMsgToken(MQGetParameters, MQGetContext)");
            }

            bool removed = false;
            MQGMO newGetMsgOpts = mqService.copyGetMsgOpts(context.getOrigGmo());
            int options = newGetMsgOpts.getOptions();
            options |= CMQC.MQGMO_ACCEPT_TRUNCATED_MSG;
            options &= ~CMQC.MQGMO_CONVERT;
            options &= ~CMQC.MQGMO_WAIT;
            options &= ~CMQC.MQGMO_SET_SIGNAL;
            newGetMsgOpts.setOptions(options);
            // Version 3 is needed for the MsgToken and MatchOptions fields that are set below.
            if (newGetMsgOpts.getVersion() < CMQC.MQGMO_VERSION_3)
            {
                newGetMsgOpts.setVersion(CMQC.MQGMO_VERSION_3);
            }

            // A missing token, or one equal to MQMTOK_NONE, cannot select a message, so id
            // matching is used instead.
            if (context.getMsgToken() == null || java.util.Arrays.equals(context.getMsgToken(), CMQC.MQMTOK_NONE))
            {
                newGetMsgOpts.setMatchOptions(CMQC.MQMO_MATCH_MSG_ID | CMQC.MQMO_MATCH_CORREL_ID);
            }
            else
            {
                newGetMsgOpts.setMatchOptions(CMQC.MQMO_MATCH_MSG_TOKEN);
                newGetMsgOpts.setMsgToken(context.getMsgToken());
            }

            Pint dataLength = env.newPint();
            Pint cc = env.newPint();
            Pint rc = env.newPint();
            java.nio.ByteBuffer buffer = java.nio.ByteBuffer.allocate(1);
            MQMD newMsgDesc = env.copyMQMD(param.msgDesc);
            this.jmqi.MQGET(param.hconn, param.hobj, newMsgDesc, newGetMsgOpts, 0, buffer, dataLength, cc, rc);
            if (rc.x == CMQC.MQRC_TRUNCATED_MSG_ACCEPTED || rc.x == CMQC.MQRC_NONE)
            {
                removed = true;
            }
            else
            {
                // The failed removal's codes become the caller's, with a data length of 0.
                cleanUpAfterFailedRemoval(param, 0, cc.x, rc.x);
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "removeMsgByMsgToken(MQGetParameters, MQGetContext)", new object[] { java.lang.Boolean.valueOf(removed) });
            }

            return removed;
        }

        /// <summary>
        /// Builds a new MessageBufferProcessor for every call: it wraps the caller's MQMD together
        /// with param.newBuffer and parses the headers using the connection's CCSID. The header
        /// length, payload position, payload length and payload format that later steps read all
        /// come from this parse.
        /// </summary>
        private MessageBufferProcessor processMessageHeaders(MQGetContext ctx, MQGetParameters param)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "processMessageHeaders(MQGetContext, MQGetParameters)");
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "processMessageHeaders(MQGetContext, MQGetParameters)", "default CCSID is ", java.lang.Integer.valueOf(param.hconn.getCcsid()));
            }

            MessageBufferProcessorImpl mbufProcr = new MessageBufferProcessorImpl(env, this.jmqi);
            flipBufferIfNecessary(param.newBuffer);
            ((MessageBufferProcessor)mbufProcr).wrap(param.msgDesc, param.newBuffer);
            ((MessageBufferProcessor)mbufProcr).process(param.hconn.getCcsid());
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "processMessageHeaders(MQGetContext, MQGetParameters)", "Successfully processed message headers", "");
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "processMessageHeaders(MQGetContext, MQGetParameters)");
            }

            return mbufProcr;
        }

        /// <summary>
        /// Returns null only when the policy's tolerate flag is 1 and no valid header is present;
        /// every other problem becomes an UnprotectException carrying message no. A header that is
        /// returned has passed validateAmbiHeader and has been traced.
        /// </summary>
        private AMBIHeader getAmbiHeader(int tolerateFlag, MessageBufferProcessor mbufProcr)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getAmbiHeader(int, MessageBufferProcessor)");
            }

            global::com.ibm.mq.ese.core.AMBIHeader ambiHeader;
            try
            {
                ambiHeader = readAmbiHeader(mbufProcr, tolerateFlag);
                if (ambiHeader == null && tolerateFlag == 1)
                {
                    return null;
                }

                validateAmbiHeader(ambiHeader);
            }
            catch (global::com.ibm.mq.ese.core.IncorrectHeaderException ex)
            {
                global::com.ibm.mq.ese.core.AMBIException err = new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.no, ex);
                throw new UnprotectException(err);
            }

            displayHeader(ambiHeader);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getAmbiHeader(int, MessageBufferProcessor)");
            }

            return ambiHeader;
        }

        /// <summary>
        /// Copies headers and data into the caller's buffer and sets codes and lengths. Example
        /// with 36 header bytes and 964 data bytes: size 1000 against a limit of 1024 fits, giving
        /// MQCC_OK and a limit of 1000; against 512 the 36 header bytes and 476 data bytes are
        /// copied with MQCC_WARNING; against 20 only 20 header bytes are copied.
        /// </summary>
        private void constructOutput(MQGetContext ctx, MQGetParameters param, MessageBufferProcessor mbufProcr, java.nio.ByteBuffer msgData, bool tolerateUnprot)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "constructOutput(MQGetContext, MQGetParameters, MessageBufferProcessor, ByteBuffer, boolean)");
            }

            // In the tolerate case msgData is the whole message as read, headers included, so
            // adding the header length again would count them twice.
            int newMessageSize = tolerateUnprot ? msgData.limit() : mbufProcr.getMqHeadersLength() + msgData.limit();
            // An empty result clears the caller's buffer and reports success with a length of 0.
            if (newMessageSize == 0)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "constructOutput(MQGetContext, MQGetParameters, MessageBufferProcessor, ByteBuffer, boolean)", "message size is 0", "");
                }

                param.dataLength.x = 0;
                if (param.getMsgOpts.getVersion() >= CMQC.MQGMO_VERSION_3)
                {
                    param.getMsgOpts.setReturnedLength(0);
                }

                flipBufferIfNecessary(param.buffer);
                java.util.Arrays.fill(param.buffer.array(), 0);
                ((global::java.nio.Buffer)param.buffer).limit(0);
                param.cc.x = CMQC.MQCC_OK;
                param.rc.x = CMQC.MQRC_NONE;
            }
            else if (param.getMaxMsgLength() < newMessageSize)
            {
                /* Copy as much as fits into the caller's buffer. */
                if (mbufProcr.getEntireBuffer() != param.buffer)
                {
                    if (param.getMaxMsgLength() < mbufProcr.getMqHeadersLength())
                    {
                        global::java.lang.System.arraycopy(mbufProcr.getEntireBuffer().array(), 0, param.buffer.array(), 0, param.getMaxMsgLength());
                    }
                    else
                    {
                        global::java.lang.System.arraycopy(mbufProcr.getEntireBuffer().array(), 0, param.buffer.array(), 0, mbufProcr.getMqHeadersLength());
                    }
                }

                // Data is copied only when some room is left after the headers, and only up to the
                // limit.
                if (param.getMaxMsgLength() > mbufProcr.getMqHeadersLength() && msgData != param.buffer)
                {
                    global::java.lang.System.arraycopy(msgData.array(), 0, param.buffer.array(), mbufProcr.getMqHeadersLength(), param.getMaxMsgLength() - mbufProcr.getMqHeadersLength());
                }

                if (param.getMsgOpts.getVersion() >= CMQC.MQGMO_VERSION_3)
                {
                    param.getMsgOpts.setReturnedLength(param.getMaxMsgLength());
                }

                param.cc.x = CMQC.MQCC_WARNING;
                // The reason follows the caller's original options, which beforeGet had changed
                // for the real get.
                if (isOptionSet(ctx.getOrigGmo().getOptions(), CMQC.MQGMO_ACCEPT_TRUNCATED_MSG))
                {
                    param.rc.x = CMQC.MQRC_TRUNCATED_MSG_ACCEPTED;
                }
                else
                {
                    param.rc.x = CMQC.MQRC_TRUNCATED_MSG_FAILED;
                }
            }
            else
            {
                // Headers are copied only when the processor worked on a re-read buffer rather
                // than the caller's own.
                if (mbufProcr.getEntireBuffer() != param.buffer)
                {
                    global::java.lang.System.arraycopy(mbufProcr.getEntireBuffer().array(), 0, param.buffer.array(), 0, mbufProcr.getMqHeadersLength());
                }

                // When msgData is the caller's buffer itself, as on the tolerate path without a
                // re-read, the data is already in place and the limit is left unchanged.
                if (msgData != param.buffer)
                {
                    global::java.lang.System.arraycopy(msgData.array(), 0, param.buffer.array(), mbufProcr.getMqHeadersLength(), msgData.limit());
                    ((global::java.nio.Buffer)param.buffer).limit(newMessageSize);
                }

                if (param.getMsgOpts.getVersion() >= CMQC.MQGMO_VERSION_3)
                {
                    param.getMsgOpts.setReturnedLength(newMessageSize);
                }

                param.cc.x = CMQC.MQCC_OK;
                param.rc.x = CMQC.MQRC_NONE;
            }

            // dataLength always reports the full new size, even when the output was truncated to
            // the limit.
            param.dataLength.x = newMessageSize;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "constructOutput(MQGetContext, MQGetParameters, MessageBufferProcessor, ByteBuffer, boolean)");
            }
        }

        /// <summary>
        /// Compares the queue policy with the header: qop 1 rejects a protType below 4 and qop 2
        /// rejects a protType below 8, while other qop values pass. Example: qop 2 with protType 4
        /// throws an UnprotectException naming both values and the policy's queue name.
        /// </summary>
        private void validateQop(com.ibm.mq.ese.core.AMBIHeader ambiHeader, com.ibm.mq.ese.core.SecurityPolicy policy) /* throws UnprotectException */
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateQop(AMBIHeader, SecurityPolicy)");
            }

            int qop = policy.getQop();
            if (qop == 1 && ambiHeader.getProtType() < 4
                   || qop == 2 && ambiHeader.getProtType() < 8)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateQop(AMBIHeader, SecurityPolicy)", "qop required is  " + qop + ", message qop is " + ambiHeader.getProtType(), "");
                }

                java.util.HashMap props = new java.util.HashMap();
                props.put("AMS_INSERT_QUALITY_OF_PROTECTION", java.lang.Integer.valueOf(ambiHeader.getProtType()));
                props.put("AMS_INSERT_EXPECTED_QUALITY_OF_PROTECTION", java.lang.Integer.valueOf(qop));
                props.put("AMS_INSERT_Q_NAME", policy.getName());
                QopMismatchException err = new QopMismatchException(global::com.ibm.mq.ese.nls.AmsErrorMessages.rb, props);
                global::com.ibm.mq.ese.core.AMBIException err1 = new global::com.ibm.mq.ese.core.AMBIException(err);
                throw new UnprotectException(err1);
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateQop(AMBIHeader, SecurityPolicy)");
            }
        }

        /// <summary>
        /// Hands the payload that follows the 104-byte header to cryptoService with the policy and
        /// the SmqiObject's user; an AMBIException from either step is rethrown inside an
        /// UnprotectException with message no.
        /// </summary>
        private MessageUnprotectInfo unprotect(global::com.ibm.mq.ese.core.EseUser user, com.ibm.mq.ese.core.SecurityPolicy policy, MessageBufferProcessor mbufProcr) /* throws UnprotectException */
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "unprotect(EseUser, SecurityPolicy, MessageBufferProcessor)");
            }

            byte[] msgData;
            global::com.ibm.mq.ese.prot.MessageUnprotectInfo unprotInfo;
            try
            {
                msgData = getDataToUnprotect(mbufProcr);
                unprotInfo = cryptoService.unprotect(msgData, policy, user);
            }
            catch (global::com.ibm.mq.ese.core.AMBIException ex)
            {
                global::com.ibm.mq.ese.core.AMBIException err = new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.no, ex);
                throw new UnprotectException(err);
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "unprotect(EseUser, SecurityPolicy, MessageBufferProcessor)");
            }

            return unprotInfo;
        }

        /// <summary>
        /// Checks the unprotected result against the header and the policy. Only protType 4 and 8
        /// are accepted; the length must equal the header's origSize; protType 4 must come with
        /// wasSigned and 8 with wasSealed; and the sender must pass isValidSigner. Every failure
        /// leaves as UnprotectException, and failures of any other type are wrapped in one with
        /// message no.
        /// </summary>
        private void validateUnprotected(MQGetParameters param, com.ibm.mq.ese.core.AMBIHeader ambiHeader, SmqiObject smqiObject, com.ibm.mq.ese.prot.MessageUnprotectInfo unprotInfo) /* throws UnprotectException */
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateUnprotected(MQGetParameters, AMBIHeader, SmqiObject, MessageUnprotectInfo)");
            }

            try
            {
                java.util.HashMap props;
                if (ambiHeader.getProtType() == 4)
                {
                    props = new java.util.HashMap();
                    props.put("AMS_INSERT_Q_NAME", smqiObject.getResolvedName());
                    props.put("AMS_INSERT_DISTINGUISHED_NAME", unprotInfo.getSenderDN());
                    props.put("AMS_INSERT_TIMESTAMP", unprotInfo.getSignDate());
                    props.put("AMS_INSERT_SIGNATURE_ALGORITHM", unprotInfo.getSignAlg());
                }
                else if (ambiHeader.getProtType() == 8)
                {
                    props = new java.util.HashMap();
                    props.put("AMS_INSERT_Q_NAME", smqiObject.getResolvedName());
                    props.put("AMS_INSERT_DISTINGUISHED_NAME", unprotInfo.getSenderDN());
                    props.put("AMS_INSERT_TIMESTAMP", unprotInfo.getSignDate());
                    props.put("AMS_INSERT_SIGNATURE_ALGORITHM", unprotInfo.getSignAlg());
                    props.put("AMS_INSERT_ENCRYPTION_ALGORITHM", unprotInfo.getEncAlg());
                }
                else
                {
                    throw new global::com.ibm.mq.ese.core.IncorrectHeaderException(global::com.ibm.mq.ese.nls.AmsErrorMessages.rf);
                }

                int unprotectedDataLength = unprotInfo.getUnprotectedData().Length;
                // Example: 1000 unprotected bytes against an origSize of 1024 fails, and both
                // sizes are put in the log inserts.
                if (unprotectedDataLength != ambiHeader.getOrigSize())
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        string msg = "Unprotected message size " + unprotectedDataLength + " != original size " + ambiHeader.getOrigSize() + "; queue is " + smqiObject.getResolvedName() + " qmgr is " + smqiObject.getContext().getQmgrName();
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateUnprotected(MQGetParameters, AMBIHeader, SmqiObject, MessageUnprotectInfo)", msg, "");
                    }

                    java.util.HashMap props0 = new java.util.HashMap();
                    props0.put("AMS_INSERT_MESSAGE_SIZE", java.lang.Integer.valueOf(unprotectedDataLength));
                    props0.put("AMS_INSERT_ORIGINAL_MESSAGE_SIZE", java.lang.Integer.toString(ambiHeader.getOrigSize()));
                    global::com.ibm.mq.ese.core.AMBIException err = new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.rk, props0);
                    global::com.ibm.mq.ese.core.AMBIException err0 = new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.no, err);
                    throw new UnprotectException(err0);
                }

                // The kind of protection actually found has to agree with the protType the header
                // claims.
                if (unprotInfo.wasSigned() && ambiHeader.getProtType() == 4
                       || unprotInfo.wasSealed() && ambiHeader.getProtType() == 8)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateUnprotected(MQGetParameters, AMBIHeader, SmqiObject, MessageUnprotectInfo)", "Message QoP matches the indication in the header", "");
                    }
                }
                else
                {
                    string msg;
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        msg = "Message QoP " + unprotInfo.getProtType() + " doesn't match " + ambiHeader.getProtType() + " indicated in the header; queue is " + smqiObject.getResolvedName() + " qmgr is " + smqiObject.getContext().getQmgrName();
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateUnprotected(MQGetParameters, AMBIHeader, SmqiObject, MessageUnprotectInfo)", msg, "");
                    }

                    // The message id in hex is used only as a log insert identifying the rejected
                    // message.
                    msg = global::com.ibm.mq.jmqi.JmqiUtils.arrayToHexString(param.msgDesc.getMsgId());
                    java.util.HashMap props1 = new java.util.HashMap();
                    props1.put("AMS_INSERT_QM_NAME", smqiObject.getContext().getQmgrName());
                    props1.put("AMS_INSERT_Q_NAME", smqiObject.getResolvedName());
                    props1.put("AMS_INSERT_MESSAGE_ID", msg);
                    throw new QopMismatchException(global::com.ibm.mq.ese.nls.AmsErrorMessages.rl, props1);
                }

                // Runs after the qop checks, so the sender DN comes from data already unprotected.
                if (!isValidSigner(smqiObject.getSecPolicy(), unprotInfo.getSenderDN()))
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateUnprotected(MQGetParameters, AMBIHeader, SmqiObject, MessageUnprotectInfo)", "DN not in singer DNs' list: ", unprotInfo.getSenderDN());
                    }

                    global::com.ibm.mq.ese.core.AMBIException err2 = new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.rn);
                    throw new UnprotectException(err2);
                }
            }
            catch (global::com.ibm.mq.ese.core.IncorrectHeaderException ex)
            {
                throw new UnprotectException(new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.no, ex));
            }
            catch (QopMismatchException ex)
            {
                throw new UnprotectException(new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.no, ex));
            }
            catch (UnprotectException)
            {
                throw;
            }
            catch (global::System.Exception ex)
            {
                throw new UnprotectException(new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.no, ex));
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateUnprotected(MQGetParameters, AMBIHeader, SmqiObject, MessageUnprotectInfo)");
            }
        }

        /// <summary>
        /// Output for a message with the null flag: the returned length is the payload position,
        /// which is the header bytes only, and everything from there to the end of the buffer is
        /// zeroed. The limit is set only when that length fits in the buffer.
        /// </summary>
        private void constructNullMsgOutput(MQGetParameters param, MessageBufferProcessor mbufProcr)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "constructNullMsgOutput(MQGetParameters, MessageBufferProcessor)");
            }

            int newMessageSize = mbufProcr.getPayloadPos();
            param.dataLength.x = newMessageSize;
            if (param.getMsgOpts.getVersion() >= CMQC.MQGMO_VERSION_3)
            {
                param.getMsgOpts.setReturnedLength(newMessageSize);
            }

            clearBuffer(param.buffer, newMessageSize);
            if (newMessageSize <= param.buffer.capacity())
            {
                ((global::java.nio.Buffer)param.buffer).limit(newMessageSize);
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "constructNullMsgOutput(MQGetParameters, MessageBufferProcessor)");
            }
        }

        /// <summary>
        /// True when the caller accepts truncation, or when headers plus data fit within the length
        /// limit; null data counts as not fitting unless truncation is accepted.
        /// </summary>
        private bool notTruncatedMsgFailed(MQGetParameters param, MessageBufferProcessor msgBufProcessor, byte[] msgData)
        {
            return isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_ACCEPT_TRUNCATED_MSG)
                   || (msgData != null && msgBufProcessor.getMqHeadersLength() + msgData.Length <= param.getMaxMsgLength());
        }

        /// <summary>
        /// Converts only when MQGMO_CONVERT is set and the restored payload format is MQFMT_STRING;
        /// data goes from the payload CCSID to the CCSID in the caller's original MQMD, and the
        /// processor then records that CCSID and encoding for the payload. Other formats stay
        /// unconverted, with the format-error flag set in the context.
        /// </summary>
        private byte[] convert(MQGetContext ctx, MQGetParameters param, MessageBufferProcessor mbufProcr, byte[] msgData) /* throws JmqiException */
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "convert(MQGetContext, MQGetParameters, MessageBufferProcessor, byte[])");
            }

            byte[] ret = msgData;
            try
            {
                if (msgData != null)
                {
                    if (isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_CONVERT))
                    {
                        if (CMQC.MQFMT_STRING.Equals(mbufProcr.getPayloadFormat()))
                        {
                            int ccsid = mbufProcr.getPayloadCcsid();
                            int codedCharSetId = ctx.getOrigMQMD().getCodedCharSetId();
                            ret = ccsidConverter.convert(msgData, ccsid, codedCharSetId, param.hconn.getCcsid());
                            int encoding = ctx.getOrigMQMD().getEncoding();
                            mbufProcr.setPayloadEncodingCcsid(encoding, codedCharSetId);
                        }
                        else
                        {
                            ctx.setFormatErrorNeglected(true);
                        }
                    }
                }
            }
            catch (global::com.ibm.mq.ese.conv.CcsidException ex)
            {
                // A JmqiException inside the CcsidException is rethrown as itself so that
                // unprotectMessage's JmqiException handler records it; any other CcsidException is
                // rethrown unchanged.
                if (ex.getCause() is global::com.ibm.mq.jmqi.JmqiException)
                {
                    throw (JmqiException)ex.getCause();
                }

                throw;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "convert(MQGetContext, MQGetParameters, MessageBufferProcessor, byte[])");
            }

            return ret;
        }

        /// <summary>
        /// Zeroes the backing array from offset to capacity while leaving the current limit as it
        /// was. Example: offset 36 with capacity 1024 clears bytes 36 to 1023; a null buffer is
        /// ignored.
        /// </summary>
        private void clearBuffer(java.nio.ByteBuffer buffer, int offset)
        {
            if (buffer != null)
            {
                flipBufferIfNecessary(buffer);
                int currentLimit = buffer.limit();
                ((global::java.nio.Buffer)buffer).limit(buffer.capacity());
                int limit = buffer.capacity();
                java.util.Arrays.fill(buffer.array(), offset, limit, 0);
                ((global::java.nio.Buffer)buffer).limit(currentLimit);
            }
        }

        /// <summary>
        /// Reads the fixed 104-byte header block that starts at the payload position. When the
        /// tolerate flag is 1, a payload that is too short, a wrong header ID or a payload format
        /// other than MQFMT_NONE yields null. Every exception raised inside the try, including the
        /// IncorrectHeaderExceptions thrown here, is caught below and rethrown wrapped with message
        /// ra.
        /// </summary>
        private com.ibm.mq.ese.core.AMBIHeader readAmbiHeader(MessageBufferProcessor mbufProcr, int tolerateFlag) /* throws IncorrectHeaderException */
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "readAmbiHeader(MessageBufferProcessor, int");
            }

            global::com.ibm.mq.ese.core.AMBIHeader ambiHeader;
            try
            {
                byte[] data = mbufProcr.getEntireBuffer().array();
                int payloadPos = mbufProcr.getPayloadPos();
                // Both the payload and the backing array must be able to hold the whole header
                // block before it is copied.
                if (mbufProcr.getPayloadLength() < 104 || data.Length < 104)
                {
                    if (tolerateFlag == 1)
                    {
                        return null;
                    }

                    throw new global::com.ibm.mq.ese.core.IncorrectHeaderException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ok);
                }

                byte[] ambiHeaderData = new byte[104];
                global::java.lang.System.arraycopy(data, payloadPos, ambiHeaderData, 0, 104);
                java.io.ByteArrayInputStream bis = new java.io.ByteArrayInputStream(ambiHeaderData);
                java.io.DataInputStream dis = new java.io.DataInputStream(bis);
                byte[] headerID = new byte[4];
                int c = dis.read(headerID, 0, 4);
                if (c != 4)
                {
                    throw new global::com.ibm.mq.ese.core.IncorrectHeaderException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ok);
                }

                if (!com.ibm.mq.ese.core.AMBIHeader.verifyHeaderID(headerID))
                {
                    if (tolerateFlag == 1)
                    {
                        return null;
                    }

                    throw new global::com.ibm.mq.ese.core.IncorrectHeaderException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ok);
                }

                // A protected message carries MQFMT_NONE as its payload format; any other format
                // means the payload is not in protected form.
                if (!mbufProcr.getPayloadFormat().Equals(CMQC.MQFMT_NONE))
                {
                    if (tolerateFlag == 1)
                    {
                        return null;
                    }

                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "readAmbiHeader(MessageBufferProcessor, int", "wrong message format", "");
                    }

                    global::com.ibm.mq.ese.core.IncorrectHeaderException err3 = new global::com.ibm.mq.ese.core.IncorrectHeaderException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ra);
                    err3.setReason(CMQC.MQRC_FORMAT_ERROR);
                    throw err3;
                }

                // The header object is built from the raw bytes, and its fields are then converted
                // through ccsidConverter before anything reads them.
                ambiHeader = new com.ibm.mq.ese.core.AMBIHeader(ambiHeaderData);
                ccsidConverter.convertHeader(ambiHeader);
            }
            catch (global::System.Exception ex)
            {
                throw new global::com.ibm.mq.ese.core.IncorrectHeaderException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ra, ex);
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "readAmbiHeader(MessageBufferProcessor, int");
            }

            return ambiHeader;
        }

        /// <summary>
        /// Rejects a missing header and any header whose major version is not 2, logging message ra
        /// for the version case.
        /// </summary>
        private void validateAmbiHeader(com.ibm.mq.ese.core.AMBIHeader ambiHeader) /* throws IncorrectHeaderException */
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateAmbiHeader(AMBIHeader)");
            }

            string methodName = "validateAmbiHeader";
            if (ambiHeader == null)
            {
                throw new com.ibm.mq.ese.core.IncorrectHeaderException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ok);
            }

            if (ambiHeader.getVersionMajor() != 2)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateAmbiHeader(AMBIHeader)", "PDMQ version number does not match", "");
                }

                global::com.ibm.mq.ese.nls.AmsErrorMessages.log(CLASS, methodName, global::com.ibm.mq.ese.nls.AmsErrorMessages.ra);
                throw new com.ibm.mq.ese.core.IncorrectHeaderException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ra);
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "validateAmbiHeader(AMBIHeader)");
            }
        }

        /// <summary>
        /// Builds a trace dump of the header's fields; the text is assembled on every call but
        /// written only when tracing is on. Byte fields are printed as signed values, so a flag
        /// byte of 0xFF shows as -1.
        /// </summary>
        private void displayHeader(com.ibm.mq.ese.core.AMBIHeader ambiHeader)
        {
            java.lang.StringBuffer data = new java.lang.StringBuffer("\n ------ PDMQ Header -----\n");
            data.append("\t MajorVersion : '").append((sbyte)ambiHeader.getVersionMajor());
            data.append("' MinorVersion : '").append((sbyte)ambiHeader.getVersionMinor()).append("'");
            data.append("\n\t HeaderEncoding : '").append((sbyte)ambiHeader.getHeaderEncoding());
            data.append("' HeaderCCSID : '").append(ambiHeader.getHeaderCCSID()).append("'");
            data.append("\n\t Dynamic Queue : '").append(ambiHeader.getDynamicQueueName().Trim()).append("'");
            data.append("\n\t HeaderSize : '").append(ambiHeader.getHeaderSize());
            data.append("' DataOffset : '").append(ambiHeader.getDataOffset());
            data.append("' ProtType : '").append(ambiHeader.getProtType()).append("'");
            data.append("\n\t OrigFormat : '").append(ambiHeader.getOrigFormat());
            data.append("' OrigSize : '").append(ambiHeader.getOrigSize()).append("'");
            byte[] flag = ambiHeader.getFlag();
            int flagIntVal = 0;
            if (flag != null && flag.Length > 0)
            {
                flagIntVal = (sbyte)flag[0];
            }

            data.append("\t Flag : '").append(flagIntVal).append("'");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, data.toString(), null);
            }
        }

        /// <summary>
        /// Handles a message that could not be delivered. Browsed messages are left alone.
        /// Otherwise it makes sure the message is off the queue, puts it on the policy's error
        /// queue, and returns an empty MQFMT_STRING result. Every exception is caught and logged
        /// here, and the finally block restores the codes held on entry, so the caller sees the
        /// reason chosen by onException, not those of the removal or the put.
        /// </summary>
        private void handleGetError(MQGetParameters param, MQGetContext ctx, int completionReason, MsgStatus status) /* throws JmqiException */
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "handleGetError(MQGetParameters, MQGetContext, int, MsgStatus)");
            }

            string methodName = "handleGetError";
            /* Browsed messages are left on the queue. */
            if (isBrowse(param.getMsgOpts))
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "handleGetError(MQGetParameters, MQGetContext, int, MsgStatus)", "BROWSE, so do not put the message to error handling queue", "");
                }

                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "handleGetError(MQGetParameters, MQGetContext, int, MsgStatus)");
                }

                return;
            }

            /* The caller's completion and reason codes are restored once the message has been handled. */
            int oldCc = param.cc.x;
            int oldRc = param.rc.x;
            try
            {
                SmqiObject smqiObj = ctx.getSmqiObject();
                string errQName = smqiObj.getSecPolicy().getErrorQName();
                string qmgr = smqiObj.getContext().getQmgrName();
                string queue = smqiObj.getResolvedName();
                bool persistent = false;
                // The error-queue copy is persistent when the caller's get was under syncpoint, or
                // under syncpoint-if-persistent with a persistent message.
                if (isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_SYNCPOINT) ||
                           (isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_SYNCPOINT_IF_PERSISTENT)
                           && param.msgDesc.getPersistence() == CMQC.MQPER_PERSISTENT))
                {
                    persistent = true;
                }

                // A message not yet removed is taken off first, under the cursor or by token; if
                // neither is possible, probe MP004003 is written and an EseMQException is thrown
                // and caught below.
                if (!status.isRemoved)
                {
                    if (isOptionSet(param.getMsgOpts.getOptions(), CMQC.MQGMO_MSG_UNDER_CURSOR))
                    {
                        if (removeMsgUnderCursor(param, ctx))
                        {
                            status.isRemoved = true;
                        }
                    }
                    else if (ctx.getMsgToken() != null)
                    {
                        if (removeMsgByMsgToken(param, ctx))
                        {
                            status.isRemoved = true;
                        }
                    }
                    else
                    {
                        java.util.HashMap dataFfst = new java.util.HashMap();
                        global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, methodName, "MP004003", dataFfst, null);
                        java.util.HashMap props = new java.util.HashMap();
                        props.put("AMS_INSERT_Q_NAME", queue);
                        props.put("AMS_INSERT_MQ_COMPLETION_CODE", new java.lang.Integer(CMQC.MQCC_FAILED).toString());
                        props.put("AMS_INSERT_MQ_REASON_CODE", new java.lang.Integer(2331).toString());
                        global::com.ibm.mq.ese.service.EseMQException err = new global::com.ibm.mq.ese.service.EseMQException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ro, props);
                        err.setReason(oldRc);
                        throw err;
                    }
                }

                // Also covers removal attempts that ran and failed, which leave the failing codes
                // in param for the log inserts.
                if (!status.isRemoved)
                {
                    java.util.HashMap dataFfst = new java.util.HashMap();
                    global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, methodName, "MP004004", dataFfst, null);
                    java.util.HashMap props = new java.util.HashMap();
                    props.put("AMS_INSERT_Q_NAME", queue);
                    props.put("AMS_INSERT_MQ_COMPLETION_CODE", new java.lang.Integer(param.cc.x).toString());
                    props.put("AMS_INSERT_MQ_REASON_CODE", new java.lang.Integer(param.rc.x).toString());
                    global::com.ibm.mq.ese.service.EseMQException err = new global::com.ibm.mq.ese.service.EseMQException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ro, props);
                    err.setReason(oldRc);
                    throw err;
                }

                string qmgrDlqName = contextContainer.getContext(param.hconn).getQmgrDlqName();
                // The queue manager's dead-letter queue name is passed along with the policy's
                // error queue name, and the message is put as it was read in param.newBuffer,
                // together with the reason that caused the failure.
                mqService.putInErrorq(param.hconn, errQName, qmgrDlqName, qmgr, queue, param.msgDesc, persistent, param.newBuffer, completionReason);

                // The caller gets a zero-length message whose MQMD format is MQFMT_STRING, and no
                // data.
                param.dataLength.x = 0;
                if (param.getMsgOpts.getVersion() >= CMQC.MQGMO_VERSION_3)
                {
                    param.getMsgOpts.setReturnedLength(0);
                }

                param.msgDesc.setFormat(CMQC.MQFMT_STRING);
            }
            catch (global::com.ibm.mq.ese.service.EseMQException err)
            {
                java.util.HashMap dataFfst = new java.util.HashMap();
                global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, methodName, "MP004005", dataFfst, null);
                java.util.HashMap props = new java.util.HashMap();
                props.put("AMS_INSERT_MQ_REASON_CODE", new java.lang.Integer(err.getReason()).toString());
                global::com.ibm.mq.ese.nls.AmsErrorMessages.log(CLASS, methodName, global::com.ibm.mq.ese.nls.AmsErrorMessages.rh, props);
                global::com.ibm.mq.ese.nls.AmsErrorMessages.logException(CLASS, methodName, err);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "handleGetError(MQGetParameters, MQGetContext, int, MsgStatus)", err);
                }

                /* A connection failure is kept on the thread-local state */
                if (err.getCause() is global::com.ibm.mq.jmqi.JmqiException)
                {
                    global::com.ibm.mq.jmqi.JmqiException jmqiException = (global::com.ibm.mq.jmqi.JmqiException)err.getCause();
                    global::com.ibm.mq.jmqi.system.JmqiTls tls = getTls();
                    tls.lastException = jmqiException;
                }
            }
            catch (global::System.Exception exception)
            {
                java.util.HashMap dataFfst = new java.util.HashMap();
                global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, methodName, "MP004006", dataFfst, null);
                java.util.HashMap props = new java.util.HashMap();
                props.put("AMS_INSERT_MQ_REASON_CODE", new java.lang.Integer(CMQC.MQRC_UNEXPECTED_ERROR).toString());
                global::com.ibm.mq.ese.nls.AmsErrorMessages.log(CLASS, methodName, global::com.ibm.mq.ese.nls.AmsErrorMessages.rh, props);
                global::com.ibm.mq.ese.nls.AmsErrorMessages.logException(CLASS, methodName, exception);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "handleGetError(MQGetParameters, MQGetContext, int, MsgStatus)", exception);
                }
            }
            finally
            {
                // Runs on every path out of the try, so no code set inside it reaches the caller.
                param.cc.x = oldCc;
                param.rc.x = oldRc;
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "handleGetError(MQGetParameters, MQGetContext, int, MsgStatus)");
            }
        }

        /// <summary>
        /// A null sender DN is rejected; an empty or missing signer list accepts any sender;
        /// otherwise the sender must equal at least one listed DN when both are compared as
        /// X500NameWrapper values. Example: a list of two DNs where the second matches returns true
        /// on the second pass of the loop.
        /// </summary>
        private bool isValidSigner(com.ibm.mq.ese.core.SecurityPolicy policy, string senderDN) /* throws AMBIException */
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "isValidSigner(SecurityPolicy, String)");
            }

            bool ret = false;
            if (senderDN != null)
            {
                com.ibm.mq.ese.core.X500NameWrapper xsenderDN = new com.ibm.mq.ese.core.X500NameWrapper(senderDN);
                java.util.List signerDNs = policy.getSignerDNs();
                if (signerDNs == null || signerDNs.size() == 0)
                {
                    return true;
                }

                java.util.Iterator signerIt = signerDNs.iterator();
                while (signerIt.hasNext())
                {
                    string signerDN = (string)signerIt.next();
                    com.ibm.mq.ese.core.X500NameWrapper xsignerDN = new com.ibm.mq.ese.core.X500NameWrapper(signerDN);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "isValidSigner(SecurityPolicy, String)", "Comparing: ", new object[] { xsignerDN, xsenderDN });
                    }

                    if (xsignerDN.isEqual(xsenderDN))
                    {
                        ret = true;
                        break;
                    }
                }
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "isValidSigner(SecurityPolicy, String)", new object[] { java.lang.Boolean.valueOf(ret) });
            }

            return ret;
        }

        /// <summary>
        /// Returns the bytes that follow the 104-byte header, up to the end of the payload.
        /// Example: payload position 36 and payload length 1104 give an offset of 140 and 1000
        /// bytes copied, so the array must be at least 1140 bytes long; a shorter array or a
        /// payload shorter than 104 throws with message ra.
        /// </summary>
        private byte[] getDataToUnprotect(MessageBufferProcessor mbufProcr) /* throws IncorrectHeaderException */
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getDataToUnprotect(MessageBufferProcessor)");
            }

            byte[] data = mbufProcr.getEntireBuffer().array();
            int length = mbufProcr.getPayloadLength();
            int payloadPos = mbufProcr.getPayloadPos();
            int dataOffset = payloadPos + 104;
            if (dataOffset > data.Length || length - 104 < 0)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    java.lang.StringBuffer logMsg = new java.lang.StringBuffer("dataOffset:");
                    logMsg.append(dataOffset).append("; msg.length:").append(data.Length);
                    logMsg.append("; length:").append(length);
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getDataToUnprotect(MessageBufferProcessor)", logMsg.toString(), "");
                }

                throw new com.ibm.mq.ese.core.IncorrectHeaderException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ra);
            }

            byte[] msgData = new byte[length - 104];
            if (dataOffset + msgData.Length > data.Length)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    java.lang.StringBuffer logMsg = new java.lang.StringBuffer("dataOffset:");
                    logMsg.append(dataOffset).append("; msg.length:").append(data.Length);
                    logMsg.append("; msgData.length").append(msgData.Length);
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getDataToUnprotect(MessageBufferProcessor)", logMsg.toString(), "");
                }

                throw new com.ibm.mq.ese.core.IncorrectHeaderException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ra);
            }

            global::java.lang.System.arraycopy(data, dataOffset, msgData, 0, msgData.Length);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiGetInterceptorImpl", "getDataToUnprotect(MessageBufferProcessor)");
            }

            return msgData;
        }

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// Traced by the static constructor when tracing is on.
        /// </summary>
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/JmqiGetInterceptorImpl.java";

        /// <summary>
        /// Bundles the arguments of one hook call. cc, rc, dataLength, msgDesc, getMsgOpts and
        /// buffer are the caller's own objects, so every write through them is what the caller
        /// sees. ccOrig and rcOrig hold cc.x and rc.x as they were at construction, which means cc
        /// and rc must be non-null when this is built.
        /// </summary>
        public sealed class MQGetParameters : java.lang.Object
        {
            /// <summary>
            /// Buffer that process parses: it starts as the caller's buffer and is replaced by the
            /// larger buffer from getInLoop after a re-read.
            /// </summary>
            public java.nio.ByteBuffer newBuffer;

            public com.ibm.mq.jmqi.handles.Hconn hconn;

            public com.ibm.mq.jmqi.handles.Hobj hobj;

            public com.ibm.mq.jmqi.MQMD msgDesc;

            public com.ibm.mq.jmqi.MQGMO getMsgOpts;

            /// <summary>
            /// Raw limit from the caller; code reads it through getMaxMsgLength, which also caps it
            /// by the buffer's capacity.
            /// </summary>
            public int maxMsgLength;

            public com.ibm.mq.jmqi.handles.Pint dataLength;

            public java.nio.ByteBuffer buffer;

            public com.ibm.mq.jmqi.handles.Pint cc;

            public com.ibm.mq.jmqi.handles.Pint rc;

            public int ccOrig;

            public int rcOrig;

            public MQGetParameters(global::com.ibm.mq.jmqi.handles.Hconn hconn, global::com.ibm.mq.jmqi.handles.Hobj hobj, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQGMO gmo, int maxMsgLength, java.nio.ByteBuffer buffer, global::com.ibm.mq.jmqi.handles.Pint dataLength, global::com.ibm.mq.jmqi.handles.Pint cc, global::com.ibm.mq.jmqi.handles.Pint rc)
            {
                this.hconn = hconn;
                this.hobj = hobj;
                this.msgDesc = mqmd;
                this.getMsgOpts = gmo;
                this.maxMsgLength = maxMsgLength;
                this.buffer = buffer;
                this.dataLength = dataLength;
                this.cc = cc;
                this.rc = rc;
                this.ccOrig = cc.x;
                this.rcOrig = rc.x;
                this.newBuffer = buffer;
            }

            /// <summary>
            /// The smaller of the caller's limit and the buffer's capacity. Example: a limit of
            /// 4096 with a capacity of 1024 gives 1024, while a limit of 512 gives 512.
            /// </summary>
            public int getMaxMsgLength()
            {
                return this.maxMsgLength >= buffer.capacity() ? buffer.capacity() : this.maxMsgLength;
            }

            /// <summary>
            /// Trace text; the buffers and the snapshot codes are not included.
            /// </summary>
            public override string toString()
            {
                global::java.lang.StringBuilder sb = new global::java.lang.StringBuilder();
                sb.append("hconn:").append(hconn);
                sb.append(", hobj:").append(hobj);
                sb.append(", mqmd:").append(msgDesc);
                sb.append(", mqgmo:").append(getMsgOpts);
                sb.append(", maxMsgLength:").append(this.maxMsgLength);
                sb.append(", dataLength:").append(dataLength);
                sb.append(", cc:").append(cc);
                sb.append(", rc:").append(rc);
                return sb.toString();
            }
        }

        /// <summary>
        /// Progress of one get: isComplete means the whole message was read, and isRemoved means it
        /// is off the queue. process uses isRemoved for its too-big check, and handleGetError uses
        /// it to decide whether removal is still needed before the message goes to the error queue.
        /// </summary>
        public sealed class MsgStatus : java.lang.Object
        {
            public bool isComplete;

            public bool isRemoved;

            public MsgStatus()
            {
                this.isComplete = false;
                this.isRemoved = false;
            }
        }
    }
#pragma warning restore 626
#pragma warning restore 109
}
