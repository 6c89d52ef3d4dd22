/*
 * Packages one native MQBUFMH call for LocalMQ as a JmqiRunnable task. The constructor only stores
 * the connection, the message handle, the byte buffers and the three Pint holders. run then wraps
 * the native call in the connection's enterCall and leaveCall. It turns a JmqiException or a link
 * failure into values in the CompletionCode and ReasonCode holders instead of letting it escape.
 * Results come back only through the shared buffers, holders and thread-local context, so the
 * caller reads them after run returns.
 */
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local
{
	/// <summary>
	/// Each instance serves one call. Its fields mirror the arguments of LocalMQ.MQBUFMH, and no
	/// shown code reassigns them after the constructor.
	/// </summary>
	[global::IKVM.Attributes.EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "MQBUFMH", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.handles.Hmsg;Lcom.ibm.mq.jmqi.MQBMHO;Lcom.ibm.mq.jmqi.MQMD;ILjava.nio.ByteBuffer;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[global::IKVM.Attributes.InnerClass(null, 0)]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	[global::IKVM.Attributes.SourceFile("LocalMQ.java")]
	sealed class BufferMessageHandleTask : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		
		/// <summary>
		/// Empty on purpose. Calling it is enough to make the static constructor below run, which
		/// in turn sets up the base class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}
		
		/// <summary>
		/// Supplies the enterCall and leaveCall pair, and through getValue the raw connection value
		/// that the native call receives.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.local.LocalHconn ConnectionHandle;
		
		/// <summary>
		/// The options and descriptor buffers go to the native call unchanged. The task never reads
		/// or reformats their contents itself.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal byte[] MessageOptionsBuffer;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal byte[] DescriptorBuffer;
		
		/// <summary>
		/// Already a raw long, so it is passed straight through, unlike the connection, which is
		/// unwrapped with getValue at call time.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal long MessageHandle;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal byte[] DataBuffer;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal byte[] AuxiliaryBuffer;

		/// <summary>
		/// Goes into the native call next to the data, auxiliary and result buffers. The task
		/// applies no range check of its own to this offset.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal int BufferOffset;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal byte[] ResultBuffer;
		
		/// <summary>
		/// Passed as a holder object rather than a value, so anything written to its x field is
		/// visible to the caller after run.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.handles.Pint DataLength;
		
		/// <summary>
		/// The native call receives these same holder objects. The catch blocks in run overwrite
		/// their x fields.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.handles.Pint CompletionCode;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.handles.Pint ReasonCode;
		
		/// <summary>
		/// lastException here is written only when a JmqiException is caught. A link failure leaves
		/// it unchanged.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.system.JmqiTls TlsContext;
		
		/// <summary>
		/// Stored but never read by run.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.local.LocalMQ Owner;
		
		/// <summary>
		/// Copies each argument into its field and hands the environment to the JmqiRunnable base.
		/// No argument is checked or cloned, so the buffers and holders stay shared with the
		/// caller.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(7493)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal BufferMessageHandleTask(global::com.ibm.mq.jmqi.local.LocalMQ owner, JmqiEnvironment environment, global::com.ibm.mq.jmqi.local.LocalHconn connectionHandle, byte[] messageOptionsBuffer, byte[] descriptorBuffer, long messageHandle, byte[] dataBuffer, byte[] auxiliaryBuffer, int bufferOffset, byte[] resultBuffer, global::com.ibm.mq.jmqi.handles.Pint dataLength, global::com.ibm.mq.jmqi.handles.Pint completionCode, global::com.ibm.mq.jmqi.handles.Pint reasonCode, global::com.ibm.mq.jmqi.system.JmqiTls tlsContext) : base(environment)
		{
			this.Owner = owner;
			this.ConnectionHandle = connectionHandle;
			this.MessageOptionsBuffer = messageOptionsBuffer;
			this.DescriptorBuffer = descriptorBuffer;
			this.MessageHandle = messageHandle;
			this.DataBuffer = dataBuffer;
			this.AuxiliaryBuffer = auxiliaryBuffer;
			this.BufferOffset = bufferOffset;
			this.ResultBuffer = resultBuffer;
			this.DataLength = dataLength;
			this.CompletionCode = completionCode;
			this.ReasonCode = reasonCode;
			this.TlsContext = tlsContext;
		}
		
		/// <summary>
		/// Worked outcomes: if the native call returns normally and leaveCall succeeds, the holders
		/// keep whatever the native call left. If linking fails and leaveCall then succeeds, the
		/// caller sees MQCC_FAILED and 2298, with lastException as it was before.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 188, 212, 103, 208, 139, 121, 255, 82, 82, 103, 208, 253, 73, 226, 57, 98, 103, 147, 109, 114, 146, 239, 49, 103, 208, 255, 0, 73, 229, 57, 98, 103, 147, 109, 114, 146, 233, 33, 98, 103, 147, 109, 114, 249, 74, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 227, 49, 103, 208, 255, 0, 73, 229, 57, 98, 103, 147, 109, 114, 146, 233, 41, 98, 103, 147, 108, 183, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 227, 49, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 98, 103, 144 })]
		public override void run()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			// Declared outside the try but used only inside it. It holds 0 or 1 and becomes a bool
			// at the call site.
			int num;
			try
			{
				// enterCall runs inside the try so the finally always reaches leaveCall, including
				// when the native call fails or the library cannot be linked.
				this.ConnectionHandle.enterCall();
				// The native side traces its own work only when general tracing is on and the
				// Native class is also traced. Otherwise it stays silent even while this class is
				// traced.
				num = ((!com.ibm.msg.client.commonservices.trace.Trace.isOn || !com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native")) ? 0 : 1);
				// getValue is read here, after enterCall, so the raw connection value is taken
				// inside the bracketed call.
				global::com.ibm.mq.jmqi.local.@internal.@base.Native.MQBUFMH(num != 0, this.ConnectionHandle.getValue(), this.MessageOptionsBuffer, this.DescriptorBuffer, this.MessageHandle, this.DataBuffer, this.AuxiliaryBuffer, this.BufferOffset, this.ResultBuffer, this.DataLength, this.CompletionCode, this.ReasonCode);
			}
			catch (JmqiException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				// Keeps the exception on the thread-local context so the caller can find it after
				// run returns. The codes below carry only the completion and reason numbers.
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
				// A missing or unloadable native library is reported as completion code 2 with
				// reason 2298, not thrown. lastException is left as it was here.
				this.CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				this.ReasonCode.x = 2298;
			}
			finally
			{
				// The trace marker is written before leaveCall, so it appears even when leaveCall
				// then fails.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// leaveCall must pair with enterCall on every path. If it fails, its codes
					// replace any codes already set by the native call or the catches above.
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
			// Runs only if nothing escaped the try. Any other exception or error still runs the
			// finally block but skips this exit trace.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[global::IKVM.Attributes.HideFromJava]
		static BufferMessageHandleTask()
		{
			// Forces the base class's static setup before this task is first used.
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}
	}
}
