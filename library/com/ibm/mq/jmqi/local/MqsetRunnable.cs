/*
 * Runs one native MQSET call on an open object as a JmqiRunnable. The constructor only stores its
 * arguments. Later, run() passes the connection handle, the object handle from Object.getValue()
 * and the stored arrays and counts to Native.MQSET. Connection.enterCall() precedes the call and
 * leaveCall() follows in finally, so leaveCall() runs after success or failure. Outcomes reach the
 * caller only through the shared CompletionCode and Reason Pint objects and, for JmqiException
 * failures, Tls.lastException. A JmqiException or an UnsatisfiedLinkError becomes codes rather
 * than an exception, and any other exception propagates out of run().
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using LocalHconn = com.ibm.mq.jmqi.local.LocalHconn;
using JmqiEnvironment = com.ibm.mq.jmqi.JmqiEnvironment;
using Native = com.ibm.mq.jmqi.local.@internal.@base.Native;
using LocalHobj = com.ibm.mq.jmqi.local.LocalHobj;
using Pint = com.ibm.mq.jmqi.handles.Pint;
using JmqiTls = com.ibm.mq.jmqi.system.JmqiTls;
using UnsatisfiedLinkError = java.lang.UnsatisfiedLinkError;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	internal sealed class MqsetRunnable : com.ibm.mq.jmqi.system.JmqiRunnable
	{
		/// <summary>
		/// Its getValue() is the first handle given to MQSET; enterCall/leaveCall bracket the call.
		/// </summary>
		internal LocalHconn Connection;
		internal byte[] Selectors;
		internal byte[] Attributes;
		/// <summary>
		/// The open object whose handle goes to MQSET right after the connection handle.
		/// </summary>
		internal LocalHobj Object;
		internal int SelectorCount;
		internal byte[] Values;
		internal int AttributeCount;
		internal byte[] Buffer;
		internal int BufferLength;
		internal byte[] Data;
		/// <summary>
		/// Caller-owned outputs, written by MQSET or overwritten by a catch block; read them only
		/// after run() returns.
		/// </summary>
		internal Pint CompletionCode;
		internal Pint Reason;
		internal JmqiTls Tls;
		internal LocalMQ Owner;
		/// <summary>
		/// Keeps references to the caller's arrays without copying them, so later changes by the
		/// caller are what MQSET sees.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		
		[LineNumberTable(4894)]
        internal MqsetRunnable(LocalMQ iKVMOuterInstance, JmqiEnvironment environment, LocalHconn lhconn, byte[] msgDesc, byte[] setMsgOpts, LocalHobj lhobj, int selectorCount, byte[] selectors, int intAttrCount, byte[] intAttrs, int charAttrLength, byte[] charAttrs, Pint completionCode, Pint reason, JmqiTls jtls) : base(environment)
		{
            Owner = iKVMOuterInstance;
            Connection = lhconn;
			// Field names differ from the arguments they take: Selectors gets msgDesc, Attributes
			// gets setMsgOpts, Values gets selectors, Buffer gets intAttrs and Data gets
			// charAttrs. MQSET receives them in constructor order.
			Selectors = msgDesc;
			Attributes = setMsgOpts;
			Object = lhobj;
			SelectorCount = selectorCount;
			Values = selectors;
			// Each count is later passed to MQSET just before the array it sizes: SelectorCount
			// before Values, AttributeCount before Buffer, BufferLength before Data.
			AttributeCount = intAttrCount;
			Buffer = intAttrs;
			BufferLength = charAttrLength;
			Data = charAttrs;
			CompletionCode = completionCode;
			Reason = reason;
			Tls = jtls;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
			178, 173, 103, 240, 69, 139, 121, 255, 93, 84, 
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
				// Marks the connection as in a call; the finally block's leaveCall() must pair
				// with it even when MQSET fails.
				Connection.enterCall();
				bool trace;
				// The trace flag is true only when tracing is on and the Native class is traced
				// too.
				if (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native"))
					trace = true;
				else
					trace = false;
				Native.MQSET(trace, Connection.getValue(), Selectors, Attributes, Object.getValue(), SelectorCount, Values, AttributeCount, Buffer, BufferLength, Data, CompletionCode, Reason);
			}
			catch (JmqiException e)
			{
				JmqiException ex = global::IKVM.Runtime.ByteCodeHelper.MapException<JmqiException>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				JmqiException ex_3 = ex;
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ex_3, 1);
				// The exception is recorded here because run() swallows it; the caller gets only
				// codes plus this saved cause.
				Tls.lastException = ex_3;
				CompletionCode.x = ex_3.getCompCode();
				Reason.x = ex_3.getReason();
			}
			catch (System.Exception e)
			{
				// Null means some other exception type, which is rethrown below.
				UnsatisfiedLinkError ex = global::IKVM.Runtime.ByteCodeHelper.MapException<UnsatisfiedLinkError>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex != null)
				{
					UnsatisfiedLinkError ule = ex;
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", ule, 2);
					// The native MQSET entry point could not be linked, so the outputs record a
					// failed call with reason 2298.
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
				try
				{
					// Runs after every path, including a rethrow; a failure here overwrites any
					// codes already set by MQSET or a catch block.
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
        static MqsetRunnable()
        {
            // Forces the base class's static initialization before this class is first used.
            com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
        }
    }
}
