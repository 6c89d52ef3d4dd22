/*
 * Runs the XA complete call through the native zstXAComplete as a JmqiRunnable. The constructor
 * copies the provider, the connection, three Pint holders, the flags, the options and the thread
 * state. run enters the connection's call, then puts the native return value into ReturnCode.x,
 * passing ResultHandle, ReasonCode, Flags and Options through unchanged. A JmqiException or an
 * UnsatisfiedLinkError is turned into an XA code by JmqiTools.getXAErrorCode, using the provider's
 * prepared state at that moment. Any other exception propagates after the finally block. leaveCall
 * always runs, and its failure overwrites ReturnCode with a code for that failure.
 */
namespace com.ibm.mq.jmqi.local {
	using Pint = com.ibm.mq.jmqi.handles.Pint;

  [IKVM.Attributes.InnerClassAttribute(null, 0)]
  [IKVM.Attributes.EnclosingMethodAttribute("com.ibm.mq.jmqi.local.LocalMQ", "xa_complete", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;II)I")]
  [IKVM.Attributes.SourceFileAttribute("LocalMQ.java")]
  [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
  sealed class XaCompleteTask : com.ibm.mq.jmqi.system.JmqiRunnable {
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal LocalHconn ConnHandle;
    
    /// <summary>
    /// The only holder run itself writes; the caller reads the XA result from its x field.
    /// </summary>
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal com.ibm.mq.jmqi.handles.Pint ReturnCode;
    
    /// <summary>
    /// This is passed to the native call as it is; run never reads or writes it.
    /// </summary>
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal com.ibm.mq.jmqi.handles.Pint ResultHandle;
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal com.ibm.mq.jmqi.handles.Pint ReasonCode;
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal int Flags;
    
    /// <summary>
    /// These are forwarded unchanged as the native call's last argument, with Flags just before
    /// them.
    /// </summary>
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal int Options;
    
    /// <summary>
    /// The thread state whose lastException records a caught JmqiException.
    /// </summary>
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal com.ibm.mq.jmqi.system.JmqiTls ThreadLocals;
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal LocalMQ Provider;
    
    /// <summary>
    /// The body is empty; calling it forces the static constructor to run.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName()]
    public static void Initialize() {
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(11547)]
    internal XaCompleteTask(LocalMQ provider, com.ibm.mq.jmqi.JmqiEnvironment environment, LocalHconn connHandle, com.ibm.mq.jmqi.handles.Pint returnCode, com.ibm.mq.jmqi.handles.Pint resultHandle, com.ibm.mq.jmqi.handles.Pint reasonCode, int flags, int options, com.ibm.mq.jmqi.system.JmqiTls threadLocals) : 
            base(environment) {
      this.Provider = provider;
      this.ConnHandle = connHandle;
      this.ReturnCode = returnCode;
      this.ResultHandle = resultHandle;
      this.ReasonCode = reasonCode;
      this.Flags = flags;
      this.Options = options;
      this.ThreadLocals = threadLocals;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            208, 44, 170, 103, 240, 69, 139, 121, 255, 46, 
            81, 103, 208, 253, 72, 226, 58, 98, 103, 147, 
            109, 157, 239, 50, 103, 208, 255, 0, 72, 229, 
            58, 98, 103, 147, 109, 157, 233, 35, 98, 103, 
            179, 109, 255, 5, 73, 103, 208, 255, 0, 72, 
            226, 58, 98, 103, 147, 109, 157, 227, 50, 103, 
            208, 255, 0, 72, 229, 58, 98, 103, 147, 109, 
            157, 233, 43, 98, 103, 147, 191, 5, 103, 208, 
            255, 0, 72, 226, 58, 98, 103, 147, 109, 157, 
            227, 50, 103, 208, 255, 0, 72, 226, 58, 98, 
            103, 147, 109, 157, 98, 103, 144})]
    public override void run() {
      // Entry and exit tracing are both checked against Trace.isOn at the time. If trace is
      // switched between the two, only one of them may be written.
      if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
      }
      try {
        this.ConnHandle.enterCall();
        // The flag is built as 1 or 0 and turned back into a bool at the call. It is 1 only when
        // trace is on and the native class is traced.
        int traceNative = com.ibm.msg.client.commonservices.trace.Trace.isOn && com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native") ? 1 : 0;
        this.ReturnCode.x = com.ibm.mq.jmqi.local.@internal.@base.Native.zstXAComplete(traceNative != 0, this.ResultHandle, this.ReasonCode, this.Flags, this.Options);
      } catch (com.ibm.mq.jmqi.JmqiException mapException) {
        // The caught exception goes through MapException before use; later steps use only the
        // mapped value.
        com.ibm.mq.jmqi.JmqiException callException = global::IKVM.Runtime.ByteCodeHelper.MapException<com.ibm.mq.jmqi.JmqiException>(mapException, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
          com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", callException, 1);
        }
        // A JmqiException is kept as the thread's last error so callers can read its details after
        // the XA code alone.
        this.ThreadLocals.lastException = callException;
        this.ReturnCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(this.Provider), callException);
      } catch (System.Exception mapException) {
        // This clause catches every exception, but only handles it if it maps to an
        // UnsatisfiedLinkError. For example, a NullPointerException maps to null and is rethrown
        // unchanged, after the finally block has still left the call.
        java.lang.UnsatisfiedLinkError linkError = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.UnsatisfiedLinkError>(mapException, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
        if (linkError == null)
          throw;
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
          com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
        }
        // Unlike the JmqiException path, a link error does not touch lastException; only the XA
        // code records it.
        this.ReturnCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(this.Provider), linkError);
      }
      finally {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
          com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
        }
        try {
          // Always leaves the call entered at the top of the try, whatever happened there.
          this.ConnHandle.leaveCall();
        } catch (com.ibm.mq.jmqi.JmqiException mapException) {
          com.ibm.mq.jmqi.JmqiException leaveException = global::IKVM.Runtime.ByteCodeHelper.MapException<com.ibm.mq.jmqi.JmqiException>(mapException, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
          if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveException, 3);
          }
          this.ThreadLocals.lastException = leaveException;
          // This overwrites the code from the complete itself, even when it succeeded.
          this.ReturnCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(this.Provider), leaveException);
        }
      }
      if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
      }
    }
    
    /// <summary>
    /// Triggers the base class's static setup before first use.
    /// </summary>
    [IKVM.Attributes.HideFromJavaAttribute]
    static XaCompleteTask() {
      com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
    }
  }
}
