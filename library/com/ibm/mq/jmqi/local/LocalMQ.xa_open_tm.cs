/*
 * Opens an XA resource manager for a transaction manager through a native call and returns the
 * resulting XA code as an int. The xa_info string is encoded in the native code page into a
 * NUL-terminated byte buffer. The call then runs either on the connection's worker thread, through
 * a runnable, or directly on the calling thread. JMQI exceptions are stored in the thread's
 * lastException and mapped to an XA error code through JmqiTools, as are encoding and link
 * failures; any other exception goes to castUnexpectedException.
 */
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local {
    
    
    public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent {
        
        public override int xa_open_tm(com.ibm.mq.jmqi.handles.Hconn hconn, string xa_info, int rmid, int flags) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open_tm(Hconn,String,final int,final int)", new object[] { hconn, xa_info, java.lang.Integer.valueOf(rmid), java.lang.Integer.valueOf(flags) });
            }
            // rc is a mutable holder starting at 0, so the worker runnable, the direct native call
            // and each catch path can all set the value returned at the end.
            com.ibm.mq.jmqi.handles.Pint rc = env.newPint(0);
            LocalTls tls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
            com.ibm.mq.jmqi.system.JmqiTls jTls = sysenv.getJmqiTls(tls);
            LocalHconn hconnInCall = null;
            try {
                byte[] xaInfoBytes;
                if (xa_info == null) {
                    // A null xa_info is passed on to the native call as a null buffer, not an
                    // empty string.
                    xaInfoBytes = null;
                } else {
                    // The buffer holds at most 256 encoded bytes plus a terminating zero. A
                    // 300-byte encoding copies bytes 0 to 255 and sets index 256 to 0. A 10-byte
                    // encoding copies bytes 0 to 9 and sets index 10 to 0.
                    xaInfoBytes = new byte[257];
                    byte[] infoBytes = java.lang.String.instancehelper_getBytes(xa_info, nativeCp.charsetId);
                    int length = java.lang.Math.min(256, infoBytes.Length);
                    System.Array.Copy(infoBytes, 0, xaInfoBytes, 0, length);
                    xaInfoBytes[length] = 0;
                }
                LocalHconn localHconn = getLocalHconn(hconn);
                // The worker thread is skipped when this thread is the async consume thread for
                // the connection, and the call then runs inline.
                if (useWorkerThread && !jTls.isAsyncConsumeThread(hconn)) {
                    // Statics are initialized before the runnable is constructed.
                    XaOpenTmRunnable.InitializeStatics();
                    localHconn.syncExec(new XaOpenTmRunnable(this, env, localHconn, rc, xaInfoBytes, rmid, flags, jTls));
                } else {
                    // Under RRS the connection is entered first, and hconnInCall is set only after
                    // enterCall returns, so finally calls leaveCall only for a call that was
                    // actually entered.
                    if (adapterIsRRS) {
                        localHconn.enterCall();
                        hconnInCall = localHconn;
                    }
                    // Native tracing needs both global trace and trace of the Native subclass
                    // name.
                    bool traceNative = com.ibm.msg.client.commonservices.trace.Trace.isOn && com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
                    rc.x = com.ibm.mq.jmqi.local.@internal.@base.Native.zstXAOpen_tm(traceNative, xaInfoBytes, rmid, flags);
                }
            } catch (JmqiException e) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open_tm(Hconn,String,final int,final int)", e, 1);
                }
                jTls.lastException = e;
                // The JMQI exception maps to an XA code that also depends on isPrepared.
                rc.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(isPrepared, e);
            } catch (java.io.UnsupportedEncodingException e) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open_tm(Hconn,String,final int,final int)", e, 2);
                }
                rc.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(isPrepared, e);
            } catch (java.lang.UnsatisfiedLinkError e) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open_tm(Hconn,String,final int,final int)", e, 3);
                }
                rc.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(isPrepared, e);
            } catch (System.Exception e) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open_tm(Hconn,String,final int,final int)", e, 4);
                }
                // Unlike the cases above, this is not mapped to an XA code, and lastException is
                // not set.
                castUnexpectedException("xa_open_tm(Hconn,String,final int,final int)", 1, e);
            } finally {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open_tm(Hconn,String,final int,final int)");
                }
                if (hconnInCall != null) {
                    try {
                        // A leaveCall failure replaces rc with an error code, even when the open
                        // itself succeeded.
                        hconnInCall.leaveCall();
                    } catch (JmqiException e) {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open_tm(Hconn,String,final int,final int)", e, 5);
                        }
                        jTls.lastException = e;
                        rc.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(isPrepared, e);
                    }
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "xa_open_tm(Hconn,String,final int,final int)", java.lang.Integer.valueOf(rc.x));
            }
            return rc.x;
        }
        
    }
}
