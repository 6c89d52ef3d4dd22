/*
 * Wraps one syncpoint request for the local connection in a runnable whose run() performs it
 * through Native.spiSyncPoint. The constructor stores the connection handle, three byte arrays and
 * the two Pint result holders, and run() brackets the native call with enterCall and leaveCall on
 * the connection handle. A JmqiException from either step is not rethrown. Instead it is stored in
 * ThreadLocalStorage.lastException, and its completion and reason codes are written into
 * CompCodeResult and ReasonResult, which the caller reads afterwards.
 */
namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.EnclosingMethodAttribute("com.ibm.mq.jmqi.local.LocalMQ", "spiSyncPoint", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.system.SpiSyncPointOptions;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[global::IKVM.Attributes.SourceFileAttribute("LocalMQ.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class SyncPointRunnable : com.ibm.mq.jmqi.system.JmqiRunnable
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.local.LocalHconn ConnectionHandle;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] OptionsBytes;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] InputBytes;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] OutputBytes;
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
		[global::IKVM.Attributes.LineNumberTableAttribute(9021)]
		internal SyncPointRunnable(com.ibm.mq.jmqi.local.LocalMQ a, com.ibm.mq.jmqi.JmqiEnvironment b, com.ibm.mq.jmqi.local.LocalHconn c, byte[] e, byte[] f, byte[] h, com.ibm.mq.jmqi.handles.Pint i, com.ibm.mq.jmqi.handles.Pint l, com.ibm.mq.jmqi.system.JmqiTls o)
			 : base(b)
		{
			this.Provider = a;
			this.ConnectionHandle = c;
			this.OptionsBytes = e;
			this.InputBytes = f;
			this.OutputBytes = h;
			this.CompCodeResult = i;
			this.ReasonResult = l;
			this.ThreadLocalStorage = o;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 208, 34, 204, 103, 240, 69, 139, 121, 255, 35, 76, 103, 208, 253, 73, 226, 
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
				// Class-level native tracing is checked only when global tracing is on, because &&
				// stops at a false Trace.isOn.
				bool traceNative = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				// The connection value is read here, at run time, rather than when the runnable
				// was built.
				global::com.ibm.mq.jmqi.local.@internal.@base.Native.spiSyncPoint(traceNative, this.ConnectionHandle.getValue(), this.OptionsBytes, this.InputBytes, this.OutputBytes, this.CompCodeResult, this.ReasonResult);
			}
			catch (global::com.ibm.mq.jmqi.JmqiException exc)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", exc, 1);
				// Because the exception is swallowed, lastException and the two codes are the only
				// record of the failure after run() returns.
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
					this.ConnectionHandle.leaveCall();
				}
				catch (global::com.ibm.mq.jmqi.JmqiException exc)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", exc, 2);
					// This catch runs after any earlier one, so a leaveCall failure replaces the
					// codes and exception left by a failed spiSyncPoint; trace index 2 separates
					// this site from the first.
					this.ThreadLocalStorage.lastException = exc;
					this.CompCodeResult.x = exc.getCompCode();
					this.ReasonResult.x = exc.getReason();
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		static SyncPointRunnable()
		{
			// Ensures the static setup of JmqiRunnable runs before this class is used, since
			// InitStatics itself does nothing.
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}
	}

}
