/*
 * Performs an unsubscribe on a local connection by calling the native entry point directly instead
 * of going through an adapter. run() brackets the native call with enterCall and leaveCall on the
 * connection in that order, and leaveCall sits in a finally block so it runs after success, after
 * a handled failure, or before a rethrown exception leaves. Each handled failure, including one
 * raised by leaveCall itself, is reported by writing the completion and reason code holders.
 * JmqiException failures are also stored on the thread state.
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
	[EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "spiUnsubscribe", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.system.LpiUSD;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	internal sealed class UnsubscribeRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		/// <summary>
		/// Runs the base type's static initialization hook when this type is first used.
		/// </summary>
		static UnsubscribeRunnable()
		{
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHconn Connection;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] UnsubscribeStruct;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] SubscriptionHandleBytes;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] SubscriptionDescBytes;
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
		/// Stores the connection ahead of the three byte arrays and validates no argument, so a
		/// null surfaces only inside run().
		/// </summary>
		internal UnsubscribeRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, byte[] unsubscribeStruct, byte[] subscriptionHandle, byte[] subscriptionDesc, global::com.ibm.mq.jmqi.handles.Pint completionCode, global::com.ibm.mq.jmqi.handles.Pint reasonCode, global::com.ibm.mq.jmqi.system.JmqiTls threadState)
			: base(environment)
		{
			OwnerMQ = owner;
			Connection = connection;
			UnsubscribeStruct = unsubscribeStruct;
			SubscriptionHandleBytes = subscriptionHandle;
			SubscriptionDescBytes = subscriptionDesc;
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
				// enterCall is inside the try, so the finally block calls leaveCall even when
				// enterCall itself throws.
				Connection.enterCall();
				// Native tracing is enabled only when global tracing is on and the LocalMQ.Native
				// class is traced.
				bool traceNatives = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				// Passes the connection's getValue() result, read after enterCall, together with
				// the three byte arrays and both output holders.
				global::com.ibm.mq.jmqi.local.@internal.@base.Native.lpiSpiUnsubscribe(traceNatives, Connection.getValue(), UnsubscribeStruct, SubscriptionHandleBytes, SubscriptionDescBytes, CompletionCode, ReasonCode);
			}
			catch (JmqiException throwable)
			{
				JmqiException jmqiException = ByteCodeHelper.MapException<JmqiException>(throwable, ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", jmqiException, 1);
				// Stores the exception on the thread state and copies its codes, so the failure
				// does not escape run().
				ThreadState.lastException = jmqiException;
				CompletionCode.x = jmqiException.getCompCode();
				ReasonCode.x = jmqiException.getReason();
			}
			catch (System.Exception error)
			{
				UnsatisfiedLinkError unsatisfiedLinkError = ByteCodeHelper.MapException<UnsatisfiedLinkError>(error, ByteCodeHelper.MapFlags.None);
				// Only an UnsatisfiedLinkError is handled; any other exception type is rethrown,
				// after the finally block has run leaveCall.
				if (unsatisfiedLinkError == null)
					throw;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", unsatisfiedLinkError, 2);
				// Nothing is stored on the thread state here; only the failed completion and the
				// fixed reason 2298 are set.
				CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				ReasonCode.x = 2298;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				try
				{
					// Always attempted, whatever happened in the try, to close the call bracket
					// opened by enterCall.
					Connection.leaveCall();
				}
				catch (JmqiException throwable)
				{
					JmqiException jmqiException = ByteCodeHelper.MapException<JmqiException>(throwable, ByteCodeHelper.MapFlags.NoRemapping);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", jmqiException, 3);
					// A JmqiException from leaveCall overwrites the thread state and both codes,
					// even when the native call succeeded or had already set different codes.
					ThreadState.lastException = jmqiException;
					CompletionCode.x = jmqiException.getCompCode();
					ReasonCode.x = jmqiException.getReason();
				}
			}
			// Reached only when no exception was rethrown from the try or the finally.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
		}
	}
}
