/*
 * Runs one put request through the native layer for an already opened object, given by its
 * LocalHobj, on a connection, with descriptor, options and message buffers already flattened into
 * arrays. The constructor records the arguments, and run() makes the native call between the
 * connection's enterCall and leaveCall. A JmqiException or an UnsatisfiedLinkError thrown by
 * either step is turned into completion and reason codes in the caller's Pint objects, and
 * JmqiExceptions are also saved in the thread-local state. Results reach the creator only through
 * those shared objects.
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
	[EnclosingMethod("com.ibm.mq.jmqi.local.LocalMQ", "jmqiPut", "(Lcom.ibm.mq.jmqi.handles.Hconn;Lcom.ibm.mq.jmqi.handles.Hobj;Lcom.ibm.mq.jmqi.MQMD;Lcom.ibm.mq.jmqi.MQPMO;[Ljava.nio.ByteBuffer;Lcom.ibm.mq.jmqi.handles.Pint;Lcom.ibm.mq.jmqi.handles.Pint;)V")]
	[SourceFile("LocalMQ.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class PutRunnable : JmqiRunnable
	{
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitStatics()
		{
		}

		/// <summary>
		/// Stores references only, so later changes the caller makes to these arrays are what the
		/// native call sees.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(10207)]
		internal PutRunnable(LocalMQ owner, JmqiEnvironment env, LocalHconn hconn, byte[] messageDescriptor, byte[] putOptions, LocalHobj hobj, byte[] secondary, byte[] tertiary, int bufferCount, byte[][] buffers, int[] bufferOffsets, int[] bufferLengths, Pint completionCode, Pint reason, JmqiTls tls) : base(env)
		{
			this.Owner = owner;
			this.ConnectionHandle = hconn;
			this.MessageDescriptorBytes = messageDescriptor;
			this.PutOptionsBytes = putOptions;
			this.ObjectHandle = hobj;
			this.SecondaryBytes = secondary;
			this.TertiaryBytes = tertiary;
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
			39,
			110,
			103,
			240,
			69,
			139,
			121,
			byte.MaxValue,
			93,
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
				// A JmqiException thrown here is caught below like a put failure, and leaveCall
				// still runs in the finally.
				this.ConnectionHandle.enterCall();
				int tracing;
				// tracing is true only when tracing is on and the Native class is traced.
				if (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
				{
					tracing = 1;
				}
				else
				{
					tracing = 0;
				}

				// Both handle values are read here, after enterCall, not when the object is built.
				Native.jmqiPut(tracing != 0, this.ConnectionHandle.getValue(), this.MessageDescriptorBytes, this.PutOptionsBytes, this.ObjectHandle.getValue(), this.SecondaryBytes, this.TertiaryBytes, this.BufferCount, this.Buffers, this.BufferOffsets, this.BufferLengths, this.CompletionCodeOut, this.ReasonOut);
			}
			catch (JmqiException mapException)
			{
				// The put failed with a JmqiException, so its codes become the result and it is
				// stored as the last exception.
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
				// A null mapping means the exception is not a link error; it propagates after the
				// finally block runs. A link error sets MQCC_FAILED and reason 2298 without
				// touching lastException.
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
					// This runs whatever happened above; a failure here overwrites the codes, even
					// after a successful put.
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
		static PutRunnable()
		{
			// Triggers the base class's static initialisation when this type is first used.
			JmqiRunnable.TriggerStaticInit();
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal LocalHconn ConnectionHandle;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal byte[] MessageDescriptorBytes;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal byte[] PutOptionsBytes;

		/// <summary>
		/// Only its value is passed to the native call.
		/// </summary>
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal LocalHobj ObjectHandle;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal byte[] SecondaryBytes;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal byte[] TertiaryBytes;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal int BufferCount;

		/// <summary>
		/// Handed with BufferOffsets, BufferLengths and BufferCount to the native call unchanged.
		/// </summary>
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal byte[][] Buffers;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal int[] BufferOffsets;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal int[] BufferLengths;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal Pint CompletionCodeOut;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal Pint ReasonOut;

		/// <summary>
		/// Receives the JmqiException from the put or from leaveCall.
		/// </summary>
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal JmqiTls ThreadLocalState;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal LocalMQ Owner;
	}
}
