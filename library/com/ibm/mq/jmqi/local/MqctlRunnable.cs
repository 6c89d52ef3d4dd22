/*
 * Runs one native MQCTL call on a local connection as a JmqiRunnable. The constructor captures the
 * connection, buffers, operation code, thread-local state and the caller's result holders. run()
 * brackets the native call with enterCall/leaveCall and writes outcomes into CompCode and Reason
 * rather than throwing, so the caller reads those holders once run() returns.
 */
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local
{
	internal sealed class MqctlRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		internal LocalHconn Hconn;
		internal byte[] OptionBuffer;
		internal byte[] DataBuffer;
		internal int Operation;
		internal LocalTls Tls;
		/// <summary>
		/// Shared result holders, written either by the native call or by the catch blocks below.
		/// </summary>
		internal global::com.ibm.mq.jmqi.handles.Pint CompCode;
		internal global::com.ibm.mq.jmqi.handles.Pint Reason;
		internal global::com.ibm.mq.jmqi.system.JmqiTls ThreadTls;
		internal LocalMQ Owner;

		static MqctlRunnable()
		{
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}

		public static void ClassInit()
		{
		}

		internal MqctlRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn hconn, byte[] optionBuffer, byte[] dataBuffer, int operation, LocalTls tls, global::com.ibm.mq.jmqi.handles.Pint compCode, global::com.ibm.mq.jmqi.handles.Pint reason, global::com.ibm.mq.jmqi.system.JmqiTls threadTls)
			: base(environment)
		{
			this.Owner = owner;
			this.Hconn = hconn;
			this.OptionBuffer = optionBuffer;
			this.DataBuffer = dataBuffer;
			this.Operation = operation;
			this.Tls = tls;
			this.CompCode = compCode;
			this.Reason = reason;
			this.ThreadTls = threadTls;
		}

		public override void run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			try
			{
				// Paired with leaveCall in the finally block, so the call is left even when MQCTL
				// throws.
				this.Hconn.enterCall();
				bool traceNative = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				global::com.ibm.mq.jmqi.local.@internal.@base.Native.MQCTL(traceNative, this.Hconn.getValue(), this.OptionBuffer, this.DataBuffer, this.Operation, this.Tls.optBuf, this.CompCode, this.Reason);
			}
			catch (JmqiException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				// The exception is kept on the thread-local state so the caller can retrieve it,
				// and its codes are copied into the result holders.
				this.ThreadTls.lastException = ex;
				this.CompCode.x = ex.getCompCode();
				this.Reason.x = ex.getReason();
			}
			catch (global::java.lang.UnsatisfiedLinkError ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 2);
				// A missing native library yields MQCC_FAILED with a fixed reason code, and no
				// exception is recorded on ThreadTls.
				this.CompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				this.Reason.x = 2298;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				try
				{
					// If leaving the call fails, its codes overwrite whatever result the MQCTL
					// call itself produced.
					this.Hconn.leaveCall();
				}
				catch (JmqiException ex)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 3);
					this.ThreadTls.lastException = ex;
					this.CompCode.x = ex.getCompCode();
					this.Reason.x = ex.getReason();
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
		}
	}
}
