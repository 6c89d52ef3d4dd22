/*
 * Connects to a queue manager through a native adapter and reports the outcome only through the
 * pCompCode and pReason holders. MQCONN first encodes the name into a fixed 48-byte field and
 * resolves the LocalHconn behind the caller's handle. On the Z platform it also fills a per-thread
 * RXPB buffer. It then calls the adapter's connect, either on the handle's worker thread through
 * ConnectRunnable2 or directly, and writes the resulting handle back into phconn. Exceptions
 * become completion and reason codes, and MQCONNX simply forwards to jmqiConnect.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.cssystem;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.local.@internal.adapters;
using com.ibm.mq.provider.i18n;
using IKVM.Runtime;
using java.io;
using java.lang;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, JmqiSP, JmqiXA, JmqiComponent
	{
		public override void MQCONN(string pQMgrNameParam, Phconn phconn, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCONN(String,Phconn,final Pint,final Pint)", new object[]
				{
					pQMgrNameParam,
					phconn,
					pCompCode,
					pReason
				});
			}
			string qMgrName = pQMgrNameParam;
			if (Trace.isOn)
			{
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "__________");
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "MQCONN >>");
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "Hconn", phconn);
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "CompCode", pCompCode);
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "Reason", pReason);
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "__________");
			}
			// Per-thread state supplies the reusable RXPB buffer, and jmqiTls records the last
			// exception for later callers.
			LocalTls localTls = (LocalTls)this.sysenv.getComponentTls(this.jmqiCompId);
			JmqiTls jmqiTls = this.sysenv.getJmqiTls(localTls);
			LocalHconn localHconn = null;
			JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();
			try
			{
				// This encoded name is what the native connect receives; it is encoded again after
				// a successful connect if the caller gave a blank name.
				byte[] qMgrNameBytes = new byte[48];
				dc.writeMQField(qMgrName, qMgrNameBytes, 0, 48, LocalMQ.nativeCp, jmqiTls);
				// The name is encoded before this check, so an encoding failure is reported even
				// when phconn is null. A null handle fails with MQRC_HCONN_ERROR and the adapter
				// is never called.
				if (phconn == null)
				{
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
					pReason.x = com.ibm.mq.constants.MQConstants.MQRC_HCONN_ERROR;
				}
				else
				{
					LocalHconn locHconn = this.getLocalHconn(phconn.getHconn());
					locHconn.setQMNameBytes(qMgrNameBytes);
					locHconn.setOriginalQueueManagerName(qMgrName);
					RXPB rxpbBuilder = null;
					int savedRxpbFlags = 0;
					byte[] rxpbBuffer;
					// Only the Z platform builds an RXPB; on any other platform the adapter
					// receives a null buffer and nothing is read back afterwards.
					if (CSSystem.currentPlatform() != CSSystem.Platform.Z)
					{
						rxpbBuffer = null;
					}
					else
					{
						Adapter adapter = this.getAdapter();
						rxpbBuilder = adapter.buildNewRxpb(this.env);
						// The builder's original flags are kept so they can be restored once the
						// call returns, because setRXPBFlags may change them for this connect.
						savedRxpbFlags = rxpbBuilder.getFlags();
						this.setRXPBFlags(localTls, jmqiTls, locHconn, rxpbBuilder, null);
						int requiredBufferSize = rxpbBuilder.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp);
						// The thread's buffer grows only when it is too small. With a 200-byte
						// buffer, a requirement of 256 allocates a new array, while a requirement
						// of 150 reuses the existing one.
						if (localTls.rxpbBuf == null || localTls.rxpbBuf.Length < requiredBufferSize)
						{
							localTls.rxpbBuf = new byte[requiredBufferSize];
						}
						rxpbBuffer = localTls.rxpbBuf;
						rxpbBuilder.writeToBuffer(rxpbBuffer, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
					}
					// In worker mode, syncExec runs the connect on the handle's worker thread, and
					// ConnectRunnable2 fills pCompCode and pReason there.
					if (this.useWorkerThread)
					{
						LocalHconn workerHconn = locHconn;
						ConnectRunnable2.EnsureInitialized();
						workerHconn.syncExec(new ConnectRunnable2(this, this.env, locHconn, qMgrNameBytes, rxpbBuffer, pCompCode, pReason, jmqiTls));
					}
					else
					{
						// Only the RRS adapter path enters the call and sets localHconn, so the
						// finally block calls leaveCall only on this path.
						if (this.adapterIsRRS)
						{
							locHconn.enterCall();
							localHconn = locHconn;
						}
						Adapter adapter = this.getAdapter();
						bool traceNative = Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
						adapter.connect(0, traceNative, qMgrNameBytes, rxpbBuffer, null, null, locHconn, pCompCode, pReason);
					}
					// The handle is written back to phconn whatever completion code the connect
					// produced.
					locHconn.updateHconn(this, phconn);
					// The native call may have updated the buffer, so the builder reads the fields
					// back before its saved flags are restored.
					if (rxpbBuilder != null && rxpbBuffer != null)
					{
						rxpbBuilder.readFromBuffer(rxpbBuffer, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
						if (Trace.isOn)
						{
							Trace.data("MQCONN(String,Phconn,final Pint,final Pint)", "RXPB after conn conn call", rxpbBuilder);
						}
						rxpbBuilder.setFlags(savedRxpbFlags);
					}
					if (pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_OK || pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_WARNING)
					{
						// A null or all-blank name, such as "  ", is replaced after an OK or
						// warning result by the name the connection reports, and the 48-byte field
						// is re-encoded to match.
						if (qMgrName == null || "".Equals(java.lang.String.instancehelper_trim(qMgrName)))
						{
							qMgrName = locHconn.getName();
							dc.writeMQField(qMgrName, qMgrNameBytes, 0, 48, LocalMQ.nativeCp, jmqiTls);
							locHconn.setQMNameBytes(qMgrNameBytes);
						}
					}
				}
			}
			catch (JmqiException je)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCONN(String,Phconn,final Pint,final Pint)", je, 1);
				}
				jmqiTls.lastException = je;
				pCompCode.x = je.getCompCode();
				pReason.x = je.getReason();
			}
			catch (UnsupportedEncodingException encodingException)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCONN(String,Phconn,final Pint,final Pint)", encodingException, 3);
				}
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				// A failure to encode the queue manager name in the native code page becomes a
				// failed completion with a fixed reason code.
				pReason.x = 2340;
			}
			catch (System.Exception caught)
			{
				// IKVM maps the .NET exception to its Java form, so an UnsatisfiedLinkError from a
				// native library that cannot be linked can be told apart from other failures.
				System.Exception mapped = ByteCodeHelper.MapException<System.Exception>(caught, ByteCodeHelper.MapFlags.None);
				UnsatisfiedLinkError linkError = mapped as UnsatisfiedLinkError;
				if (linkError != null)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCONN(String,Phconn,final Pint,final Pint)", linkError, 2);
					}
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
					pReason.x = 2298;
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCONN(String,Phconn,final Pint,final Pint)", mapped, 4);
					}
					// Any other exception is handed to castUnexpectedException rather than turned
					// into codes here.
					this.castUnexpectedException("MQCONN(String,Phconn,final Pint,final Pint)", 1, mapped);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCONN(String,Phconn,final Pint,final Pint)");
				}
				if (localHconn != null)
				{
					try
					{
						localHconn.leaveCall();
					}
					catch (JmqiException leaveException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCONN(String,Phconn,final Pint,final Pint)", leaveException, 5);
						}
						jmqiTls.lastException = leaveException;
						// A failed leaveCall overwrites the codes that the connect itself
						// produced.
						pCompCode.x = leaveException.getCompCode();
						pReason.x = leaveException.getReason();
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "__________");
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "MQCONN <<");
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "Hconn", phconn);
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "CompCode", pCompCode);
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "Reason", pReason);
				Trace.data(this, "MQCONN(String,Phconn,final Pint,final Pint)", "__________");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQCONN(String,Phconn,final Pint,final Pint)");
			}
		}

		public override void MQCONNX(string pQMgrName, MQCNO pConnectOpts, Phconn phconn, Pint pCompCode, Pint pReason)
		{
			// The two arguments that MQCONN and MQCONNX do not supply are passed as null, and
			// jmqiConnect performs the whole connect.
			this.jmqiConnect(pQMgrName, null, pConnectOpts, null, phconn, pCompCode, pReason);
		}
	}
}
