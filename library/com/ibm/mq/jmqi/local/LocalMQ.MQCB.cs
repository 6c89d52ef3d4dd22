/*
 * Registers, changes or removes an asynchronous callback on a local queue manager connection by
 * marshalling the callback descriptor, optional message descriptor and optional get-message
 * options into per-thread byte buffers and handing them to the native MQCB. The call runs either
 * through the connection's syncExec with a CallbackRunnable or directly on the current thread.
 * After the native call the same buffers are read back into the caller's objects. Failures are
 * reported through pCompCode and pReason, and a JmqiException is also kept as the thread's
 * lastException.
 */
using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;

	using com.ibm.mq.jmqi;
	using com.ibm.mq.jmqi.handles;
	using Common = com.ibm.mq.constants.MQConstants;


	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
	{
		/// <summary>
		/// Results come back only through pCompCode and pReason. Most JmqiExceptions and link
		/// errors are caught here and turned into codes rather than thrown to the caller.
		/// </summary>
		public override void MQCB(Hconn hconn, int operation, MQCBD pCallbackDesc, com.ibm.mq.jmqi.handles.Hobj hobj, MQMD pMsgDesc, MQGMO getMsgOpts, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
		if(Trace.isOn)Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ","MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", new object[] { hconn, operation, pCallbackDesc, hobj, pMsgDesc, getMsgOpts, pCompCode, pReason });
		if (Trace.isOn) {
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "__________");
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "MQCB >>");
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "Hconn", hconn);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "Operation", operation.ToString());
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "CallbackDesc", pCallbackDesc);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "Hobj", hobj);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "MsgDesc", pMsgDesc);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "GetMsgOpts", getMsgOpts);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "CompCode", pCompCode);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "Reason", pReason);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "__________");
		}
			// The component TLS owns the reusable rxpb, desc, mqmd and opt buffers, so calls on
			// one thread share them and each call overwrites what the last one wrote.
			LocalTls tls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
			com.ibm.mq.jmqi.system.JmqiTls jtls = sysenv.getJmqiTls(tls);
			LocalHconn localHC = null; //obj to hold reference to LocalHconn so we can leave the call if there is an uncaught exception
			try
			{
				// Resolving both handles happens inside the try, so a JmqiException raised here
				// becomes a completion and reason code instead of escaping.
				LocalHconn lhconn = getLocalHconn(hconn);
				LocalHobj lhobj = LocalHobj.getLocalHobj(env, hobj);
				byte[] qmName = lhconn.getQMNameBytes();
				byte[] rxpb;
				// The RXPB block is built and passed only on the PLATFORM_ZSERIES platform. Everywhere else the
				// native call gets null.
				if (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() != com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.PLATFORM_ZSERIES)
				{
					rxpb = null;
				}
				else
				{
					// RXPB
					com.ibm.mq.jmqi.system.RXPB rxpbObj = lhconn.getRxpb();
					// Each buffer grows only when the cached one is too small. For example, a
					// cached 200-byte array is reused for a 180-byte block with its trailing bytes
					// left as they were, while a 240-byte block gets a new array.
					int rxpblen = rxpbObj.getRequiredBufferSize(ptrSize, nativeCp);
					if (tls.rxpbBuf == null || tls.rxpbBuf.Length < rxpblen)
					{
						tls.rxpbBuf = new byte[rxpblen];
					}
					rxpb = tls.rxpbBuf;
					rxpbObj.writeToBuffer(rxpb, 0, ptrSize, swap, nativeCp, jtls);
				}
				// This check comes after the RXPB work. Returning here still runs the finally
				// block, but the exit data trace at the end of the method is skipped.
				if (pCallbackDesc == null)
				{ // missing callback description
					pCompCode.x = Common.MQCC_FAILED;
					pReason.x = 2321;
					if (Trace.isOn) {
						Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ","MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)",1);
					}
					return;
				}

				// origOptions is kept so the caller sees its own options again afterwards. Only
				// the serialized copy passed to native carries the extra bits.
				int origOptions = pCallbackDesc.getOptions();
				int options = origOptions;
				// Event handlers get 512 ORed in and every other callback type gets 516. For
				// example, options 0 on a message consumer reach native as 516.
				if (pCallbackDesc.getCallbackType() == Common.MQCT_EVENT_HANDLER)
				{
					options |= 512;
				}
				else
				{
					options |= 516;
				}
				pCallbackDesc.setOptions(options);
				int descLen = pCallbackDesc.getRequiredBufferSize(ptrSize, nativeCp);
				if (tls.descBuf == null || tls.descBuf.Length < descLen)
				{
					tls.descBuf = new byte[descLen];
				}
				byte[] descBuf = tls.descBuf;
				pCallbackDesc.writeToBuffer(descBuf, 0, ptrSize, swap, nativeCp, jtls);

				// A null MQMD or GMO is passed to native as a null buffer, and the readback at the
				// end skips it.
				byte[] mqmdBuf;
				if (pMsgDesc == null)
				{
					mqmdBuf = null;
				}
				else
				{
					int mqmdLen = pMsgDesc.getRequiredBufferSize(ptrSize, nativeCp);
					if (tls.mqmdBuf == null || tls.mqmdBuf.Length < mqmdLen)
					{
						tls.mqmdBuf = new byte[mqmdLen];
					}
					mqmdBuf = tls.mqmdBuf;
					pMsgDesc.writeToBuffer(mqmdBuf, 0, ptrSize, swap, nativeCp, jtls);
				}
				byte[] optBuf;
				if (getMsgOpts == null)
				{
					optBuf = null;
				}
				else
				{
					int optLen = getMsgOpts.getRequiredBufferSize(ptrSize, nativeCp);
					if (tls.optBuf == null || tls.optBuf.Length < optLen)
					{
						tls.optBuf = new byte[optLen];
					}
					optBuf = tls.optBuf;
					getMsgOpts.writeToBuffer(optBuf, 0, ptrSize, swap, nativeCp, jtls);
				}

				com.ibm.mq.jmqi.local.@internal.LocalProxyConsumer proxyConsumer;
				// Event handlers attach to the connection's proxy consumer. Any other callback
				// type needs an object handle and attaches to that handle's proxy consumer.
				if (pCallbackDesc.getCallbackType() == Common.MQCT_EVENT_HANDLER)
				{
					proxyConsumer = lhconn.getProxyConsumer();
				}
				else
				{
					if (lhobj == null)
					{
						// This exception is caught by the JmqiException handler below, so the
						// caller gets MQCC_FAILED with MQRC_HOBJ_ERROR and no exception.
						JmqiException je = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, Common.MQCC_FAILED, Common.MQRC_HOBJ_ERROR, null);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ","MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)",je);
						}
						throw je;
					}
					proxyConsumer = lhobj.getProxyConsumer();
					// Marks the object handle as driven by asynchronous consumption.
					lhobj.setUsedForAsyncConsume(true);
				}

				// The proxy consumer receives the unmodified options and the caller's descriptor.
				// It also receives this thread's context class loader, which it holds for use when
				// the callback runs.
				proxyConsumer.setOptions(origOptions);
				proxyConsumer.setMQCBD(pCallbackDesc);
				proxyConsumer.setThreadClassloader(com.ibm.mq.jmqi.@internal.JmqiTools.getThreadContextClassLoader());

				//we need to run this MQCB on the native layer thread, so there is no
				//risk of concurrent MQI calls being made for this Hconn.
				//However we don't need to run MQCB on the worker
				//thread if MQCB is being called by the async. consumer thread.
				java.lang.Class proxyConsumerType = typeof(com.ibm.mq.jmqi.local.@internal.LocalProxyConsumer);
				com.ibm.mq.jmqi.local.@internal.LocalProxyConsumer finalProxyConsumer = proxyConsumer;
				// Worker-thread dispatch is used only when a worker mode is on and the current
				// thread is not the async consume thread for this hconn. On that thread the call
				// runs directly.
				if ((useWorkerThread || useWorkerThreadForAsyncOnly) && !jtls.isAsyncConsumeThread(hconn))
				{
					CallbackRunnable.Initialize();
					lhconn.syncExec(new CallbackRunnable(this, env, lhconn, proxyConsumerType, finalProxyConsumer, qmName, rxpb, operation, lhobj, mqmdBuf, optBuf, descBuf, pCompCode, pReason, jtls));
				}
				else
				{
					// Under RRS the call is bracketed by enterCall and leaveCall. Storing lhconn
					// in localHC is what makes the finally block call leaveCall, even if native
					// throws.
					if (adapterIsRRS)
					{
						lhconn.enterCall();
						localHC = lhconn;
					}
					// Native tracing is enabled only when trace is on and the Native subclass name
					// is traced.
					int traceEnabled = (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native")) ? 1 : 0;
					// The 0 argument is passed on the direct path. The direct path also takes the
					// handle value from lhconn.getValue().
					com.ibm.mq.jmqi.local.@internal.@base.Native.MQCB((traceEnabled != 0), env, 0, proxyConsumerType, finalProxyConsumer, lhconn.getValue(), qmName, rxpb, operation, lhobj, mqmdBuf, optBuf, descBuf, pCompCode, pReason);
				}
				if (pCallbackDesc != null)
				{
					// Reads back from tls.descBuf, the same array native was given, and then
					// restores the caller's original options over whatever native returned.
					pCallbackDesc.readFromBuffer(tls.descBuf, 0, ptrSize, swap, nativeCp, jtls);
					pCallbackDesc.setOptions(origOptions);
				}
				if (pMsgDesc != null)
				{
					// Reads back from the TLS arrays that were handed to native, so any fields
					// native updated reach the caller's objects.
					pMsgDesc.readFromBuffer(tls.mqmdBuf, 0, ptrSize, swap, nativeCp, jtls);
				}
				if (getMsgOpts != null)
				{
					getMsgOpts.readFromBuffer(tls.optBuf, 0, ptrSize, swap, nativeCp, jtls);
				}
			}
			catch (JmqiException jmqie)
			{
				// Both the early HOBJ error and JmqiExceptions from handle lookup, marshalling or
				// native end up here.
				JmqiException je = jmqie;
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", je, 1);
				}
				jtls.lastException = je; // remember
				pCompCode.x = je.getCompCode();
				pReason.x = je.getReason();
			}
			catch (java.lang.UnsatisfiedLinkError ule)
			{
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ","MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)",ule,2);
				}
				// An UnsatisfiedLinkError means the native method could not be bound. It is
				// reported as MQCC_FAILED with MQRC_FUNCTION_NOT_SUPPORTED.
				pCompCode.x = Common.MQCC_FAILED;
				pReason.x = Common.MQRC_FUNCTION_NOT_SUPPORTED; // this can only happen if native method isn't present, 
					// never, ever, under normal circumstances. If you see this 
					// exception then there is something badly wrong with the JMQI 
					// install.
			}
			catch (Exception ex)
			{
				Exception e = ex;
				if (Trace.isOn) {
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ","MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)",e,3);
				}
				// Any other exception is passed to castUnexpectedException with the method
				// signature and probe id 1. Nothing here sets pCompCode or pReason for this path.
				castUnexpectedException("MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", 1, e);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ","MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)");
				}
				// localHC is set only on the direct RRS path after enterCall succeeds.
				// Worker-thread calls and early failures therefore never call leaveCall here.
				if (localHC != null)
				{
					try
					{
						localHC.leaveCall();
					}
					catch (JmqiException e)
					{
						JmqiException je = e;
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", je, 4);
						}
						// A failure in leaveCall overwrites whatever completion and reason codes
						// the main call produced, even successful ones.
						jtls.lastException = je; // remember
						pCompCode.x = je.getCompCode();
						pReason.x = je.getReason();
					}
				}
			}
		// This trace records the state after readback, so it shows the restored options and any
		// fields native updated.
		if (Trace.isOn) {
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "__________");
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "MQCB <<");
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "Hconn", hconn);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "Operation", operation.ToString());
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "CallbackDesc", pCallbackDesc);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "Hobj", hobj);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "MsgDesc", pMsgDesc);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "GetMsgOpts", getMsgOpts);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "CompCode", pCompCode);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "Reason", pReason);
			Trace.data(this, "MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)", "__________");
		}
		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ","MQCB(final Hconn,final int,final MQCBD,Hobj,final MQMD,final MQGMO,final Pint,final Pint)",2);
		}
		}
	}

}
