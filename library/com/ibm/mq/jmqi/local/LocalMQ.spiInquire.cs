/*
 * Implements the local-binding form of the SPI inquire call. It turns the managed arguments into
 * native-format byte buffers, runs the native inquire either directly or through the connection's
 * worker thread, and copies the integer attribute results back into the caller's array. Buffers
 * are written with the class-wide ptrSize, swap and nativeCp settings, so the native side sees
 * pointer width, byte order and code page matching the process. Failures never leave as exceptions
 * on the normal paths; they are turned into values in pCompCode and pReason, with JmqiException
 * details also kept in the thread's JmqiTls.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.cssystem;
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using System.Runtime.CompilerServices;

#nullable enable
namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
  public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
  {
    /// <summary>
    /// Marshals every optional input to a byte array or null, then makes exactly one native
    /// inquire, on this thread or via syncExec. Afterwards it unmarshals pIntAttrs; pCharAttrs is
    /// handed over as-is, so character results land in the caller's array directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void spiInquire(
      Hconn hconn,
      LexObjectSelector objectSelector,
      int SelectorCount,
      int[]? pSelectors,
      int IntAttrCount,
      int[]? pIntAttrs,
      int CharAttrLength,
      byte[]? pCharAttrs,
      LexFilterElement filterElement,
      Pint pCompCode,
      Pint pReason)
    {
      // The entry trace and the ">>" dump below only run when tracing is on; they read the
      // arguments and never change them.
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", new object[11]
        {
           hconn,
           objectSelector,
           Integer.valueOf(SelectorCount),
           pSelectors,
           Integer.valueOf(IntAttrCount),
           pIntAttrs,
           Integer.valueOf(CharAttrLength),
           pCharAttrs,
           filterElement,
           pCompCode,
           pReason
        });
      if (Trace.isOn)
      {
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "__________");
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "spiInquire >>");
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "Hconn", hconn);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "objectSelector", objectSelector);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "SelectorCount", Integer.toString(SelectorCount));
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "Selectors", pSelectors);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "IntAttrCount", Integer.toString(IntAttrCount));
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "IntAttrs", pIntAttrs);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "CharAttrLength", Integer.toString(CharAttrLength));
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "CharAttrs", pCharAttrs);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "CompCode", pCompCode);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "Reason", pReason);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "__________");
      }
      // Per-thread state for this component. It holds the reusable rxpbBuf and supplies the
      // JmqiTls that records lastException on failure.
      LocalTls componentTls = (LocalTls) this.sysenv.getComponentTls(this.jmqiCompId);
      JmqiTls jmqiTls = this.sysenv.getJmqiTls(componentTls);
      // Stays null unless enterCall succeeds on the RRS path. Setting it marks that a matching
      // leaveCall is owed.
      LocalHconn localHconn1 = null;
      JmqiDC dc = this.sysenv.getDC();
      bool flag = false;
      try
      {
        // Resolving the handle happens inside the try, so a JmqiException thrown here comes back
        // to the caller as a completion and reason code.
        LocalHconn localHconn2 = this.getLocalHconn(hconn);
        byte[] qmNameBytes = localHconn2.getQMNameBytes();
        byte[] numArray1;
        // The RXPB block is sent only on the PLATFORM_ZSERIES platform. Everywhere else the native call
        // receives null for it.
        if (CSSystem.currentPlatform() != CSSystem.Platform.PLATFORM_ZSERIES)
        {
          numArray1 = null;
        }
        else
        {
          // The buffer is cached on the thread and only grows. For example, a 200-byte buffer is
          // reused for a 120-byte block, and is replaced only when a larger size is needed.
          RXPB updatedRxpb = localHconn2.getUpdatedRxpb();
          int bufferSize = updatedRxpb.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp);
          if (componentTls.rxpbBuf == null || componentTls.rxpbBuf.Length < bufferSize)
            componentTls.rxpbBuf = new byte[bufferSize];
          numArray1 = componentTls.rxpbBuf;
          updatedRxpb.writeToBuffer(numArray1, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
        }
        byte[] numArray2;
        if (objectSelector == null)
        {
          numArray2 = null;
        }
        else
        {
          // Unlike the RXPB block, the selector buffer is allocated fresh on each call at exactly
          // the size it reports.
          int bufferSize = objectSelector.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp);
          numArray2 = new byte[bufferSize];
          objectSelector.writeToBuffer(numArray2, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
        }
        byte[] numArray3;
        if (pSelectors == null)
        {
          numArray3 = null;
        }
        else
        {
          // Each selector takes four bytes in the swap-selected byte order; SelectorCount 3 gives
          // 12 bytes at offsets 0, 4 and 8. SelectorCount must not exceed pSelectors.Length, or
          // the indexing throws and the error takes the general exception path.
          numArray3 = new byte[SelectorCount * 4];
          for (int index = 0; index < SelectorCount; ++index)
            dc.writeI32(pSelectors[index], numArray3, index * 4, LocalMQ.swap);
        }
        // This buffer only receives output. It starts zero-filled at IntAttrCount × 4 bytes and is
        // decoded after the native call returns.
        byte[] numArray4 = pIntAttrs == null ? null : new byte[IntAttrCount * 4];
        byte[] numArray5;
        if (filterElement == null)
        {
          numArray5 = null;
        }
        else
        {
          int bufferSize = filterElement.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp);
          numArray5 = new byte[bufferSize];
          filterElement.writeToBuffer(numArray5, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
        }
        // The worker-thread route is skipped when this thread is the async-consume thread for
        // hconn. Either route receives the same marshalled buffers and the same pCompCode and
        // pReason holders.
        if (this.useWorkerThread && !jmqiTls.isAsyncConsumeThread(hconn))
        {
          InquireRunnable.NoOp();
          // The runnable carries env and jmqiTls with the buffers, so the native call made for it
          // can write completion codes into the caller's Pint holders.
          localHconn2.syncExec(new InquireRunnable(this, env, localHconn2, qmNameBytes, numArray1, numArray2, SelectorCount, numArray3, IntAttrCount, numArray4, CharAttrLength, pCharAttrs, numArray5, pCompCode, pReason, jmqiTls));
        }
        else
        {
          // Only the direct path brackets the call with enterCall. Recording the connection in
          // localHconn1 straight after lets the code below pair it with exactly one leaveCall.
          if (this.adapterIsRRS)
          {
            localHconn2.enterCall();
            localHconn1 = localHconn2;
          }
          // Native-level tracing needs global trace switched on and the separate ".Native" class
          // name to be traced.
          bool traceNative = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
          com.ibm.mq.jmqi.local.@internal.@base.Native.spiInquire(traceNative, localHconn2.getValue(), qmNameBytes, numArray1, numArray2, SelectorCount, numArray3, IntAttrCount, numArray4, CharAttrLength, pCharAttrs, numArray5, pCompCode, pReason);
        }
        // Runs after either route; numArray4 has by then been filled by the native side. Each
        // value is read back at index × 4 with the same swap setting used on the way in.
        if (pIntAttrs != null)
        {
          for (int index = 0; index < IntAttrCount; ++index)
            pIntAttrs[index] = dc.readI32(numArray4, index * 4, LocalMQ.swap);
        }
        // The flag is set only after the try body finishes. A catch handler that throws before
        // setting it leaves it false, and the finally block can tell that control is leaving
        // abnormally.
        flag = true;
      }
      catch (JmqiException ex)
      {
        if (Trace.isOn)
          Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", ex, 1);
        // The failure becomes a return code rather than an exception, and the exception object
        // stays available to later code on this thread.
        jmqiTls.lastException = ex;
        pCompCode.x = ex.getCompCode();
        pReason.x = ex.getReason();
        flag = true;
      }
      catch (UnsatisfiedLinkError ex)
      {
        if (Trace.isOn)
          Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", ex, 2);
        // When the native library cannot be linked, the call fails with a fixed reason code
        // instead of propagating the error.
        pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
        pReason.x = 2298;
        flag = true;
      }
      catch (System.Exception ex)
      {
        if (Trace.isOn)
          Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", ex, 3);
        // If this call throws, flag stays false, so the finally block still runs leaveCall before
        // the exception escapes.
        this.castUnexpectedException("spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", 1, ex);
        flag = true;
      }
      finally
      {
        // Runs leaveCall only on the abnormal exit. On the normal exit the code after the finally
        // block does it, so enterCall is matched once either way.
        if (!flag)
        {
          if (Trace.isOn)
            Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)");
          if (localHconn1 != null)
          {
            try
            {
              // A failing leaveCall overwrites any completion and reason already set, so its error
              // is the one reported.
              localHconn1.leaveCall();
            }
            catch (JmqiException ex)
            {
              if (Trace.isOn)
                Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", ex, 4);
              jmqiTls.lastException = ex;
              pCompCode.x = ex.getCompCode();
              pReason.x = ex.getReason();
            }
          }
        }
      }
      if (Trace.isOn)
        Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)");
      // Normal-exit counterpart of the leaveCall in the finally block. It does nothing unless the
      // RRS path entered the call.
      if (localHconn1 != null)
      {
        try
        {
          localHconn1.leaveCall();
        }
        catch (JmqiException ex)
        {
          if (Trace.isOn)
            Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", ex, 4);
          jmqiTls.lastException = ex;
          pCompCode.x = ex.getCompCode();
          pReason.x = ex.getReason();
        }
      }
      // The "<<" dump records the outcome, including the decoded pIntAttrs and the final CompCode
      // and Reason.
      if (Trace.isOn)
      {
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "__________");
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "spiInquire <<");
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "Hconn", hconn);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "objectSelector", objectSelector);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "SelectorCount", Integer.toString(SelectorCount));
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "Selectors", pSelectors);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "IntattrCount", Integer.toString(IntAttrCount));
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "IntAttrs", pIntAttrs);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "CharAttrLength", Integer.toString(CharAttrLength));
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "CharAttrs", pCharAttrs);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "CompCode", pCompCode);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "Reason", pReason);
        Trace.data(this, "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)", "__________");
      }
      // Returns early when tracing is off, skipping the exit trace; results were already written
      // through the parameters.
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiInquire(Hconn,LexObjectSelector,final int,int [ ],final int,int [ ],final int,final byte [ ],LexFilterElement,final Pint,final Pint)");
    }
  }
}
