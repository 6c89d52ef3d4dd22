/*
 * Performs an MQCONNX-style connect to a local queue manager. It first checks the connect options,
 * the parent handle and the share bits, and records any failure in pCompCode and pReason. If no
 * reason code has been set, it encodes the queue manager name and MQCNO into byte buffers and
 * passes them to the native adapter, either directly or through a ConnectRunnable run with
 * localHconn.syncExec. It then reads the buffers back into MQCNO and, on zSeries, into the RXPB.
 * It also sets the handle, share option, parent and connection id on the LocalHconn. Failures come
 * back through the two Pint holders; other exceptions go to castUnexpectedException.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq;
using com.ibm.msg.client.commonservices.cssystem;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.local.@internal.adapters;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.system.coverage;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void jmqiConnect(string pQMgrNameParam, com.ibm.mq.jmqi.system.JmqiConnectOptions pJmqiConnectOptions, MQCNO pConnectOpts, com.ibm.mq.jmqi.handles.Hconn parentHconn, com.ibm.mq.jmqi.handles.Phconn phconn, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", new object[]
				{
					pQMgrNameParam,
					pJmqiConnectOptions,
					pConnectOpts,
					parentHconn,
					phconn,
					pCompCode,
					pReason
				});
			}
			if (Trace.isOn)
			{
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "__________");
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "MQCONNX >>");
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "JmqiConnectOptions", pJmqiConnectOptions);
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "ConnectOpts", pConnectOpts);
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "parentHconn", parentHconn);
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "Hconn", phconn);
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "CompCode", pCompCode);
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "Reason", pReason);
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "__________");
			}
			// Per-thread state. lastException is cleared so that an exception from an earlier call
			// on this thread is not reported for this connect.
			LocalTls localTls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
			JmqiTls jmqiTls = sysenv.getJmqiTls(localTls);
			jmqiTls.lastException = null;
			string qMgrName = pQMgrNameParam;
			// Only an HconnAdapter handle is kept. Any other value in phconn is reset to the
			// default handle before getLocalHconn resolves it below.
			if (!(phconn.getHconn() is HconnAdapter))
			{
				phconn.setHconn(CMQC.jmqi_MQHC_DEF_HCONN);
			}
			int shareOption = 0;
			// A null MQCNO records a failure but does not return. The nonzero reason then makes
			// the connect block below skip.
			if (pConnectOpts == null)
			{
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				pReason.x = 2139;
			}
			com.ibm.mq.jmqi.system.JmqiConnectOptions jmqiConnectOptions = pJmqiConnectOptions;
			// Default options are created when none are passed. The parent-handle type check runs
			// only in the else branch, so it applies only when the caller supplied options.
			if (pJmqiConnectOptions == null)
			{
				jmqiConnectOptions = sysenv.newJmqiConnectOptions();
			}
			else if (parentHconn != null && !(parentHconn is LocalHconn))
			{
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				pReason.x = 2294;
			}
			if (pConnectOpts != null && (useWorkerThread || adapterIsRRS))
			{
				// The mask 224 covers the three share bits 32, 64 and 128. With no bit set, 32 is
				// used. Exactly one bit must be set: for example, options of 96 give 96 & 224 =
				// 96, which is none of the three values, so reason 2046 is set.
				shareOption = pConnectOpts.getOptions() & 224;
				if (shareOption == 0)
				{
					shareOption = 32;
				}
				if (shareOption != 32 && shareOption != 64 && shareOption != 128)
				{
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
					pReason.x = 2046;
				}
			}
			// The masks -33, -65 and -129 clear bits 32, 64 and 128 in the caller's own MQCNO.
			// This runs after shareOption has been captured above, so the value stored on the
			// handle keeps the caller's choice.
			if (pConnectOpts != null && (!useSharedHconn || useWorkerThread))
			{
				int options = pConnectOpts.getOptions();
				options &= -33;
				options &= -65;
				options &= -129;
				pConnectOpts.setOptions(options);
			}
			// The native connect is attempted only if no validation step above has set a reason
			// code.
			if (pReason.x == com.ibm.mq.constants.MQConstants.MQRC_NONE)
			{
				JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).getDC();
				try
				{
					// The name is encoded into a fixed 48-byte field in the native code page. The
					// handle keeps these bytes together with the unencoded name and the options.
					byte[] aPin = new byte[48];
					dc.writeMQField(qMgrName, aPin, 0, 48, nativeCp, jmqiTls);
					LocalHconn localHconn = getLocalHconn(phconn.getHconn());
					localHconn.setQMNameBytes(aPin);
					localHconn.setOriginalQueueManagerName(qMgrName);
					localHconn.setJmqiConnectOpts(jmqiConnectOptions);
					RXPB rxpb = null;
					int rxpbFlags = 0;
					byte[] rxpbBuffer;
					// The RXPB parameter block is built only on the PLATFORM_ZSERIES platform. Elsewhere a null
					// buffer is passed to the adapter and nothing is read back after the call.
					if (CSSystem.currentPlatform() != CSSystem.Platform.PLATFORM_ZSERIES)
					{
						rxpbBuffer = null;
					}
					else
					{
						Adapter adapter = getAdapter();
						rxpb = adapter.buildNewRxpb(env);
						rxpbFlags = rxpb.getFlags();
						setRXPBFlags(localTls, jmqiTls, localHconn, rxpb, parentHconn);
						int requiredBufferSize = rxpb.getRequiredBufferSize(ptrSize, nativeCp);
						// The RXPB buffer is cached per thread and only replaced when it is too
						// small, so it may be longer than this block needs.
						if (localTls.rxpbBuf == null || localTls.rxpbBuf.Length < requiredBufferSize)
						{
							localTls.rxpbBuf = new byte[requiredBufferSize];
						}
						rxpbBuffer = localTls.rxpbBuf;
						rxpb.writeToBuffer(rxpbBuffer, 0, ptrSize, swap, nativeCp, jmqiTls);
					}
					if (pConnectOpts == null)
					{
						pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
						pReason.x = 2321;
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", 1);
						}
						return;
					}
					else
					{
						// A fresh MQCNO buffer is built for each call. It is read back into
						// pConnectOpts after the call, so that output fields such as the
						// connection id reach the caller.
						int cnoBufferSize = pConnectOpts.getRequiredBufferSize(ptrSize, nativeCp);
						byte[] cnoBuffer = new byte[cnoBufferSize];
						pConnectOpts.writeToBuffer(cnoBuffer, 0, ptrSize, swap, nativeCp, jmqiTls);
						// The worker-thread path hands the same name, RXPB and MQCNO buffers and
						// the result holders to a ConnectRunnable run through localHconn.syncExec,
						// instead of calling the adapter on this thread.
						if (useWorkerThread)
						{
							ConnectRunnable.InitializeStatics();
							localHconn.syncExec(new ConnectRunnable(this, env, aPin, rxpbBuffer, cnoBuffer, localHconn, pCompCode, pReason, jmqiTls));
						}
						else
						{
							Adapter adapter2 = getAdapter();
							// Native tracing is requested only when tracing is on and the
							// ".Native" class name is traced.
							int traceNative = (!Trace.isOn || !Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native")) ? 0 : 1;
							adapter2.connect(1, traceNative != 0, aPin, rxpbBuffer, null, cnoBuffer, localHconn, pCompCode, pReason);
						}
						// These updates run whatever the completion code is, so the handle, share
						// option and parent are set even after a failed connect.
						localHconn.updateHconn(this, phconn);
						localHconn.setShareOption(shareOption);
						localHconn.setParent(parentHconn);
						if (pConnectOpts != null)
						{
							pConnectOpts.readFromBuffer(cnoBuffer, 0, ptrSize, swap, nativeCp, jmqiTls);
						}
						if (rxpb != null && rxpbBuffer != null)
						{
							// Reading the buffer back can overwrite the flags, so the flags taken
							// when the block was built are put back afterwards.
							rxpb.readFromBuffer(rxpbBuffer, 0, ptrSize, swap, nativeCp, jmqiTls);
							if (Trace.isOn)
							{
								Trace.data("jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "RXPB after conn conn call", rxpb);
							}
							rxpb.setFlags(rxpbFlags);
						}
						if (pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_OK || pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_WARNING)
						{
							// A null or blank name means the default queue manager. After an OK or
							// warning result, the real name is taken from the handle and
							// re-encoded into the same 48-byte array.
							if (qMgrName == null || "".Equals(qMgrName.Trim()))
							{
								qMgrName = localHconn.getName();
								dc.writeMQField(qMgrName, aPin, 0, 48, nativeCp, jmqiTls);
								localHconn.setQMNameBytes(aPin);
							}
						}
						localHconn.setConnectionId(pConnectOpts.getConnectionId());
						// A failure diagnostic is written only when ffstOnError is set and the
						// connect failed. It includes both option objects, a dump of the MQCNO
						// buffer and the result codes.
						if (ffstOnError && pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_FAILED)
						{
							Map ffstData = new HashMap();
							ffstData.put("JmqiTools.FFST_KEY_INSERT3", jmqiConnectOptions);
							ffstData.put("JmqiTools.FFST_KEY_INSERT4", pConnectOpts);
							ffstData.put("ConnectOpts buffer", JmqiTools.toString(cnoBuffer));
							ffstData.put("JmqiTools.FFST_KEY_INSERT5", phconn);
							ffstData.put("CompCode", pCompCode);
							ffstData.put("Reason", pReason);
							Trace.ffst(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "1", ffstData, null);
						}
					}
				}
				catch (JmqiException exception)
				{
					// A JmqiException becomes the result codes and is also kept in the thread
					// state, where the caller can retrieve it.
					JmqiException jmqiException = ByteCodeHelper.MapException<JmqiException>(exception, ByteCodeHelper.MapFlags.NoRemapping);
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", jmqiException, 1);
					}
					jmqiTls.lastException = jmqiException;
					pCompCode.x = jmqiException.getCompCode();
					pReason.x = jmqiException.getReason();
				}
				catch (UnsupportedEncodingException exception)
				{
					// An encoding failure while converting the name or options is reported as
					// reason 2340.
					UnsupportedEncodingException encodingException = ByteCodeHelper.MapException<UnsupportedEncodingException>(exception, ByteCodeHelper.MapFlags.NoRemapping);
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", encodingException, 2);
					}
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
					pReason.x = 2340;
				}
				catch (UnsatisfiedLinkError exception)
				{
					// A missing or unlinkable native library is reported as reason 2298 rather
					// than propagated.
					UnsatisfiedLinkError linkError = ByteCodeHelper.MapException<UnsatisfiedLinkError>(exception, ByteCodeHelper.MapFlags.None);
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", linkError, 3);
					}
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
					pReason.x = 2298;
				}
				catch (System.Exception exception)
				{
					// Any other exception is passed to castUnexpectedException and does not set
					// the result codes here.
					System.Exception unexpectedException = ByteCodeHelper.MapException<System.Exception>(exception, ByteCodeHelper.MapFlags.None);
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", unexpectedException, 4);
					}
					castUnexpectedException("jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", 1, unexpectedException);
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)");
					}
				}
			}
			// Exit tracing shows the effective options, including defaults created above, and the
			// final handle and result codes.
			if (Trace.isOn)
			{
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "__________");
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "MQCONNX <<");
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "JmqiConnectOptions", jmqiConnectOptions);
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "ConnectOpts", pConnectOpts);
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "Hconn", phconn);
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "CompCode", pCompCode);
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "Reason", pReason);
				Trace.data(this, "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", "__________");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "jmqiConnect(String,JmqiConnectOptions,MQCNO,Hconn,Phconn,final Pint,final Pint)", 2);
			}
		}
	}
}
