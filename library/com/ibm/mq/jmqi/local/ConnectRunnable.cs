/*
 * Runs one plain connect request through the owner's adapter. The constructor captures serialized
 * option, data and result buffers plus the connection, the completion and reason code holders and
 * the thread state, and run() forwards them with no extra buffer. Failures are reported by writing
 * into the shared code holders rather than by throwing. A JmqiException is stored on the thread
 * state and its codes are copied out, an UnsatisfiedLinkError sets a failed completion with reason
 * 2298, and anything else is rethrown.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi;
using java.lang;

namespace com.ibm.mq.jmqi.local
{
	[SourceFile("LocalMQ.java")]
	[Modifiers(Modifiers.Super)]
	[InnerClass(null, default(Modifiers))]
	[EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "jmqiConnect", "(Ljava.lang.String;Lcom.ibm.mq.jmqi.system.JmqiConnectOptions;Lcom.ibm.mq.jmqi.MQCNO;Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.handles.Phconn;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	internal sealed class ConnectRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		/// <summary>
		/// Runs the base type's static initialization hook when this type is first used.
		/// </summary>
		static ConnectRunnable()
		{
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ConnectOptionsBytes;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ConnectDataBytes;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ConnectResultBytes;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHconn Connection;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.handles.Pint CompletionCode;
		/// <summary>
		/// The completion and reason holders are shared with the caller, which reads them after
		/// run() returns.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.handles.Pint ReasonCode;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.system.JmqiTls ThreadState;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalMQ OwnerMQ;

		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Only stores the references and checks none of them, so a null owner or holder fails only
		/// once run() executes.
		/// </summary>
		internal ConnectRunnable(LocalMQ owner, JmqiEnvironment environment, byte[] connectOptions, byte[] connectData, byte[] connectResult, LocalHconn connection, global::com.ibm.mq.jmqi.handles.Pint completionCode, global::com.ibm.mq.jmqi.handles.Pint reasonCode, global::com.ibm.mq.jmqi.system.JmqiTls threadState)
			: base(environment)
		{
			OwnerMQ = owner;
			ConnectOptionsBytes = connectOptions;
			ConnectDataBytes = connectData;
			ConnectResultBytes = connectResult;
			Connection = connection;
			CompletionCode = completionCode;
			ReasonCode = reasonCode;
			ThreadState = threadState;
		}

		public override void run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			try
			{
				global::com.ibm.mq.jmqi.local.@internal.adapters.Adapter adapter = OwnerMQ.getAdapter();
				// Native tracing is enabled only when global tracing is on and the LocalMQ.Native
				// class is traced.
				bool traceNatives = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				// Null fills the slot where the extended variant passes its extra buffer; the
				// leading 1 is passed through unchanged.
				adapter.connect(1, traceNatives, ConnectOptionsBytes, ConnectDataBytes, null, ConnectResultBytes, Connection, CompletionCode, ReasonCode);
			}
			catch (JmqiException throwable)
			{
				JmqiException jmqiException = ByteCodeHelper.MapException<JmqiException>(throwable, ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", jmqiException, 1);
				// Records the exception on the thread state and copies its completion and reason
				// codes into the output holders, so the failure does not propagate.
				ThreadState.lastException = jmqiException;
				CompletionCode.x = jmqiException.getCompCode();
				ReasonCode.x = jmqiException.getReason();
			}
			catch (System.Exception error)
			{
				UnsatisfiedLinkError unsatisfiedLinkError = ByteCodeHelper.MapException<UnsatisfiedLinkError>(error, ByteCodeHelper.MapFlags.None);
				// Only an UnsatisfiedLinkError is handled; any other exception type is rethrown
				// unchanged.
				if (unsatisfiedLinkError == null)
					throw;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", unsatisfiedLinkError, 2);
				// No exception is stored on the thread state for this case; only the failed
				// completion and the fixed reason 2298 are set.
				CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				ReasonCode.x = 2298;
			}
			// Reached only when nothing was rethrown.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
		}
	}
}
