using System;
using java.nio;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local
{
    public class LocalServer : LocalMQ
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalServer.java";
        private const string LIBRARYNAME = "mqjbnd";

        private const string ISERIES_LIBRARYNAME = "/QSYS.LIB/QMQM.LIB/MQJBND.SRVPGM";

        private const string ZOS_BOOTSTRAP_LIBRARYNAME = "mqjbnd";

        private const string ZOS_BATCH_LIBRARYNAME = "mqjbatch";

        private const string ZOS_BATCH_LIBRARYNAME_64 = "mqjbatch64";

        private const string ZOS_CICS_LIBRARYNAME = "mqjcics";

        private const string ZOS_CICS_LIBRARYNAME_64 = "mqjcics64";

        private const string ZOS_RRS_LIBRARYNAME = "mqjrrs";

        private const string ZOS_RRS_LIBRARYNAME_64 = "mqjrrs64";

        private const string ZOS_WMB_LIBRARYNAME = "mqjwmb";

        private const string ZOS_WMB_LIBRARYNAME_64 = "mqjwmb64";

        private const string ZOS_EXTERNAL_RRS_LIBRARYNAME = "mqjexrrs";

        private const string ZOS_EXTERNAL_RRS_LIBRARYNAME_64 = "mqjexrrs64";

        private const string ZOS_INTERNAL_RRS_LIBRARYNAME = "mqjinrrs";

        private const string ZOS_INTERNAL_RRS_LIBRARYNAME_64 = "mqjinrrs64";

        private const string WINDOWS_LIBRARYNAME_64 = "mqjbnd64";

        /// <summary>
        /// This method is empty. Calling it runs the static constructor if that has not already
        /// run.
        /// </summary>
        public static void InitServerMarker()
        {
        }

        /// <summary>
        /// This returns the same literal as LIBRARYNAME, the z/OS bootstrap name and the 32-bit
        /// Windows name. If one of them changes, all four must be kept in step.
        /// </summary>
        public override string getLibraryName()
        {
            return "mqjbnd";
        }

        public override string getISeriesLibraryName()
        {
            return ISERIES_LIBRARYNAME;
        }

        protected override internal string getZosBootstrapLibraryName()
        {
            return "mqjbnd";
        }

        public override string getZosBatchLibraryName()
        {
            return ZOS_BATCH_LIBRARYNAME;
        }

        public override string getZosBatchLibraryName64()
        {
            return ZOS_BATCH_LIBRARYNAME_64;
        }

        public override string getZosCicsLibraryName()
        {
            return ZOS_CICS_LIBRARYNAME;
        }

        public override string getZosCicsLibraryName64()
        {
            return ZOS_CICS_LIBRARYNAME_64;
        }

        public override string getZosWASLibraryName()
        {
            return ZOS_RRS_LIBRARYNAME;
        }

        public override string getZosWASLibraryName64()
        {
            return ZOS_RRS_LIBRARYNAME_64;
        }

        public override string getZosWMBLibraryName()
        {
            return ZOS_WMB_LIBRARYNAME;
        }

        public override string getZosWMBLibraryName64()
        {
            return ZOS_WMB_LIBRARYNAME_64;
        }

        public override string getZosExternalRRSLibraryName()
        {
            return ZOS_EXTERNAL_RRS_LIBRARYNAME;
        }

        public override string getZosExternalRRSLibraryName64()
        {
            return ZOS_EXTERNAL_RRS_LIBRARYNAME_64;
        }

        public override string getZosInternalRRSLibraryName()
        {
            return ZOS_INTERNAL_RRS_LIBRARYNAME;
        }

        public override string getZosInternalRRSLibraryName64()
        {
            return ZOS_INTERNAL_RRS_LIBRARYNAME_64;
        }

        public override string getWindowsLibraryName64()
        {
            return WINDOWS_LIBRARYNAME_64;
        }

        public override string getWindowsLibraryName()
        {
            return "mqjbnd";
        }
        public LocalServer(JmqiEnvironment env, int options)
            : base(env, options)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry((object)this, "com.ibm.mq.jmqi.local.LocalServer", "<init>(JmqiEnvironment,int)", new object[] { (object)env, (object)java.lang.Integer.valueOf(options) });
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit((object)this, "com.ibm.mq.jmqi.local.LocalServer", "<init>(JmqiEnvironment,int)");
            }
        }
        /// <summary>
        /// The component name is a fixed string, and the trace records the same value that is
        /// returned.
        /// </summary>
        public override string getJmqiComponentName()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "com.ibm.mq.jmqi.local.LocalServer", "getJmqiComponentName()", "getter", (object)"jmqi.local.server");
            }
            return "jmqi.local.server";
        }
        /// <summary>
        /// This component always reports MQI id 0.
        /// </summary>
        public override int getMqiId()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "com.ibm.mq.jmqi.local.LocalServer", "getMqiId()", "getter", (object)java.lang.Integer.valueOf(0));
            }
            return 0;
        }

        static LocalServer()
        {
            // Statics are initialised before the SCCS trace, so tracing observes a fully set-up
            // class.
            InitialiseStatics();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.LocalServer", "static", "SCCS id", (object)"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalServer.java");
            }
        }
    }

    public class LocalTls : com.ibm.mq.jmqi.system.JmqiComponentTls
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalTls.java";
        /// <summary>
        /// These buffers belong to a single thread's TLS instance. They are not shared, so no
        /// locking is needed as long as they are used only from the owning thread.
        /// </summary>
        internal byte[] rxpbBuf;

        internal byte[] descBuf;

        internal byte[] lpiOptBuf;

        internal byte[] optBuf;

        internal byte[] mqmdBuf;

        public MQMD mqmd = null;

        public MQGMO mqgmo = null;

        /// <summary>
        /// This flag is per thread. Once it is set, it stays set for that thread's TLS instance
        /// unless it is reset elsewhere.
        /// </summary>
        public bool alreadyCheckSize = false;

        /// <summary>
        /// This method is empty. Calling it runs the static constructor, and through it
        /// JmqiComponentTls.Placeholder, if that has not already run.
        /// </summary>
        public static void InitTlsMarker()
        {
        }

        public LocalTls()
        {
        }

        static LocalTls()
        {
            com.ibm.mq.jmqi.system.JmqiComponentTls.Placeholder();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.LocalTls", "static", "SCCS id", (object)"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalTls.java");
            }
        }
    }
}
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
        private int options;

        private MQCBD mqcbd;

        private LocalHconn localHconn;

        private LocalHobj localHobj;

        private java.lang.ClassLoader threadClassloader = null;

        /// <summary>
        /// This method is empty. Calling it only forces class initialisation.
        /// </summary>
        public static void InitProxyConsumerMarker()
        {
        }

        /// <summary>
        /// The options are read as a bit mask on each delivery, so changing them affects later
        /// calls only.
        /// </summary>
        public virtual void setOptions(int options)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "setOptions(int)", "setter", (object)java.lang.Integer.valueOf(options));
            }
            this.options = options;
        }
        /// <summary>
        /// The callback function and callback area are read from this MQCBD on every delivery. It
        /// must be set before the first delivery, or jmqiConsumerMethod fails and records an FFST.
        /// </summary>
        public virtual void setMQCBD(MQCBD mqcbd)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "setMQCBD(MQCBD)", "setter", (object)mqcbd);
            }
            this.mqcbd = mqcbd;
        }
        /// <summary>
        /// When null, the thread's context class loader is left unchanged during delivery.
        /// </summary>
        public virtual void setThreadClassloader(java.lang.ClassLoader threadClassloader)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "setThreadClassloader(ClassLoader)", "setter", (object)threadClassloader);
            }
            this.threadClassloader = threadClassloader;
        }
        /// <summary>
        /// The connection and handle objects are fixed for the life of this proxy. Only options,
        /// MQCBD and class loader can be changed later.
        /// </summary>
        public LocalProxyConsumer(JmqiEnvironment env, LocalHconn localHconn, LocalHobj localHobj)
            : base(env)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry((object)this, "com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "<init>(JmqiEnvironment,LocalHconn,LocalHobj)", new object[] { (object)env, (object)localHconn, (object)localHobj });
            }
            this.localHconn = localHconn;
            this.localHobj = localHobj;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit((object)this, "com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "<init>(JmqiEnvironment,LocalHconn,LocalHobj)");
            }
        }
        /// <summary>
        /// Entry point for an asynchronously delivered message or event. The arguments are native
        /// byte images of the MQMD, the MQGMO, the message data and the callback context. Each may
        /// be null, but a null context stops the delivery. This method never throws to its caller.
        /// </summary>
        public virtual void jmqiConsumerMethod(byte[] mqmd_buf, byte[] mqgmo_buf, byte[] pBuffer, byte[] pContext)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", (object)"__________");
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", (object)"JmqiProxyConsumer.jmqiConsumerMethod >>");
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "mqmd_buf", (object)mqmd_buf);
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "mqgmo_buf", (object)mqgmo_buf);
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "pBuffer", (object)pBuffer);
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "pContext", (object)pContext);
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", (object)"__________");
            }
            try
            {
                LocalMQ localMQ = (LocalMQ)(object)localHconn.getMq();
                int compId = localMQ.getJmqiCompId();
                int ptrSize = LocalMQ.getPtrSize();
                // The swap flag is kept as an int and turned back into a bool at each
                // readFromBuffer call.
                int num = LocalMQ.getSwap() ? 1 : 0;
                com.ibm.mq.jmqi.system.JmqiCodepage nativeCharSet = env.getNativeCharSet();
                com.ibm.mq.jmqi.system.JmqiSystemEnvironment obj = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment)(object)env;
                // The component TLS is per thread, so the MQMD and MQGMO cached on it below are
                // reused only by deliveries that arrive on this same thread.
                com.ibm.mq.jmqi.local.LocalTls localTls = (com.ibm.mq.jmqi.local.LocalTls)(object)obj.getComponentTls(compId);
                com.ibm.mq.jmqi.system.JmqiTls jmqiTls = obj.getJmqiTls(localTls);
                // This marks the current thread as the async consume thread for this connection
                // while the callback runs. It is cleared again only on the normal path further
                // down.
                jmqiTls.setAsyncConsumeThread(localHconn);
                MQCBC mQCBC;
                // A delivery without a context block cannot be decoded. The thrown
                // NullPointerException goes to the outer catch, which records an FFST, and the
                // consumer is not called.
                if (pContext != null)
                {
                    mQCBC = env.newMQCBC();
                    // The context is decoded with the platform pointer size, byte-swap flag and
                    // native code page. The handle object, callback area and connection area are
                    // then replaced with the local objects, because the native buffer holds only
                    // raw values.
                    mQCBC.readFromBuffer(pContext, 0, ptrSize, num != 0, nativeCharSet, jmqiTls);
                    mQCBC.setHobj(localHobj);
                    mQCBC.setCallbackArea(mqcbd.getCallbackArea());
                    mQCBC.setConnectionArea(localHconn.getConnectionArea());
                }
                else
                {
                    throw new java.lang.NullPointerException();
                }
                // This records whether the consumer is called. Call type 2 is delivered only when
                // options has bit 4 (0x4) set, and call type 4 only when bit 512 (0x200) is set.
                // Every other call type is always delivered.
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
                    num2 = 1;
                }
                ByteBuffer byteBuffer = null;
                MQMD mQMD = null;
                MQGMO mQGMO = null;
                // Call type 5 skips all buffer decoding, so the consumer receives null for the
                // descriptor, the get options and the message data.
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
                        // One MQMD per thread is allocated lazily and overwritten on every
                        // delivery on that thread. A consumer that keeps the reference after
                        // returning will see it change on the next message.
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
                        // The MQGMO follows the same per-thread reuse rule as the MQMD above.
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
                // The class loader is set before the callback and is not restored afterwards, so
                // it stays in effect on this thread.
                if (threadClassloader != null)
                {
                    com.ibm.mq.jmqi.@internal.JmqiTools.setThreadContextClassLoader(threadClassloader);
                }
                if (num2 != 0)
                {
                    // Any exception from the consumer is discarded here. It does not reach the
                    // FFST handler, and processing goes on to clear the async-consume marker.
                    try
                    {
                        MQConsumer callbackFunction = mqcbd.getCallbackFunction();
                        callbackFunction.consumer(localHconn, mQMD, mQGMO, byteBuffer, mQCBC);
                    }
                    catch (Exception)
                    {
                    }
                }
                jmqiTls.setAsyncConsumeThread(null);
            }
            catch (Exception ex2)
            {
                Exception ex = ex2;
                // Failures while recording the FFST are swallowed so that nothing propagates back
                // into the native callback caller.
                try
                {
                    java.util.HashMap hashMap = new java.util.HashMap();
                    ((java.util.Map)hashMap).put("Throwable class", java.lang.Object.instancehelper_getClass(ex).getName());
                    ((java.util.Map)hashMap).put("Throwable message", java.lang.Throwable.instancehelper_getMessage(ex));
                    ((java.util.Map)hashMap).put("Description", "unexpected throwable caught");
                    com.ibm.msg.client.commonservices.trace.Trace.ffst((object)this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", "1", (java.util.Map)hashMap, (java.lang.Class)null);
                }
                catch (Exception)
                {
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", (object)"__________");
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", (object)"JmqiProxyConsumer.jmqiConsumerMethod <<");
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "jmqiConsumerMethod(byte[],byte[],byte[],byte[])", (object)"__________");
            }
        }

        static LocalProxyConsumer()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.internal.LocalProxyConsumer", "static", "SCCS id", (object)"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/LocalProxyConsumer.java");
            }
        }
    }
    public class MqStructure : JmqiObject
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/MqStructure.java";
        private int index;

        private string name;

        private int version;

        private int size;

        public static void InitStructureMarker()
        {
        }

        /// <summary>
        /// All four values are set once here and have no setters, so a structure description does
        /// not change after it is created.
        /// </summary>
        public MqStructure(JmqiEnvironment env, int index, string name, int version, int size)
            : base(env)
        {
            this.index = index;
            this.name = name;
            this.version = version;
            this.size = size;
        }
        public virtual int getSize()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "com.ibm.mq.jmqi.local.internal.MqStructure", "getSize()", "getter", (object)java.lang.Integer.valueOf(size));
            }
            return size;
        }
        public virtual int getIndex()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "com.ibm.mq.jmqi.local.internal.MqStructure", "getIndex()", "getter", (object)java.lang.Integer.valueOf(index));
            }
            return index;
        }
        public virtual string getName()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "com.ibm.mq.jmqi.local.internal.MqStructure", "getName()", "getter", (object)name);
            }
            return name;
        }
        public virtual int getVersion()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data((object)this, "com.ibm.mq.jmqi.local.internal.MqStructure", "getVersion()", "getter", (object)java.lang.Integer.valueOf(version));
            }
            return version;
        }

        static MqStructure()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.internal.MqStructure", "static", "SCCS id", (object)"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/MqStructure.java");
            }
        }
    }

    public class MqStructureKey : JmqiObject
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/MqStructureKey.java";
        private int index;

        private int version;

        public static void InitStructureKeyMarker()
        {
        }

        /// <summary>
        /// The index and version are fixed at construction, so a key's hash never changes while it
        /// is stored in a map.
        /// </summary>
        public MqStructureKey(JmqiEnvironment env, int index, int version)
            : base(env)
        {
            this.index = index;
            this.version = version;
        }
        /// <summary>
        /// Worked value: index 2 with version 1 gives 31*2 + 37*1 = 99. Different keys can share a
        /// hash. For example, index 37 with version 0 and index 0 with version 31 both give 1147.
        /// This is allowed because equals compares both fields exactly.
        /// </summary>
        public override int hashCode()
        {
            int num = 0;
            num = num + 31 * index;
            return num + 37 * version;
        }
        /// <summary>
        /// Keys are equal only when index and version both match. The environment passed to the
        /// constructor plays no part in equality or hashing.
        /// </summary>
        public override bool equals(object obj)
        {
            int num = 0;
            if (obj != null && obj is MqStructureKey)
            {
                MqStructureKey mqStructureKey = (MqStructureKey)obj;
                if (mqStructureKey.index == index && mqStructureKey.version == version)
                {
                    num = 1;
                }
            }
            return num != 0;
        }

        static MqStructureKey()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.internal.MqStructureKey", "static", "SCCS id", (object)"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/MqStructureKey.java");
            }
        }
    }
}
