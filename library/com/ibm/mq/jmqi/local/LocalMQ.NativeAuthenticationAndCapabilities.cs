/*
 * Implements the local-binding queue manager calls for native user authentication and for
 * capability and command-level checks. authenticate_native encodes the user id and password as
 * zero-terminated byte arrays in the native code page. On z-series it also fills a per-thread RXPB
 * buffer. It then either queues the call to the connection's worker thread or calls the native
 * routine directly, wrapping it in enterCall/leaveCall when the adapter is RRS. Failures are
 * reported through pCompCode and pReason and recorded as the thread's last exception rather than
 * thrown. Each method reads per-thread state keyed by jmqiCompId, and checkCmdLevel rejects a
 * connection whose command level is above the adapter's.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.local.@internal.adapters;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.cssystem;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;

namespace com.ibm.mq.jmqi.local {
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent {
        /// <summary>
        /// Authenticates a user on an existing local connection. It returns no value; the outcome
        /// arrives in pCompCode and pReason, written either by the native call or by the catch and
        /// finally blocks below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void authenticate_native(Hconn hconn, string userId, string password, Pint pCompCode, Pint pReason) {
            if(Trace.isOn) {
                // A non-null password is traced only as asterisks; a null password is traced as
                // null.
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "authenticate_native(Hconn,String,String,final Pint,final Pint)", new object[]{hconn, userId, (password != null) ? "********" : password, pCompCode, pReason});
            }
            // LocalTls belongs to the calling thread, so its rxpbBuf is reused by later calls on
            // that thread and is not shared between threads.
            LocalTls tls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
            JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
            LocalHconn enteredHconn = null;
            try {
                LocalHconn localHconn = getLocalHconn(hconn);
                byte[] qMNameBytes = localHconn.getQMNameBytes();
                byte[] rxpbBytes;
                // The RXPB block is built and passed only on the PLATFORM_ZSERIES platform; on every other
                // platform the native call receives null for it.
                if(CSSystem.currentPlatform() != CSSystem.Platform.PLATFORM_ZSERIES) {
                    rxpbBytes = null;
                } else {
                    RXPB updatedRxpb = localHconn.getUpdatedRxpb();
                    int requiredBufferSize = updatedRxpb.getRequiredBufferSize(ptrSize, nativeCp);
                    // The buffer only grows. For example, if 200 bytes are required and the
                    // existing buffer holds 128, a 200-byte array replaces it. An existing
                    // 256-byte buffer is kept as it is, and bytes past 200 keep their old
                    // contents.
                    if(tls.rxpbBuf == null || tls.rxpbBuf.Length < requiredBufferSize) {
                        tls.rxpbBuf = new byte[requiredBufferSize];
                    }
                    rxpbBytes = tls.rxpbBuf;
                    updatedRxpb.writeToBuffer(rxpbBytes, 0, ptrSize, swap, nativeCp, jmqiTls);
                }
                byte[] userIdBytes;
                if(userId == null) {
                    userIdBytes = null;
                } else {
                    // The byte count depends on the native charset. The extra slot holds a zero
                    // terminator, so a 3-byte encoding of "app" becomes a 4-byte array ending in
                    // 0.
                    byte[] bytes = java.lang.String.instancehelper_getBytes(userId, nativeCp.charsetId);
                    userIdBytes = new byte[bytes.Length + 1];
                    Array.Copy(bytes, 0, userIdBytes, 0, bytes.Length);
                    userIdBytes[bytes.Length] = 0;
                }
                byte[] passwordBytes;
                if(password == null) {
                    passwordBytes = null;
                } else {
                    // The password is encoded the same way as the user id. A null password is
                    // passed to the native layer as null, not as an empty terminated string.
                    byte[] bytes2 = java.lang.String.instancehelper_getBytes(password, nativeCp.charsetId);
                    passwordBytes = new byte[bytes2.Length + 1];
                    Array.Copy(bytes2, 0, passwordBytes, 0, bytes2.Length);
                    passwordBytes[bytes2.Length] = 0;
                }
                // The call goes through the connection's worker thread only when one is in use and
                // the current thread is not an async consume thread for this hconn. Otherwise it
                // runs on the calling thread.
                if(useWorkerThread && !jmqiTls.isAsyncConsumeThread(hconn)) {
                    AuthenticateTask.EnsureLoaded();
                    localHconn.syncExec(new AuthenticateTask(this, env, localHconn, qMNameBytes, rxpbBytes, userIdBytes, passwordBytes, pCompCode, pReason, jmqiTls));
                } else {
                    // enteredHconn is set only after enterCall returns. If enterCall throws, the
                    // finally block does not call leaveCall.
                    if(adapterIsRRS) {
                        localHconn.enterCall();
                        enteredHconn = localHconn;
                    }
                    // Native tracing is switched on only when tracing is enabled and the Native
                    // class is traced.
                    com.ibm.mq.jmqi.local.@internal.@base.Native.authenticate(Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"), localHconn.getValue(), qMNameBytes, rxpbBytes, userIdBytes, passwordBytes, pCompCode, pReason);
                }
            } catch(JmqiException ex6) {
                // A JmqiException is not rethrown. Its completion code and reason replace the
                // output values, and the exception is kept as the thread's last exception.
                JmqiException ex7 = ByteCodeHelper.MapException<JmqiException>(ex6, ByteCodeHelper.MapFlags.NoRemapping);
                if(Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "authenticate_native(Hconn,String,String,final Pint,final Pint)", ex7, 1);
                }
                jmqiTls.lastException = ex7;
                pCompCode.x = ex7.getCompCode();
                pReason.x = ex7.getReason();
            } catch(Exception ex8) {
                Exception ex = ByteCodeHelper.MapException<Exception>(ex8, ByteCodeHelper.MapFlags.None);
                if(Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "authenticate_native(Hconn,String,String,final Pint,final Pint)", ex, 2);
                }
                // Any other exception is passed to castUnexpectedException with probe 1. Whatever
                // that method does decides how the caller sees it.
                castUnexpectedException("authenticate_native(Hconn,String,String,final Pint,final Pint)", 1, ex);
            } finally {
                if(Trace.isOn) {
                    Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "authenticate_native(Hconn,String,String,final Pint,final Pint)");
                }
                // If leaveCall fails, its completion code and reason overwrite the values left by
                // the native call, even when the authentication itself succeeded.
                if(enteredHconn != null) {
                    try {
                        enteredHconn.leaveCall();
                    } catch(JmqiException ex11) {
                        JmqiException ex13 = ByteCodeHelper.MapException<JmqiException>(ex11, ByteCodeHelper.MapFlags.NoRemapping);
                        if(Trace.isOn) {
                            Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "authenticate_native(Hconn,String,String,final Pint,final Pint)", ex13, 3);
                        }
                        jmqiTls.lastException = ex13;
                        pCompCode.x = ex13.getCompCode();
                        pReason.x = ex13.getReason();
                    }
                }
            }
            if(Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "authenticate_native(Hconn,String,String,final Pint,final Pint)");
            }
        }

        /// <summary>
        /// Reports shared-handle support as the adapter's answer, overridden to false by an option
        /// bit.
        /// </summary>
        [Throws(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isSharedHandlesSupported() {
            if(Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "isSharedHandlesSupported()");
            }
            Adapter adapter = getAdapter();
            int supported = adapter.isSharedHandlesSupported() ? 1 : 0;
            // Bit value 2 of mqiOptions forces false whatever the adapter says. For example,
            // mqiOptions 3 gives false, and mqiOptions 1 leaves the adapter's answer in place.
            if((mqiOptions & 2) != 0) {
                supported = 0;
            }
            if(Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "isSharedHandlesSupported()", java.lang.Boolean.valueOf(supported != 0));
            }
            return supported != 0;
        }

        /// <summary>
        /// Returns the id this class uses to look up its per-thread LocalTls through
        /// sysenv.getComponentTls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int getTlsComponentId() {
            if(Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.LocalMQ", "getTlsComponentId()", "getter", java.lang.Integer.valueOf(jmqiCompId));
            }
            return jmqiCompId;
        }

        /// <summary>
        /// Throws unless the adapter's command level is at least the connected queue manager's. The
        /// adapter level comes from getMetaData and the queue manager level from hconn.
        /// </summary>
        [Throws(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void checkCmdLevel(Hconn hconn) {
            if(Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "checkCmdLevel(Hconn)", new object[]{hconn});
            }
            LocalTls tls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
            JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
            JmqiMetaData jmqiMetaData = sysenv.newJmqiMetaData();
            Pint compCode = env.newPint();
            Pint reason = env.newPint();
            getMetaData(jmqiMetaData, compCode, reason);
            // A metadata failure writes an FFST record and rethrows the environment's last
            // exception. The command levels are not compared in that case.
            if(reason.x != com.ibm.mq.constants.MQConstants.MQRC_NONE) {
                JmqiException lastException = env.getLastException();
                HashMap hashMap = new HashMap();
                hashMap.put("exception", lastException);
                hashMap.put("pCompCode.x", java.lang.Integer.valueOf(compCode.x));
                hashMap.put("pReason.x", java.lang.Integer.valueOf(reason.x));
                hashMap.put("Exception summary", JmqiTools.getExSumm(lastException));
                hashMap.put("Description", "Unexpected Exception");
                Trace.ffst(this, "run()", "01", hashMap, null);
                if(Trace.isOn) {
                    Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "checkCmdLevel(Hconn)", lastException, 1);
                }
                throw lastException;
            }
            int cmdLevel = jmqiMetaData.getCmdLevel();
            int cmdLevel2 = hconn.getCmdLevel();
            // These texts are used both in trace and as exception inserts, in the form "library
            // CMDLEVEL(900)" and "QMNAME CMDLEVEL(910)". The queue manager name is trimmed of
            // padding first.
            string adapterLevelText = new java.lang.StringBuilder().append(getAdapter().getLibraryName()).append(" CMDLEVEL(").append(cmdLevel).append(")").toString();
            string qmgrLevelText = new java.lang.StringBuilder().append(java.lang.String.instancehelper_trim(hconn.getName())).append(" CMDLEVEL(").append(cmdLevel2).append(")").toString();
            if(Trace.isOn) {
                Trace.data(this, "checkCmdLevel(Hconn)", "Connected. Comparing command levels of adapter and queue manager", null);
                Trace.data(this, "checkCmdLevel(Hconn)", adapterLevelText, null);
                Trace.data(this, "checkCmdLevel(Hconn)", qmgrLevelText, null);
            }
            // Only a queue manager level above the adapter's fails. For example, adapter 900 with
            // queue manager 910 throws AMQ8562 with MQCC_FAILED and reason 2012, while equal
            // levels or a lower queue manager level pass.
            if(cmdLevel2 > cmdLevel) {
                string[] inserts = new string[]{null, null, adapterLevelText, qmgrLevelText};
                JmqiException lastException = new JmqiException(env, JmqiException.AMQ8562, inserts, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2012, null);
                // The exception is stored as the thread's last exception before it is thrown,
                // matching what the other calls record on failure.
                jmqiTls.lastException = lastException;
                if(Trace.isOn) {
                    Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "checkCmdLevel(Hconn)", lastException, 2);
                }
                throw lastException;
            }
            if(Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "checkCmdLevel(Hconn)");
            }
        }

        /// <summary>
        /// Delegates to the adapter. A JmqiException from the adapter is turned into the pCompCode
        /// and pReason outputs and stored as the last exception instead of propagating.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void honourRRS(Hconn hconn, Pint pCompCode, Pint pReason) {
            if(Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "honourRRS(Hconn,Pint,Pint)", new object[]{hconn, pCompCode, pReason});
            }
            LocalTls tls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
            JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
            try {
                Adapter adapter = getAdapter();
                adapter.honourRRS(hconn, pCompCode, pReason);
            } catch(JmqiException ex3) {
                JmqiException ex2 = ByteCodeHelper.MapException<JmqiException>(ex3, ByteCodeHelper.MapFlags.NoRemapping);
                if(Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "honourRRS(Hconn,Pint,Pint)", ex2);
                }
                jmqiTls.lastException = ex2;
                pCompCode.x = ex2.getCompCode();
                pReason.x = ex2.getReason();
            }
            if(Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "honourRRS(Hconn,Pint,Pint)");
            }
        }

        /// <summary>
        /// Answers from the calling thread's JmqiTls for the given hconn. The result therefore
        /// depends on which thread asks, and authenticate_native uses that same check to choose
        /// direct execution.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isAsyncConsumeThread(Hconn hconn) {
            if(Trace.isOn) {
                Trace.data(this, "isAsyncConsumeThread(Hconn)", "isAsyncConsumeThread >>", hconn);
            }
            LocalTls tls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
            JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
            int isAsync = jmqiTls.isAsyncConsumeThread(hconn) ? 1 : 0;
            return isAsync != 0;
        }
    }
}
