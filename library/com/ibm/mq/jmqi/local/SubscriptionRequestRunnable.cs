/*
 * Runs one native subscription-request call as a JmqiRunnable and returns its completion and
 * reason codes through caller-supplied Pint holders. The constructor stores the connection, object
 * handle, byte buffers, options and holders. run brackets the native call with enterCall and
 * leaveCall on the connection. Failures from the call or from entering or leaving are turned into
 * codes in the same holders rather than thrown, except exception types this class does not catch.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.local.@internal.@base;
using com.ibm.mq.jmqi.system;
using UnsatisfiedLinkError = java.lang.UnsatisfiedLinkError;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	[InnerClass(null, default(Modifiers))]
	[EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "lpiSPISubscriptionRequest", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.handles.Hobj;ILcom.ibm.mq.jmqi.system.LpiSRD;Lcom.ibm.mq.jmqi.MQSRO;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[SourceFile("LocalMQ.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class SubscriptionRequestRunnable : JmqiRunnable
	{
		/// <summary>
		/// Its getValue result, not the handle object, is what the native call receives; enterCall
		/// and leaveCall on it bracket each run.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHconn ConnectionHandle;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] SubscriptionBytes;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] RequestBytes;

		/// <summary>
		/// Unlike the connection, the object handle is passed to the native call as the handle
		/// object itself.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHobj ObjectHandle;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal int Options;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] SubscriptionData;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] SubscriptionOptions;

		/// <summary>
		/// These are the only outputs. They are set by the native call or by a catch block, and a
		/// failed leaveCall writes them last.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal Pint CompCodeOutput;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal Pint ReasonOutput;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalMQ Owner;

		[SpecialName]
		public static void NoOp()
		{
		}

		/// <summary>
		/// Fields keep the caller's references, so the native call reads the caller's arrays
		/// directly, and the caller sees the codes in its own holders.
		/// </summary>
		[LineNumberTable(14477)]
		internal SubscriptionRequestRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connectionHandle, byte[] subscriptionBytes, byte[] requestBytes, LocalHobj objectHandle, int options, byte[] subscriptionData, byte[] subscriptionOptions, Pint compCodeOutput, Pint reasonOutput)
			: base(environment)
		{
			Owner = owner;
			ConnectionHandle = connectionHandle;
			SubscriptionBytes = subscriptionBytes;
			RequestBytes = requestBytes;
			ObjectHandle = objectHandle;
			Options = options;
			SubscriptionData = subscriptionData;
			SubscriptionOptions = subscriptionOptions;
			CompCodeOutput = compCodeOutput;
			ReasonOutput = reasonOutput;
		}

		[LineNumberTable(new byte[] { 208, 56, 28, 103, 240, 69, 139, 121, 255, 70, 82, 103, 208, 253, 72, 226, 58, 98, 103, 147, 114, 146, 239, 50, 103, 208, 255, 0, 72, 229, 58, 98, 103, 147, 114, 146, 233, 34, 98, 103, 179, 114, 249, 74, 103, 208, 255, 0, 72, 226, 58, 98, 103, 147, 114, 146, 227, 50, 103, 208, 255, 0, 72, 229, 58, 98, 103, 147, 114, 146, 233, 42, 98, 103, 147, 108, 183, 103, 208, 255, 0, 72, 226, 58, 98, 103, 147, 114, 146, 227, 50, 103, 208, 255, 0, 72, 226, 58, 98, 103, 147, 114, 146, 98, 103, 144 })]
		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// A JmqiException from enterCall skips the native call, goes to the first catch,
				// and still reaches leaveCall in finally.
				ConnectionHandle.enterCall();
				// The native call gets true only when general tracing is on and the native class
				// is traced too.
				bool traced = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				Native.lpiSPISubscriptionRequest(traced, ConnectionHandle.getValue(), SubscriptionBytes, RequestBytes, ObjectHandle, Options, SubscriptionData, SubscriptionOptions, CompCodeOutput, ReasonOutput);
			}
			catch (JmqiException caught)
			{
				// The exception's own completion and reason codes replace whatever the holders
				// held, and run then returns normally.
				JmqiException ex = ByteCodeHelper.MapException<JmqiException>(caught, ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				CompCodeOutput.x = ex.getCompCode();
				ReasonOutput.x = ex.getReason();
			}
			catch (Exception caught) when (ByteCodeHelper.MapException<UnsatisfiedLinkError>(caught, ByteCodeHelper.MapFlags.None) != null)
			{
				// The filter admits only exceptions that map to UnsatisfiedLinkError, reported as
				// MQCC_FAILED with reason 2298; other exception types leave run after the finally
				// block.
				UnsatisfiedLinkError linkError = ByteCodeHelper.MapException<UnsatisfiedLinkError>(caught, ByteCodeHelper.MapFlags.None);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
				}
				CompCodeOutput.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				ReasonOutput.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// This runs whether the try block ended normally or through either catch.
					ConnectionHandle.leaveCall();
				}
				catch (JmqiException caught)
				{
					// The codes from a leave failure replace any earlier result, including a
					// success from the native call.
					JmqiException leaveError = ByteCodeHelper.MapException<JmqiException>(caught, ByteCodeHelper.MapFlags.NoRemapping);
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveError, 3);
					}
					CompCodeOutput.x = leaveError.getCompCode();
					ReasonOutput.x = leaveError.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[HideFromJava]
		static SubscriptionRequestRunnable()
		{
			// The C# runtime runs this once, before this type is first used.
			JmqiRunnable.TriggerStaticInit();
		}
	}
}
