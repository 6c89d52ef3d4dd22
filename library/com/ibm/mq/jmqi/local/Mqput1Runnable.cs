/*
 * Runs one native MQPUT1 call as a JmqiRunnable. The constructor only stores its arguments, and
 * run() later passes them, together with the connection's native handle, to Native.MQPUT1. The
 * call is bracketed by Connection.enterCall() and a leaveCall() in finally, so leaveCall() runs
 * whether the put succeeds or fails. Results come back only through the caller's CompletionCode
 * and Reason Pint objects, plus Tls.lastException for JmqiException failures. A JmqiException or
 * an UnsatisfiedLinkError becomes codes instead of being thrown, while any other exception leaves
 * run().
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using LocalHconn = com.ibm.mq.jmqi.local.LocalHconn;
using JmqiEnvironment = com.ibm.mq.jmqi.JmqiEnvironment;
using Native = com.ibm.mq.jmqi.local.@internal.@base.Native;
using Pint = com.ibm.mq.jmqi.handles.Pint;
using JmqiTls = com.ibm.mq.jmqi.system.JmqiTls;
using UnsatisfiedLinkError = java.lang.UnsatisfiedLinkError;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	internal sealed class Mqput1Runnable : com.ibm.mq.jmqi.system.JmqiRunnable
	{
		/// <summary>
		/// Wraps the native connection handle: getValue() supplies it to MQPUT1, and
		/// enterCall/leaveCall bracket its use.
		/// </summary>
		internal LocalHconn Connection;
		internal byte[] ObjectDescriptor;
		internal byte[] MessageDescriptor;
		internal byte[] PutOptions;
		internal byte[] Body;
		internal byte[] Payload;
		internal int BufferLength;
		internal byte[] Message;
		/// <summary>
		/// Output holders owned by the caller. MQPUT1 writes into them and each catch block
		/// overwrites them, so the caller reads them after run() returns.
		/// </summary>
		internal Pint CompletionCode;
		internal Pint Reason;
		internal JmqiTls Tls;
		internal LocalMQ Owner;
		/// <summary>
		/// Stores references only; the arrays are not copied, so MQPUT1 later reads and writes the
		/// caller's own buffers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		
		[LineNumberTable(4630)]
        internal Mqput1Runnable(LocalMQ iKVMOuterInstance, JmqiEnvironment environment, LocalHconn lhconn, byte[] objDesc, byte[] putMsgDesc, byte[] putMsgOpts, byte[] encodingAndCCSID, byte[] msgBuffer, int msgLength, byte[] completionReason, Pint outCompletionCode, Pint outReason, JmqiTls jtls) : base(environment)
		{
            Owner = iKVMOuterInstance;
            Connection = lhconn;
			ObjectDescriptor = objDesc;
			MessageDescriptor = putMsgDesc;
			PutOptions = putMsgOpts;
			// Body holds the encodingAndCCSID argument and Message holds the completionReason
			// argument; MQPUT1 receives the fields in constructor order, whatever their names.
			Body = encodingAndCCSID;
			Payload = msgBuffer;
			BufferLength = msgLength;
			Message = completionReason;
			CompletionCode = outCompletionCode;
			Reason = outReason;
			Tls = jtls;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
			177, 165, 103, 240, 69, 139, 121, 255, 76, 83, 
			103, 208, 253, 73, 226, 57, 98, 103, 147, 109, 
			114, 146, 239, 49, 103, 208, 255, 0, 73, 229, 
			57, 98, 103, 147, 109, 114, 146, 233, 32, 98, 
			103, 179, 109, 114, 249, 74, 103, 208, 255, 0, 
			73, 226, 57, 98, 103, 147, 109, 114, 146, 227, 
			49, 103, 208, 255, 0, 73, 229, 57, 98, 103, 
			147, 109, 114, 146, 233, 41, 98, 103, 147, 108, 
			183, 103, 208, 255, 0, 73, 226, 57, 98, 103, 
			147, 109, 114, 146, 227, 49, 103, 208, 255, 0, 
			73, 226, 57, 98, 103, 147, 109, 114, 146, 98, 
			103, 144
		})]
		public override void  run()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
			
			try
			{
				// Must come before the native call; the matching leaveCall() is in finally so the
				// pair stays balanced on every exit path.
				Connection.enterCall();
				bool trace;
				// Native-level tracing is requested only when tracing is on and the Native class
				// itself is traced.
				if (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
					trace = true;
				else
					trace = false;
				Native.MQPUT1(trace, Connection.getValue(), ObjectDescriptor, MessageDescriptor, PutOptions, Body, Payload, BufferLength, Message, CompletionCode, Reason);
			}
			catch (JmqiException e)
			{
				JmqiException ex = global::IKVM.Runtime.ByteCodeHelper.MapException<JmqiException>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				JmqiException ex_3 = ex;
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex_3, 1);
				// Saving the exception lets the caller find the cause after run() returns, because
				// the error is not rethrown.
				Tls.lastException = ex_3;
				CompletionCode.x = ex_3.getCompCode();
				Reason.x = ex_3.getReason();
			}
			catch (System.Exception e)
			{
				// A null result means the exception is not an UnsatisfiedLinkError, and it is
				// rethrown unchanged.
				UnsatisfiedLinkError ex = global::IKVM.Runtime.ByteCodeHelper.MapException<UnsatisfiedLinkError>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex != null)
				{
					UnsatisfiedLinkError ule = ex;
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ule, 2);
					// The native method could not be linked, so the codes record a failed call
					// with reason 2298.
					CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
					Reason.x = 2298;
				}
				else
				{
					throw;
				}
			}
            finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
				// leaveCall() runs even after a failure; if it throws, its codes replace those
				// from MQPUT1 or from an earlier catch.
				try
				{
					Connection.leaveCall();
				}
				catch (JmqiException e)
				{
					JmqiException ex = global::IKVM.Runtime.ByteCodeHelper.MapException<JmqiException>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
					JmqiException ex_5 = ex;
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex_5, 3);
					Tls.lastException = ex_5;
					CompletionCode.x = ex_5.getCompCode();
					Reason.x = ex_5.getReason();
				}
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
		}
        [HideFromJava]
        static Mqput1Runnable()
        {
            // Triggers the base class's static initialization before this class is first used.
            com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
        }
    }
}
