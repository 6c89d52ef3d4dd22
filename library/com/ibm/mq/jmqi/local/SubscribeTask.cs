/*
 * Runs one native subscribe call for LocalMQ as a JmqiRunnable task. The constructor stores the
 * connection, four descriptor and handle buffers, the two LocalHobj handles and the code holders.
 * run brackets the native call with enterCall and leaveCall on the connection. When tracing is on,
 * it first traces the two descriptor buffers. A JmqiException or a link failure is reported
 * through the CompletionCode and ReasonCode holders, so the caller inspects those and the
 * thread-local context after run returns.
 */
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	/// <summary>
	/// One instance per subscribe call. The fields hold the arguments of LocalMQ.spiSubscribe, and
	/// no shown code changes them after construction.
	/// </summary>
	[global::IKVM.Attributes.EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "spiSubscribe", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.system.LpiSD;Lcom.ibm.mq.jmqi.MQSD;Lcom.ibm.mq.jmqi.handles.Phobj;Lcom.ibm.mq.jmqi.handles.Phobj;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[global::IKVM.Attributes.InnerClass(null, 0)]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	[global::IKVM.Attributes.SourceFile("LocalMQ.java")]
	sealed class SubscribeTask : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		
		/// <summary>
		/// Intentionally empty. Invoking it forces the static constructor below, and with it the
		/// base class setup.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}
		
		/// <summary>
		/// Used for the enterCall and leaveCall pair, and unwrapped with getValue only at the
		/// moment of the native call.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.local.LocalHconn ConnectionHandle;
		
		/// <summary>
		/// The two descriptor buffers traced before the call. Their contents are passed on
		/// untouched.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal byte[] SubDescBuffer;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal byte[] LpiSDBuffer;
		
		/// <summary>
		/// These two buffers lead the buffer arguments of the native call, ahead of the LpiSD and
		/// subscription descriptor buffers.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal byte[] MqsdBuffer;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal byte[] PhobjBuffer;
		
		/// <summary>
		/// Both handles are passed to the native code as LocalHobj objects, not as raw values.
		/// Whatever the native side records in them is seen by the caller through these same
		/// objects.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.local.LocalHobj SubHandle;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.local.LocalHobj DestHandle;
		
		/// <summary>
		/// Shared holder objects. The native call gets them directly, and the catch blocks write
		/// their x fields.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.handles.Pint CompletionCode;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.handles.Pint ReasonCode;
		
		/// <summary>
		/// Receives lastException only on the JmqiException paths, including a failing leaveCall.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.system.JmqiTls TlsContext;
		
		/// <summary>
		/// Kept but not used inside run.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.local.LocalMQ Owner;
		
		/// <summary>
		/// Assigns every argument to its field and passes the environment to the JmqiRunnable base.
		/// Nothing is validated or copied, so the caller and the task share the same buffers and
		/// holders.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(7747)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal SubscribeTask(global::com.ibm.mq.jmqi.local.LocalMQ owner, JmqiEnvironment environment, global::com.ibm.mq.jmqi.local.LocalHconn connectionHandle, byte[] subDescBuffer, byte[] lpiSDBuffer, byte[] mqsdBuffer, byte[] phobjBuffer, global::com.ibm.mq.jmqi.local.LocalHobj subHandle, global::com.ibm.mq.jmqi.local.LocalHobj destHandle, global::com.ibm.mq.jmqi.handles.Pint completionCode, global::com.ibm.mq.jmqi.handles.Pint reasonCode, global::com.ibm.mq.jmqi.system.JmqiTls tlsContext) : base(environment)
		{
			this.Owner = owner;
			this.ConnectionHandle = connectionHandle;
			this.SubDescBuffer = subDescBuffer;
			this.LpiSDBuffer = lpiSDBuffer;
			this.MqsdBuffer = mqsdBuffer;
			this.PhobjBuffer = phobjBuffer;
			this.SubHandle = subHandle;
			this.DestHandle = destHandle;
			this.CompletionCode = completionCode;
			this.ReasonCode = reasonCode;
			this.TlsContext = tlsContext;
		}
		
		/// <summary>
		/// Worked outcomes: if the subscribe throws a JmqiException and leaveCall succeeds, the
		/// holders carry that exception's codes and lastException points to it. If linking fails
		/// and leaveCall succeeds, they carry MQCC_FAILED and 2298.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 189, 210, 103, 240, 69, 139, 103, 118, 150, 121, 255, 70, 83, 103, 208, 253, 73, 226, 57, 98, 103, 147, 109, 114, 146, 239, 49, 103, 208, 255, 0, 73, 229, 57, 98, 103, 147, 109, 114, 146, 233, 32, 98, 103, 179, 109, 114, 249, 74, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 227, 49, 103, 208, 255, 0, 73, 229, 57, 98, 103, 147, 109, 114, 146, 233, 41, 98, 103, 147, 108, 183, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 227, 49, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 98, 103, 144 })]
		public override void run()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			// Holds 0 or 1 inside the try and is converted to a bool when the native call is made.
			int num;
			try
			{
				// enterCall sits inside the try so the finally always runs leaveCall, whether the
				// subscribe succeeds, throws, or the library cannot be linked.
				this.ConnectionHandle.enterCall();
				// The buffer dumps cost nothing when tracing is off, because this check is read
				// before they are built.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					// Both descriptor buffers are traced before the call, so the trace shows their
					// input state even if the native call fails.
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,final Pint,final Pint)", "subDescBuf", SubDescBuffer);
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,final Pint,final Pint)", "lpiSDBuf", LpiSDBuffer);
				}
				// Native-side tracing needs general tracing on and the Native class traced as
				// well.
				num = ((!com.ibm.msg.client.commonservices.trace.Trace.isOn || !com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native")) ? 0 : 1);
				// The argument order differs from the field order. The MQSD and handle buffers
				// come before the LpiSD and subscription descriptor buffers.
				global::com.ibm.mq.jmqi.local.@internal.@base.Native.lpiSpiSubscribe(num != 0, this.ConnectionHandle.getValue(), this.MqsdBuffer, this.PhobjBuffer, this.LpiSDBuffer, this.SubDescBuffer, this.SubHandle, this.DestHandle, this.CompletionCode, this.ReasonCode);
			}
			catch (JmqiException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				// The exception is kept on the thread-local context for the caller. Only its
				// completion and reason numbers go into the holders.
				this.TlsContext.lastException = ex;
				this.CompletionCode.x = ex.getCompCode();
				this.ReasonCode.x = ex.getReason();
			}
			catch (global::java.lang.UnsatisfiedLinkError ex3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex3, 2);
				}
				// A library that cannot be linked is reported as completion code 2 and reason
				// 2298, not thrown. lastException is not set on this path.
				this.CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				this.ReasonCode.x = 2298;
			}
			finally
			{
				// Logged before leaveCall, so the marker is present even if leaveCall then fails.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// A failing leaveCall overwrites whatever codes the subscribe or the catches
					// above had already stored.
					this.ConnectionHandle.leaveCall();
				}
				catch (JmqiException ex5)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex5, 3);
					}
					this.TlsContext.lastException = ex5;
					this.CompletionCode.x = ex5.getCompCode();
					this.ReasonCode.x = ex5.getReason();
				}
			}
			// Reached only when no exception escapes. An exception outside the two caught types
			// still runs the finally block but never reaches this exit trace.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[global::IKVM.Attributes.HideFromJava]
		static SubscribeTask()
		{
			// Triggers the base class's static setup before the first use of this task.
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}
	}
}
