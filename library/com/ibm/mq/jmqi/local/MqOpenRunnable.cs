/*
 * Runs one queue-open request through the native MQOPEN entry point on behalf of LocalMQ, packaged
 * as a JmqiRunnable so the caller chooses where it executes. The constructor captures the object
 * descriptor and its extension as byte arrays, the option bytes and option value, the handle
 * object to pass in, and two Pint holders. run brackets the native call with enterCall and
 * leaveCall on the connection. Failures are not thrown for JmqiException or link errors; they land
 * in the Pint holders and, for JmqiException, in the captured JmqiTls, so the caller must inspect
 * those after run returns.
 */
namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	[global::IKVM.Attributes.InnerClass(null, default(global::IKVM.Attributes.Modifiers))]
	[global::IKVM.Attributes.EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "MQOPEN", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.MQOD;ILcom.ibm.mq.jmqi.handles.Phobj;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[global::IKVM.Attributes.SourceFile("LocalMQ.java")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class MqOpenRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void Initialize()
		{
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal LocalHconn Connection;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] ObjectDescriptor;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] ObjectDescriptorExtension;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] OpenOptionsBytes;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal int OpenOptions;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal LocalHobj ObjectHandle;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.handles.Pint CompletionCodeOut;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.handles.Pint ReasonOut;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.system.JmqiTls ThreadStorage;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal LocalMQ Owner;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(4039)]
		internal MqOpenRunnable(LocalMQ owner, global::com.ibm.mq.jmqi.JmqiEnvironment environment, LocalHconn connection, byte[] objectDescriptor, byte[] objectDescriptorExtension, byte[] openOptionsBytes, int openOptions, LocalHobj objectHandle, global::com.ibm.mq.jmqi.handles.Pint completionCodeOut, global::com.ibm.mq.jmqi.handles.Pint reasonOut, global::com.ibm.mq.jmqi.system.JmqiTls threadStorage) : base(environment)
		{
			Owner = owner;
			Connection = connection;
			ObjectDescriptor = objectDescriptor;
			ObjectDescriptorExtension = objectDescriptorExtension;
			OpenOptionsBytes = openOptionsBytes;
			OpenOptions = openOptions;
			ObjectHandle = objectHandle;
			CompletionCodeOut = completionCodeOut;
			ReasonOut = reasonOut;
			ThreadStorage = threadStorage;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 175, 86, 103, 240, 69, 139, 121, 255, 64, 83, 103, 208, 253, 73, 226, 57, 98, 103, 147, 109, 114, 146, 239, 49, 103, 208, 255, 0, 73, 229, 57, 98, 103, 147, 109, 114, 146, 233, 32, 98, 103, 179, 109, 114, 249, 74, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 227, 49, 103, 208, 255, 0, 73, 229, 57, 98, 103, 147, 109, 114, 146, 233, 41, 98, 103, 147, 108, 183, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 227, 49, 103, 208, 255, 0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 98, 103, 144 })]
		public override void run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}

			try
			{
				// enterCall is inside the try, so leaveCall in the finally block still runs even
				// when enterCall itself throws.
				this.Connection.enterCall();
				int traceInsideNative;
				// Native-side tracing is requested only when tracing is on and the Native class is
				// selected; with tracing off, isClassTraced is never evaluated.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
				{
					traceInsideNative = 1;
				}
				else
				{
					traceInsideNative = 0;
				}

				global::com.ibm.mq.jmqi.local.@internal.@base.Native.MQOPEN(traceInsideNative != 0, this.Connection.getValue(), this.ObjectDescriptor, this.ObjectDescriptorExtension, this.OpenOptionsBytes, this.OpenOptions, this.ObjectHandle, this.CompletionCodeOut, this.ReasonOut);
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
				// MapException yields null when the exception is not an UnsatisfiedLinkError, and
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

				// A link failure means the native library could not be reached, so a failed
				// completion with the fixed reason 2298 is written instead of an exception.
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
					// A JmqiException here overwrites whatever the call stored: a successful open
					// followed by a failing leaveCall reports leaveCall's codes.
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

			// Not reached when the exception above is rethrown.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[global::IKVM.Attributes.HideFromJava]
		static MqOpenRunnable()
		{
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}
	}
}
