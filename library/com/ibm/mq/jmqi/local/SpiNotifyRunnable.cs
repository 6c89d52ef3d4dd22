/*
 * Runs one native notify call on a local connection as a task object that is built first and
 * executed later through run. The constructor holds the connection, three byte buffers, the option
 * value, the two code holders and the thread-local state; run places the native call between
 * enterCall and leaveCall on the connection. Since run returns nothing, results come back only
 * through the CompletionCode and ReasonCode holders and ThreadLocals.lastException. A
 * JmqiException or an UnsatisfiedLinkError becomes codes, while any other exception is rethrown
 * after leaveCall has run.
 */
using com.ibm.msg.client.commonservices.trace;

using IKVM.Attributes;
using IKVM.Runtime;

using System;
using System.Runtime.CompilerServices;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.local.@internal.@base;


namespace com.ibm.mq.jmqi.local
{
	[InnerClass(null, 0)]
	[EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "spiNotify", "(Lcom.ibm.mq.jmqi.handles.Hconn;ILcom.ibm.mq.jmqi.system.LpiNotifyDetails;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[SourceFile("LocalMQ.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class SpiNotifyRunnable : JmqiRunnable
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHconn ConnectionHandle;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] NotifyDetailsBuffer;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] HandleBuffer;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal int NotifyOption;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ResultBuffer;
		/// <summary>
		/// Output holder: the native call writes it, and the catch blocks overwrite it on failure.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.handles.Pint CompletionCode;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.handles.Pint ReasonCode;
		/// <summary>
		/// Receives the JmqiException that caused a failure, so the calling thread can read it
		/// after run.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JmqiTls ThreadLocals;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalMQ Owner;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ResetStatics()
		{
		}

		/// <summary>
		/// Stores each argument by reference, so the caller that built this task reads the results
		/// from the same holder objects after run.
		/// </summary>
		[LineNumberTable(11078)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SpiNotifyRunnable(LocalMQ owner, JmqiEnvironment env, LocalHconn hconn, byte[] notifyDetailsBuffer, byte[] handleBuffer, int notifyOption, byte[] resultBuffer, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason, JmqiTls tls) : base(env)
		{
			Owner = owner;
			ConnectionHandle = hconn;
			NotifyDetailsBuffer = notifyDetailsBuffer;
			HandleBuffer = handleBuffer;
			NotifyOption = notifyOption;
			ResultBuffer = resultBuffer;
			CompletionCode = compCode;
			ReasonCode = reason;
			ThreadLocals = tls;
		}

		[LineNumberTable(new byte[]
		{
			208, 42, 213, 103, 240, 69, 139, 121, byte.MaxValue, 58, 
			83, 103, 208, 253, 73, 226, 57, 98, 103, 147, 
			109, 114, 146, 239, 49, 103, 208, byte.MaxValue, 0, 73, 
			229, 57, 98, 103, 147, 109, 114, 146, 233, 32, 
			98, 103, 179, 109, 114, 249, 74, 103, 208, byte.MaxValue, 
			0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 
			227, 49, 103, 208, byte.MaxValue, 0, 73, 229, 57, 98, 
			103, 147, 109, 114, 146, 233, 41, 98, 103, 147, 
			108, 183, 103, 208, byte.MaxValue, 0, 73, 226, 57, 98, 
			103, 147, 109, 114, 146, 227, 49, 103, 208, byte.MaxValue, 
			0, 73, 226, 57, 98, 103, 147, 109, 114, 146, 
			98, 103, 144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// enterCall is inside the try so that the finally block calls leaveCall even when
				// enterCall itself throws.
				ConnectionHandle.enterCall();
				// The flag is worked out on each call, so native tracing follows the trace
				// settings in force when the task runs.
				bool traced = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				Native.spiNotify(traced, ConnectionHandle.getValue(), NotifyDetailsBuffer, HandleBuffer, NotifyOption, ResultBuffer, CompletionCode, ReasonCode);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				ThreadLocals.lastException = ex;
				// Turns the exception into codes, so the caller sees a failure through the holders
				// and not as a thrown exception.
				CompletionCode.x = ex.getCompCode();
				ReasonCode.x = ex.getReason();
			}
			catch (Exception ex)
			{
				// MapException gives null when the caught exception is not an
				// UnsatisfiedLinkError; such exceptions are rethrown unchanged.
				java.lang.UnsatisfiedLinkError linkError = ByteCodeHelper.MapException<java.lang.UnsatisfiedLinkError>(ex, ByteCodeHelper.MapFlags.None);
				if (linkError == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
				}
				// The native entry point could not be linked, so fixed failure codes are set.
				CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				ReasonCode.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// If leaveCall fails, its codes replace any codes set earlier, so a native
					// failure followed by a leave failure reports the leave failure. A rethrown
					// exception keeps propagating after this.
					ConnectionHandle.leaveCall();
				}
				catch (JmqiException leaveException)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveException, 3);
					}
					ThreadLocals.lastException = leaveException;
					CompletionCode.x = leaveException.getCompCode();
					ReasonCode.x = leaveException.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[HideFromJava]
		static SpiNotifyRunnable()
		{
			// Starts the base class's static setup before this type is first used.
			JmqiRunnable.TriggerStaticInit();
		}
	}
}
