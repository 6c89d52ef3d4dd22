/*
 * Rolls back an XA transaction branch on a local queue-manager connection and returns the XA
 * result code as an int. The xid is first serialized into a byte buffer, or left null. The native
 * rollback then either runs as an XaRollbackTask passed to the connection's syncExec, or is called
 * directly on the current thread. Both paths, and every error handler, write their outcome into
 * one shared Pint. JMQI failures and a missing native link become XA error codes, while other
 * exceptions go to castUnexpectedException. When the RRS adapter flag is set, the direct call is
 * bracketed by enterCall and leaveCall.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using javax.transaction.xa;
using com.ibm.@mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.local.@internal.@base;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;

#pragma warning disable CS1591, CS0108
    public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
    {

        [LineNumberTable(new byte[] { 208, 48, 170, 103, 223, 18, 134, 141, 119, 109, 162, 99, 99, 130, 103, 149, 201, 113, 255, 2, 116, 130, 104, 103, 131, 122, 255, 38, 90, 103, 176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 179, 248, 46, 103, 176, 166, 250, 73, 229, 57, 98, 103, 179, 104, 147, 233, 24, 98, 103, 179, 104, 250, 81, 103, 176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 179, 227, 46, 103, 176, 166, 250, 73, 229, 57, 98, 103, 179, 104, 147, 233, 32, 98, 103, 179, 250, 74, 103, 176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 179, 227, 46, 103, 176, 166, 250, 73, 229, 57, 98, 103, 179, 104, 147, 233, 39, 98, 103, 179, 181, 103, 176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 179, 227, 46, 103, 176, 166, 250, 73, 226, 57, 98, 103, 179, 104, 147, 162, 103, 187 })]
        public override int xa_rollback(Hconn hconn, Xid xid, int rmid, int flags)
        {
            
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_rollback(Hconn,Xid,final int,final int)", new object[4]
                {
                    hconn,
                    xid,
                    java.lang.Integer.valueOf(rmid),
                    java.lang.Integer.valueOf(flags)
                });
            }
            // Shared result slot, starting at 0. The task, the direct call and the catch and
            // finally handlers all write here, so a failing leaveCall can overwrite a result that
            // the native call already set.
            Pint p = env.newPint(0);
            // Thread-local state is fetched before the try block so the handlers can record
            // lastException on it.
            LocalTls localTls = (LocalTls) this.sysenv.getComponentTls(this.jmqiCompId);
            JmqiTls jmqiTls = this.sysenv.getJmqiTls(localTls);
            // This stays null unless enterCall runs, and the finally block uses it to decide
            // whether leaveCall is needed.
            LocalHconn localHconn3 = null;
            try
            {
                byte[] bytes;
                // A null xid is not rejected here; a null buffer is passed on to the rollback.
                if (xid == null)
                {
                    bytes = null;
                }
                else
                {
                    bytes = JmqiXid.allocateBuffer();
                    // The xid is written at offset 0, with the swap field controlling the byte
                    // order of the serialized form.
                    JmqiXid.writeToBuffer(env, xid, bytes, 0, swap);
                }

                LocalHconn localHconn1 = getLocalHconn(hconn);
                // The worker path is taken only when useWorkerThread is set and the current thread
                // is not the async-consume thread for this hconn. Otherwise the native call is
                // made inline.
                if (this.useWorkerThread && !jmqiTls.isAsyncConsumeThread(hconn))
                {
                    LocalHconn localHconn2 = localHconn1;
                    // The task's statics are initialized before it is constructed and handed to
                    // syncExec.
                    XaRollbackTask.InitializeStatics();
                    localHconn2.syncExec(new XaRollbackTask(this, env, localHconn1, p, bytes, rmid, flags, jmqiTls));
                }
                else
                {
                    if (this.adapterIsRRS)
                    {
                        localHconn1.enterCall();
                        // This is recorded only after enterCall returns without throwing, so
                        // leaveCall is never run for a call that was not entered.
                        localHconn3 = localHconn1;
                    }
                    // Native-side tracing is enabled only when tracing is on and the Native trace
                    // class is selected.
                    bool flag2 = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
                    p.x = Native.zstXARollback(flag2, bytes, rmid, flags);
                }
            }
            catch (JmqiException ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_rollback(Hconn,Xid,final int,final int)", ex, 1);
                }
                jmqiTls.lastException = ex;
                // The XA code is derived from the exception together with the isPrepared state.
                p.x = JmqiTools.getXAErrorCode(this.isPrepared, ex);
            }
            catch (Exception ex)
            {
                // An unlinked native library is turned into an XA code as well, but unlike a
                // JmqiException it is not stored in lastException.
                java.lang.UnsatisfiedLinkError unsatisfiedLinkError = ByteCodeHelper.MapException<java.lang.UnsatisfiedLinkError>(ex, ByteCodeHelper.MapFlags.None);
                if (unsatisfiedLinkError != null)
                {
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_rollback(Hconn,Xid,final int,final int)", unsatisfiedLinkError, 2);
                    }
                    p.x = JmqiTools.getXAErrorCode(this.isPrepared, unsatisfiedLinkError);
                }
                else
                {
                    Exception unexpected = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_rollback(Hconn,Xid,final int,final int)", unexpected, 3);
                    }
                    // Any other exception is passed to castUnexpectedException with the method
                    // signature and probe id 1.
                    castUnexpectedException("xa_rollback(Hconn,Xid,final int,final int)", 1, unexpected);
                }
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_rollback(Hconn,Xid,final int,final int)");
                }
                if (localHconn3 != null)
                {
                    try
                    {
                        // This balances the enterCall made on the RRS direct path, and it runs
                        // even if the native call threw.
                        localHconn3.leaveCall();
                    }
                    catch (JmqiException jmqiException)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_rollback(Hconn,Xid,final int,final int)", jmqiException, 4);
                        }
                        jmqiTls.lastException = jmqiException;
                        p.x = JmqiTools.getXAErrorCode(this.isPrepared, jmqiException);
                    }
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_rollback(Hconn,Xid,final int,final int)", java.lang.Integer.valueOf(p.x));
            }
            // The result is whatever was last written to p.x, which stays 0 if nothing set it.
            return p.x;
        }

    }
#pragma warning restore CS1591, CS0108
}
