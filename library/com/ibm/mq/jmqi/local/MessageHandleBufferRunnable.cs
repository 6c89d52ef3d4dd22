/*
 * Runs one native MQMHBUF call on a local connection as a JmqiRunnable. The outcome goes into
 * caller-supplied completion and reason holders rather than being thrown. The constructor captures
 * the argument arrays, the handle, the int Length and the Pint holders, DataLength among them.
 * run() opens the connection call with enterCall, passes everything unchanged to the native
 * method, and closes the call with leaveCall in a finally block. JmqiExceptions are stored in the
 * thread-local Tls.lastException and their codes copied out. A link failure yields MQCC_FAILED
 * with a fixed reason.
 */
using System;

namespace com.ibm.mq.jmqi.local {

using JmqiException = com.ibm.mq.jmqi.JmqiException;

internal sealed class MessageHandleBufferRunnable : com.ibm.mq.jmqi.system.JmqiRunnable {
	internal LocalHconn Connection;
	internal byte[] Descriptor;
	internal byte[] Options;
	internal long Handle;
	internal byte[] Buffer;
	internal byte[] Data;
	internal byte[] Message;
	internal int Length;
	internal byte[] Payload;
	/// <summary>
	/// A Pint holder passed straight to the native call alongside the completion and reason
	/// holders.
	/// </summary>
	internal com.ibm.mq.jmqi.handles.Pint DataLength;
	internal com.ibm.mq.jmqi.handles.Pint CompletionCode;
	internal com.ibm.mq.jmqi.handles.Pint ReasonCode;
	internal com.ibm.mq.jmqi.system.JmqiTls Tls;
	internal LocalMQ Owner;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName] public static void InitializeStatics() {
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal MessageHandleBufferRunnable(LocalMQ owner, com.ibm.mq.jmqi.JmqiEnvironment env, LocalHconn connection, byte[] descriptor, byte[] options, long handle, byte[] buffer, byte[] data, byte[] message, int length, byte[] payload, com.ibm.mq.jmqi.handles.Pint dataLength, com.ibm.mq.jmqi.handles.Pint completionCode, com.ibm.mq.jmqi.handles.Pint reasonCode, com.ibm.mq.jmqi.system.JmqiTls tls) : base(env) {
		Owner = owner;
		Connection = connection;
		Descriptor = descriptor;
		Options = options;
		Handle = handle;
		Buffer = buffer;
		Data = data;
		Message = message;
		Length = length;
		Payload = payload;
		DataLength = dataLength;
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
			// enterCall must come before the native call. If it throws, MQMHBUF is skipped and the
			// codes come from that exception.
			Connection.enterCall();
			// True only when tracing is on and the LocalMQ.Native class is traced, so the native
			// layer emits detail only then.
			bool flag = com.ibm.msg.client.commonservices.trace.Trace.isOn && com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
			com.ibm.mq.jmqi.local.@internal.@base.Native.MQMHBUF(flag, Connection.getValue(), Descriptor, Options, Handle, Buffer, Data, Message, Length, Payload, DataLength, CompletionCode, ReasonCode);
		} catch (JmqiException e) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 1);
			}
			// Recorded per thread so the caller can retrieve the full exception after reading the
			// codes.
			Tls.lastException = e;
			CompletionCode.x = e.getCompCode();
			ReasonCode.x = e.getReason();
		} catch (java.lang.UnsatisfiedLinkError e) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", e, 2);
			}
			// The native method could not be linked. The codes are set directly and
			// Tls.lastException is left unchanged.
			CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
			ReasonCode.x = 2298;
		} finally {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
			}
			try {
				// Always executed, so the call bracket opened by enterCall is released. A failure
				// here replaces whatever codes the earlier steps set.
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
		// Reached only when no uncaught exception escapes. Any other throwable bypasses this exit
		// trace.
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
		}
	}

	[IKVM.Attributes.HideFromJava]
	static MessageHandleBufferRunnable() {
		// Ensures the base JmqiRunnable's static state is initialised before this class is used.
		com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
	}
}

}
