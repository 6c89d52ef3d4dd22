/*
 * Wraps one native MQSTAT call as a runnable job. The caller builds it with a connection, the
 * status buffers and two Pint holders, runs it, and then reads the outcome from those holders. The
 * constructor only stores its arguments. run brackets the native call between enterCall and
 * leaveCall on the connection, and turns a JmqiException or a native link failure into completion
 * and reason codes instead of letting it escape. Any other exception is rethrown after leaveCall
 * has still run.
 */
using System;

namespace com.ibm.mq.jmqi.local
{
	internal sealed class MqstatRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		/// <summary>
		/// Its getValue() result is handed to the native call, and its enterCall/leaveCall pair
		/// brackets that call.
		/// </summary>
		internal global::com.ibm.mq.jmqi.local.LocalHconn Connection;
		internal byte[] StatusStructure;
		internal byte[] StatusBuffer;
		internal int StatusType;
		internal byte[] ExtraBuffer;
		/// <summary>
		/// Output holders that run fills either through the native call or from a caught exception,
		/// so the caller reads them only after run returns.
		/// </summary>
		internal global::com.ibm.mq.jmqi.handles.Pint CompletionCode;
		internal global::com.ibm.mq.jmqi.handles.Pint ReasonCode;
		/// <summary>
		/// Receives each caught JmqiException as lastException, so the caller can see more than the
		/// bare codes.
		/// </summary>
		internal global::com.ibm.mq.jmqi.system.JmqiTls ThreadLocalStorage;
		internal global::com.ibm.mq.jmqi.local.LocalMQ Owner;

		public override void run()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// This sits inside the try, so if enterCall throws a JmqiException its codes are
				// still recorded and leaveCall in finally still runs.
				Connection.enterCall();
				// Native-level tracing is asked for only when tracing is on and the LocalMQ.Native
				// class is traced.
				bool traceNative = com.ibm.msg.client.commonservices.trace.Trace.isOn
					&& com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				global::com.ibm.mq.jmqi.local.@internal.@base.Native.MQSTAT(traceNative, Connection.getValue(), StatusStructure, StatusBuffer, StatusType, ExtraBuffer, CompletionCode, ReasonCode);
			}
			catch (global::com.ibm.mq.jmqi.JmqiException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				ThreadLocalStorage.lastException = ex;
				CompletionCode.x = ex.getCompCode();
				ReasonCode.x = ex.getReason();
			}
			catch (global::System.Exception x)
			{
				// Only an exception that maps to UnsatisfiedLinkError, meaning the native code
				// could not be bound, is handled here; any other exception is rethrown unchanged.
				global::java.lang.UnsatisfiedLinkError linkError = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (linkError == null)
				{
					throw;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
				}
				// A link failure carries no MQ codes of its own, so a failed completion code and
				// the fixed reason 2298 are reported instead.
				CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				ReasonCode.x = 2298;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// Runs on every path, even when an exception is being rethrown; if it fails,
					// its codes overwrite any that the native call or earlier catch left.
					Connection.leaveCall();
				}
				catch (global::com.ibm.mq.jmqi.JmqiException ex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 3);
					}
					ThreadLocalStorage.lastException = ex;
					CompletionCode.x = ex.getCompCode();
					ReasonCode.x = ex.getReason();
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		static MqstatRunnable()
		{
			// Makes sure the base class's static setup has happened before this class is first
			// used.
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}

		internal MqstatRunnable(global::com.ibm.mq.jmqi.local.LocalMQ owner, global::com.ibm.mq.jmqi.JmqiEnvironment environment, global::com.ibm.mq.jmqi.local.LocalHconn connection, byte[] statusStructure, byte[] statusBuffer, int statusType, byte[] extraBuffer, global::com.ibm.mq.jmqi.handles.Pint completionCode, global::com.ibm.mq.jmqi.handles.Pint reasonCode, global::com.ibm.mq.jmqi.system.JmqiTls threadLocalStorage)
			: base(environment)
		{
			this.Owner = owner;
			this.Connection = connection;
			this.StatusStructure = statusStructure;
			this.StatusBuffer = statusBuffer;
			this.StatusType = statusType;
			this.ExtraBuffer = extraBuffer;
			this.CompletionCode = completionCode;
			this.ReasonCode = reasonCode;
			this.ThreadLocalStorage = threadLocalStorage;
		}

		public static void InitializeStatics()
		{
		}
	}

}
