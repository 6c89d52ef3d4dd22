/*
 * Runs the MQCTL call for a locally bound connection. It writes an optional RXPB block and the
 * control options into reusable per-thread byte buffers, then makes the call. The call either goes
 * to the connection's worker thread through MqctlRunnable or goes straight to Native.MQCTL.
 * Afterwards it reads the options back out of the buffer. Failures are reported through pCompCode
 * and pReason rather than thrown, except those passed to castUnexpectedException.
 */
using System;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local {
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	public abstract partial class LocalMQ : JmqiImplementation, com.ibm.mq.jmqi.JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, com.ibm.mq.jmqi.JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent {
		public override void MQCTL(com.ibm.mq.jmqi.handles.Hconn hconn, int operation, com.ibm.mq.jmqi.MQCTLO pControlOpts, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", new object[] {hconn, java.lang.Integer.valueOf(operation), pControlOpts, pCompCode, pReason});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "__________");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "MQCTL >>");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "Operation", java.lang.Integer.toString(operation));
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "ControlOpts", pControlOpts);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "CompCode", pCompCode);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "Reason", pReason);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "__________");
			}
			// Per-thread component state owns the rxpbBuf and optBuf arrays that are reused across
			// calls on this thread; the JmqiTls for the same thread is looked up from it.
			LocalTls localTls = (LocalTls) sysenv.getComponentTls(jmqiCompId);
			com.ibm.mq.jmqi.system.JmqiTls tls = sysenv.getJmqiTls(localTls);
			// Set only after enterCall has run, so the finally block calls leaveCall only for
			// calls that actually entered.
			LocalHconn localHconn = null;
			try
			{
				LocalHconn callHconn = getLocalHconn(hconn);
				byte[] qmNameBytes = callHconn.getQMNameBytes();
				byte[] rxpbBuf;
				// An RXPB block is built and passed only on the PLATFORM_ZSERIES platform. On every other
				// platform the native call gets null.
				if (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() != com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.PLATFORM_ZSERIES)
				{
					rxpbBuf = null;
				}
				else
				{
					com.ibm.mq.jmqi.system.RXPB rxpb = callHconn.getRxpb();
					int requiredBufferSize = rxpb.getRequiredBufferSize(ptrSize, nativeCp);
					// Grows the buffer only when it is missing or too small. For example, an
					// existing 200-byte buffer is reused for a 120-byte requirement but replaced
					// by a new 300-byte array for a 300-byte one. Because of this the buffer may
					// be longer than the data, which is always written at offset 0.
					if (localTls.rxpbBuf == null || localTls.rxpbBuf.Length < requiredBufferSize)
					{
						localTls.rxpbBuf = new byte[requiredBufferSize];
					}
					rxpbBuf = localTls.rxpbBuf;
					rxpb.writeToBuffer(rxpbBuf, 0, ptrSize, swap, nativeCp, tls);
				}
				if (pControlOpts != null)
				{
					int optsBufferSize = pControlOpts.getRequiredBufferSize(ptrSize, nativeCp);
					// Same grow-only reuse as the RXPB buffer; the options must be serialized
					// before the call so the native side sees the caller's values.
					if (localTls.optBuf == null || localTls.optBuf.Length < optsBufferSize)
					{
						localTls.optBuf = new byte[optsBufferSize];
					}
					pControlOpts.writeToBuffer(localTls.optBuf, 0, ptrSize, swap, nativeCp, tls);
				}
				// Either worker-thread setting sends the call through the connection's syncExec,
				// unless the current thread is already the async consume thread for this hconn, in
				// which case the call runs directly on it.
				if ((useWorkerThread || useWorkerThreadForAsyncOnly) && !tls.isAsyncConsumeThread(hconn))
				{
					// The runnable gets localTls rather than the options buffer itself, along with
					// the output Pints it fills in.
					callHconn.syncExec(new MqctlRunnable(this, env, callHconn, qmNameBytes, rxpbBuf, operation, localTls, pCompCode, pReason, tls));
				}
				else
				{
					// With the RRS adapter the call is bracketed by enterCall and leaveCall;
					// recording callHconn here is what triggers the matching leaveCall in finally.
					if (adapterIsRRS)
					{
						callHconn.enterCall();
						localHconn = callHconn;
					}
					// The first argument is true only when tracing is on and the Native class is
					// traced.
					com.ibm.mq.jmqi.local.@internal.@base.Native.MQCTL(com.ibm.msg.client.commonservices.trace.Trace.isOn && com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native") ? true : false, callHconn.getValue(), qmNameBytes, rxpbBuf, operation, localTls.optBuf, pCompCode, pReason);
				}
				// Runs after both the worker-thread path and the direct path, copying any values
				// the native call changed back into pControlOpts.
				if (pControlOpts != null)
				{
					pControlOpts.readFromBuffer(localTls.optBuf, 0, ptrSize, swap, nativeCp, tls);
				}
			}
			catch (JmqiException jmqiEx)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", jmqiEx, 1);
				}
				// The exception is kept in tls.lastException and its completion and reason codes
				// are copied out; it is not rethrown.
				tls.lastException = jmqiEx;
				pCompCode.x = jmqiEx.getCompCode();
				pReason.x = jmqiEx.getReason();
			}
			catch (java.lang.UnsatisfiedLinkError link)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", link, 2);
				}
				// A missing native library is reported as MQCC_FAILED with a fixed reason code
				// instead of propagating the error.
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				pReason.x = 2298;
			}
			catch (Exception e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", e, 3);
				}
				castUnexpectedException("MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", 1, e);
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)");
				}
				// A leaveCall failure overwrites whatever codes the call itself produced, and its
				// exception becomes tls.lastException.
				if (localHconn != null)
				{
					try
					{
						localHconn.leaveCall();
					}
					catch (JmqiException leaveEx)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", leaveEx, 4);
						}
						tls.lastException = leaveEx;
						pCompCode.x = leaveEx.getCompCode();
						pReason.x = leaveEx.getReason();
					}
				}
			}
			// The exit trace repeats the entry block so the final CompCode and Reason can be
			// compared with the values on entry.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "__________");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "MQCTL <<");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "Operation", java.lang.Integer.toString(operation));
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "ControlOpts", pControlOpts);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "CompCode", pCompCode);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "Reason", pReason);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)", "__________");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCTL(Hconn,final int,MQCTLO,final Pint,final Pint)");
			}
		}
	}
}
