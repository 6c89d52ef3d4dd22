/*
 * Adapts a native asynchronous-consume callback into a call on the application's MQConsumer. The
 * owner builds the proxy with a connection and object handle, then sets options, the MQCBD and
 * optionally a class loader. Later, jmqiConsumerMethod receives raw byte arrays and decodes the
 * context into a fresh MQCBC. It decodes the descriptor and get-options into objects cached on the
 * component TLS, decides from the call type and option bits whether to deliver, and invokes the
 * MQCBD's callback function. Any exception, including a missing context buffer, ends in a
 * first-failure record instead of propagating to the caller.
 */
using System;
using java.nio;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local.@internal
{
    /// <summary>
    /// Instances of this object represent the proxy invoked by the callback mechanism.  Its primary
    /// purpose is to be the object passed as the consumer object.
    /// </summary>
    public class LocalProxyConsumer : JmqiObject
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/LocalProxyConsumer.java";
        /// <summary>
        /// Bit flags read only by jmqiConsumerMethod: bit 4 gates delivery of call type 2 and bit
        /// 512 gates call type 4. No other bits are read here.
        /// </summary>
        private int options;

        /// <summary>
        /// Supplies the callback function and callback area. jmqiConsumerMethod uses it without a
        /// null check, so if it is never set the first callback fails inside the try and only
        /// produces a first-failure record.
        /// </summary>
        private MQCBD mqcbd;

        private LocalHconn localHconn;

        private LocalHobj localHobj;

        /// <summary>
        /// When non-null, this is installed as the thread context class loader before the consumer
        /// is called. It is not restored afterwards.
        /// </summary>
        private java.lang.ClassLoader threadClassloader = null;

        /// <summary>
        /// The body is empty, so calling it only ensures the type is initialised, which runs the
        /// static constructor.
        /// </summary>
        public static void InitProxyConsumerMarker()
        {
        }

        public virtual void setOptions(int options)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "setOptions(int)", "setter", java.lang.Integer.valueOf(options));
            }
            this.options = options;
        }
        public virtual void setMQCBD(MQCBD mqcbd)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "setMQCBD(MQCBD)", "setter", mqcbd);
            }
            this.mqcbd = mqcbd;
        }
        public virtual void setThreadClassloader(java.lang.ClassLoader threadClassloader)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "setThreadClassloader(ClassLoader)", "setter", threadClassloader);
            }
            this.threadClassloader = threadClassloader;
        }
        /// <summary>
        /// Only the handles are stored here. Options start at 0, so until setOptions is called,
        /// call types 2 and 4 are not delivered.
        /// </summary>
        public LocalProxyConsumer(JmqiEnvironment env, LocalHconn localHconn, LocalHobj localHobj)
            : base(env)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "<init>(JmqiEnvironment,LocalHconn,LocalHobj)", new object[] { env, localHconn, localHobj });
            }
            this.localHconn = localHconn;
            this.localHobj = localHobj;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "<init>(JmqiEnvironment,LocalHconn,LocalHobj)");
            }
        }
        /// <summary>
        /// Only pContext is required. A null mqmd_buf, mqgmo_buf or pBuffer is passed to the
        /// consumer as a null descriptor, get-options or buffer.
        /// </summary>
        public virtual void jmqiConsumerMethod(byte[] mqmd_buf, byte[] mqgmo_buf, byte[] pBuffer, byte[] pContext)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "__________");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "JmqiProxyConsumer.jmqiConsumerMethod >>");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "mqmd_buf", mqmd_buf);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "mqgmo_buf", mqgmo_buf);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "pBuffer", pBuffer);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "pContext", pContext);
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "__________");
            }
            try
            {
                LocalMQ localMQ = (LocalMQ)(object)localHconn.getMq();
                int compId = localMQ.getJmqiCompId();
                // Pointer size and the byte-swap flag tell every readFromBuffer call how to lay
                // out and decode the native structures. num is 1 when swapping is needed.
                int ptrSize = LocalMQ.getPtrSize();
                int num = LocalMQ.getSwap() ? 1 : 0;
                com.ibm.mq.jmqi.system.JmqiCodepage nativeCharSet = env.getNativeCharSet();
                com.ibm.mq.jmqi.system.JmqiSystemEnvironment obj = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment)(object)env;
                com.ibm.mq.jmqi.local.LocalTls localTls = (com.ibm.mq.jmqi.local.LocalTls)(object)obj.getComponentTls(compId);
                com.ibm.mq.jmqi.system.JmqiTls jmqiTls = obj.getJmqiTls(localTls);
                // Marks the thread as running an async consume for this connection. It is cleared
                // again after the consumer returns.
                jmqiTls.setAsyncConsumeThread(localHconn);
                MQCBC mQCBC;
                if (pContext != null)
                {
                    mQCBC = env.newMQCBC();
                    // The MQCBC is created fresh for each call, unlike MQMD and MQGMO. After
                    // decoding, its handle, callback area and connection area are replaced with
                    // the values this proxy holds.
                    mQCBC.readFromBuffer(pContext, 0, ptrSize, num != 0, nativeCharSet, jmqiTls);
                    mQCBC.setHobj(localHobj);
                    mQCBC.setCallbackArea(mqcbd.getCallbackArea());
                    mQCBC.setConnectionArea(localHconn.getConnectionArea());
                }
                else
                {
                    // The outer handler catches this exception, so a missing context gives a
                    // first-failure record and no consumer call.
                    throw new java.lang.NullPointerException();
                }
                // num2 decides delivery. For example, with callType 2 and options 6, 6 & 4 = 4, so
                // it is delivered. With options 512, 512 & 4 = 0, so it is skipped.
                int num2 = 0;
                int callType = mQCBC.getCallType();
                if (callType == 2)
                {
                    if ((options & 4) != 0)
                    {
                        num2 = 1;
                    }
                }
                else if (callType == 4)
                {
                    if ((options & 512) != 0)
                    {
                        num2 = 1;
                    }
                }
                else
                {
                    // Every call type other than 2 and 4 is delivered unconditionally.
                    num2 = 1;
                }
                ByteBuffer byteBuffer = null;
                MQMD mQMD = null;
                MQGMO mQGMO = null;
                // For call type 5 nothing is decoded, so the consumer receives null for the
                // descriptor, get-options and buffer even when the arrays are supplied.
                if (callType != 5)
                {
                    if (pBuffer != null)
                    {
                        // The buffer is flipped after put, so the consumer reads it from position
                        // 0 up to pBuffer.Length. An empty array gives a zero-capacity buffer, not
                        // null.
                        byteBuffer = ByteBuffer.allocate(pBuffer.Length);
                        byteBuffer.put(pBuffer);
                        byteBuffer.flip();
                    }
                    else
                    {
                        byteBuffer = null;
                    }
                    if (mqmd_buf != null)
                    {
                        // The MQMD is cached on the LocalTls object and overwritten by each later
                        // callback that uses the same object. A consumer holding it past the call
                        // sees later contents.
                        if (localTls.mqmd == null)
                        {
                            localTls.mqmd = env.newMQMD();
                        }
                        mQMD = localTls.mqmd;
                        mQMD.readFromBuffer(mqmd_buf, 0, ptrSize, num != 0, nativeCharSet, jmqiTls);
                    }
                    else
                    {
                        mQMD = null;
                    }
                    if (mqgmo_buf != null)
                    {
                        // Same caching as the MQMD: one MQGMO per LocalTls object, reused and
                        // overwritten on each decode.
                        if (localTls.mqgmo == null)
                        {
                            localTls.mqgmo = env.newMQGMO();
                        }
                        mQGMO = localTls.mqgmo;
                        mQGMO.readFromBuffer(mqgmo_buf, 0, ptrSize, num != 0, nativeCharSet, jmqiTls);
                    }
                    else
                    {
                        mQGMO = null;
                    }
                }
                // This is set even when num2 is 0 and the consumer is not called.
                if (threadClassloader != null)
                {
                    com.ibm.mq.jmqi.@internal.JmqiTools.setThreadContextClassLoader(threadClassloader);
                }
                if (num2 != 0)
                {
                    // Exceptions from the application callback are discarded here. They never
                    // reach the outer first-failure handler and do not prevent the async-consume
                    // marker from being cleared.
                    try
                    {
                        MQConsumer callbackFunction = mqcbd.getCallbackFunction();
                        callbackFunction.consumer(localHconn, mQMD, mQGMO, byteBuffer, mQCBC);
                    }
                    catch (Exception)
                    {
                    }
                }
                // Reached only when no exception escaped the steps above.
                jmqiTls.setAsyncConsumeThread(null);
            }
            catch (Exception ex2)
            {
                Exception ex = ex2;
                try
                {
                    // Records the throwable's class name and message in a first-failure report. A
                    // failure while reporting is ignored, so the native caller never sees an
                    // exception.
                    java.util.HashMap hashMap = new java.util.HashMap();
                    ((java.util.Map)hashMap).put("Throwable class", java.lang.Object.instancehelper_getClass(ex).getName());
                    ((java.util.Map)hashMap).put("Throwable message", java.lang.Throwable.instancehelper_getMessage(ex));
                    ((java.util.Map)hashMap).put("Description", "unexpected throwable caught");
                    com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "1", hashMap, null);
                }
                catch (Exception)
                {
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "__________");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "JmqiProxyConsumer.jmqiConsumerMethod <<");
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "__________");
            }
        }

        /// <summary>
        /// Writes the source identifier to trace once, when the type is first initialised and
        /// tracing is on.
        /// </summary>
        static LocalProxyConsumer()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/LocalProxyConsumer.java");
            }
        }
    }
}
