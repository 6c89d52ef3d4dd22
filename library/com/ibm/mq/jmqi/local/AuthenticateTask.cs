/*
 * Runs one native authentication request for a local connection as a runnable task and returns the
 * outcome through the caller's completion-code and reason holders. The constructor only captures
 * the arguments, and run does all the work. run wraps the native call in enterCall and leaveCall
 * on the connection. A JmqiException, or an UnsatisfiedLinkError from a missing native entry, is
 * turned into codes in those holders instead of being thrown, and a JmqiException is also kept as
 * the thread-local last exception. The caller reads the holders after run returns.
 */
#nullable disable
namespace com.ibm.mq.jmqi.local
{
#nullable enable
  [global::IKVM.Attributes.InnerClass(null, 0)]
  [global::IKVM.Attributes.EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "authenticate_native", "(Lcom.ibm.mq.jmqi.handles.Hconn;Ljava.lang.String;Ljava.lang.String;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
  [global::IKVM.Attributes.SourceFile("LocalMQ.java")]
  [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
  internal sealed class AuthenticateTask : global::com.ibm.mq.jmqi.system.JmqiRunnable
  {
    /// <summary>
    /// Connection whose enterCall and leaveCall bracket the native call, and whose getValue
    /// supplies the handle passed to it.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal LocalHconn Connection;
    /// <summary>
    /// The user id, password, new password and token are handed to the native call as raw byte
    /// arrays, without checks or conversion.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal byte[] UserId;
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal byte[] Password;
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal byte[] NewPassword;
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal byte[] Token;
    /// <summary>
    /// Shared with the caller, which reads CompCode.x and Reason.x after run; the catch blocks
    /// overwrite both values.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal global::com.ibm.mq.jmqi.handles.Pint CompCode;
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal global::com.ibm.mq.jmqi.handles.Pint Reason;
    /// <summary>
    /// Receives the JmqiException from either the native call or leaveCall as lastException.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal global::com.ibm.mq.jmqi.system.JmqiTls Tls;
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
    internal LocalMQ Owner;

    /// <summary>
    /// Empty body: calling it forces this type's static constructor, and so TriggerStaticInit, to
    /// run.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public static void EnsureLoaded()
    {
    }

    /// <summary>
    /// Passes environment to the base and stores every other argument as given, with no null
    /// checks; a null reaches run unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(13100)]
    internal AuthenticateTask(
      LocalMQ owner,
      global::com.ibm.mq.jmqi.JmqiEnvironment environment,
      LocalHconn connection,
      byte[] userId,
      byte[] password,
      byte[] newPassword,
      byte[] token,
      global::com.ibm.mq.jmqi.handles.Pint compCode,
      global::com.ibm.mq.jmqi.handles.Pint reason,
      global::com.ibm.mq.jmqi.system.JmqiTls tls)
      : base(environment)
    {
      this.Owner = owner;
      this.Connection = connection;
      this.UserId = userId;
      this.Password = password;
      this.NewPassword = newPassword;
      this.Token = token;
      this.CompCode = compCode;
      this.Reason = reason;
      this.Tls = tls;
    }

    /// <summary>
    /// Any exception other than JmqiException or UnsatisfiedLinkError still runs leaveCall in the
    /// finally block and then leaves run, and in that case the exit trace is skipped.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {208, 50, 187, 103, 240, 69, 139, 121, byte.MaxValue, 58, 83, 103, 208, 253, 73, 226,
57, 98, 103, 147, 109, 114, 146, 239, 49, 103, 208, byte.MaxValue, 0, 73, 229,
57, 98, 103, 147, 109, 114, 146, 233, 32, 98, 103, 179, 109, 114, 249, 74,
103, 208, byte.MaxValue, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 227,
49, 103, 208, byte.MaxValue, 0, 73, 229, 57, 98, 103, 147, 109, 114, 146,
233, 41, 98, 103, 147, 108, 183, 103, 208, byte.MaxValue, 0, 73, 226, 57,
98, 103, 147, 109, 114, 146, 227, 49, 103, 208, byte.MaxValue, 0, 73, 226,
57, 98, 103, 147, 109, 114, 146, 98, 103, 144 })]
    public override void run()
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
      try
      {
        // enterCall is inside the try, so the finally block calls leaveCall even when enterCall
        // itself throws.
        this.Connection.enterCall();
        // Native-level tracing is requested only when tracing is on and the Native class is also
        // selected for tracing.
        bool traced = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
        global::com.ibm.mq.jmqi.local.@internal.@base.Native.authenticate(traced, this.Connection.getValue(), this.UserId, this.Password, this.NewPassword, this.Token, this.CompCode, this.Reason);
      }
      catch (global::com.ibm.mq.jmqi.JmqiException ex)
      {
        // The cast uses NoRemapping because the catch already guarantees a JmqiException.
        global::com.ibm.mq.jmqi.JmqiException error = global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.ibm.mq.jmqi.JmqiException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", error, 1);
        // Keeps the exception for later lookup on this thread and copies its completion code and
        // reason into the caller's holders.
        this.Tls.lastException = error;
        this.CompCode.x = error.getCompCode();
        this.Reason.x = error.getReason();
      }
      catch (global::System.Exception ex)
      {
        // With MapFlags.None the result is null for anything that is not an UnsatisfiedLinkError,
        // and the throw below then rethrows the original exception.
        global::java.lang.UnsatisfiedLinkError linkError = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
        if (linkError == null)
          throw;
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
        // A missing native entry point becomes MQCC_FAILED with reason 2298, so the caller gets
        // codes rather than an exception.
        this.CompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
        this.Reason.x = 2298;
      }
      finally
      {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
        try
        {
          // If leaveCall fails, its codes replace whatever the native call or an earlier catch
          // produced. For example, a successful authenticate followed by a failing leaveCall
          // reports leaveCall's codes.
          this.Connection.leaveCall();
        }
        catch (global::com.ibm.mq.jmqi.JmqiException ex)
        {
          global::com.ibm.mq.jmqi.JmqiException leaveError = global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.ibm.mq.jmqi.JmqiException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveError, 3);
          this.Tls.lastException = leaveError;
          this.CompCode.x = leaveError.getCompCode();
          this.Reason.x = leaveError.getReason();
        }
      }
      // Reached only when no exception escaped the try, since every handled path falls through to
      // here.
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
    }

    [global::IKVM.Attributes.HideFromJava]
    static AuthenticateTask()
    {
      // Shared base-class static setup that runs the first time this type is touched.
      global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
    }
  }
}
