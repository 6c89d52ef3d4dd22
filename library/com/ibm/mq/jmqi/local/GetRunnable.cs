/*
 * Carries the arguments of one message-get request into a runnable object whose run() performs it
 * through Native.spiGet against the local connection. The constructor only stores the handles,
 * byte arrays, buffer length and the three Pint result holders, and nothing is sent until run() is
 * invoked. run() brackets the native call with enterCall and leaveCall on the connection handle.
 * Any JmqiException from either step is not rethrown: it is stored in
 * ThreadLocalStorage.lastException, and its codes are written to CompCodeResult and ReasonResult,
 * so the caller reads the outcome from those shared objects.
 */
namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.EnclosingMethodAttribute("com.ibm.mq.jmqi.local.LocalMQ", "spiGet", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.handles.Hobj;Lcom.ibm.mq.jmqi.MQMD;Lcom.ibm.mq.jmqi.MQGMO;Lcom.ibm.mq.jmqi.system.SpiGetOptions;ILjava.nio.ByteBuffer;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[global::IKVM.Attributes.SourceFileAttribute("LocalMQ.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class GetRunnable : com.ibm.mq.jmqi.system.JmqiRunnable
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.local.LocalHconn ConnectionHandle;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] MessageDescriptor;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] GetMessageOptions;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.local.LocalHobj ObjectHandle;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] SpiGetOptions;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] MessageProperties;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] MessageContext;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal int BufferLength;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] MessageBuffer;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.handles.Pint DataLengthResult;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.handles.Pint CompCodeResult;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.handles.Pint ReasonResult;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.system.JmqiTls ThreadLocalStorage;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.local.LocalMQ Provider;
		
		[global::System.Runtime.CompilerServices.SpecialName, global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitStatics()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(9422)]
		internal GetRunnable(com.ibm.mq.jmqi.local.LocalMQ a, com.ibm.mq.jmqi.JmqiEnvironment b, com.ibm.mq.jmqi.local.LocalHconn c, byte[] e, byte[] f, com.ibm.mq.jmqi.local.LocalHobj h, byte[] i, byte[] l, byte[] o, int r, byte[] s, com.ibm.mq.jmqi.handles.Pint t, com.ibm.mq.jmqi.handles.Pint w, com.ibm.mq.jmqi.handles.Pint x, com.ibm.mq.jmqi.system.JmqiTls @as)
			 : base(b)
		{
			this.Provider = a;
			this.ConnectionHandle = c;
			this.MessageDescriptor = e;
			this.GetMessageOptions = f;
			this.ObjectHandle = h;
			this.SpiGetOptions = i;
			this.MessageProperties = l;
			this.MessageContext = o;
			this.BufferLength = r;
			this.MessageBuffer = s;
			this.DataLengthResult = t;
			this.CompCodeResult = w;
			this.ReasonResult = x;
			this.ThreadLocalStorage = @as;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 208, 36, 93, 103, 240, 69, 139, 121, 255, 76, 77, 103, 208, 253, 73, 226, 
			57, 97, 103, 146, 108, 113, 145, 233, 49, 103, 208, 255, 0, 73, 229, 57, 
			98, 103, 147, 109, 114, 146, 233, 39, 98, 103, 179, 109, 114, 185, 103, 208, 
			255, 0, 73, 226, 57, 97, 103, 146, 108, 113, 145, 227, 49, 103, 208, 255, 
			0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 98, 103, 144 })]
		public override void run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			try
			{
				this.ConnectionHandle.enterCall();
				// The && short-circuits, so isClassTraced is consulted only when tracing is on;
				// the resulting flag is passed as the first argument of the native call.
				bool traceNative = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				// Both handles are unwrapped with getValue() here; if a JmqiException is thrown,
				// the catch block overwrites the completion and reason codes.
				global::com.ibm.mq.jmqi.local.@internal.@base.Native.spiGet(traceNative, this.ConnectionHandle.getValue(), this.MessageDescriptor, this.GetMessageOptions, this.ObjectHandle.getValue(), this.SpiGetOptions, this.MessageProperties, this.MessageContext, this.BufferLength, this.MessageBuffer, this.DataLengthResult, this.CompCodeResult, this.ReasonResult);
			}
			catch (global::com.ibm.mq.jmqi.JmqiException exc)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", exc, 1);
				// The exception is recorded before the codes are set and is not rethrown, so
				// lastException and the two codes are the only record of the failure; trace index
				// 1 marks this as the first of two catch sites.
				this.ThreadLocalStorage.lastException = exc;
				this.CompCodeResult.x = exc.getCompCode();
				this.ReasonResult.x = exc.getReason();
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				try
				{
					// leaveCall sits in finally, so it runs on every exit from the try block,
					// including when enterCall or spiGet threw; exceptions other than
					// JmqiException still propagate, but only after this runs.
					this.ConnectionHandle.leaveCall();
				}
				catch (global::com.ibm.mq.jmqi.JmqiException exc)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", exc, 2);
					// A failure here overwrites lastException and both codes, so when spiGet and
					// leaveCall both fail the caller sees only the leaveCall error.
					this.ThreadLocalStorage.lastException = exc;
					this.CompCodeResult.x = exc.getCompCode();
					this.ReasonResult.x = exc.getReason();
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		static GetRunnable()
		{
			// Runs JmqiRunnable.TriggerStaticInit once, before this class is first used.
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}
	}

}
