/*
 * Sends one message through the native MQPUT entry point on behalf of LocalMQ, packaged as a
 * JmqiRunnable so the caller chooses where it executes. The constructor captures the serialized
 * message descriptor and put options, the target object handle, the message buffer with its offset
 * bytes and data length, an option byte array, and two Pint holders. run wraps the native call in
 * enterCall and leaveCall on the connection and converts JmqiException and link failures into
 * completion and reason values rather than thrown errors. The caller reads the holders and the
 * JmqiTls lastException slot after run returns.
 */
namespace com.ibm.mq.jmqi.local
{
	[global::IKVM.Attributes.InnerClass(null, default(global::IKVM.Attributes.Modifiers))]
	[global::IKVM.Attributes.EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "MQPUT", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.handles.Hobj;Lcom.ibm.mq.jmqi.MQMD;Lcom.ibm.mq.jmqi.MQPMO;ILjava.nio.ByteBuffer;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[global::IKVM.Attributes.SourceFile("LocalMQ.java")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class MqPutRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void Initialize()
		{
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal LocalHconn Connection;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] MessageDescriptor;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] PutMessageOptions;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal LocalHobj ObjectHandle;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] MessageBuffer;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] BufferOffsetBytes;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal int DataLength;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] OptionBytes;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.handles.Pint CompletionCodeOut;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.handles.Pint ReasonOut;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.system.JmqiTls ThreadStorage;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal LocalMQ Owner;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(4337)]
		internal MqPutRunnable(LocalMQ owner, global::com.ibm.mq.jmqi.JmqiEnvironment environment, LocalHconn connection, byte[] messageDescriptor, byte[] putMessageOptions, LocalHobj objectHandle, byte[] messageBuffer, byte[] bufferOffsetBytes, int dataLength, byte[] optionBytes, global::com.ibm.mq.jmqi.handles.Pint completionCodeOut, global::com.ibm.mq.jmqi.handles.Pint reasonOut, global::com.ibm.mq.jmqi.system.JmqiTls threadStorage) : base(environment)
		{
			Owner = owner;
			Connection = connection;
			MessageDescriptor = messageDescriptor;
			PutMessageOptions = putMessageOptions;
			ObjectHandle = objectHandle;
			MessageBuffer = messageBuffer;
			BufferOffsetBytes = bufferOffsetBytes;
			DataLength = dataLength;
			OptionBytes = optionBytes;
			CompletionCodeOut = completionCodeOut;
			ReasonOut = reasonOut;
			ThreadStorage = threadStorage;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 176, 128, 103, 240, 69, 139, 121, 255, 81, 83, 103, 208, 253, 73, 226, 57, 98, 103, 147, 109, 114, 146, 239, 49, 103, 208, 255, 0, 73, 229, 57, 98, 103, 147, 109, 114, 146, 233, 32, 98, 103, 179, 109, 114, 249, 74, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 227, 49, 103, 208, 255, 0, 73, 229, 57, 98, 103, 147, 109, 114, 146, 233, 41, 98, 103, 147, 108, 183, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 227, 49, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 98, 103, 144 })]
		public override void run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}

			try
			{
				// Placed inside the try so a throwing enterCall is still caught and still followed
				// by leaveCall.
				this.Connection.enterCall();
				int traceInsideNative;
				// Native-side tracing is on only when tracing is enabled and the Native class is
				// selected; otherwise false is passed.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
				{
					traceInsideNative = 1;
				}
				else
				{
					traceInsideNative = 0;
				}

				// Unlike the open path, the handle is unwrapped with getValue() before the call,
				// and the buffer travels with an offset and a length rather than as a plain array.
				global::com.ibm.mq.jmqi.local.@internal.@base.Native.MQPUT(traceInsideNative != 0, this.Connection.getValue(), this.MessageDescriptor, this.PutMessageOptions, this.ObjectHandle.getValue(), this.MessageBuffer, this.BufferOffsetBytes, this.DataLength, this.OptionBytes, this.CompletionCodeOut, this.ReasonOut);
			}
			catch (global::com.ibm.mq.jmqi.JmqiException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}

				this.ThreadStorage.lastException = ex;
				this.CompletionCodeOut.x = ex.getCompCode();
				this.ReasonOut.x = ex.getReason();
			}
			catch (global::System.Exception ex)
			{
				// MapException returns null for anything that is not an UnsatisfiedLinkError, and
				// that case is rethrown unchanged.
				global::java.lang.UnsatisfiedLinkError linkError = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (linkError == null)
				{
					throw;
				}

				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
				}

				// When the native library cannot be linked, a failed completion and the fixed
				// reason 2298 are reported in place of an exception.
				this.CompletionCodeOut.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				this.ReasonOut.x = 2298;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}

				try
				{
					// A JmqiException here replaces the codes already stored: a successful put
					// followed by a failing leaveCall reports leaveCall's failure.
					this.Connection.leaveCall();
				}
				catch (global::com.ibm.mq.jmqi.JmqiException ex)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 3);
					}

					this.ThreadStorage.lastException = ex;
					this.CompletionCodeOut.x = ex.getCompCode();
					this.ReasonOut.x = ex.getReason();
				}
			}

			// Skipped when an exception is rethrown above, so the exit trace then never appears.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[global::IKVM.Attributes.HideFromJava]
		static MqPutRunnable()
		{
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}
	}
}
