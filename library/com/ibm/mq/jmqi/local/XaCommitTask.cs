/*
 * Commits an XA transaction branch on a local connection as a runnable task, and delivers the
 * result through the shared ReturnCode holder rather than as a return value. The constructor
 * captures every input, and run() brackets the native zstXACommit call with ConnHandle.enterCall
 * and leaveCall, calling leaveCall from a finally block. A JmqiException, from the call or from
 * leaveCall, is stored in ThreadLocals.lastException and converted to an XA error code by
 * getXAErrorCode using the provider's prepared state. An UnsatisfiedLinkError is converted the
 * same way but not recorded, and any other exception propagates.
 */
namespace com.ibm.mq.jmqi.local {
	using Pint = com.ibm.mq.jmqi.handles.Pint;

  [IKVM.Attributes.InnerClassAttribute(null, 0)]
  [IKVM.Attributes.EnclosingMethodAttribute("com.ibm.mq.jmqi.local.LocalMQ", "xa_commit", "(Lcom.ibm.mq.jmqi.handles.Hconn;Ljavax.transaction.xa.Xid;II)I")]
  [IKVM.Attributes.SourceFileAttribute("LocalMQ.java")]
  [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
  sealed class XaCommitTask : com.ibm.mq.jmqi.system.JmqiRunnable {
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal LocalHconn ConnHandle;
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal com.ibm.mq.jmqi.handles.Pint ReturnCode;
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal byte[] XidBytes;
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal int Flags;
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal int Options;
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal com.ibm.mq.jmqi.system.JmqiTls ThreadLocals;
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
    internal LocalMQ Provider;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName()]
    public static void Initialize() {
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(11412)]
    internal XaCommitTask(LocalMQ provider, com.ibm.mq.jmqi.JmqiEnvironment environment, LocalHconn connHandle, com.ibm.mq.jmqi.handles.Pint returnCode, byte[] xidBytes, int flags, int options, com.ibm.mq.jmqi.system.JmqiTls threadLocals) : 
            base(environment) {
      // Arguments are stored without checks, so a null handle or holder only fails later inside
      // run.
      this.Provider = provider;
      this.ConnHandle = connHandle;
      this.ReturnCode = returnCode;
      this.XidBytes = xidBytes;
      this.Flags = flags;
      this.Options = options;
      this.ThreadLocals = threadLocals;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            208, 44, 35, 103, 240, 69, 139, 121, 255, 40, 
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
      if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
      }
      try {
        this.ConnHandle.enterCall();
        // Native-side tracing is requested only when tracing is on globally and the separate
        // Native trace class is enabled.
        int traceNative = com.ibm.msg.client.commonservices.trace.Trace.isOn && com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native") ? 1 : 0;
        this.ReturnCode.x = com.ibm.mq.jmqi.local.@internal.@base.Native.zstXACommit(traceNative != 0, this.XidBytes, this.Flags, this.Options);
      } catch (com.ibm.mq.jmqi.JmqiException mapException) {
        com.ibm.mq.jmqi.JmqiException callException = global::IKVM.Runtime.ByteCodeHelper.MapException<com.ibm.mq.jmqi.JmqiException>(mapException, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
          com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", callException, 1);
        }
        // The exception is recorded before the code is mapped, so lastException and ReturnCode
        // describe the same failure.
        this.ThreadLocals.lastException = callException;
        this.ReturnCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(this.Provider), callException);
      } catch (System.Exception mapException) {
        // Only an UnsatisfiedLinkError, meaning the native method could not be linked, is turned
        // into an XA code; every other exception is rethrown unchanged.
        java.lang.UnsatisfiedLinkError linkError = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.UnsatisfiedLinkError>(mapException, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
        if (linkError == null)
          throw;
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
          com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
        }
        // Unlike the JmqiException path, lastException is left as it was here.
        this.ReturnCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(this.Provider), linkError);
      }
      finally {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
          com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
        }
        try {
          // Running in finally releases the connection even when enterCall or the commit threw.
          this.ConnHandle.leaveCall();
        } catch (com.ibm.mq.jmqi.JmqiException mapException) {
          com.ibm.mq.jmqi.JmqiException leaveException = global::IKVM.Runtime.ByteCodeHelper.MapException<com.ibm.mq.jmqi.JmqiException>(mapException, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
          if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveException, 3);
          }
          this.ThreadLocals.lastException = leaveException;
          // A leaveCall failure overwrites ReturnCode, so a commit that succeeded can still be
          // reported as an error, and it replaces any earlier lastException.
          this.ReturnCode.x = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(this.Provider), leaveException);
        }
      }
      if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
        com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
      }
    }
    
    [IKVM.Attributes.HideFromJavaAttribute]
    static XaCommitTask() {
      // Forces the base runnable type's static setup before this task is first used.
      com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
    }
  }
}
