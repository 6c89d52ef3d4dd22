/*
 * Carries out an XA end request for a local connection as a JmqiRunnable, and hands its result
 * back through a shared integer holder rather than a return value. The constructor captures the
 * owning LocalMQ, the connection, the result holder, the branch id bytes, the resource manager id,
 * the flags and the caller's thread state. run wraps the native end call between enterCall and
 * leaveCall. A JmqiException or a native binding failure is turned into an XA error code and
 * written into the same holder, and JmqiExceptions are also kept on the thread state for the
 * caller to inspect after run returns.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local
{
	[global::IKVM.Attributes.InnerClass(null, 0), global::IKVM.Attributes.EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "xa_end", "(Lcom.ibm.mq.jmqi.handles.Hconn;Ljavax.transaction.xa.Xid;II)I"), global::IKVM.Attributes.SourceFile("LocalMQ.java"), global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class XaEndRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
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

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(unchecked(11691))]
		internal XaEndRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, com.ibm.mq.jmqi.handles.Pint returnCode, byte[] xidData, int rmid, int flags, JmqiTls threadState) : base(environment)
		{
			// Every argument is stored as given with no checks, so the xid array and the Pint are
			// the caller's own objects, shared with run.
			Owner = owner;
			Connection = connection;
			ReturnCode = returnCode;
			XidData = xidData;
			Rmid = rmid;
			Flags = flags;
			ThreadState = threadState;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 208, 45, 58, 103, 240, 69, 139, 121, byte.MaxValue, 40, 81, 103, 208, 253, 72, 226, 58, 98, 103, 147, 109, 157, 239, 50, 103, 208, byte.MaxValue, 0, 72, 229, 58, 98, 103, 147, 109, 157, 233, 35, 98, 103, 179, 109, byte.MaxValue, 5, 73, 103, 208, byte.MaxValue, 0, 72, 226, 58, 98, 103, 147, 109, 157, 227, 50, 103, 208, byte.MaxValue, 0, 72, 229, 58, 98, 103, 147, 109, 157, 233, 43, 98, 103, 147, 191, 5, 103, 208, byte.MaxValue, 0, 72, 226, 58, 98, 103, 147, 109, 157, 227, 50, 103, 208, byte.MaxValue, 0, 72, 226, 58, 98, 103, 147, 109, 157, 98, 103, 144 })]
		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				Connection.enterCall();
				// Native tracing is requested only when global tracing is on and the dedicated
				// native trace class is also enabled.
				bool nativeTraced = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				ReturnCode.x = @internal.@base.Native.zstXAEnd(nativeTraced, XidData, Rmid, Flags);
			}
			catch (JmqiException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 1);
				}
				// Only JmqiException failures are recorded on the thread state; the
				// UnsatisfiedLinkError path below leaves lastException unchanged.
				ThreadState.lastException = e;
				// The owner's prepared state is read at the moment of failure and passed with the
				// exception to choose the XA code.
				ReturnCode.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(Owner), e);
			}
			catch (java.lang.UnsatisfiedLinkError e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 2);
				}
				// Raised when the native entry point cannot be bound; it becomes an XA error code
				// instead of escaping from run.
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
					// Runs whether or not the native call succeeded, so every enterCall is matched
					// by a leaveCall.
					Connection.leaveCall();
				}
				catch (JmqiException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 3);
					}
					ThreadState.lastException = e;
					// An error here replaces whatever code the try or catch blocks stored.
					ReturnCode.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(LocalMQ.accessIsPrepared(Owner), e);
				}
			}
			// Reached only after normal completion; other exception types leave run without this
			// exit trace.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[global::IKVM.Attributes.HideFromJava]
		static XaEndRunnable()
		{
			// Makes sure the base class's static initialisation has run before this class is used.
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}
	}
}
