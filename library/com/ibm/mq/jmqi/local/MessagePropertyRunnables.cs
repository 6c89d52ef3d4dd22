/*
 * Wraps two native message-property calls, MQSETMP and MQINQMP, as JmqiRunnable objects whose
 * constructors capture every argument for a later run(). Each run() marks the connection handle
 * busy with enterCall, calls Native, and always calls leaveCall in a finally block. Failures come
 * back to the caller as values rather than exceptions. A JmqiException is stored on the JmqiTls
 * and its codes are copied into the caller's Pint holders. A .NET exception that maps to
 * UnsatisfiedLinkError becomes a failed completion code with a fixed reason, and any other
 * exception propagates.
 */
namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	// Generated from LocalMQ.java

	using com.ibm.mq.jmqi;
	using com.ibm.mq.jmqi.handles;
	using com.ibm.mq.jmqi.local.@internal.@base;
	using com.ibm.mq.jmqi.system;
	using ByteCodeHelper = IKVM.Runtime.ByteCodeHelper;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using UnsatisfiedLinkError = java.lang.UnsatisfiedLinkError;

	/// <summary>
	/// Carries the arguments for one MQSETMP call; the caller reads the outcome only from
	/// CompletionCodeOut, ReasonOut and ThreadState after run() returns.
	/// </summary>
	internal sealed class SetMpRunnable : JmqiRunnable
	{
		internal LocalHconn ConnectionHandle;

		internal byte[] MessageHandleBytes;

		internal byte[] SetOptionsBytes;

		internal long ValueLength;

		internal byte[] PropertyDescriptorBytes;

		internal byte[] PropertyValueBytes;

		internal byte[] ValueBuffer;

		internal int ValueOffset;

		internal int ValueCount;

		internal byte[] DataBuffer;

		/// <summary>
		/// Caller-owned holder shared with run(), which writes it from the native call or from a
		/// caught exception; ReasonOut follows the same rule.
		/// </summary>
		internal Pint CompletionCodeOut;

		internal Pint ReasonOut;

		internal JmqiTls ThreadState;

		internal LocalMQ Owner;

		/// <summary>
		/// The body is empty, but calling it makes the runtime run the static constructor below if
		/// it has not already run.
		/// </summary>
		public static void InitSetMpStatics()
		{
		}

		internal SetMpRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connectionHandle, byte[] messageHandleBytes, byte[] setOptionsBytes, long valueLength, byte[] propertyDescriptorBytes, byte[] propertyValueBytes, byte[] valueBuffer, int valueOffset, int valueCount, byte[] dataBuffer, Pint completionCode, Pint reason, JmqiTls threadState) : base(environment)
		{
			Owner = owner;
			ConnectionHandle = connectionHandle;
			MessageHandleBytes = messageHandleBytes;
			SetOptionsBytes = setOptionsBytes;
			ValueLength = valueLength;
			PropertyDescriptorBytes = propertyDescriptorBytes;
			PropertyValueBytes = propertyValueBytes;
			ValueBuffer = valueBuffer;
			ValueOffset = valueOffset;
			ValueCount = valueCount;
			DataBuffer = dataBuffer;
			CompletionCodeOut = completionCode;
			ReasonOut = reason;
			ThreadState = threadState;
		}

		/// <summary>
		/// Runs once before first use of the type, so JmqiRunnable's static setup is done before
		/// any instance calls Native.
		/// </summary>
		static SetMpRunnable()
		{
			JmqiRunnable.TriggerStaticInit();
		}

		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// This is paired with leaveCall in the finally block, so the handle is released
				// even when MQSETMP throws.
				ConnectionHandle.enterCall();
				// Native tracing needs both global tracing and tracing of the Native class, and
				// this is checked anew on each call.
				bool traceNative = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				Native.MQSETMP(traceNative, ConnectionHandle.getValue(), MessageHandleBytes, SetOptionsBytes, ValueLength,
					PropertyDescriptorBytes, PropertyValueBytes, ValueBuffer, ValueOffset, ValueCount, DataBuffer,
					CompletionCodeOut, ReasonOut);
			}
			catch (JmqiException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 1);
				}
				// The exception is kept on the per-thread state so that later code can inspect it
				// after the codes have reported the failure.
				ThreadState.lastException = e;
				CompletionCodeOut.x = e.getCompCode();
				ReasonOut.x = e.getReason();
			}
			catch (System.Exception e)
			{
				// Only an exception that maps to UnsatisfiedLinkError is turned into result codes;
				// if mapping gives null, the original exception is rethrown unchanged.
				UnsatisfiedLinkError linkError = ByteCodeHelper.MapException<UnsatisfiedLinkError>(e, ByteCodeHelper.MapFlags.None);
				if (linkError == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
				}
				CompletionCodeOut.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				ReasonOut.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// If leaveCall throws, its codes overwrite any already set. For example, a
					// successful MQSETMP followed by a failing leaveCall still reports the
					// leaveCall failure.
					ConnectionHandle.leaveCall();
				}
				catch (JmqiException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 3);
					}
					ThreadState.lastException = e;
					CompletionCodeOut.x = e.getCompCode();
					ReasonOut.x = e.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}
	}

	/// <summary>
	/// Does the same as SetMpRunnable for MQINQMP, with two more caller-owned outputs,
	/// ActualLengthOut and ValueCountOut.
	/// </summary>
	internal sealed class InquireMpRunnable : JmqiRunnable
	{
		internal LocalHconn ConnectionHandle;

		internal byte[] MessageHandleBytes;

		internal byte[] InquireOptionsBytes;

		internal long ValueLength;

		internal byte[] PropertyNameBytes;

		internal byte[] PropertyDescriptorBytes;

		internal byte[] ValueBuffer;

		/// <summary>
		/// run() never assigns this holder itself; it is only passed to MQINQMP, and ValueCountOut
		/// is handled the same way.
		/// </summary>
		internal Pint ActualLengthOut;

		internal int ValueOffset;

		internal byte[] DataBuffer;

		internal Pint CompletionCodeOut;

		internal Pint ReasonOut;

		internal Pint ValueCountOut;

		internal JmqiTls ThreadState;

		internal LocalMQ Owner;

		public static void InitInqMpStatics()
		{
		}

		internal InquireMpRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connectionHandle, byte[] messageHandleBytes, byte[] inquireOptionsBytes, long valueLength, byte[] propertyNameBytes, byte[] propertyDescriptorBytes, byte[] valueBuffer, Pint actualLength, int valueOffset, byte[] dataBuffer, Pint completionCode, Pint reason
			, Pint valueCount, JmqiTls threadState) : base(environment)
		{
			Owner = owner;
			ConnectionHandle = connectionHandle;
			MessageHandleBytes = messageHandleBytes;
			InquireOptionsBytes = inquireOptionsBytes;
			ValueLength = valueLength;
			PropertyNameBytes = propertyNameBytes;
			PropertyDescriptorBytes = propertyDescriptorBytes;
			ValueBuffer = valueBuffer;
			ActualLengthOut = actualLength;
			ValueOffset = valueOffset;
			DataBuffer = dataBuffer;
			CompletionCodeOut = completionCode;
			ReasonOut = reason;
			ValueCountOut = valueCount;
			ThreadState = threadState;
		}

		static InquireMpRunnable()
		{
			JmqiRunnable.TriggerStaticInit();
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
				// The argument order differs from MQSETMP. The name bytes come before the
				// descriptor, ActualLengthOut sits between ValueBuffer and ValueOffset, and
				// ValueCountOut is last.
				Native.MQINQMP(traceNative, ConnectionHandle.getValue(), MessageHandleBytes, InquireOptionsBytes, ValueLength,
					PropertyNameBytes, PropertyDescriptorBytes, ValueBuffer, ActualLengthOut, ValueOffset, DataBuffer,
					CompletionCodeOut, ReasonOut, ValueCountOut);
			}
			catch (JmqiException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 1);
				}
				ThreadState.lastException = e;
				CompletionCodeOut.x = e.getCompCode();
				ReasonOut.x = e.getReason();
			}
			catch (System.Exception e)
			{
				UnsatisfiedLinkError linkError = ByteCodeHelper.MapException<UnsatisfiedLinkError>(e, ByteCodeHelper.MapFlags.None);
				if (linkError == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
				}
				CompletionCodeOut.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				ReasonOut.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// A failure here overwrites codes from MQINQMP or from either catch block, as
					// in SetMpRunnable.
					ConnectionHandle.leaveCall();
				}
				catch (JmqiException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 3);
					}
					ThreadState.lastException = e;
					CompletionCodeOut.x = e.getCompCode();
					ReasonOut.x = e.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}
	}
}
