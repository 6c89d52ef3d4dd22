/*
 * Closes an XA resource manager for a local queue manager connection and returns an XA return code
 * instead of throwing for expected failures. The open string is encoded into a zero-terminated
 * byte buffer. The native close then runs either through the connection's worker thread or
 * directly on the caller's thread. JMQI, encoding and native-link failures are turned into XA
 * error codes by JmqiTools, and JMQI failures are also kept in the thread's JMQI TLS. With an RRS
 * adapter the direct call is bracketed by enterCall and leaveCall, with leaveCall in the finally
 * block.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using Integer = java.lang.Integer;
using UnsatisfiedLinkError = java.lang.UnsatisfiedLinkError;
using Native = com.ibm.mq.jmqi.local.@internal.@base.Native;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int xa_close(Hconn hconn, string xa_info, int rmid, int flags)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_close(Hconn,String,final int,final int)", new object[] { hconn, xa_info, Integer.valueOf(rmid), Integer.valueOf(flags) });
            }
            // rc is a holder so the worker runnable and the catch blocks can all set the result;
            // it starts at 0 and is what the method returns.
            Pint rc = env.newPint(0);
            LocalTls tls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
            JmqiTls jtls = sysenv.getJmqiTls(tls);
            // Stays null unless enterCall has succeeded, so the finally block only leaves calls
            // that were actually entered.
            LocalHconn actualHconn = null;

            try
            {
                byte[] bxa_info;

                // A null open string is passed to the native call as a null buffer rather than an
                // empty one.
                if (xa_info == null)
                    bxa_info = null;
                else
                {
                    bxa_info = new byte[257]; // max 256 chars + 0byte
                    // Encoding uses the native code page's charset, which can raise the
                    // UnsupportedEncodingException handled below.
                    byte[] xa_infoChars = java.lang.String.instancehelper_getBytes(xa_info, nativeCp.charsetId);
                    // A 300-byte encoding is cut to 256 bytes with the terminator at index 256,
                    // and a 10-byte one gets its terminator at index 10.
                    int length = java.lang.Math.min(256, xa_infoChars.Length);
                    Array.Copy(xa_infoChars, 0, bxa_info, 0, length);
                    bxa_info[length] = 0;
                }

                LocalHconn jhconn = getLocalHconn(hconn);

                // The worker thread is bypassed when the caller is the asynchronous consume thread
                // for this connection.
                if (useWorkerThread && !jtls.isAsyncConsumeThread(hconn))
                {
                    XaCloseRunnable.ClassInit();
                    // rc goes to the runnable so it can store the native result for the return
                    // below.
                    jhconn.syncExec(new XaCloseRunnable(this, env, jhconn, rc, bxa_info, rmid, flags, jtls));
                }
                else
                {
                    if (adapterIsRRS)
                    {
                        jhconn.enterCall();
                        actualHconn = jhconn;
                    }

                    // Native tracing is requested only when tracing is on and the Native class is
                    // traced.
                    int trace = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native") ? 1 : 0;
                    rc.x = Native.zstXAClose(trace != 0, bxa_info, rmid, flags);
                }
            }
            catch (JmqiException jmqiEx)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_close(Hconn,String,final int,final int)", jmqiEx, 1);
                }
                // Stash the exception in TLS
                jtls.lastException = jmqiEx;

                // isPrepared is passed along so the mapped XA code depends on the prepared state.
                rc.x = JmqiTools.getXAErrorCode(isPrepared, jmqiEx);
            }
            catch (UnsupportedEncodingException ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_close(Hconn,String,final int,final int)", ex, 2);
                }
                rc.x = JmqiTools.getXAErrorCode(isPrepared, ex);
            }
            catch (UnsatisfiedLinkError ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_close(Hconn,String,final int,final int)", ex, 3);
                }
                rc.x = JmqiTools.getXAErrorCode(isPrepared, ex);
            }
            catch (System.Exception ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_close(Hconn,String,final int,final int)", ex, 4);
                }
                // Unexpected exceptions go to castUnexpectedException instead of being mapped, so
                // rc keeps its value if that call returns.
                castUnexpectedException("xa_close(Hconn,String,final int,final int)", 1, ex);
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_close(Hconn,String,final int,final int)");
                }
                if (actualHconn != null)
                {
                    try
                    {
                        actualHconn.leaveCall();
                    }
                    catch (JmqiException ex)
                    {
                        JmqiException localEx = ex;

                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_close(Hconn,String,final int,final int)", localEx, 5);
                        }
                        // Stash the exception in TLS
                        jtls.lastException = localEx;

                        // A leaveCall failure overwrites rc even when the native close itself
                        // succeeded.
                        rc.x = JmqiTools.getXAErrorCode(isPrepared, localEx);
                    }
                }
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_close(Hconn,String,final int,final int)", Integer.valueOf(rc.x));
            }
            return rc.x;
        }
    }
}
