/*
 * Carries one extended connect request as a runnable: the constructor stores the serialized
 * option, data, extra and result buffers together with the connection, two output code holders and
 * the thread state, and run() hands them all to the owner's adapter. Outcomes reach the caller
 * through the shared CompletionCode and ReasonCode holders, so the caller reads them after run()
 * returns instead of catching an exception. A JmqiException or an UnsatisfiedLinkError is
 * converted into those codes, and any other exception propagates.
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
	[EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "spiConnect", "(Ljava.lang.String;Lcom.ibm.mq.jmqi.system.LpiPrivConnStruct;Lcom.ibm.mq.jmqi.MQCNO;Lcom.ibm.mq.jmqi.handles.Phconn;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	internal sealed class ConnectExtendedRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		/// <summary>
		/// Runs the base type's static initialization hook when this type is first used.
		/// </summary>
		static ConnectExtendedRunnable()
		{
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ConnectOptionsBytes;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ConnectDataBytes;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ConnectExtraBytes;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ConnectResultBytes;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHconn Connection;
		/// <summary>
		/// These output holders are shared with the caller: the adapter receives them on the normal
		/// path, and run() writes their x field itself on the handled error paths.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.handles.Pint CompletionCode;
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
		/// Only stores the references and checks none of them, so a null argument shows up only
		/// when run() executes.
		/// </summary>
		internal ConnectExtendedRunnable(LocalMQ owner, JmqiEnvironment environment, byte[] connectOptions, byte[] connectData, byte[] connectExtra, byte[] connectResult, LocalHconn connection, global::com.ibm.mq.jmqi.handles.Pint completionCode, global::com.ibm.mq.jmqi.handles.Pint reasonCode, global::com.ibm.mq.jmqi.system.JmqiTls threadState)
			: base(environment)
		{
			OwnerMQ = owner;
			ConnectOptionsBytes = connectOptions;
			ConnectDataBytes = connectData;
			ConnectExtraBytes = connectExtra;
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
				// Native-level tracing is requested only when tracing is on and the LocalMQ.Native
				// class is selected for tracing.
				bool traceNatives = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				// Forwards the extra buffer in the slot that the plain connect runnable fills with
				// null; the leading 2 is passed through unchanged.
				adapter.connect(2, traceNatives, ConnectOptionsBytes, ConnectDataBytes, ConnectExtraBytes, ConnectResultBytes, Connection, CompletionCode, ReasonCode);
			}
			catch (JmqiException throwable)
			{
				JmqiException jmqiException = ByteCodeHelper.MapException<JmqiException>(throwable, ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", jmqiException, 1);
				// Stores the exception on the supplied thread state and copies its completion and
				// reason codes, so the failure reaches the caller without propagating out of
				// run().
				ThreadState.lastException = jmqiException;
				CompletionCode.x = jmqiException.getCompCode();
				ReasonCode.x = jmqiException.getReason();
			}
			catch (System.Exception error)
			{
				UnsatisfiedLinkError unsatisfiedLinkError = ByteCodeHelper.MapException<UnsatisfiedLinkError>(error, ByteCodeHelper.MapFlags.None);
				// Only an UnsatisfiedLinkError is handled; an exception of any other type is
				// rethrown unchanged.
				if (unsatisfiedLinkError == null)
					throw;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", unsatisfiedLinkError, 2);
				// Unlike the JmqiException path, nothing is stored on the thread state here; only
				// a failed completion with the fixed reason 2298 is reported.
				CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				ReasonCode.x = 2298;
			}
			// The exit trace is reached only when run() does not rethrow.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
		}
	}
}
