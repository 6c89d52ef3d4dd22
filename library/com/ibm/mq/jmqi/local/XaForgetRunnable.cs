/*
 * Carries out an XA forget request for a local connection as a JmqiRunnable, returning its outcome
 * through a shared integer holder rather than a return value. The constructor records the owning
 * LocalMQ, the connection, the holder, the branch id bytes, the resource manager id, the flags and
 * the caller's thread state. run places the native forget call between enterCall and leaveCall.
 * JmqiExceptions and native binding failures are mapped to XA error codes in the same holder, and
 * JmqiExceptions are also left on the thread state.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local
{
	[global::IKVM.Attributes.InnerClass(null, 0), global::IKVM.Attributes.EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "xa_forget", "(Lcom.ibm.mq.jmqi.handles.Hconn;Ljavax.transaction.xa.Xid;II)I"), global::IKVM.Attributes.SourceFile("LocalMQ.java"), global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class XaForgetRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.local.LocalHconn Connection;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.handles.Pint ReturnCode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal byte[] XidData;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal int Rmid;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal int Flags;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.system.JmqiTls ThreadState;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.local.LocalMQ Owner;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
		public static void InitStaticState()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(unchecked(11835))]
		internal XaForgetRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, com.ibm.mq.jmqi.handles.Pint returnCode, byte[] xidData, int rmid, int flags, JmqiTls threadState) : base(environment)
		{
			// Stores each argument unchanged; the xid bytes and the Pint remain the caller's
			// objects, shared with run.
			Owner = owner;
			Connection = connection;
			ReturnCode = returnCode;
			XidData = xidData;
			Rmid = rmid;
			Flags = flags;
			ThreadState = threadState;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 208, 45, 202, 103, 240, 69, 139, 121, byte.MaxValue, 40, 81, 103, 208, 253, 72, 226, 58, 98, 103, 147, 109, 157, 239, 50, 103, 208, byte.MaxValue, 0, 72, 229, 58, 98, 103, 147, 109, 157, 233, 35, 98, 103, 179, 109, byte.MaxValue, 5, 73, 103, 208, byte.MaxValue, 0, 72, 226, 58, 98, 103, 147, 109, 157, 227, 50, 103, 208, byte.MaxValue, 0, 72, 229, 58, 98, 103, 147, 109, 157, 233, 43, 98, 103, 147, 191, 5, 103, 208, byte.MaxValue, 0, 72, 226, 58, 98, 103, 147, 109, 157, 227, 50, 103, 208, byte.MaxValue, 0, 72, 226, 58, 98, 103, 147, 109, 157, 98, 103, 144 })]
		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				Connection.enterCall();
				// Both global tracing and the native trace class must be on for native-level
				// tracing.
				bool nativeTraced = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				ReturnCode.x = @internal.@base.Native.zstXAForget(nativeTraced, XidData, Rmid, Flags);
			}
			catch (JmqiException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 1);
				}
				// The exception is saved on the caller's thread state so it can be examined after
				// run returns.
				ThreadState.lastException = e;
				// The XA code depends on the exception and on the owner's prepared state as read
				// at this point.
				ReturnCode.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(Owner), e);
			}
			catch (java.lang.UnsatisfiedLinkError e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 2);
				}
				// A native binding failure gets no thread-state record, only an XA error code.
				ReturnCode.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(Owner), e);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// Always paired with the enterCall above, even after a failed native call.
					Connection.leaveCall();
				}
				catch (JmqiException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 3);
					}
					ThreadState.lastException = e;
					// Overwrites any code already stored, so a leaveCall failure is what the
					// caller sees.
					ReturnCode.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(Owner), e);
				}
			}
			// Skipped when an exception type not caught above leaves run.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[global::IKVM.Attributes.HideFromJava]
		static XaForgetRunnable()
		{
			// Makes sure the base class's static initialisation has run first.
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}
	}
}
