/*
 * Prepares this LocalMQ for native calls. It records the byte order and the native character set
 * in static fields, loads the native library through a privileged action, and asks the native
 * layer through init_conversion for the pointer size, the command level and a table of native
 * structure versions and sizes. It then compares those sizes against the sizes the managed
 * structure classes compute for the same pointer size: addItem builds the managed side and
 * checkSize reports any mismatch through Trace.ffst. getMetaData and every size calculation read
 * the static ptrSize, swap and nativeCp, so initialise_inner has to run first, and getAdapter
 * creates one platform adapter and caches it in a static field.
 */
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    public abstract partial class LocalMQ : global::com.ibm.mq.jmqi.JmqiImplementation, global::com.ibm.mq.jmqi.JmqiMQ, global::com.ibm.mq.jmqi.system.JmqiSP, global::com.ibm.mq.jmqi.JmqiXA, global::com.ibm.mq.jmqi.system.JmqiComponent
    {
        /// <summary>
        /// Runs the setup steps in a fixed order: byte order and code page first, then the library
        /// load, then the native query whose pointer size every later structure size depends on. A
        /// JmqiException returned by the library-load action is rethrown. A failed native query is
        /// only traced, and the method carries on with whatever the exchange array then holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        private void initialise_inner()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "initialise_inner()");
            }
            // swap is only ever set to true here and never back to false, so on a big-endian
            // platform the static field keeps whatever value it already had.
            if (global::java.nio.ByteOrder.nativeOrder() == global::java.nio.ByteOrder.LITTLE_ENDIAN)
            {
                LocalMQ.swap = true;
            }
            // The component thread-local state is fetched once. Its JmqiTls goes to the
            // library-load action, and its alreadyCheckSize flag later gates the size checks.
            LocalTls localTls = (LocalTls)this.sysenv.getComponentTls(this.jmqiCompId);
            global::com.ibm.mq.jmqi.system.JmqiTls jmqiTls = this.sysenv.getJmqiTls(localTls);
            LocalMQ.nativeCp = this.env.getNativeCharSet();
            // The library is loaded inside doPrivileged with this object's access control context.
            // The action reports failure by returning a JmqiException rather than throwing it, so
            // the result is inspected here and rethrown on the calling thread. Any other return
            // value, including null, counts as success.
            object result = global::java.security.AccessController.doPrivileged(new LoadLibraryAction(this, jmqiTls), this.getAccessControlContext());
            if (result != null && result is global::com.ibm.mq.jmqi.JmqiException)
            {
                global::com.ibm.mq.jmqi.JmqiException ex = (global::com.ibm.mq.jmqi.JmqiException)result;
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "initialise_inner()", ex);
                }
                throw ex;
            }
            // The trace handler has to exist before init_conversion, which receives it as an
            // argument.
            this.nativeTraceHandler = new global::com.ibm.mq.jmqi.local.@internal.NativeTraceHandler(this.env);
            // The 100-slot array is the exchange area with init_conversion. Every slot starts at
            // -1, so slots the native side leaves untouched read as not filled, and slot 0 is set
            // to 1 before the call. Afterwards slots 0 to 3 hold pointer size, command level,
            // structure count and support flags. From slot 4 on, each structure index e uses slot
            // 4+2e for its version and slot 5+2e for its native size.
            int num = 100;
            global::com.ibm.mq.jmqi.handles.Pint[] array = new global::com.ibm.mq.jmqi.handles.Pint[num];
            for (int i = 0; i < num; i++)
            {
                array[i] = this.env.newPint(-1);
            }
            array[0].x = 1;
            bool traceEntry = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
            // traceEntry is true only when tracing is on and the Native class is traced. A false
            // return writes a single trace record and nothing else, so slots 0 to 3 are read below
            // whatever they contain.
            if (!global::com.ibm.mq.jmqi.local.@internal.@base.Native.init_conversion(traceEntry, this.nativeTraceHandler, array))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "initialise_inner()", "Failed to setup conversion");
            }
            // ptrSize and cmdLevel are static and are shared by every LocalMQ. They feed
            // getMetaData and each size computation below. x is the number of structure entries
            // the native side reported and bounds the checkSize loop; x2 is only traced.
            LocalMQ.ptrSize = array[0].x;
            LocalMQ.cmdLevel = array[1].x;
            int x = array[2].x;
            int x2 = array[3].x;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
                stringBuffer.append("[0] ptrSize: ");
                stringBuffer.append(LocalMQ.ptrSize);
                stringBuffer.append(" [1] cmdLevel: ");
                stringBuffer.append(LocalMQ.cmdLevel);
                stringBuffer.append(" [2] count: ");
                stringBuffer.append(x);
                stringBuffer.append(" [3] nativeSupportFlags: ");
                stringBuffer.append(x2);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "initialise_inner()", stringBuffer.ToString());
            }
            // The list and the map describe the managed side of the size check. Each addItem call
            // registers one version of one structure under an integer index, and that index has to
            // match the index the native side uses for the same structure in the exchange array.
            // Sizes are computed for the native pointer size: for example, MQMD version 2 is
            // registered under index 4 and version 2 with the size MQMD.getSizeV2(ptrSize)
            // returns. Several versions can share one index; checkSize looks up only the version
            // the native side reports.
            global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
            global::java.util.HashMap hashMap = new global::java.util.HashMap();
            this.addItem(arrayList, hashMap, 0, "MQAIR", 1, MQAIR.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 0, "MQAIR", 2, MQAIR.getSizeV2(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 1, "MQBO", 1, MQBO.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 2, "MQCNO", 5, MQCNO.getSizeV5(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 3, "MQGMO", 3, MQGMO.getSizeV3(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 3, "MQGMO", 4, MQGMO.getSizeV4(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 4, "MQMD", 1, MQMD.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 4, "MQMD", 2, MQMD.getSizeV2(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 5, "MQMDE", 2, MQMDE.getSizeV2(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 6, "MQOD", 3, MQOD.getSizeV3(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 6, "MQOD", 4, MQOD.getSizeV4(LocalMQ.ptrSize));
            // This entry is keyed with version 0, so checkSize only finds it if the native side
            // reports version 0 for index 7. The same holds for indexes 9 and 26.
            this.addItem(arrayList, hashMap, 7, "MQOR", 0, ObjectRecord.getSize(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 8, "MQPMO", 1, MQPMO.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 8, "MQPMO", 2, MQPMO.getSizeV2(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 8, "MQPMO", 3, MQPMO.getSizeV3(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 9, "MQRR", 0, MQRR.getSize(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 10, "MQSCO", 2, MQSCO.getSizeV2(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 10, "MQSCO", 3, MQSCO.getSizeV3(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 10, "MQSCO", 4, MQSCO.getSizeV4(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 11, "MQRFH", 2, MQRFH.getSizeV2(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 12, "MQDLH", 1, MQDLH.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 13, "MQCD", 8, global::com.ibm.mq.exits.MQCD.getSizeV8(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 13, "MQCD", 9, global::com.ibm.mq.exits.MQCD.getSizeV9(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 13, "MQCD", 10, global::com.ibm.mq.exits.MQCD.getSizeV10(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 14, "MQCSP", 1, global::com.ibm.mq.exits.MQCSP.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 15, "MQCXP", 6, global::com.ibm.mq.exits.MQCXP.getSizeV6(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 15, "MQCXP", 7, global::com.ibm.mq.exits.MQCXP.getSizeV7(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 15, "MQCXP", 8, global::com.ibm.mq.exits.MQCXP.getSizeV8(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 16, "SpiActivate", 1, global::com.ibm.mq.jmqi.system.SpiActivate.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 17, "LpiPrivConnStruct", 2, global::com.ibm.mq.jmqi.system.LpiPrivConnStruct.getSizeV2(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 17, "LpiPrivConnStruct", 3, global::com.ibm.mq.jmqi.system.LpiPrivConnStruct.getSizeV3(this.env, LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 17, "LpiPrivConnStruct", 4, global::com.ibm.mq.jmqi.system.LpiPrivConnStruct.getSizeV4(this.env, LocalMQ.ptrSize));
            // Indexes 18 and 19 register the same SpiGetOptions versions twice: the size methods
            // get true for index 18 and false for index 19. The two variants are therefore
            // compared with separate native entries.
            this.addItem(arrayList, hashMap, 18, "SpiGetOptions.v", 2, global::com.ibm.mq.jmqi.system.SpiGetOptions.getSizeV2(LocalMQ.ptrSize, true));
            this.addItem(arrayList, hashMap, 18, "SpiGetOptions.v", 3, global::com.ibm.mq.jmqi.system.SpiGetOptions.getSizeV3(LocalMQ.ptrSize, true));
            this.addItem(arrayList, hashMap, 18, "SpiGetOptions.v", 4, global::com.ibm.mq.jmqi.system.SpiGetOptions.getSizeV4(LocalMQ.ptrSize, true));
            this.addItem(arrayList, hashMap, 19, "SpiGetOptions.p", 2, global::com.ibm.mq.jmqi.system.SpiGetOptions.getSizeV2(LocalMQ.ptrSize, false));
            this.addItem(arrayList, hashMap, 19, "SpiGetOptions.p", 3, global::com.ibm.mq.jmqi.system.SpiGetOptions.getSizeV3(LocalMQ.ptrSize, false));
            this.addItem(arrayList, hashMap, 19, "SpiGetOptions.p", 4, global::com.ibm.mq.jmqi.system.SpiGetOptions.getSizeV4(LocalMQ.ptrSize, false));
            this.addItem(arrayList, hashMap, 20, "SpiPutOptions", 1, global::com.ibm.mq.jmqi.system.SpiPutOptions.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 20, "SpiPutOptions", 3, global::com.ibm.mq.jmqi.system.SpiPutOptions.getSizeV3(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 21, "MQCBC", 1, MQCBC.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 21, "MQCBC", 2, MQCBC.getSizeV2(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 22, "MQCBD", 1, MQCBD.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 23, "MQCTLO", 1, MQCTLO.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 24, "MQSD", 1, MQSD.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 25, "MQSTS", 1, MQSTS.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 25, "MQSTS", 2, MQSTS.getSizeV2(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 26, "LpiSDSubProps", 0, global::com.ibm.mq.jmqi.system.LpiSDSubProps.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 27, "LpiSD", 1, global::com.ibm.mq.jmqi.system.LpiSD.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 27, "LpiSD", 2, global::com.ibm.mq.jmqi.system.LpiSD.getSizeV2(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 28, "MQSRO", 1, MQSRO.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 29, "SpiOpenOptions", 1, global::com.ibm.mq.jmqi.system.SpiOpenOptions.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 29, "SpiOpenOptions", 2, global::com.ibm.mq.jmqi.system.SpiOpenOptions.getSizeV2(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 29, "SpiOpenOptions", 3, global::com.ibm.mq.jmqi.system.SpiOpenOptions.getSizeV3(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 30, "SpiSyncPointOptions", 1, global::com.ibm.mq.jmqi.system.SpiSyncPointOptions.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 31, "LpiUSD", 1, global::com.ibm.mq.jmqi.system.LpiUSD.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 32, "LpiNotifyDetails", 1, global::com.ibm.mq.jmqi.system.LpiNotifyDetails.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 33, "RXPB", 2, global::com.ibm.mq.jmqi.system.RXPB.getSizeV2(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 33, "RXPB", 3, global::com.ibm.mq.jmqi.system.RXPB.getSizeV3(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 34, "LexFilterElement", 1, global::com.ibm.mq.jmqi.system.LexFilterElement.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 35, "LexObjectSelector", 1, global::com.ibm.mq.jmqi.system.LexObjectSelector.getSizeV1(LocalMQ.ptrSize));
            this.addItem(arrayList, hashMap, 35, "LexObjectSelector", 2, global::com.ibm.mq.jmqi.system.LexObjectSelector.getSizeV2(LocalMQ.ptrSize));
            // The flag lives on the component thread-local state, so the size check runs at most
            // once per LocalTls even if initialise_inner is called again. Because the flag is set
            // before the loop, a check that throws part-way is not retried.
            if (!localTls.alreadyCheckSize)
            {
                localTls.alreadyCheckSize = true;
                // Only the first x structure indexes are checked. Entries registered under higher
                // indexes are never compared.
                for (int i = 0; i < x; i++)
                {
                    this.checkSize(arrayList, hashMap, array, i, LocalMQ.cmdLevel);
                }
            }
            // This block only gathers diagnostics for the trace. It fetches version 1 metadata
            // through getMetaData, ignoring its completion and reason codes, and reads the
            // adapter's library name.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.mq.jmqi.handles.Pint compCodeHolder = this.env.newPint(0);
                global::com.ibm.mq.jmqi.handles.Pint reasonCodeHolder = this.env.newPint(0);
                global::com.ibm.mq.jmqi.system.JmqiMetaData jmqiMetaData = this.sysenv.newJmqiMetaData();
                jmqiMetaData.setVersion(1);
                this.getMetaData(jmqiMetaData, compCodeHolder, reasonCodeHolder);
                string cmvcLevel = jmqiMetaData.getCmvcLevel();
                string cmvcLevel2;
                // If getAdapter fails with a Java exception, the library name is traced as
                // "unknown" and initialisation goes on. Exceptions that do not map to a Java
                // exception are rethrown unchanged.
                try
                {
                    global::com.ibm.mq.jmqi.local.@internal.adapters.Adapter adapter = this.getAdapter();
                    cmvcLevel2 = adapter.getLibraryName();
                }
                catch (global::System.Exception ex2)
                {
                    global::java.lang.Exception ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    if (ex5 == null)
                    {
                        throw;
                    }
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "initialise_inner()", ex5, 1);
                    }
                    cmvcLevel2 = "unknown";
                }
                global::java.lang.StringBuffer stringBuffer2 = new global::java.lang.StringBuffer();
                stringBuffer2.append("adapter: ");
                stringBuffer2.append(cmvcLevel2);
                stringBuffer2.append(", CmvcLevel: ");
                stringBuffer2.append(cmvcLevel);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "initialise_inner()", stringBuffer2.ToString());
            }
            try
            {
                // ffstOnError is turned on only for the values on, yes or true, in any letter
                // case. A missing property or any other value leaves the field as it was.
                string systemProperty = global::com.ibm.mq.jmqi.@internal.JmqiTools.getSystemProperty("com.ibm.mq.jmqi.ffstOnError");
                if (systemProperty != null && (global::java.lang.String.instancehelper_equalsIgnoreCase("on", systemProperty) || global::java.lang.String.instancehelper_equalsIgnoreCase("yes", systemProperty) || global::java.lang.String.instancehelper_equalsIgnoreCase("true", systemProperty)))
                {
                    this.ffstOnError = true;
                }
            }
            catch (global::java.security.AccessControlException ex6)
            {
                // When reading the property is denied by the access controller, the failure is
                // traced and initialisation still completes with ffstOnError unchanged.
                global::java.security.AccessControlException ex7 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.security.AccessControlException>(ex6, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "initialise_inner()", ex7, 2);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "initialise_inner()");
            }
        }

        /// <summary>
        /// Registers one managed structure entry. The name is inserted into the list at position c
        /// with ArrayList.add(index, element), which shifts any later entries. The map stores name,
        /// version f and size h under a key built from c and f, and a second call with the same c
        /// and f replaces the earlier map entry. c must not exceed the list's current size or add
        /// throws; the calls in initialise_inner keep this by using indexes that never skip ahead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/ArrayList<Ljava/lang/String;>;Ljava/util/HashMap<Lcom/ibm/mq/jmqi/local/internal/MqStructureKey;Lcom/ibm/mq/jmqi/local/internal/MqStructure;>;ILjava/lang/String;II)V")]
        private void addItem(global::java.util.ArrayList a, global::java.util.HashMap b, int c, string e, int f, int h)
        {
            global::com.ibm.mq.jmqi.local.@internal.MqStructureKey mqStructureKey = new global::com.ibm.mq.jmqi.local.@internal.MqStructureKey(this.env, c, f);
            global::com.ibm.mq.jmqi.local.@internal.MqStructure mqStructure = new global::com.ibm.mq.jmqi.local.@internal.MqStructure(this.env, c, e, f, h);
            a.add(c, e);
            b.put(mqStructureKey, mqStructure);
        }

        /// <summary>
        /// Compares one native entry against the managed table. For index e it reads the version
        /// from slot 4+2e and the native size from slot 5+2e; for e = 3 that is slots 10 and 11. A
        /// negative version, including the -1 left in an unfilled slot, means there is nothing to
        /// check. A missing managed entry is reported only when the command level f is at most 750,
        /// while a size difference is reported at any level. Both reports go through Trace.ffst
        /// with probe "01" and a detail map; nothing is thrown, and the caller moves on to the next
        /// index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/ArrayList<Ljava/lang/String;>;Ljava/util/HashMap<Lcom/ibm/mq/jmqi/local/internal/MqStructureKey;Lcom/ibm/mq/jmqi/local/internal/MqStructure;>;[Lcom/ibm/mq/jmqi/handles/Pint;II)V")]
        private void checkSize(global::java.util.ArrayList a, global::java.util.HashMap b, global::com.ibm.mq.jmqi.handles.Pint[] c, int e, int f)
        {
            int num = 4 + 2 * e;
            int num2 = c[num].x;
            int x = c[num + 1].x;
            if (num2 >= 0)
            {
                global::com.ibm.mq.jmqi.local.@internal.MqStructureKey key = new global::com.ibm.mq.jmqi.local.@internal.MqStructureKey(this.env, e, num2);
                global::com.ibm.mq.jmqi.local.@internal.MqStructure mqStructure = (global::com.ibm.mq.jmqi.local.@internal.MqStructure)b.get(key);
                // The label combines the index, the list entry at position e and the native
                // version. It is used as the "name" value in either report.
                string text = new global::java.lang.StringBuilder().append("index:").append(e).append("   ").append((string)a.get(e)).append(" version:").append(num2).ToString();
                if (mqStructure == null)
                {
                    if (f <= 750)
                    {
                        global::java.util.HashMap hashMap = new global::java.util.HashMap();
                        hashMap.put("name", text);
                        hashMap.put("nativeSize", global::java.lang.Integer.valueOf(x));
                        hashMap.put("Description", "MQ Structure size check, missing item");
                        global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "checkSize", "01", hashMap, null);
                    }
                    return;
                }
                int size = mqStructure.getSize();
                // Equal sizes are the expected case and produce no output.
                if (x == size)
                {
                    return;
                }
                global::java.util.HashMap hashMap2 = new global::java.util.HashMap();
                hashMap2.put("name", text);
                hashMap2.put("nativeSize", global::java.lang.Integer.valueOf(x));
                hashMap2.put("javaSize", global::java.lang.Integer.valueOf(size));
                hashMap2.put("Description", "MQ Structure size check,size mismatch");
                global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "checkSize", "01", hashMap2, null);
            }
        }

        /// <summary>
        /// Passes metadata to the native library as a flat byte buffer. The object is written using
        /// the static pointer size, byte-swap flag and native code page, the native call fills the
        /// same buffer, and on MQCC_OK or MQCC_WARNING the object is read back from it. A null
        /// metadata sends a null buffer and nothing is read back. Results reach the caller only
        /// through pCompCode and pReason: JmqiException and UnsatisfiedLinkError become codes, and
        /// other exceptions propagate. This depends on initialise_inner having set ptrSize, swap
        /// and nativeCp.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getMetaData(global::com.ibm.mq.jmqi.system.JmqiMetaData metadata, global::com.ibm.mq.jmqi.handles.Pint pCompCode, global::com.ibm.mq.jmqi.handles.Pint pReason)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "getMetaData(JmqiMetaData,Pint,Pint)", new object[] { metadata, pCompCode, pReason });
            }
            LocalTls localTls = (LocalTls)this.sysenv.getComponentTls(this.jmqiCompId);
            global::com.ibm.mq.jmqi.system.JmqiTls jmqiTls = this.sysenv.getJmqiTls(localTls);
            try
            {
                byte[] buffer;
                if (metadata == null)
                {
                    buffer = null;
                }
                else
                {
                    // The buffer is sized for the native pointer size and code page, since both
                    // shape the byte layout written next.
                    int bufferSize = metadata.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp);
                    buffer = new byte[bufferSize];
                    metadata.writeToBuffer(buffer, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
                }
                bool traceEntry = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
                global::com.ibm.mq.jmqi.local.@internal.@base.Native.getMetaData(traceEntry, buffer, pCompCode, pReason);
                // On any other completion code the buffer is not read back, so metadata keeps the
                // values it was written with.
                if ((pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_OK || pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_WARNING) && metadata != null)
                {
                    metadata.readFromBuffer(buffer, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
                }
            }
            catch (global::com.ibm.mq.jmqi.JmqiException ex)
            {
                global::com.ibm.mq.jmqi.JmqiException jmqiException = global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.ibm.mq.jmqi.JmqiException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "getMetaData(JmqiMetaData,Pint,Pint)", jmqiException, 1);
                }
                // Besides being turned into the two codes, the exception is stored on the
                // thread-local state as lastException.
                jmqiTls.lastException = jmqiException;
                pCompCode.x = jmqiException.getCompCode();
                pReason.x = jmqiException.getReason();
            }
            catch (global::System.Exception ex2)
            {
                // An UnsatisfiedLinkError, which the runtime raises when a native method cannot be
                // bound, is the only exception here converted to MQCC_FAILED with reason 2298. Any
                // exception that does not map to it is rethrown.
                global::java.lang.UnsatisfiedLinkError linkError = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(ex2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (linkError == null)
                {
                    throw;
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "getMetaData(JmqiMetaData,Pint,Pint)", linkError, 2);
                }
                pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
                pReason.x = 2298;
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "getMetaData(JmqiMetaData,Pint,Pint)");
            }
        }

        /// <summary>
        /// Returns the platform adapter, creating it on the first call and keeping it in the static
        /// cachedAdapter for every later call from any instance. The platform's ordinal selects a
        /// case through PlatformAdapterMap.AdapterIndexByPlatform. Cases 1 and 3 pick a 64-bit
        /// variant when CSSystem.getBitmode() returns exactly "64", case 2 has one variant, and
        /// every other value gets DefaultAdapter. Each new adapter receives the environment and
        /// this object, so the cached adapter belongs to whichever instance called first. If
        /// get390Adapter64 or get390Adapter throws, the cache stays empty and the next call tries
        /// again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        public virtual global::com.ibm.mq.jmqi.local.@internal.adapters.Adapter getAdapter()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "getAdapter()");
            }
            if (LocalMQ.cachedAdapter == null)
            {
                global::com.ibm.mq.jmqi.local.@internal.adapters.Adapter adapter;
                switch (PlatformAdapterMap.AdapterIndexByPlatform[global::com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform().ordinal()])
                {
                    case 1:
                        // The bit-mode test is an exact string comparison, so any value other than
                        // "64", including null, falls through to get390Adapter.
                        if (global::java.lang.String.instancehelper_equals("64", global::com.ibm.msg.client.commonservices.cssystem.CSSystem.getBitmode()))
                        {
                            adapter = this.get390Adapter64();
                        }
                        else
                        {
                            adapter = this.get390Adapter();
                        }
                        break;
                    case 2:
                        adapter = new global::com.ibm.mq.jmqi.local.@internal.adapters.IseriesAdapter(this.env, this);
                        break;
                    case 3:
                        if (global::java.lang.String.instancehelper_equals("64", global::com.ibm.msg.client.commonservices.cssystem.CSSystem.getBitmode()))
                        {
                            adapter = new global::com.ibm.mq.jmqi.local.@internal.adapters.WindowsAdapter64(this.env, this);
                        }
                        else
                        {
                            adapter = new global::com.ibm.mq.jmqi.local.@internal.adapters.WindowsAdapter(this.env, this);
                        }
                        break;
                    default:
                        adapter = new global::com.ibm.mq.jmqi.local.@internal.adapters.DefaultAdapter(this.env, this);
                        break;
                }
                LocalMQ.cachedAdapter = adapter;
                // The library name is traced only once, when the adapter is first created and
                // cached.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
                    stringBuffer.append("libraryName='");
                    stringBuffer.append(LocalMQ.cachedAdapter.getLibraryName());
                    stringBuffer.append("'");
                    global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "getAdapter()", stringBuffer.ToString(), null);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "getAdapter()", LocalMQ.cachedAdapter);
            }
            return LocalMQ.cachedAdapter;
        }
    }
}
