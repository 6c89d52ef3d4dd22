/*
 * Runs two native message-handle calls, MQCRTMH and MQDLTMH, as runnable tasks that a LocalMQ
 * caller builds with its buffers and output holders and then runs. Each run() brackets the native
 * call between enterCall and leaveCall on the connection handle, passing the handle's current
 * value. Results come back through the caller's Pint holders: the native call fills them, and
 * caught failures overwrite them with a completion and reason code. A JmqiException is also stored
 * as lastException in the supplied JmqiTls, while a link error from the native code becomes a
 * fixed failure pair.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.local.@internal.@base;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	/// <summary>
	/// Holds every argument of one MQCRTMH call until run() executes it; the caller reads the
	/// outcome from CompletionCodeRef and ReasonCodeRef afterwards.
	/// </summary>
	internal sealed class CreateMessageHandleTask : JmqiRunnable
	{
		internal LocalHconn ConnectionHandle;
		internal byte[] CreateOptionsBuffer;
		internal byte[] SecondaryBuffer;
		internal byte[] TertiaryBuffer;
		internal Hmsg MessageHandle;
		/// <summary>
		/// The caller owns these holders and reads their x values after run() returns; the native
		/// call or a catch block writes them.
		/// </summary>
		internal Pint CompletionCodeRef;
		internal Pint ReasonCodeRef;
		internal JmqiTls ThreadState;
		internal LocalMQ OwnerQueueManager;

		/// <summary>
		/// Runs the JmqiRunnable static hook the first time this type is used, before any instance
		/// is built.
		/// </summary>
		static CreateMessageHandleTask()
		{
			JmqiRunnable.TriggerStaticInit();
		}

		public static void InitializeClass()
		{
		}

		internal CreateMessageHandleTask(LocalMQ owner, JmqiEnvironment environment, LocalHconn hconn, byte[] createOptions, byte[] secondary, byte[] tertiary, Hmsg msgHandle, Pint compCode, Pint reason, JmqiTls tls) : base(environment)
		{
			OwnerQueueManager = owner;
			ConnectionHandle = hconn;
			CreateOptionsBuffer = createOptions;
			SecondaryBuffer = secondary;
			TertiaryBuffer = tertiary;
			MessageHandle = msgHandle;
			CompletionCodeRef = compCode;
			ReasonCodeRef = reason;
			ThreadState = tls;
		}

		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				ConnectionHandle.enterCall();
				// Native-level tracing is passed as true only when tracing is on and the Native
				// class name is traced as well.
				bool traceNative = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				Native.MQCRTMH(traceNative, ConnectionHandle.getValue(), CreateOptionsBuffer, SecondaryBuffer, TertiaryBuffer, MessageHandle, CompletionCodeRef, ReasonCodeRef);
			}
			catch (JmqiException exception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", exception, 1);
				}
				// The failure is kept on the thread state and copied into the output holders, so
				// the caller sees the codes without catching anything.
				ThreadState.lastException = exception;
				CompletionCodeRef.x = exception.getCompCode();
				ReasonCodeRef.x = exception.getReason();
			}
			catch (System.Exception ex)
			{
				// IKVM maps the runtime exception onto the Java UnsatisfiedLinkError type; a null
				// result means some other exception, which is rethrown unchanged after the finally
				// block runs.
				java.lang.UnsatisfiedLinkError linkError = ByteCodeHelper.MapException<java.lang.UnsatisfiedLinkError>(ex, ByteCodeHelper.MapFlags.None);
				if (linkError == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
				}
				// A link failure sets MQCC_FAILED with the fixed reason 2298 but leaves
				// lastException untouched, unlike the JmqiException path.
				CompletionCodeRef.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				ReasonCodeRef.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				// leaveCall runs on every path, including when enterCall or the native call threw;
				// if it fails, its codes replace whatever was written before.
				try
				{
					ConnectionHandle.leaveCall();
				}
				catch (JmqiException exception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", exception, 3);
					}
					ThreadState.lastException = exception;
					CompletionCodeRef.x = exception.getCompCode();
					ReasonCodeRef.x = exception.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}
	}

	/// <summary>
	/// Same bracket, catch handling and output contract as the create task, but invokes MQDLTMH
	/// with its own set of buffers.
	/// </summary>
	internal sealed class DeleteMessageHandleTask : JmqiRunnable
	{
		internal LocalHconn ConnectionHandle;
		internal byte[] ReservedBuffer;
		internal byte[] OptionsBuffer;
		internal Hmsg MessageHandle;
		internal byte[] ExtraBuffer;
		internal Pint CompletionCodeRef;
		internal Pint ReasonCodeRef;
		internal JmqiTls ThreadState;
		internal LocalMQ OwnerQueueManager;

		static DeleteMessageHandleTask()
		{
			JmqiRunnable.TriggerStaticInit();
		}

		public static void InitializeClass()
		{
		}

		internal DeleteMessageHandleTask(LocalMQ owner, JmqiEnvironment environment, LocalHconn hconn, byte[] reserved, byte[] options, Hmsg msgHandle, byte[] extra, Pint compCode, Pint reason, JmqiTls tls) : base(environment)
		{
			OwnerQueueManager = owner;
			ConnectionHandle = hconn;
			ReservedBuffer = reserved;
			OptionsBuffer = options;
			MessageHandle = msgHandle;
			ExtraBuffer = extra;
			CompletionCodeRef = compCode;
			ReasonCodeRef = reason;
			ThreadState = tls;
		}

		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				ConnectionHandle.enterCall();
				bool traceNative = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				Native.MQDLTMH(traceNative, ConnectionHandle.getValue(), ReservedBuffer, OptionsBuffer, MessageHandle, ExtraBuffer, CompletionCodeRef, ReasonCodeRef);
			}
			catch (JmqiException exception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", exception, 1);
				}
				ThreadState.lastException = exception;
				CompletionCodeRef.x = exception.getCompCode();
				ReasonCodeRef.x = exception.getReason();
			}
			catch (System.Exception ex)
			{
				java.lang.UnsatisfiedLinkError linkError = ByteCodeHelper.MapException<java.lang.UnsatisfiedLinkError>(ex, ByteCodeHelper.MapFlags.None);
				if (linkError == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
				}
				CompletionCodeRef.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				// Same fixed failure pair as the create task; only the JmqiException paths set
				// lastException.
				ReasonCodeRef.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// As in the create task, a leaveCall failure overrides the delete call's own
					// result codes.
					ConnectionHandle.leaveCall();
				}
				catch (JmqiException exception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", exception, 3);
					}
					ThreadState.lastException = exception;
					CompletionCodeRef.x = exception.getCompCode();
					ReasonCodeRef.x = exception.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}
	}
}
