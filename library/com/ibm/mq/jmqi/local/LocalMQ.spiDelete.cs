/*
 * Deletes the objects picked by a selector on the queue manager behind a connection handle, by
 * turning the request into byte buffers and passing them to a native call. The handle is resolved
 * to a LocalHconn, which supplies the queue manager name. On PLATFORM_ZSERIES it also supplies an
 * RXPB, written into a per-thread buffer held in LocalTls. The call then runs either through the
 * connection's worker thread via a DeleteRunnable or directly on Native.spiDelete, with enterCall
 * and leaveCall around it when the adapter is RRS. Results come back in pCompCode and pReason, and
 * a caught JmqiException is also kept in the thread's JmqiTls.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.local.@internal.@base;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
    {
        /// <summary>
        /// A JmqiException or a missing native library does not leave this method as an exception;
        /// both become completion and reason codes, while any other exception is handed to
        /// castUnexpectedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        145, 175, 66, 103, 223, 18, 166,
        106, 112, 112, 113, 113, 118, 114,
        114, 176, 119, 109, 130, 105, 137,
        130, 108, 99, 133, 105, 115, 115,
        141, 104, 251, 69, 99, 99, 130,
        114, 105, 250, 69, 113, 255, 7,
        119, 130, 104, 103, 131, 122, 255,
        45, 92, 103, 176, 166, 250, 74,
        226, 56, 98, 103, 179, 104, 110,
        174, 248, 45, 103, 176, 166, 250,
        74, 229, 56, 98, 103, 179, 104,
        110, 142, 233, 21, 98, 103, 179,
        104, 110, 245, 82, 103, 176, 166,
        250, 74, 226, 56, 98, 103, 179,
        104, 110, 174, 227, 45, 103, 176,
        166, 250, 74, 229, 56, 98, 103,
        179, 104, 110, 142, 233, 30, 98,
        103, 179, 104, 243, 74, 103, 176,
        166, 250, 74, 226, 56, 98, 103,
        179, 104, 110, 174, 227, 45, 103,
        176, 166, 250, 74, 229, 56, 98,
        103, 179, 104, 110, 142, 233, 38,
        98, 103, 179, 181, 103, 176, 166,
        250, 74, 226, 56, 98, 103, 179,
        104, 110, 174, 227, 45, 103, 176,
        166, 250, 74, 226, 56, 98, 103,
        179, 104, 110, 142, 194, 106, 112,
        112, 113, 113, 118, 114, 114, 144,
        103, 176
        })]
        public override void spiDelete(Hconn hconn, LexObjectSelector objectSelector, bool force, Pint pCompCode, Pint pReason)
        {
            // This one copy of the flag feeds the trace output, the worker runnable and the direct
            // native call alike.
            bool forceRef = force;

            // The guard keeps the boxed argument array from being built at all when tracing is
            // off.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", new System.Object[] {hconn, objectSelector, java.lang.Boolean.valueOf(forceRef), pCompCode, pReason});
            }
            
            // Dumps each input between separator lines; the block after the finally dumps the same
            // values again, so the codes can be compared before and after the call.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "__________");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "spiDelete >>");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "Hconn", hconn);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "objectSelector", objectSelector);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "force", java.lang.Boolean.valueOf(forceRef));
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "CompCode", pCompCode);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "Reason", pReason);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "__________");
            }
            
            // The component's LocalTls is per-thread state; it carries the reusable RXPB buffer,
            // and the matching JmqiTls receives lastException on failure.
            LocalTls lt = (LocalTls) sysenv.getComponentTls(jmqiCompId);
            com.ibm.mq.jmqi.system.JmqiTls jt = sysenv.getJmqiTls(lt);
            // Stays null unless enterCall has returned, so the finally block calls leaveCall only
            // to pair a call that was really entered.
            LocalHconn cfHconn = null;
            
            try
            {
                // A JmqiException thrown from here down to the native call is caught by the first
                // handler and reported through the output codes.
                LocalHconn lh = getLocalHconn(hconn);
                byte[] qmName = lh.getQMNameBytes();
                byte[] rxpbBuf;

                // The RXPB is serialised only on the PLATFORM_ZSERIES platform. On every other platform null is
                // passed to the native call in its place.
                if (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() != com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.PLATFORM_ZSERIES)
                {
                    rxpbBuf = null;
                }
                else
                {
                    // The RXPB is sized with the same pointer size and code page that are later
                    // used to write it, so the buffer always fits what is written.
                    RXPB rxpb = lh.getUpdatedRxpb();
                    int rxpbBufSize = rxpb.getRequiredBufferSize(ptrSize, nativeCp);

                    // The buffer only ever grows: with 200 bytes held and 120 needed, the old
                    // array is reused; with 300 needed, a new 300-byte array replaces it. A reused
                    // buffer may be longer than the data written into it.
                    if (lt.rxpbBuf == null || lt.rxpbBuf.Length < rxpbBufSize)
                    {
                        lt.rxpbBuf = new byte[rxpbBufSize];
                    }
                    rxpbBuf = lt.rxpbBuf;
                    // Writes from offset 0, using the native pointer size, the byte-swap setting
                    // and the native code page.
                    rxpb.writeToBuffer(rxpbBuf, 0, ptrSize, swap, nativeCp, jt);
                }
                byte[] objectSelectorBuf;
                
                // A null selector is passed on to the native layer as a null buffer rather than as
                // an empty one.
                if (objectSelector == null)
                {
                    objectSelectorBuf = null;
                }
                else
                {
                    int objectSelectorBufSize = objectSelector.getRequiredBufferSize(ptrSize, nativeCp);

                    // Unlike the RXPB buffer, this one is allocated afresh on each call at exactly
                    // the required size.
                    objectSelectorBuf = new byte[objectSelectorBufSize];
                    objectSelector.writeToBuffer(objectSelectorBuf, 0, ptrSize, swap, nativeCp, jt);
                }

                // The worker thread is skipped when the current thread is the async consume thread
                // for this handle; in that case the native call runs here directly.
                if (useWorkerThread && !jt.isAsyncConsumeThread(hconn))
                {
                    LocalHconn lockObject = lh;
                    
                    // The runnable gets every argument the native call needs, including pCompCode
                    // and pReason, so the native results land in the same objects the caller
                    // reads.
                    lockObject.syncExec(new DeleteRunnable(this, env, lh, qmName, rxpbBuf, objectSelectorBuf, forceRef, pCompCode, pReason, jt));
                }
                else
                {
                    // Under RRS the connection is entered before the native call. cfHconn is set
                    // only after enterCall returns, so an enterCall that throws leaves nothing to
                    // release.
                    if (adapterIsRRS)
                    {
                        lh.enterCall();
                        cfHconn = lh;
                    }

                    // The first argument turns on native-side tracing only when tracing is on and
                    // the Native class is traced as well.
                    Native.spiDelete(com.ibm.msg.client.commonservices.trace.Trace.isOn && com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"), lh.getValue(), qmName, rxpbBuf, objectSelectorBuf, forceRef, pCompCode, pReason);
                }
            }
            catch (JmqiException je)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", je, 1);
                }
                // The exception is kept on the thread's JmqiTls so it can be read after the call,
                // and its codes become the method's result.
                jt.lastException = je;
                pCompCode.x = je.getCompCode();
                pReason.x = je.getReason();
            }
            catch (java.lang.UnsatisfiedLinkError u)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", u, 2);
                }
                // A missing or unloadable native library gives MQCC_FAILED with a fixed reason
                // code instead of an error leaving the method.
                pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
                pReason.x = 2298;
            }
            catch (System.Exception e)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", e, 3);
                }
                // Any other exception goes to the shared handler together with the method
                // signature and probe id 1.
                castUnexpectedException("spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", 1, e);
            }
            finally
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)");
                }

                // leaveCall sits in finally so that an entered RRS call is released even when the
                // native call throws. If leaveCall itself fails, its codes overwrite any that were
                // set earlier.
                if (cfHconn != null)
                {
                    try
                    {
                        cfHconn.leaveCall();
                    }
                    catch (JmqiException je)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", je, 4);
                        }
                        jt.lastException = je;
                        pCompCode.x = je.getCompCode();
                        pReason.x = je.getReason();
                    }
                }
            }
            
            // This dump shows the completion and reason codes as they stand after the call and the
            // cleanup.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "__________");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "spiDelete <<");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "Hconn", hconn);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "objectSelector", objectSelector);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "force", java.lang.Boolean.valueOf(forceRef));
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "CompCode", pCompCode);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "Reason", pReason);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "__________");
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)");
            }
        }
    }
}
