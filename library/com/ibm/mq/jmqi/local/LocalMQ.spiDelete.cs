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
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
        (byte)145, (byte)175, (byte)66, (byte)103, (byte)223, (byte)18, (byte)166, 
        (byte)106, (byte)112, (byte)112, (byte)113, (byte)113, (byte)118, (byte)114, 
        (byte)114, (byte)176, (byte)119, (byte)109, (byte)130, (byte)105, (byte)137, 
        (byte)130, (byte)108, (byte)99, (byte)133, (byte)105, (byte)115, (byte)115, 
        (byte)141, (byte)104, (byte)251, (byte)69, (byte)99, (byte)99, (byte)130, 
        (byte)114, (byte)105, (byte)250, (byte)69, (byte)113, (byte)255, (byte)7, 
        (byte)119, (byte)130, (byte)104, (byte)103, (byte)131, (byte)122, (byte)255, 
        (byte)45, (byte)92, (byte)103, (byte)176, (byte)166, (byte)250, (byte)74, 
        (byte)226, (byte)56, (byte)98, (byte)103, (byte)179, (byte)104, (byte)110, 
        (byte)174, (byte)248, (byte)45, (byte)103, (byte)176, (byte)166, (byte)250, 
        (byte)74, (byte)229, (byte)56, (byte)98, (byte)103, (byte)179, (byte)104, 
        (byte)110, (byte)142, (byte)233, (byte)21, (byte)98, (byte)103, (byte)179, 
        (byte)104, (byte)110, (byte)245, (byte)82, (byte)103, (byte)176, (byte)166, 
        (byte)250, (byte)74, (byte)226, (byte)56, (byte)98, (byte)103, (byte)179, 
        (byte)104, (byte)110, (byte)174, (byte)227, (byte)45, (byte)103, (byte)176, 
        (byte)166, (byte)250, (byte)74, (byte)229, (byte)56, (byte)98, (byte)103, 
        (byte)179, (byte)104, (byte)110, (byte)142, (byte)233, (byte)30, (byte)98, 
        (byte)103, (byte)179, (byte)104, (byte)243, (byte)74, (byte)103, (byte)176, 
        (byte)166, (byte)250, (byte)74, (byte)226, (byte)56, (byte)98, (byte)103, 
        (byte)179, (byte)104, (byte)110, (byte)174, (byte)227, (byte)45, (byte)103, 
        (byte)176, (byte)166, (byte)250, (byte)74, (byte)229, (byte)56, (byte)98, 
        (byte)103, (byte)179, (byte)104, (byte)110, (byte)142, (byte)233, (byte)38, 
        (byte)98, (byte)103, (byte)179, (byte)181, (byte)103, (byte)176, (byte)166, 
        (byte)250, (byte)74, (byte)226, (byte)56, (byte)98, (byte)103, (byte)179, 
        (byte)104, (byte)110, (byte)174, (byte)227, (byte)45, (byte)103, (byte)176, 
        (byte)166, (byte)250, (byte)74, (byte)226, (byte)56, (byte)98, (byte)103, 
        (byte)179, (byte)104, (byte)110, (byte)142, (byte)194, (byte)106, (byte)112, 
        (byte)112, (byte)113, (byte)113, (byte)118, (byte)114, (byte)114, (byte)144, 
        (byte)103, (byte)176
        })]
        public override void spiDelete(Hconn hconn, LexObjectSelector objectSelector, bool force, Pint pCompCode, Pint pReason)
        {
            // The local copy is what gets traced and passed to both the worker runnable and the
            // native call.
            bool forceRef = force;

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry((object) this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", new System.Object[] {hconn, objectSelector, java.lang.Boolean.valueOf(forceRef), pCompCode, pReason});
            }
            
            // The entry dump records the codes as they came in, before the call. The exit dump
            // below records them after, so the two can be compared.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", (object) "__________");
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", (object) "spiDelete >>");
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "Hconn", (object) hconn);
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "objectSelector", (object) objectSelector);
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "force", (object) java.lang.Boolean.valueOf(forceRef));
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "CompCode", (object) pCompCode);
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "Reason", (object) pReason);
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", (object) "__________");
            }
            
            // Per-thread state: lt holds the reusable RXPB buffer, and jt receives lastException
            // and is handed to the serialisers and the runnable.
            LocalTls lt = (LocalTls) sysenv.getComponentTls(jmqiCompId);
            com.ibm.mq.jmqi.system.JmqiTls jt = sysenv.getJmqiTls(lt);
            // Stays null unless enterCall succeeds. The finally block relies on that to decide
            // whether to call leaveCall.
            LocalHconn cfHconn = null;
            
            try
            {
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
                    RXPB rxpb = lh.getUpdatedRxpb();
                    int rxpbBufSize = rxpb.getRequiredBufferSize(ptrSize, nativeCp);

                    // The per-thread buffer is reused across calls and only grows, never shrinks.
                    // It may be longer than this RXPB needs, and bytes past rxpbBufSize can hold
                    // leftovers from an earlier call. The native side gets the whole array.
                    if (lt.rxpbBuf == null || lt.rxpbBuf.Length < rxpbBufSize)
                    {
                        lt.rxpbBuf = new byte[rxpbBufSize];
                    }
                    // Because this buffer belongs to the thread's LocalTls, it must not be kept or
                    // handed on once the call returns, or a later call on the same thread would
                    // overwrite it.
                    rxpbBuf = lt.rxpbBuf;
                    rxpb.writeToBuffer(rxpbBuf, 0, ptrSize, swap, nativeCp, jt);
                }
                byte[] objectSelectorBuf;
                
                // A null selector is passed on as a null buffer and is not rejected here.
                if (objectSelector == null)
                {
                    objectSelectorBuf = null;
                }
                else
                {
                    int objectSelectorBufSize = objectSelector.getRequiredBufferSize(ptrSize, nativeCp);

                    // Unlike the RXPB buffer, the selector buffer is allocated fresh on every
                    // call, so it is sized exactly to what getRequiredBufferSize returned.
                    objectSelectorBuf = new byte[objectSelectorBufSize];
                    objectSelector.writeToBuffer(objectSelectorBuf, 0, ptrSize, swap, nativeCp, jt);
                }

                // Runs the delete on the connection's worker via syncExec, except when the current
                // thread is the async-consume thread for this hconn; that thread runs the native
                // call directly instead.
                if (useWorkerThread && !jt.isAsyncConsumeThread(hconn))
                {
                    LocalHconn lockObject = lh;
                    
                    lockObject.syncExec(new DeleteRunnable(this, env, lh, qmName, rxpbBuf, objectSelectorBuf, forceRef, pCompCode, pReason, jt));
                }
                else
                {
                    // enterCall is paired with leaveCall in the finally block. cfHconn is set only
                    // after enterCall returns, so leaveCall runs only when the enter really
                    // happened, and never on the worker-thread path.
                    if (adapterIsRRS)
                    {
                        lh.enterCall();
                        cfHconn = lh;
                    }

                    // Native-level tracing is requested only when tracing is on and the Native
                    // class is traced too, so ordinary tracing does not turn on native trace
                    // output.
                    Native.spiDelete(com.ibm.msg.client.commonservices.trace.Trace.isOn && com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"), lh.getValue(), qmName, rxpbBuf, objectSelectorBuf, forceRef, pCompCode, pReason);
                }
            }
            catch (JmqiException je)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock((object) this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", (System.Exception) je, 1);
                }
                // The exception is kept in the thread's JmqiTls as well as being turned into
                // codes, so the caller can fetch the details after the method returns normally.
                jt.lastException = je;
                pCompCode.x = je.getCompCode();
                pReason.x = je.getReason();
            }
            catch (java.lang.UnsatisfiedLinkError u)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock((object) this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", (System.Exception) u, 2);
                }
                pCompCode.x = 2;
                pReason.x = 2298;
            }
            catch (System.Exception e)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock((object) this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", e, 3);
                }
                castUnexpectedException("spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", 1, e);
            }
            finally
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.finallyBlock((object) this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)");
                }

                // A failure in leaveCall overwrites any completion and reason codes the delete
                // itself produced, and replaces jt.lastException.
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
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock((object) this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", (System.Exception) je, 4);
                        }
                        jt.lastException = je;
                        pCompCode.x = je.getCompCode();
                        pReason.x = je.getReason();
                    }
                }
            }
            
            // This exit trace comes after the finally block, so the codes it shows already include
            // any change made by leaveCall.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", (object) "__________");
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", (object) "spiDelete <<");
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "Hconn", (object) hconn);
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "objectSelector", (object) objectSelector);
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "force", (object) java.lang.Boolean.valueOf(forceRef));
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "CompCode", (object) pCompCode);
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", "Reason", (object) pReason);
                com.ibm.msg.client.commonservices.trace.Trace.data((object) this, "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)", (object) "__________");
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit((object) this, "com.ibm.mq.jmqi.local.LocalMQ", "spiDelete(Hconn,LexObjectSelector,final boolean,final Pint,final Pint)");
            }
        }
    }
}
