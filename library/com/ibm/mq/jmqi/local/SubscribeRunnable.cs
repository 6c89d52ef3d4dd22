/*
 * Wraps one native subscription-request call as a JmqiRunnable: the constructor captures the
 * connection, object handle, options, byte buffers and two Pint result holders, and run() later
 * makes the call with them. run() brackets the native call with enterCall and leaveCall on the
 * connection handle and reports failures through CompletionCodeOut and ReasonOut instead of
 * throwing. Only exceptions that are neither JmqiException nor UnsatisfiedLinkError escape run().
 */
namespace com.ibm.mq.jmqi.local
{
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.EnclosingMethodAttribute("com.ibm.mq.jmqi.local.LocalMQ", "MQSUBRQ", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.handles.Hobj;ILcom.ibm.mq.jmqi.MQSRO;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[global::IKVM.Attributes.SourceFileAttribute("LocalMQ.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	sealed class SubscribeRunnable : global::com.ibm.mq.jmqi.system.JmqiRunnable
	{
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.local.LocalHconn ConnectionHandle;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] SubscriptionDescriptor;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] DestinationName;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.local.LocalHobj ObjectHandle;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal int SubscribeOptions;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal byte[] SubscriptionHandleBytes;
        /// <summary>
        /// Caller-owned holder: the native call receives it, and the catch blocks overwrite its x
        /// field, so the caller reads the completion code from it after run returns.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.handles.Pint CompletionCodeOut;
        /// <summary>
        /// Caller-owned holder for the reason code, written on the same paths as CompletionCodeOut.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.handles.Pint ReasonOut;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.local.LocalMQ OwnerMq;

		/// <summary>
		/// Empty; the static initialisation work is done by the static constructor at the end of
		/// the class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void RunStaticInitializer()
		{
		}
		
		/// <summary>
		/// Stores every argument by reference, so the byte arrays and Pint holders stay shared with
		/// the caller; environment goes only to the base constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(5620)]
		internal SubscribeRunnable(global::com.ibm.mq.jmqi.local.LocalMQ ownerMq, global::com.ibm.mq.jmqi.JmqiEnvironment environment, global::com.ibm.mq.jmqi.local.LocalHconn hconn, byte[] subDescriptor, byte[] destinationName, global::com.ibm.mq.jmqi.local.LocalHobj hobj, int options, byte[] subHandle, global::com.ibm.mq.jmqi.handles.Pint compCode, global::com.ibm.mq.jmqi.handles.Pint reason) : base(environment)
		{
			OwnerMq = ownerMq;
			ConnectionHandle = hconn;
			SubscriptionDescriptor = subDescriptor;
			DestinationName = destinationName;
			ObjectHandle = hobj;
			SubscribeOptions = options;
			SubscriptionHandleBytes = subHandle;
			CompletionCodeOut = compCode;
			ReasonOut = reason;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			181, 131, 103, 240, 69, 139, 121, 255,
			64, 82, 103, 208, 253, 72, 226, 58,
			98, 103, 147, 114, 146, 239, 50, 103,
			208, 255, 0, 72, 229, 58, 98, 103,
			147, 114, 146, 233, 34, 98, 103, 179,
			114, 249, 74, 103, 208, 255, 0, 72,
			226, 58, 98, 103, 147, 114, 146, 227,
			50, 103, 208, 255, 0, 72, 229, 58,
			98, 103, 147, 114, 146, 233, 42, 98,
			103, 147, 108, 183, 103, 208, 255, 0,
			72, 226, 58, 98, 103, 147, 114, 146,
			227, 50, 103, 208, 255, 0, 72, 226,
			58, 98, 103, 147, 114, 146, 98, 103,
			144
		})]
		public override void run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// The matching leaveCall sits in the finally block, so it runs on every exit from
				// this try, including when enterCall or the native call throws.
				ConnectionHandle.enterCall();
				// Native tracing is requested only when tracing is on globally and the Native
				// class is also selected for tracing.
				bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn && global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				// Receives the raw connection value rather than the handle object; on success the
				// completion code and reason are left to whatever the native call puts in the Pint
				// holders.
				global::com.ibm.mq.jmqi.local.@internal.@base.Native.MQSUBRQ(flag, ConnectionHandle.getValue(), SubscriptionDescriptor, DestinationName, ObjectHandle, SubscribeOptions, SubscriptionHandleBytes, CompletionCodeOut, ReasonOut);
			}
			catch (global::com.ibm.mq.jmqi.JmqiException obj)
			{
				// NoRemapping returns the caught exception as a JmqiException without translating
				// it.
				global::com.ibm.mq.jmqi.JmqiException val =
					global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.ibm.mq.jmqi.JmqiException>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", val, 1);
				}
				// The exception's own codes replace anything the native call may already have
				// written.
				CompletionCodeOut.x = val.getCompCode();
				ReasonOut.x = val.getReason();
			}
			catch (global::System.Exception obj3)
			{
				// A null result means the exception is not an UnsatisfiedLinkError.
				global::java.lang.UnsatisfiedLinkError val3 =
					global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(obj3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (val3 == null)
				{
					// Rethrows unchanged; the finally block still runs leaveCall before the
					// exception leaves run().
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", val3, 2);
				}
				// An UnsatisfiedLinkError means the native code could not be linked, so a fixed
				// failure with reason 2298 is reported instead of an exception.
				CompletionCodeOut.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				ReasonOut.x = 2298;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
                try
				{
					// Runs after the catch blocks have set the outputs.
					ConnectionHandle.leaveCall();
                }
                catch (global::com.ibm.mq.jmqi.JmqiException obj4)
				{
					global::com.ibm.mq.jmqi.JmqiException val10 = 
						global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.ibm.mq.jmqi.JmqiException>(obj4, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", val10, 3);
					}
					// A leaveCall failure overwrites the outputs, even after a native call that
					// succeeded or an earlier error that was recorded.
					CompletionCodeOut.x = val10.getCompCode();
					ReasonOut.x = val10.getReason();
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Reached only when run() returns normally, not when an exception is rethrown.
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[global::IKVM.Attributes.HideFromJava]
		static SubscribeRunnable()
		{
			// Delegates static initialisation to the base class so its static state is set up
			// before this class is used.
			global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
		}
	}
}
