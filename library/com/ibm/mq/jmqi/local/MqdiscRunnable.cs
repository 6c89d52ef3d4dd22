/*
 * Runs a queue manager disconnect as a JmqiRunnable. The constructor stores the caller's
 * connection, buffers, result holders and thread state, and run passes them to
 * LocalMQ.accessDisconnect between enterCall and leaveCall on the handle. Results reach the caller
 * only through the CompCode and Reason holders, which the failure paths overwrite. leaveCall sits
 * in a finally block, so it runs on every path, and a failure there replaces whatever codes the
 * disconnect had set.
 */
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local
{
	internal sealed class MqdiscRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		internal LocalHconn Hconn;
		internal byte[] HandleBuffer;
		internal byte[] ResultBuffer;
		/// <summary>
		/// These are holders the caller reads after run returns; run writes into their x fields and
		/// returns nothing.
		/// </summary>
		internal global::com.ibm.mq.jmqi.handles.Pint CompCode;
		internal global::com.ibm.mq.jmqi.handles.Pint Reason;
		/// <summary>
		/// This is the calling thread's state; a caught JmqiException is stored in its
		/// lastException.
		/// </summary>
		internal global::com.ibm.mq.jmqi.system.JmqiTls ThreadTls;
		internal LocalMQ Owner;

		/// <summary>
		/// Triggers the base class's static setup before any instance is used.
		/// </summary>
		static MqdiscRunnable()
		{
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}

		/// <summary>
		/// The body is empty; calling it only forces the static constructor to run.
		/// </summary>
		public static void ClassInit()
		{
		}

		internal MqdiscRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn hconn, byte[] handleBuffer, byte[] resultBuffer, global::com.ibm.mq.jmqi.handles.Pint compCode, global::com.ibm.mq.jmqi.handles.Pint reason, global::com.ibm.mq.jmqi.system.JmqiTls threadTls)
			: base(environment)
		{
			this.Owner = owner;
			this.Hconn = hconn;
			this.HandleBuffer = handleBuffer;
			this.ResultBuffer = resultBuffer;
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
				// Marks the handle as in a call; the finally block always pairs it with leaveCall.
				this.Hconn.enterCall();
				// The value from accessGetJmqiDiscOptions is passed straight into accessDisconnect, so these two calls must stay in
				// this order.
				int value = LocalMQ.accessGetJmqiDiscOptions(this.Owner, true);
				// Because of the &&, isClassTraced is only asked when trace is on.
				bool traceNative = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				LocalMQ.accessDisconnect(this.Owner, value, traceNative, this.Hconn, this.HandleBuffer, this.ResultBuffer, this.CompCode, this.Reason);
			}
			catch (JmqiException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				this.ThreadTls.lastException = ex;
				this.CompCode.x = ex.getCompCode();
				this.Reason.x = ex.getReason();
			}
			catch (global::java.lang.UnsatisfiedLinkError ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 2);
				// A missing native library gives MQCC_FAILED with reason 2298. Unlike the
				// JmqiException path, it leaves lastException as it was.
				this.CompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				this.Reason.x = 2298;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				try
				{
					// If leaving the call fails, its codes replace the disconnect's codes,
					// including a successful result.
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
			// This is reached only when no other exception type escaped the try.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
		}
	}
}
