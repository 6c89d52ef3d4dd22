/*
 * Runs a backout on a local connection as a runnable job, calling the native MQBACK entry point
 * with caller-supplied buffers. The constructor stores the connection, the input and output
 * buffers, the Pint holders for completion and reason codes, and the thread-local state. run()
 * reports JmqiException and UnsatisfiedLinkError failures through those holders rather than by
 * throwing.
 */
using System;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local
{
	internal sealed class BackoutRunnable : JmqiRunnable
	{
		internal LocalHconn Connection;
		internal byte[] InputBuffer;
		internal byte[] OutputBuffer;
		internal com.ibm.mq.jmqi.handles.Pint CompCode;
		internal com.ibm.mq.jmqi.handles.Pint Reason;
		internal JmqiTls Tls;
		internal LocalMQ Owner;

		public static void ClassInit()
		{
		}

		internal BackoutRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, byte[] inputBuffer, byte[] outputBuffer, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason, JmqiTls tls)
		  : base(environment)
		{
			Owner = owner;
			Connection = connection;
			InputBuffer = inputBuffer;
			OutputBuffer = outputBuffer;
			CompCode = compCode;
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
				// enterCall is paired with leaveCall in the finally block, so leaveCall runs even
				// when MQBACK throws.
				Connection.enterCall();
				bool traced = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				com.ibm.mq.jmqi.local.@internal.@base.Native.MQBACK(traced, Connection.getValue(), InputBuffer, OutputBuffer, CompCode, Reason);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				Tls.lastException = ex;
				// The exception's codes overwrite anything MQBACK already wrote into the holders.
				CompCode.x = ex.getCompCode();
				Reason.x = ex.getReason();
			}
			catch (java.lang.UnsatisfiedLinkError unsatisfiedLinkError)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", unsatisfiedLinkError, 2);
				}
				// A missing native library gives MQCC_FAILED and a fixed reason code, but
				// Tls.lastException is left unchanged.
				CompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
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
					// A failure here overwrites the call's codes, so a backout that succeeded can
					// still report failure.
					Connection.leaveCall();
				}
				catch (JmqiException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 3);
					}
					Tls.lastException = ex;
					CompCode.x = ex.getCompCode();
					Reason.x = ex.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		static BackoutRunnable()
		{
			// Runs the base class's static setup before this class is first used.
			JmqiRunnable.TriggerStaticInit();
		}
	}
}
