/*
 * Runs a native commit for one local connection as a runnable task. The constructor stores the
 * connection handle, two byte arrays and two Pint out-parameters, and run() wraps the native
 * MQCMIT call between enterCall and leaveCall on that handle. Results come back only through the
 * CompletionCode and Reason holders. run() overwrites them when MQCMIT or leaveCall throws a
 * JmqiException, and also saves that exception on the thread-local Tls. A missing native library
 * is reported as a failed completion code with a fixed reason, not as an exception.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;
using java.lang;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	internal sealed class CommitRunnable : JmqiRunnable
	{
		internal LocalHconn ConnectionHandle;

		internal byte[] ContextBytes;

		internal byte[] DataBytes;

		internal Pint CompletionCode;

		internal Pint Reason;

		internal JmqiTls Tls;

		internal LocalMQ Owner;

		public static void EnsureInitialized()
		{
		}

		internal CommitRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connectionHandle, byte[] contextBytes, byte[] dataBytes, Pint completionCode, Pint reason, JmqiTls tls) : base(environment)
		{
			Owner = owner;
			ConnectionHandle = connectionHandle;
			ContextBytes = contextBytes;
			DataBytes = dataBytes;
			CompletionCode = completionCode;
			Reason = reason;
			Tls = tls;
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
				// Native tracing is requested only when tracing is on and the LocalMQ.Native class
				// is itself traced. The flag is passed to MQCMIT as a bool.
				int _traceEnabled = !Trace.isOn || !Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native") ? 0 : 1;
				com.ibm.mq.jmqi.local.@internal.@base.Native.MQCMIT(_traceEnabled != 0, ConnectionHandle.getValue(), ContextBytes, DataBytes, CompletionCode, Reason);
			}
			catch (JmqiException caught)
			{
				JmqiException ex = ByteCodeHelper.MapException<JmqiException>(caught, ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				Tls.lastException = ex;
				CompletionCode.x = ex.getCompCode();
				Reason.x = ex.getReason();
			}
			catch (System.Exception caught)
			{
				// An exception that does not map to UnsatisfiedLinkError is rethrown unchanged.
				// Only a native link failure is turned into result codes.
				UnsatisfiedLinkError ex = ByteCodeHelper.MapException<UnsatisfiedLinkError>(caught, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 2);
				}
				CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				Reason.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// leaveCall sits in finally, so the handle is released even after a failed
					// commit. A JmqiException from leaveCall replaces any result codes set
					// earlier, including those from MQCMIT.
					ConnectionHandle.leaveCall();
				}
				catch (JmqiException caught)
				{
					JmqiException ex2 = ByteCodeHelper.MapException<JmqiException>(caught, ByteCodeHelper.MapFlags.NoRemapping);
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex2, 3);
					}
					Tls.lastException = ex2;
					CompletionCode.x = ex2.getCompCode();
					Reason.x = ex2.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		static CommitRunnable()
		{
			JmqiRunnable.TriggerStaticInit();
		}
	}
}
