/*
 * Opens a local connection through the owner's adapter as a runnable task. The constructor stores
 * the target LocalHconn, the name and option byte arrays and two Pint out-parameters. run() calls
 * adapter.connect between enterCall and leaveCall on that handle. The handle and result holders
 * are passed straight to the adapter. run() overwrites the result holders when connect or
 * leaveCall throws a JmqiException, and keeps that exception on the thread-local Tls. An
 * UnsatisfiedLinkError becomes a failed completion code with a fixed reason, while other
 * exceptions propagate.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.local.@internal.adapters;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;
using java.lang;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	internal sealed class ConnectRunnable2 : JmqiRunnable
	{
		internal LocalHconn ConnectionHandle;

		internal byte[] NameBytes;

		internal byte[] OptionBytes;

		internal Pint CompletionCode;

		internal Pint Reason;

		internal JmqiTls Tls;

		internal LocalMQ Owner;

		public static void EnsureInitialized()
		{
		}

		internal ConnectRunnable2(LocalMQ owner, JmqiEnvironment environment, LocalHconn connectionHandle, byte[] nameBytes, byte[] optionBytes, Pint completionCode, Pint reason, JmqiTls tls) : base(environment)
		{
			Owner = owner;
			ConnectionHandle = connectionHandle;
			NameBytes = nameBytes;
			OptionBytes = optionBytes;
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
				// The adapter is fetched from the owner on every run, after enterCall, so the
				// lookup also falls inside the try block.
				Adapter adapter = Owner.getAdapter();
				int _traceEnabled = !Trace.isOn || !Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native") ? 0 : 1;
				// On a normal return, CompletionCode and Reason hold whatever connect wrote,
				// because run() only touches them on an exception.
				adapter.connect(0, _traceEnabled != 0, NameBytes, OptionBytes, null, null, ConnectionHandle, CompletionCode, Reason);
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
				UnsatisfiedLinkError ex = ByteCodeHelper.MapException<UnsatisfiedLinkError>(caught, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					// Anything other than a link failure is rethrown untouched, so leaveCall still
					// runs in finally before it propagates.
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
					// leaveCall runs even when connect failed, keeping enterCall and leaveCall
					// paired. Its own JmqiException takes priority over earlier result codes.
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

		static ConnectRunnable2()
		{
			JmqiRunnable.TriggerStaticInit();
		}
	}
}
