/*
 * Runs one native open call on a local connection as a task object that is built first and
 * executed later through run. The constructor holds the connection, the descriptor, options,
 * handle and response buffers, the LocalHobj, the two code holders and the thread-local state; run
 * places the native call between enterCall and leaveCall. Results come back only through the
 * buffers, the object handle, the code holders and ThreadLocals.lastException, because run returns
 * nothing. JmqiException and UnsatisfiedLinkError are turned into codes, and other exceptions are
 * rethrown once leaveCall has run.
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
	[EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "spiOpen", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.MQOD;Lcom.ibm.mq.jmqi.system.SpiOpenOptions;Lcom.ibm.mq.jmqi.handles.Phobj;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[SourceFile("LocalMQ.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class SpiOpenRunnable : JmqiRunnable
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHconn ConnectionHandle;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ObjectDescriptor;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] OpenOptions;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ObjectHandleBuffer;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal byte[] ResponseBuffer;
		/// <summary>
		/// The handle object is passed to the native open call together with ObjectHandleBuffer,
		/// and the caller keeps the same reference.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalHobj ObjectHandle;
		/// <summary>
		/// Written by the native call on the normal path, and overwritten by the catch blocks when
		/// a failure occurs.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.handles.Pint CompletionCode;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.handles.Pint ReasonCode;
		/// <summary>
		/// Its lastException field records the JmqiException behind a failure for the calling
		/// thread.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JmqiTls ThreadLocals;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal LocalMQ Owner;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Keeps references only, with no copies, so whatever run writes into the holders or the
		/// handle is visible to the code that created the task.
		/// </summary>
		[LineNumberTable(10792)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SpiOpenRunnable(LocalMQ owner, JmqiEnvironment env, LocalHconn hconn, byte[] objectDescriptor, byte[] openOptions, byte[] objectHandleBuffer, byte[] responseBuffer, LocalHobj objectHandle, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason, JmqiTls tls) : base(env)
		{
			Owner = owner;
			ConnectionHandle = hconn;
			ObjectDescriptor = objectDescriptor;
			OpenOptions = openOptions;
			ObjectHandleBuffer = objectHandleBuffer;
			ResponseBuffer = responseBuffer;
			ObjectHandle = objectHandle;
			CompletionCode = compCode;
			ReasonCode = reason;
			ThreadLocals = tls;
		}

		[LineNumberTable(new byte[]
		{
			208, 41, 183, 103, 240, 69, 139, 121, byte.MaxValue, 64, 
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
				// Because enterCall is inside the try, the finally block's leaveCall runs even if
				// enterCall throws partway through.
				ConnectionHandle.enterCall();
				// The flag is checked at run time, so a change in trace settings between building
				// and running the task is respected.
				bool traced = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
				Native.spiOpen(traced, ConnectionHandle.getValue(), ObjectDescriptor, OpenOptions, ObjectHandleBuffer, ResponseBuffer, ObjectHandle, CompletionCode, ReasonCode);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				// The exception is kept for the thread and its codes are copied into the holders,
				// so the caller reads a failure from the codes.
				ThreadLocals.lastException = ex;
				CompletionCode.x = ex.getCompCode();
				ReasonCode.x = ex.getReason();
			}
			catch (Exception ex)
			{
				// A null result means the exception is not an UnsatisfiedLinkError, and it is
				// rethrown with its original stack.
				java.lang.UnsatisfiedLinkError linkError = ByteCodeHelper.MapException<java.lang.UnsatisfiedLinkError>(ex, ByteCodeHelper.MapFlags.None);
				if (linkError == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
				}
				// Linking the native open entry point failed, so fixed failure codes stand in for
				// the codes the call would have set.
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
					// A JmqiException here replaces any codes already set. For example, a failed
					// open followed by a failed leave reports the leave codes, and lastException
					// holds the leave exception.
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
		static SpiOpenRunnable()
		{
			// The base class's static setup must run before any instance of this type is created.
			JmqiRunnable.TriggerStaticInit();
		}
	}
}
