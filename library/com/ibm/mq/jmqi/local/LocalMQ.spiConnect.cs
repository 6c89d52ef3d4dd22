/*
 * Connects to a queue manager through a native adapter, either directly on the calling thread or
 * through a worker thread owned by the connection handle. The method checks the connect options,
 * takes a share option from their bits when a worker thread is in use, and may clear those bits
 * before the call. It then writes the queue manager name, an optional RXPB block, the connect
 * options and the SPI options into byte buffers and calls the adapter. Afterwards it reads the
 * buffers back into the caller's objects, so values the native side changed become visible.
 * Results are returned through pCompCode and pReason; known exceptions become codes, and other
 * exceptions go to castUnexpectedException.
 */
using System;
using IKVM.Runtime;
using com.ibm.mq.jmqi;
namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
#pragma warning disable 1591 // Disable warning for lack of XML doco comment.
#pragma warning disable 1587 // Disable warning for lack of formed XML doco comment.
	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, JmqiXA, com.ibm.mq.jmqi.system.JmqiComponent
	{
		/// <summary>
		/// Results are reported only through pCompCode.x, pReason.x and phconn; the options objects
		/// are rewritten in place from the native buffers when a connect is attempted.
		/// </summary>
		public override void spiConnect(string pQMgrNameParam, com.ibm.mq.jmqi.system.LpiPrivConnStruct pSpiConnectOpts, MQCNO pConnectOpts, com.ibm.mq.jmqi.handles.Phconn phconn, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", new object[] { pQMgrNameParam, pSpiConnectOpts, pConnectOpts, phconn, pCompCode, pReason });
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "__________");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "spiConnect >>");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "SpiConnectOptions", pSpiConnectOpts);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "ConnectOpts", pConnectOpts);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "Hconn", phconn);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "CompCode", pCompCode);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "Reason", pReason);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "__________");
			}
			string queueManagerName = pQMgrNameParam;
			int shareOption = 0;
			// Setting a reason here does not return early; the MQRC_NONE check further down is
			// what skips the native call when pConnectOpts is null.
			if (pConnectOpts == null)
			{
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				pReason.x = 2139;
			}
			// The share option is taken from the options only when a worker thread is used;
			// otherwise it stays 0 and is stored that way on the handle.
			if (useWorkerThread && pConnectOpts != null)
			{
				// 224 is 32 + 64 + 128, so only those three bits survive; for example, options 68
				// give 64 and pass the switch, while options 96 (32 and 64 both set) fall to the
				// default case and fail.
				shareOption = pConnectOpts.getOptions() & 224;
				if (shareOption == 0)
				{
					// No share bit set is treated as 32, so a zero result never reaches the
					// switch.
					shareOption = 32;
				}
				switch (shareOption)
				{
				case 32:
				case 64:
				case 128:
					break;
				default:
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
					pReason.x = 2046;
					break;
				}
			}
			// The three share bits are cleared from the caller's options object before it is
			// serialized. shareOption has already been captured above, so clearing them here does
			// not lose it; for example, options 100 (64 + 32 + 4) become 4.
			if ((!useSharedHconn || useWorkerThread) && pConnectOpts != null)
			{
				int options = pConnectOpts.getOptions();
				options &= -33;
				options &= -65;
				options &= -129;
				pConnectOpts.setOptions(options);
			}
			if (pReason.x == com.ibm.mq.constants.MQConstants.MQRC_NONE)
			{
				// Thread-local component storage holds rxpbBuf, which is reused across calls on
				// the same thread.
				LocalTls localTls = (LocalTls)sysenv.getComponentTls(jmqiCompId);
				com.ibm.mq.jmqi.system.JmqiTls jmqiTls = sysenv.getJmqiTls(localTls);
				com.ibm.mq.jmqi.@internal.JmqiDC dataConverter = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).getDC();
				try
				{
					// The name goes into a fixed 48-byte field in the native code page.
					byte[] qmNameBytes = new byte[48];
					dataConverter.writeMQField(queueManagerName, qmNameBytes, 0, 48, nativeCp, jmqiTls);
					LocalHconn localHconn = getLocalHconn(phconn.getHconn());
					// The name as passed in, which may be null or blank, is recorded on the handle
					// before the connect.
					localHconn.setOriginalQueueManagerName(queueManagerName);
					com.ibm.mq.jmqi.system.RXPB rxpb = null;
					int savedRxpbFlags = 0;
					byte[] rxpbBuffer;
					// The RXPB block is built and sent only on the PLATFORM_ZSERIES platform. On all other
					// platforms the native call gets a null buffer.
					if (!com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform().Equals(com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.PLATFORM_ZSERIES))
					{
						rxpbBuffer = null;
					}
					else
					{
						com.ibm.mq.jmqi.local.@internal.adapters.Adapter adapter = getAdapter();
						rxpb = adapter.buildNewRxpb(env);
						// The flags are saved before setRXPBFlags changes them and are restored
						// after the buffer is read back.
						savedRxpbFlags = rxpb.getFlags();
						setRXPBFlags(localTls, jmqiTls, localHconn, rxpb, null);
						int requiredBufferSize = rxpb.getRequiredBufferSize(ptrSize, nativeCp);
						// The buffer only grows: if it holds 100 bytes and 120 are required, a
						// 120-byte array replaces it; if 80 are required, the 100-byte buffer is
						// reused.
						if (localTls.rxpbBuf == null || localTls.rxpbBuf.Length < requiredBufferSize)
						{
							localTls.rxpbBuf = new byte[requiredBufferSize];
						}
						rxpbBuffer = localTls.rxpbBuf;
						rxpb.writeToBuffer(rxpbBuffer, 0, ptrSize, swap, nativeCp, jmqiTls);
					}
					byte[] connectOptsBuffer;
					if (pConnectOpts == null)
					{
						connectOptsBuffer = null;
					}
					else
					{
						// Unlike the RXPB buffer, the options buffers are allocated fresh on every
						// call.
						int requiredBufferSize2 = pConnectOpts.getRequiredBufferSize(ptrSize, nativeCp);
						connectOptsBuffer = new byte[requiredBufferSize2];
						pConnectOpts.writeToBuffer(connectOptsBuffer, 0, ptrSize, swap, nativeCp, jmqiTls);
					}
					byte[] spiConnectOptsBuffer;
					if (pSpiConnectOpts == null)
					{
						spiConnectOptsBuffer = null;
					}
					else
					{
						int requiredBufferSize3 = pSpiConnectOpts.getRequiredBufferSize(ptrSize, nativeCp);
						spiConnectOptsBuffer = new byte[requiredBufferSize3];
						pSpiConnectOpts.writeToBuffer(spiConnectOptsBuffer, 0, ptrSize, swap, nativeCp, jmqiTls);
					}
					if (useWorkerThread)
					{
						// Statics are initialised before each runnable is built, and syncExec
						// hands the connect to the handle's worker thread.
						ConnectExtendedRunnable.InitializeStatics();
						localHconn.syncExec(new ConnectExtendedRunnable(this, env, qmNameBytes, rxpbBuffer, spiConnectOptsBuffer, connectOptsBuffer, localHconn, pCompCode, pReason, jmqiTls));
					}
					else
					{
						com.ibm.mq.jmqi.local.@internal.adapters.Adapter adapter = getAdapter();
						// Native tracing is requested only when tracing is on and the
						// "LocalMQ.Native" class name is traced.
						bool traceNative = com.ibm.msg.client.commonservices.trace.Trace.isOn && com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
						adapter.connect(2, traceNative, qmNameBytes, rxpbBuffer, spiConnectOptsBuffer, connectOptsBuffer, localHconn, pCompCode, pReason);
					}
					// The handle is written back into phconn and the share option stored whatever
					// completion code the adapter set; only an exception skips these steps.
					localHconn.updateHconn(this, phconn);
					localHconn.setShareOption(shareOption);
					if (pConnectOpts != null)
					{
						// Reading back must use the same ptrSize, swap and code page as the write,
						// or the fields would be misaligned or misdecoded.
						pConnectOpts.readFromBuffer(connectOptsBuffer, 0, ptrSize, swap, nativeCp, jmqiTls);
					}
					if (pSpiConnectOpts != null)
					{
						pSpiConnectOpts.readFromBuffer(spiConnectOptsBuffer, 0, ptrSize, swap, nativeCp, jmqiTls);
					}
					// rxpb is non-null only on the PLATFORM_ZSERIES path, so this read-back
					// happens only on that platform.
					if (rxpb != null && rxpbBuffer != null)
					{
						rxpb.readFromBuffer(rxpbBuffer, 0, ptrSize, swap, nativeCp, jmqiTls);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.data("spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "RXPB after conn conn call", rxpb);
						}
						rxpb.setFlags(savedRxpbFlags);
					}
					// A null or all-blank name, for example "   ", is replaced by the name the
					// handle reports after connecting, and the 48-byte form is rewritten and
					// stored on the handle.
					if (queueManagerName == null || "".Equals(queueManagerName.Trim()))
					{
						queueManagerName = localHconn.getName();
						dataConverter.writeMQField(queueManagerName, qmNameBytes, 0, 48, nativeCp, jmqiTls);
						localHconn.setQMNameBytes(qmNameBytes);
					}
				}
				catch (JmqiException caught)
				{
					// The exception is kept in lastException on the thread storage, and its codes
					// replace whatever the adapter set.
					JmqiException jmqiException = ByteCodeHelper.MapException<JmqiException>(caught, ByteCodeHelper.MapFlags.NoRemapping);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", jmqiException, 1);
					}
					jmqiTls.lastException = jmqiException;
					pCompCode.x = jmqiException.getCompCode();
					pReason.x = jmqiException.getReason();
				}
				catch (java.io.UnsupportedEncodingException caught)
				{
					// A code-page conversion failure while writing or reading buffers is reported
					// as failed with reason 2340.
					java.io.UnsupportedEncodingException encodingException = ByteCodeHelper.MapException<java.io.UnsupportedEncodingException>(caught, ByteCodeHelper.MapFlags.NoRemapping);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", encodingException, 2);
					}
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
					pReason.x = 2340;
				}
				catch (global::System.Exception caught)
				{
					// With MapFlags.None this yields null unless the exception is an
					// UnsatisfiedLinkError, which is how a native library that cannot be bound is
					// detected and turned into reason 2298.
					java.lang.UnsatisfiedLinkError linkError = ByteCodeHelper.MapException<java.lang.UnsatisfiedLinkError>(caught, ByteCodeHelper.MapFlags.None);
					if (linkError != null)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", linkError, 3);
						}
						pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
						pReason.x = 2298;
					}
					else
					{
						global::System.Exception unexpected = ByteCodeHelper.MapException<global::System.Exception>(caught, ByteCodeHelper.MapFlags.None);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", unexpected, 4);
						}
						// Any other exception is passed on together with this method's signature
						// string and probe id 1.
						castUnexpectedException("spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", 1, unexpected);
					}
				}
				finally
				{
					// The finally block only traces; it frees no resources, and rxpbBuf stays
					// cached on the thread.
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)");
					}
				}
			}
			// Exit tracing shows the final codes and objects even when the connect was skipped
			// because of an earlier reason.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "__________");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "MQCONNX <<");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "SpiConnectOptions", pSpiConnectOpts);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "ConnectOpts", pConnectOpts);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "Hconn", phconn);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "CompCode", pCompCode);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "Reason", pReason);
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)", "__________");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "spiConnect(String,LpiPrivConnStruct,MQCNO,Phconn,final Pint,final Pint)");
			}
		}
	}
#pragma warning restore 1591
}
