/*
 * Runs a define request for the local binding: it turns the caller's object selector, like-object
 * name, selector and integer attribute arrays and filter into native-layout byte buffers and hands
 * them to a native spiDefine entry point. The call runs either on the connection's worker thread
 * through SpiDefineRunnable or directly on the calling thread, depending on useWorkerThread and
 * whether the caller is an async-consume thread. After the call, the attribute-error codes the
 * native side wrote are decoded back into the caller's AttrErrors array. Failures never propagate
 * as JmqiException; they are turned into the completion and reason codes held by pCompCode and
 * pReason. Per-thread state from sysenv supplies a reusable RXPB buffer and the lastException
 * slot.
 */
namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    public abstract partial class LocalMQ
    {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void spiDefine(com.ibm.mq.jmqi.handles.Hconn hconn, bool replace, com.ibm.mq.jmqi.system.LexObjectSelector objectSelector, global::System.String likeObjectName, int SelectorCount, int[] pSelectors, int IntAttrCount, int[] pIntAttrs, int CharAttrLength, byte[] pCharAttrs, com.ibm.mq.jmqi.system.LexFilterElement filterElement, int AttrErrorsCount, int[] AttrErrors, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
        {
            // The flag is held as an int and turned back into a bool wherever it is traced or
            // passed on, so both paths see the same value as the caller's replace argument.
            int replacex = replace ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // Entry trace records every argument as given, with the bool and int values boxed
                // as Java objects for the trace API.
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, @"com.ibm.mq.jmqi.local.LocalMQ", @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", new global::System.Object[] { hconn, global::java.lang.Boolean.valueOf(replacex != 0), objectSelector, likeObjectName, global::java.lang.Integer.valueOf(SelectorCount), pSelectors, global::java.lang.Integer.valueOf(IntAttrCount), pIntAttrs, global::java.lang.Integer.valueOf(CharAttrLength), pCharAttrs, filterElement, global::java.lang.Integer.valueOf(AttrErrorsCount), AttrErrors, pCompCode, pReason });
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // This block dumps each input between separator lines; CompCode and Reason are
                // shown here before the call sets them, so they can be compared with the matching
                // dump after the call.
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"__________");
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"spiDefine >>");
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"Hconn", hconn);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"replace", global::java.lang.Boolean.valueOf(replacex != 0));
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"objectSelector", objectSelector);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"likeObject", likeObjectName);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"SelectorCount", global::java.lang.Integer.toString(SelectorCount));
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"Selectors", pSelectors);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"IntattrCount", global::java.lang.Integer.toString(IntAttrCount));
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"Intattrs", pIntAttrs);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"CharAttrLength", global::java.lang.Integer.toString(CharAttrLength));
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"CharAttrs", pCharAttrs);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"filterElement", filterElement);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"AttrErrors", AttrErrors);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"CompCode", pCompCode);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"Reason", pReason);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"__________");
            }
            // Thread-local state for this component: localTls owns a reusable rxpbBuf, and jmqiTls
            // is passed to every serializer and receives lastException on failure.
            global::com.ibm.mq.jmqi.local.LocalTls localTls = (global::com.ibm.mq.jmqi.local.LocalTls)this.sysenv.getComponentTls(this.jmqiCompId);
            global::com.ibm.mq.jmqi.system.JmqiTls jmqiTls = this.sysenv.getJmqiTls(localTls);
            // Stays null unless this thread entered the connection below; the finally block uses
            // it to decide whether leaveCall is needed.
            global::com.ibm.mq.jmqi.local.LocalHconn localHconnToLeave = null;
            global::com.ibm.mq.jmqi.@internal.JmqiDC jmqiDC = ((global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)this.env).getDC();
            try
            {
                // Resolves the generic handle to the local connection whose queue manager name and
                // native handle value the call uses.
                global::com.ibm.mq.jmqi.local.LocalHconn localHconn = this.getLocalHconn(hconn);
                byte[] qMNameBytes = localHconn.getQMNameBytes();
                byte[] buf;
                // Only on the OS_ZSERIES platform is an RXPB block built and passed; on every
                // other platform the native call gets a null buffer here.
                if (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() != msg.client.commonservices.cssystem.CSSystem.Platform.OS_ZSERIES)
                {
                    buf = null;
                }
                else
                {
                    com.ibm.mq.jmqi.system.RXPB rXPB = localHconn.getUpdatedRxpb();
                    // The required size depends on the native pointer size and code page, so it is
                    // computed every call rather than fixed.
                    int requiredBufferSize = rXPB.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp);
                    // The per-thread buffer is grown only when missing or too small, never shrunk.
                    // For example, if 200 bytes are required and the cached buffer holds 128, a
                    // new 200-byte array replaces it; a later call needing 150 reuses the 200-byte
                    // array, so the buffer passed on can be longer than what was written.
                    if ((localTls.rxpbBuf == null) || (localTls.rxpbBuf.Length < requiredBufferSize))
                    {
                        localTls.rxpbBuf = new byte[requiredBufferSize];
                    }
                    buf = localTls.rxpbBuf;
                    // The updated RXPB is written at offset 0 in native byte order (swap) and code
                    // page, overwriting whatever an earlier call on this thread left there.
                    rXPB.writeToBuffer(buf, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
                }
                byte[] selectorBytes;
                // A null selector is passed through as a null buffer; otherwise it is written into
                // a fresh array of exactly the size it reports.
                if (objectSelector == null)
                {
                    selectorBytes = null;
                }
                else
                {
                    int selectorBufferSize = objectSelector.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp);
                    selectorBytes = new byte[selectorBufferSize];
                    objectSelector.writeToBuffer(selectorBytes, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
                }
                // The like-object name is always sent as a fixed 48-byte field in the native code
                // page, whatever the length of likeObjectName.
                byte[] likeObjectBytes = new byte[48];
                jmqiDC.writeMQField(likeObjectName, likeObjectBytes, 0, 48, LocalMQ.nativeCp, jmqiTls);
                byte[] selectorsBytes;
                // When pSelectors is non-null it must hold at least SelectorCount entries, or the
                // indexing below throws and is handled by the generic catch. SelectorCount itself
                // is passed to native unchanged even when pSelectors is null.
                if (pSelectors == null)
                {
                    selectorsBytes = null;
                }
                else
                {
                    // Each selector takes four bytes in native byte order at offset i*4; for
                    // SelectorCount 3 the buffer is 12 bytes and the third selector starts at
                    // offset 8. A count of 0 gives an empty, non-null buffer.
                    selectorsBytes = new byte[SelectorCount * 4];
                    for (int i = 0; i < SelectorCount; i++)
                    {
                        jmqiDC.writeI32(pSelectors[i], selectorsBytes, i * 4, LocalMQ.swap);
                    }
                }
                byte[] intAttrBytes;
                // Integer attribute values follow the same four-bytes-per-entry layout as the
                // selectors, and pIntAttrs must likewise hold at least IntAttrCount values when
                // non-null.
                if (pIntAttrs == null)
                {
                    intAttrBytes = null;
                }
                else
                {
                    intAttrBytes = new byte[IntAttrCount * 4];
                    for (int j = 0; j < IntAttrCount; j++)
                    {
                        jmqiDC.writeI32(pIntAttrs[j], intAttrBytes, j * 4, LocalMQ.swap);
                    }
                }
                byte[] filterBytes;
                // The filter element, like the object selector, is serialized into an exactly
                // sized fresh buffer, or passed as null when absent.
                if (filterElement == null)
                {
                    filterBytes = null;
                }
                else
                {
                    int filterBufferSize = filterElement.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp);
                    filterBytes = new byte[filterBufferSize];
                    filterElement.writeToBuffer(filterBytes, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
                }
                byte[] attrErrorBytes;
                // Only an output area is allocated here: AttrErrorsCount four-byte slots, starting
                // zeroed, for the native call to fill. pCharAttrs, by contrast, is passed on as
                // the caller's bytes with CharAttrLength unchanged.
                if (AttrErrors == null)
                {
                    attrErrorBytes = null;
                }
                else
                {
                    attrErrorBytes = new byte[AttrErrorsCount * 4];
                }
                // With a worker thread configured, the call is handed to the connection's own
                // thread unless the current thread is an async-consume thread for this hconn, in
                // which case it runs inline like the non-worker path.
                if ((this.useWorkerThread && !jmqiTls.isAsyncConsumeThread(hconn)))
                {
                    global::com.ibm.mq.jmqi.local.LocalHconn syncHconn = localHconn;
                    // InitStaticDefine is called before each runnable is created and run, and
                    // syncExec is given every prepared buffer plus pCompCode and pReason, so
                    // results come back through the same holders as on the direct path.
                    global::com.ibm.mq.jmqi.local.SpiDefineRunnable.InitStaticDefine();
                    syncHconn.syncExec(new global::com.ibm.mq.jmqi.local.SpiDefineRunnable(this, this.env, localHconn, qMNameBytes, buf, replacex != 0, selectorBytes, likeObjectBytes, SelectorCount, selectorsBytes, IntAttrCount, intAttrBytes, CharAttrLength, pCharAttrs, filterBytes, AttrErrorsCount, attrErrorBytes, pCompCode, pReason, jmqiTls));
                }
                else
                {
                    // With an RRS adapter the thread enters the connection before the native call
                    // and records it, so that the finally block leaves it even if the call throws.
                    if (this.adapterIsRRS)
                    {
                        localHconn.enterCall();
                        localHconnToLeave = localHconn;
                    }
                    // Native tracing is requested only when tracing is on and the class name with
                    // the .Native suffix is traced; the flag is 1 in that case and 0 otherwise,
                    // then passed as a bool.
                    int global = (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn || !global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, @"com.ibm.mq.jmqi.local.LocalMQ.Native")) ? 0 : 1;
                    // The direct native call uses the raw handle value; it writes completion and
                    // reason into pCompCode and pReason and fills attrErrorBytes.
                    com.ibm.mq.jmqi.local.@internal.@base.Native.spiDefine(global != 0, localHconn.getValue(), qMNameBytes, buf, replacex != 0, selectorBytes, likeObjectBytes, SelectorCount, selectorsBytes, IntAttrCount, intAttrBytes, CharAttrLength, pCharAttrs, filterBytes, AttrErrorsCount, attrErrorBytes, pCompCode, pReason);
                }
                // Decoding runs after either path and reads back exactly AttrErrorsCount values,
                // so AttrErrors must hold at least that many. If anything above threw, this step
                // is skipped and AttrErrors keeps its earlier contents.
                if (AttrErrors != null)
                {
                    for (int j = 0; j < AttrErrorsCount; j++)
                    {
                        AttrErrors[j] = jmqiDC.readI32(attrErrorBytes, j * 4, LocalMQ.swap);
                    }
                }
            }
            catch (global::com.ibm.mq.jmqi.JmqiException ex)
            {
                // The caught exception is mapped to JmqiException without remapping, so its
                // completion and reason codes are the ones raised.
                global::com.ibm.mq.jmqi.JmqiException eu = global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.ibm.mq.jmqi.JmqiException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, @"com.ibm.mq.jmqi.local.LocalMQ", @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", eu, 1);
                }
                // The exception is kept on the thread for later inspection and its codes are
                // copied into the caller's holders instead of being rethrown.
                jmqiTls.lastException = eu;
                pCompCode.x = eu.getCompCode();
                pReason.x = eu.getReason();
            }
            catch (global::System.Exception ex2)
            {
                // A caught exception that maps to UnsatisfiedLinkError means the native entry
                // point could not be bound; it gets its own fixed result rather than the generic
                // handling.
                global::java.lang.UnsatisfiedLinkError ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(ex2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (ex3 != null)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, @"com.ibm.mq.jmqi.local.LocalMQ", @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", ex3, 2);
                    }
                    // The native-link failure is reported as MQCC_FAILED with the fixed reason
                    // code 2298; nothing is stored in lastException on this path.
                    pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
                    pReason.x = 2298;
                }
                else
                {
                    // Any other exception is traced with probe 3 and handed to
                    // castUnexpectedException together with the method signature and probe number
                    // 1.
                    global::System.Exception ex6 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, @"com.ibm.mq.jmqi.local.LocalMQ", @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", ex6, 3);
                    }
                    this.castUnexpectedException(@"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", 1, ex6);
                }
            }
            finally
            {
                // The finally trace runs on every exit from the try, normal or exceptional, before
                // the connection is left.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, @"com.ibm.mq.jmqi.local.LocalMQ", @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)");
                }
                // leaveCall runs only when enterCall ran on this thread, keeping enter and leave
                // paired for the RRS path.
                if ((localHconnToLeave != null))
                {
                    try
                    {
                        localHconnToLeave.leaveCall();
                    }
                    catch (global::com.ibm.mq.jmqi.JmqiException ex7)
                    {
                        // A failure while leaving is handled like a call failure: it is stored in
                        // lastException and overwrites any completion and reason codes already
                        // set, including those from a successful native call.
                        global::com.ibm.mq.jmqi.JmqiException eu = global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.ibm.mq.jmqi.JmqiException>(ex7, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, @"com.ibm.mq.jmqi.local.LocalMQ", @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", eu, 4);
                        }
                        jmqiTls.lastException = eu;
                        pCompCode.x = eu.getCompCode();
                        pReason.x = eu.getReason();
                    }
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // Exit dump repeats the inputs alongside the now-set CompCode and Reason and the
                // decoded AttrErrors, so a trace shows the state before and after the call.
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"__________");
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"spiDefine <<");
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"Hconn", hconn);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"replace", global::java.lang.Boolean.valueOf(replacex != 0));
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"objectSelector", objectSelector);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"likeObject", likeObjectName);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"SelectorCount", global::java.lang.Integer.toString(SelectorCount));
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"Selectors", pSelectors);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"IntattrCount", global::java.lang.Integer.toString(IntAttrCount));
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"Intattrs", pIntAttrs);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"CharAttrLength", global::java.lang.Integer.toString(CharAttrLength));
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"CharAttrs", pCharAttrs);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"filterElement", filterElement);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"AttrErrors", AttrErrors);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"CompCode", pCompCode);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"Reason", pReason);
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)", @"__________");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // The exit trace is written only after the finally block has run, so it reflects
                // any codes changed by leaveCall.
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, @"com.ibm.mq.jmqi.local.LocalMQ", @"spiDefine(Hconn,final boolean,LexObjectSelector,String,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final int,int [ ],final Pint,final Pint)");
            }
        }
    }
}
