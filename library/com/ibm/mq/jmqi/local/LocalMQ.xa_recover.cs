/*
 * Asks the native layer for the in-doubt XA transaction branches of a resource manager and decodes
 * the raw buffer it fills into Xid objects in the caller's array. The native call runs in one of
 * two ways: as an XaRecoverTask through syncExec on the connection, or directly on the current
 * thread, bracketed by enterCall/leaveCall when the adapter is RRS. Both paths leave their result
 * in the shared rc holder, which the method returns. JmqiException and UnsatisfiedLinkError are
 * turned into XA error codes instead of being rethrown.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using Messaging.local.@internal.@base;
using com.ibm.mq.jmqi.local.@internal.@base;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
    {
        public override int xa_recover(Hconn hconn, javax.transaction.xa.Xid[] xids, int rmid, int flags)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_recover(Hconn,Xid [ ],final int,final int)", new object[] { hconn, xids, java.lang.Integer.valueOf(rmid), java.lang.Integer.valueOf(flags) });
            }
            // Starts at 0 and is handed to the task, so either path reports its result through
            // this one holder.
            Pint rc = env.newPint(0);
            LocalTls localTls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
            JmqiTls jmqiTls = sysenv.getJmqiTls(localTls);
            LocalHconn enteredHconn = null;
            try
            {
                byte[] buffer;
                if (xids == null)
                {
                    buffer = null;
                }
                else
                {
                    // A null array gives a null buffer and a count of 0, so the native call is
                    // asked for no entries and nothing is decoded afterwards.
                    buffer = JmqiXid.allocateBuffer(xids.Length);
                }
                LocalHconn localHconn = this.getLocalHconn(hconn);
                // Tells the native side how many entries fit, e.g. an array of 5 gives a count of
                // 5 and a buffer sized for 5.
                int count = (xids != null) ? xids.Length : 0;
                // The worker task is skipped when the current thread is the async-consume thread
                // for this connection, and the native call is made directly instead.
                if (this.useWorkerThread && (!jmqiTls.isAsyncConsumeThread(hconn)))
                {
                    // Static setup for the task class is done before the task is built and run.
                    XaRecoverTask.EnsureStaticInitRecover();
                    localHconn.syncExec(new XaRecoverTask(this, env, localHconn, rc, buffer, count, rmid, flags, jmqiTls));
                }
                else
                {
                    if (this.adapterIsRRS)
                    {
                        localHconn.enterCall();
                        // Recorded only after enterCall returns, so the finally block calls
                        // leaveCall only for a call that was actually entered.
                        enteredHconn = localHconn;
                    }
                    bool traceNative = (Trace.isOn) && (Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"));
                    rc.x = Native.zstXARecover(traceNative, buffer, count, rmid, flags);
                }
                if (buffer != null)
                {
                    int offset = 0;
                    // rc.x is taken as the number of entries to decode; readFromBuffer returns the
                    // bytes it used, so offset moves on: a first Xid of 40 bytes puts the second
                    // read at offset 40.
                    for (int index = 0; index < rc.x; index++)
                    {
                        JmqiXid xid = env.newJmqiXid();
                        int length = xid.readFromBuffer(buffer, offset, LocalMQ.swap);
                        xids[index] = xid;
                        offset += length;
                    }
                }
            }
            catch (JmqiException jmqiException)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_recover(Hconn,Xid [ ],final int,final int)", jmqiException, 1);
                }
                // Kept on the thread so the caller can still see the cause after only an XA code
                // comes back.
                jmqiTls.lastException = jmqiException;
                rc.x = JmqiTools.getXAErrorCode(this.isPrepared, jmqiException);
            }
            catch (Exception ex)
            {
                // Maps the .NET exception to the Java type to test whether the native library
                // could not be linked.
                java.lang.UnsatisfiedLinkError unsatisfiedLinkError = ByteCodeHelper.MapException<java.lang.UnsatisfiedLinkError>(ex, ByteCodeHelper.MapFlags.None);
                if (unsatisfiedLinkError != null)
                {
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_recover(Hconn,Xid [ ],final int,final int)", unsatisfiedLinkError, 2);
                    }
                    rc.x = JmqiTools.getXAErrorCode(this.isPrepared, unsatisfiedLinkError);
                }
                else
                {
                    Exception unexpected = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_recover(Hconn,Xid [ ],final int,final int)", unexpected, 3);
                    }
                    // Anything else is passed on to castUnexpectedException and never becomes an
                    // XA code here.
                    this.castUnexpectedException("xa_recover(Hconn,Xid [ ],final int,final int)", 1, unexpected);
                }
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_recover(Hconn,Xid [ ],final int,final int)");
                }
                if (enteredHconn != null)
                {
                    try
                    {
                        enteredHconn.leaveCall();
                    }
                    catch (JmqiException leaveException)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_recover(Hconn,Xid [ ],final int,final int)", leaveException, 4);
                        }
                        jmqiTls.lastException = leaveException;
                        // A failure in leaveCall replaces any earlier result with an XA error
                        // code.
                        rc.x = JmqiTools.getXAErrorCode(this.isPrepared, leaveException);
                    }
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_recover(Hconn,Xid [ ],final int,final int)", java.lang.Integer.valueOf(rc.x));
            }
            return rc.x;
        }
    }
}
