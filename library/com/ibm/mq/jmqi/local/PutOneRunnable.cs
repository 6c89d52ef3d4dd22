/*
 * Runs one put-one-message request through the native layer, for a connection handle only, with
 * every argument already turned into byte arrays and buffer arrays. The constructor only stores
 * the arguments, and run() then wraps the native call between the handle's enterCall and
 * leaveCall. A JmqiException or an UnsatisfiedLinkError from either step becomes completion and
 * reason codes written into the shared Pint objects, and JmqiExceptions are also kept in the
 * thread-local state. The creator reads the outcome from those objects, since run() returns
 * nothing.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.local.@internal.@base;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using java.lang;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	[InnerClass(null, 0)]
	[EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "jmqiPut1", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.MQOD;Lcom.ibm.mq.jmqi.MQMD;Lcom.ibm.mq.jmqi.MQPMO;[Ljava.nio.ByteBuffer;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[SourceFile("LocalMQ.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class PutOneRunnable : JmqiRunnable
	{
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitStatics()
		{
		}

		/// <summary>
		/// Each argument is stored as given, with no copy or check, so the arrays and Pint objects
		/// stay shared with the caller until run() executes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(10473)]
		internal PutOneRunnable(LocalMQ owner, JmqiEnvironment env, LocalHconn hconn, byte[] messageDescriptor, byte[] putOptions, byte[] secondary, byte[] tertiary, byte[] quaternary, int bufferCount, byte[][] buffers, int[] bufferOffsets, int[] bufferLengths, Pint completionCode, Pint reason, JmqiTls tls) : base(env)
		{
			this.Owner = owner;
			this.ConnectionHandle = hconn;
			this.MessageDescriptorBytes = messageDescriptor;
			this.PutOptionsBytes = putOptions;
			this.SecondaryBytes = secondary;
			this.TertiaryBytes = tertiary;
			this.QuaternaryBytes = quaternary;
			this.BufferCount = bufferCount;
			this.Buffers = buffers;
			this.BufferOffsets = bufferOffsets;
			this.BufferLengths = bufferLengths;
			this.CompletionCodeOut = completionCode;
			this.ReasonOut = reason;
			this.ThreadLocalState = tls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			208,
			40,
			120,
			103,
			240,
			69,
			139,
			121,
			byte.MaxValue,
			88,
			84,
			103,
			208,
			253,
			73,
			226,
			57,
			98,
			103,
			147,
			109,
			114,
			146,
			239,
			49,
			103,
			208,
			byte.MaxValue,
			0,
			73,
			229,
			57,
			98,
			103,
			147,
			109,
			114,
			146,
			233,
			32,
			98,
			103,
			179,
			109,
			114,
			249,
			74,
			103,
			208,
			byte.MaxValue,
			0,
			73,
			226,
			57,
			98,
			103,
			147,
			109,
			114,
			146,
			227,
			49,
			103,
			208,
			byte.MaxValue,
			0,
			73,
			229,
			57,
			98,
			103,
			147,
			109,
			114,
			146,
			233,
			41,
			98,
			103,
			147,
			108,
			183,
			103,
			208,
			byte.MaxValue,
			0,
			73,
			226,
			57,
			98,
			103,
			147,
			109,
			114,
			146,
			227,
			49,
			103,
			208,
			byte.MaxValue,
			0,
			73,
			226,
			57,
			98,
			103,
			147,
			109,
			114,
			146,
			98,
			103,
			144
		})]
		public override void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			}
			try
			{
				// enterCall is inside the try, so a JmqiException from it still sets the codes,
				// and the finally still calls leaveCall.
				this.ConnectionHandle.enterCall();
				int tracing;
				// Native tracing needs both the global switch and tracing of the Native class;
				// with Trace.isOn true but that class untraced, false is passed.
				if (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
				{
					tracing = 1;
				}
				else
				{
					tracing = 0;
				}

				Native.jmqiPut1(tracing != 0, this.ConnectionHandle.getValue(), this.MessageDescriptorBytes, this.PutOptionsBytes, this.SecondaryBytes, this.TertiaryBytes, this.QuaternaryBytes, this.BufferCount, this.Buffers, this.BufferOffsets, this.BufferLengths, this.CompletionCodeOut, this.ReasonOut);
			}
			catch (JmqiException mapException)
			{
				// The exception's own completion code and reason replace the output values, and
				// the exception is kept as the thread's last exception.
				JmqiException ex = ByteCodeHelper.MapException<JmqiException>(mapException, ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex, 1);
				}
				this.ThreadLocalState.lastException = ex;
				this.CompletionCodeOut.x = ex.getCompCode();
				this.ReasonOut.x = ex.getReason();
			}
			catch (System.Exception mapException2)
			{
				// Other exceptions are mapped to UnsatisfiedLinkError. When the mapping gives
				// null, the exception is rethrown unchanged once the finally block has run. A link
				// error is reported as MQCC_FAILED with reason 2298 and leaves lastException
				// untouched.
				UnsatisfiedLinkError ex2 = ByteCodeHelper.MapException<UnsatisfiedLinkError>(mapException2, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex2, 2);
				}
				this.CompletionCodeOut.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				this.ReasonOut.x = 2298;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				}
				try
				{
					// This runs on every path, including a failed enterCall and a rethrow; if it
					// fails, its codes overwrite the put's result, so a good put can still report
					// failure.
					this.ConnectionHandle.leaveCall();
				}
				catch (JmqiException mapException3)
				{
					JmqiException ex3 = ByteCodeHelper.MapException<JmqiException>(mapException3, ByteCodeHelper.MapFlags.NoRemapping);
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex3, 3);
					}
					this.ThreadLocalState.lastException = ex3;
					this.CompletionCodeOut.x = ex3.getCompCode();
					this.ReasonOut.x = ex3.getReason();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
		}

		[HideFromJava]
		static PutOneRunnable()
		{
			// Runs the base class's static setup before this type is first used.
			JmqiRunnable.TriggerStaticInit();
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal LocalHconn ConnectionHandle;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal byte[] MessageDescriptorBytes;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal byte[] PutOptionsBytes;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal byte[] SecondaryBytes;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal byte[] TertiaryBytes;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal byte[] QuaternaryBytes;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal int BufferCount;

		/// <summary>
		/// Passed with BufferOffsets, BufferLengths and BufferCount straight to the native call;
		/// this class never reads them.
		/// </summary>
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal byte[][] Buffers;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal int[] BufferOffsets;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal int[] BufferLengths;

		/// <summary>
		/// Written by run() on every failure path; on success only the native call receives it.
		/// </summary>
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal Pint CompletionCodeOut;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal Pint ReasonOut;

		/// <summary>
		/// Gets the JmqiException from a failed put or leaveCall.
		/// </summary>
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal JmqiTls ThreadLocalState;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal LocalMQ Owner;
	}
}
