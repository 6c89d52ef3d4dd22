/*
 * Runs one native inquire-named-subscribers call as a JmqiRunnable and reports the outcome through
 * caller-supplied holders rather than by throwing. The constructor stores the connection, byte
 * buffers, options and Pint holders. run then brackets the native call with enterCall and
 * leaveCall on that connection. JmqiException and UnsatisfiedLinkError failures are turned into
 * completion and reason codes in the same holders the native call receives, so the caller reads
 * every result from its own Pint objects after run returns.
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
	[EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "lpiSPIInquireNamedSubscribers", "(Lcom.ibm.mq.jmqi.handles.Hconn;[BI[BI[BLcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[SourceFile("LocalMQ.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class InquireNamedSubscribersRunnable : JmqiRunnable
	{
		/// <summary>
		/// Connection used twice per run: its getValue result is passed to the native call, and its
		/// enterCall and leaveCall bracket that call.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHconn ConnectionHandle;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] SubscriberBytes;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] NameBytes;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] FilterBytes;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ResultBytes;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal int Options;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] SubscriberData;

		/// <summary>
		/// Count and length holders are handed straight to the native call and are not touched by
		/// the error paths, so after a failure they keep whatever they held before.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal Pint CountOutput;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal Pint LengthOutput;

		/// <summary>
		/// Code holders can be written up to three ways in one run: by the native call, by a catch
		/// block, and last by a failed leaveCall, which wins.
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
		/// Only references are stored, so the arrays and Pint holders given to the native call are
		/// the caller's own objects.
		/// </summary>
		[LineNumberTable(14694)]
		internal InquireNamedSubscribersRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connectionHandle, byte[] subscriberBytes, byte[] nameBytes, byte[] filterBytes, byte[] resultBytes, int options, byte[] subscriberData, Pint countOutput, Pint lengthOutput, Pint compCodeOutput, Pint reasonOutput)
			: base(environment)
		{
			Owner = owner;
			ConnectionHandle = connectionHandle;
			SubscriberBytes = subscriberBytes;
			NameBytes = nameBytes;
			FilterBytes = filterBytes;
			ResultBytes = resultBytes;
			Options = options;
			SubscriberData = subscriberData;
			CountOutput = countOutput;
			LengthOutput = lengthOutput;
			CompCodeOutput = compCodeOutput;
			ReasonOutput = reasonOutput;
		}

		[LineNumberTable(new byte[] { 208, 56, 245, 103, 240, 69, 139, 121, 255, 82, 83, 103, 208, 253, 72, 226, 58, 98, 103, 147, 114, 146, 239, 50, 103, 208, 255, 0, 72, 229, 58, 98, 103, 147, 114, 146, 233, 34, 98, 103, 179, 114, 249, 74, 103, 208, 255, 0, 72, 226, 58, 98, 103, 147, 114, 146, 227, 50, 103, 208, 255, 0, 72, 229, 58, 98, 103, 147, 114, 146, 233, 42, 98, 103, 147, 108, 183, 103, 208, 255, 0, 72, 226, 58, 98, 103, 147, 114, 146, 227, 50, 103, 208, 255, 0, 72, 226, 58, 98, 103, 147, 114, 146, 98, 103, 144 })]
		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// If enterCall itself throws a JmqiException, the native call is skipped, the
				// first catch records the codes, and the finally block still calls leaveCall.
				ConnectionHandle.enterCall();
				// True only when tracing is on and the native class is traced as well; the native
				// call receives this flag as its first argument.
				bool traced = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				Native.lpiSPIInquireNamedSubscribers(traced, ConnectionHandle.getValue(), SubscriberBytes, NameBytes, FilterBytes, ResultBytes, Options, SubscriberData, CountOutput, LengthOutput, CompCodeOutput, ReasonOutput);
			}
			catch (JmqiException caught)
			{
				// The exception is reported through the holders instead of being rethrown, so run
				// returns normally and the caller must check CompCodeOutput and ReasonOutput.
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
				// Only exceptions that map to UnsatisfiedLinkError reach here. They are reported
				// as MQCC_FAILED with reason 2298. Any other exception type passes through after
				// the finally block runs.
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
					// This runs on every exit from the try block, so each enterCall that returned
					// is matched by a leaveCall.
					ConnectionHandle.leaveCall();
				}
				catch (JmqiException caught)
				{
					// A leave failure overwrites any earlier codes. For example, a native call
					// that succeeded followed by a failing leaveCall ends with the leave
					// exception's codes.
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
		static InquireNamedSubscribersRunnable()
		{
			// The C# runtime runs this once, before the first use of this type.
			JmqiRunnable.TriggerStaticInit();
		}
	}
}
