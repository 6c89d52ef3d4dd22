/*
 * Runs one native XA start for a local connection as a runnable task. It passes the transaction id
 * bytes, the resource manager id and the flags, and puts the result into the caller's
 * completion-code holder. The structure matches the other local tasks, with enterCall and
 * leaveCall around the native call. The difference is that there is a single code and no reason
 * holder. Every JmqiException or UnsatisfiedLinkError is turned into an XA error code by
 * JmqiTools.getXAErrorCode, using the owner's prepared state.
 */
#nullable disable
namespace com.ibm.mq.jmqi.local
{
#nullable enable
  [global::IKVM.Attributes.InnerClass(null, 0)]
  [global::IKVM.Attributes.EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "xa_start", "(Lcom.ibm.mq.jmqi.handles.Hconn;Ljavax.transaction.xa.Xid;II)I")]
  [global::IKVM.Attributes.SourceFile("LocalMQ.java")]
  [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
  internal sealed class XaStartTask : global::com.ibm.mq.jmqi.system.JmqiRunnable
  {
    /// <summary>
    /// Connection whose enterCall and leaveCall bracket zstXAStart. Unlike authenticate, its handle
    /// value is not passed to the native call.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal LocalHconn Connection;
    /// <summary>
    /// Shared with the caller. It holds either the native return value or an XA error code derived
    /// from a failure.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal global::com.ibm.mq.jmqi.handles.Pint CompCode;
    /// <summary>
    /// Transaction id as bytes, passed unchanged to the native call.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal byte[] Xid;
    /// <summary>
    /// Resource manager id and XA flags, forwarded to zstXAStart as given.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal int Rmid;
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal int Flags;
    /// <summary>
    /// Receives any JmqiException from the native call or leaveCall as lastException.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal global::com.ibm.mq.jmqi.system.JmqiTls Tls;
    /// <summary>
    /// Read only through LocalMQ.accessIsPrepared, whose result shapes the XA error code chosen for
    /// a failure.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal LocalMQ Owner;

    /// <summary>
    /// Empty body: calling it forces the static constructor, and so TriggerStaticInit, to run.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public static void EnsureLoaded()
    {
    }

    /// <summary>
    /// Passes environment to the base and stores the other arguments unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(12744)]
    internal XaStartTask(LocalMQ owner, global::com.ibm.mq.jmqi.JmqiEnvironment environment, LocalHconn connection, global::com.ibm.mq.jmqi.handles.Pint compCode, byte[] xid, int rmid, int flags, global::com.ibm.mq.jmqi.system.JmqiTls tls)
      : base(environment)
    {
      this.Owner = owner;
      this.Connection = connection;
      this.CompCode = compCode;
      this.Xid = xid;
      this.Rmid = rmid;
      this.Flags = flags;
      this.Tls = tls;
    }

    /// <summary>
    /// Exceptions other than JmqiException or UnsatisfiedLinkError still run leaveCall, then
    /// escape, and the exit trace is skipped.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {208, 49, 87, 103, 240, 69, 139, 121, byte.MaxValue, 40, 81, 103, 208, 253, 72, 226,
58, 98, 103, 147, 109, 157, 239, 50, 103, 208, byte.MaxValue, 0, 72, 229,
58, 98, 103, 147, 109, 157, 233, 35, 98, 103, 179, 109, byte.MaxValue, 5,
73, 103, 208, byte.MaxValue, 0, 72, 226, 58, 98, 103, 147, 109, 157, 227,
50, 103, 208, byte.MaxValue, 0, 72, 229, 58, 98, 103, 147, 109, 157, 233,
43, 98, 103, 147, 191, 5, 103, 208, byte.MaxValue, 0, 72, 226, 58, 98,
103, 147, 109, 157, 227, 50, 103, 208, byte.MaxValue, 0, 72, 226, 58, 98,
103, 147, 109, 157, 98, 103, 144 })]
    public override void run()
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
      try
      {
        // Inside the try, so leaveCall in the finally block runs even if enterCall throws.
        this.Connection.enterCall();
        // Native tracing is on only when global tracing is on and the Native class is traced.
        bool traced = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
        // The native return value is stored directly as the completion code.
        this.CompCode.x = global::com.ibm.mq.jmqi.local.@internal.@base.Native.zstXAStart(traced, this.Xid, this.Rmid, this.Flags);
      }
      catch (global::com.ibm.mq.jmqi.JmqiException ex)
      {
        global::com.ibm.mq.jmqi.JmqiException error = global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.ibm.mq.jmqi.JmqiException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", error, 1);
        // The exception is kept for this thread, and getXAErrorCode then maps it, together with
        // the owner's prepared state, to an XA code.
        this.Tls.lastException = error;
        this.CompCode.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(this.Owner), error);
      }
      catch (global::System.Exception ex)
      {
        // A null result means the exception is not an UnsatisfiedLinkError, and it is rethrown
        // unchanged.
        global::java.lang.UnsatisfiedLinkError linkError = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
        if (linkError == null)
          throw;
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
        // A missing native entry is mapped through the same XA code path, but it is not stored as
        // lastException.
        this.CompCode.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(this.Owner), linkError);
      }
      finally
      {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
        try
        {
          // A failing leaveCall overwrites CompCode.x, even after a successful zstXAStart.
          this.Connection.leaveCall();
        }
        catch (global::com.ibm.mq.jmqi.JmqiException ex)
        {
          global::com.ibm.mq.jmqi.JmqiException leaveError = global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.ibm.mq.jmqi.JmqiException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveError, 3);
          this.Tls.lastException = leaveError;
          this.CompCode.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(this.Owner), leaveError);
        }
      }
      // Runs only when no exception escaped run.
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
    }

    [global::IKVM.Attributes.HideFromJava]
    static XaStartTask()
    {
      // Runs the shared base-class static setup the first time this type is used.
      global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
    }
  }
}
