/*
 * Runs one native MQDLTMP call on a local connection as a JmqiRunnable, and reports the outcome
 * through caller-supplied completion and reason holders instead of throwing. The constructor only
 * stores the call's arguments. run() brackets the native call with the connection's enterCall and
 * leaveCall. A JmqiException is stored in the thread-local Tls.lastException and its codes are
 * copied out. A missing native link gives MQCC_FAILED with a fixed reason.
 */
using System;

namespace com.ibm.mq.jmqi.local {

using JmqiException = com.ibm.mq.jmqi.JmqiException;

internal sealed class DeleteTempDynamicQueueRunnable : com.ibm.mq.jmqi.system.JmqiRunnable {
	internal LocalHconn Connection;
	internal byte[] Descriptor;
	internal byte[] Options;
	internal long Handle;
	internal byte[] Buffer;
	internal byte[] Data;
	/// <summary>
	/// Caller-owned holders whose x field run() writes. The caller reads them after run() returns.
	/// </summary>
	internal com.ibm.mq.jmqi.handles.Pint CompletionCode;
	internal com.ibm.mq.jmqi.handles.Pint ReasonCode;
	internal com.ibm.mq.jmqi.system.JmqiTls Tls;
	internal LocalMQ Owner;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName] public static void InitializeStatics() {
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal DeleteTempDynamicQueueRunnable(LocalMQ owner, com.ibm.mq.jmqi.JmqiEnvironment env, LocalHconn connection, byte[] descriptor, byte[] options, long handle, byte[] buffer, byte[] data, com.ibm.mq.jmqi.handles.Pint completionCode, com.ibm.mq.jmqi.handles.Pint reasonCode, com.ibm.mq.jmqi.system.JmqiTls tls) : base(env) {
		Owner = owner;
		Connection = connection;
		Descriptor = descriptor;
		Options = options;
		Handle = handle;
		Buffer = buffer;
		Data = data;
		CompletionCode = completionCode;
		ReasonCode = reasonCode;
		Tls = tls;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void run() {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
			com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
		}
		try {
			// If enterCall throws, the native call is skipped, but the finally block still calls
			// leaveCall.
			Connection.enterCall();
			// Native-level tracing is requested only when tracing is on and the LocalMQ.Native
			// class is traced.
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn && com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
			com.ibm.mq.jmqi.local.@internal.@base.Native.MQDLTMP(flag, Connection.getValue(), Descriptor, Options, Handle, Buffer, Data, CompletionCode, ReasonCode);
		} catch (JmqiException e) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 1);
			}
			// Kept in Tls so the caller on this thread can inspect the exception after run()
			// returns.
			Tls.lastException = e;
			CompletionCode.x = e.getCompCode();
			ReasonCode.x = e.getReason();
		} catch (java.lang.UnsatisfiedLinkError e) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 2);
			}
			// UnsatisfiedLinkError means the native method could not be linked. Unlike the
			// JmqiException path, Tls.lastException is left unchanged.
			CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
			ReasonCode.x = 2298;
		} finally {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
			try {
				// Runs on every path, so the call bracket is always closed. If leaveCall fails,
				// its codes overwrite any set by the native call.
				Connection.leaveCall();
			} catch (JmqiException jmqiex) {
				JmqiException e = jmqiex;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 3);
				}
				Tls.lastException = e;
				CompletionCode.x = e.getCompCode();
				ReasonCode.x = e.getReason();
			}
		}
		// Any exception other than the two caught types propagates and skips this exit trace.
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
		}
	}

	[IKVM.Attributes.HideFromJava]
	static DeleteTempDynamicQueueRunnable() {
		// Static construction first triggers the base JmqiRunnable's static initialisation.
		com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
	}
}

}
