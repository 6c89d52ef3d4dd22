/*
 * Implements disconnect and a handle-unwrapping subscription-request overload for the local
 * binding. MQDISC checks the handle, looks up its LocalHconn, builds an RXPB buffer on zSeries,
 * and then either runs the disconnect on the connection's worker thread or calls disconnect
 * directly. Under RRS that direct call is wrapped in enterCall and leaveCall. Failures reach the
 * caller as completion and reason codes in its Pint objects, while other exceptions go to
 * castUnexpectedException. MQSUBRQ taking a Phobj pulls out the Hobj and passes it to the other
 * overload.
 */
using com.ibm.msg.client.commonservices.cssystem;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using java.lang;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, JmqiSP, JmqiXA, JmqiComponent
	{
		public override void MQDISC(com.ibm.mq.jmqi.handles.Phconn phconn, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQDISC(Phconn,final Pint,final Pint)", new object[]
				{
					phconn,
					pCompCode,
					pReason
				});
			}
			if (Trace.isOn)
			{
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "__________");
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "MQDISC >>");
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "Hconn", phconn);
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "CompCode", pCompCode);
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "Reason", pReason);
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "__________");
			}
			// The thread-local state is fetched before the try block so the catch and finally
			// blocks can record errors in jmqiTls.
			LocalTls localTls = (LocalTls)this.sysenv.getComponentTls(jmqiCompId);
			JmqiTls jmqiTls = this.sysenv.getJmqiTls(localTls);
			LocalHconn localHconn = null;
			try
			{
				// A null handle fails by setting codes, not by throwing, and updateHconn is
				// skipped.
				if (phconn == null)
				{
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
					pReason.x = com.ibm.mq.constants.MQConstants.MQRC_HCONN_ERROR;
				}
				else
				{
					LocalHconn localHconn2 = this.getLocalHconn(phconn.getHconn());
					byte[] qMNameBytes = localHconn2.getQMNameBytes();
					byte[] array;
					// The RXPB block is serialized only on the PLATFORM_ZSERIES platform; on every other
					// platform the disconnect receives a null buffer.
					if (CSSystem.currentPlatform() != CSSystem.Platform.PLATFORM_ZSERIES)
					{
						array = null;
					}
					else
					{
						RXPB rxpb = localHconn2.getRxpb();
						int requiredBufferSize = rxpb.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp);
						// The per-thread buffer is reused across calls and only replaced when it
						// is too small. For example, a stored 200-byte buffer with 256 required is
						// replaced by a new 256-byte array. With 128 required, the 200-byte buffer
						// is reused, so the buffer may be longer than the serialized block.
						if (localTls.rxpbBuf == null || localTls.rxpbBuf.Length < requiredBufferSize)
						{
							localTls.rxpbBuf = new byte[requiredBufferSize];
						}
						array = localTls.rxpbBuf;
						rxpb.writeToBuffer(array, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
					}
					// A caller on this connection's async consume thread, or any caller when no
					// worker thread is used, runs the disconnect inline.
					if (this.useWorkerThread && !jmqiTls.isAsyncConsumeThread(localHconn2))
					{
						// ClassInit runs before every construction of the runnable, not only the
						// first.
						MqdiscRunnable.ClassInit();
						localHconn2.syncExec(new MqdiscRunnable(this, this.env, localHconn2, qMNameBytes, array, pCompCode, pReason, jmqiTls));
					}
					else
					{
						if (this.adapterIsRRS)
						{
							localHconn2.enterCall();
							// localHconn is set only after enterCall returns, so the finally block
							// calls leaveCall only for a call that was actually entered.
							localHconn = localHconn2;
						}
						int jmqiDiscOptions = this.getJmqiDiscOptions(false);
						// The flag tells disconnect whether native-level tracing is enabled for
						// this class.
						int flag = (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native")) ? 1 : 0;
						this.disconnect(jmqiDiscOptions, flag != 0, localHconn2, qMNameBytes, array, pCompCode, pReason);
					}
					// Both the worker-thread path and the inline path reach this update of the
					// caller's phconn.
					localHconn2.updateHconn(this, phconn);
				}
			}
			catch (JmqiException jmqiException)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQDISC(Phconn,final Pint,final Pint)", jmqiException, 1);
				}
				// The exception is kept on the thread's JMQI state and also unpacked into the
				// caller's codes.
				jmqiTls.lastException = jmqiException;
				pCompCode.x = jmqiException.getCompCode();
				pReason.x = jmqiException.getReason();
			}
			catch (UnsatisfiedLinkError ex2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQDISC(Phconn,final Pint,final Pint)", ex2, 2);
				}
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				// A missing native library is reported as a failed completion with a fixed reason
				// code.
				pReason.x = 2298;
			}
			catch (System.Exception ex4)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQDISC(Phconn,final Pint,final Pint)", ex4, 3);
				}
				this.castUnexpectedException("MQDISC(Phconn,final Pint,final Pint)", 1, ex4);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQDISC(Phconn,final Pint,final Pint)");
				}
				if (localHconn != null)
				{
					try
					{
						// If leaveCall fails, its codes replace whatever the main body set.
						localHconn.leaveCall();
					}
					catch (JmqiException jmqiException2)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQDISC(Phconn,final Pint,final Pint)", jmqiException2, 4);
						}
						jmqiTls.lastException = jmqiException2;
						pCompCode.x = jmqiException2.getCompCode();
						pReason.x = jmqiException2.getReason();
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "__________");
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "MQDISC <<");
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "Hconn", phconn);
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "CompCode", pCompCode);
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "Reason", pReason);
				Trace.data(this, "MQDISC(Phconn,final Pint,final Pint)", "__________");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQDISC(Phconn,final Pint,final Pint)");
			}
		}

		[System.Obsolete]
		public override void MQSUBRQ(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Phobj pHsub, int action, MQSRO subRqOpts, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQSUBRQ(Hconn,Phobj,final int,MQSRO,final Pint,final Pint)", new object[]
				{
					hconn,
					pHsub,
					Integer.valueOf(action),
					subRqOpts,
					pCompCode,
					pReason
				});
			}
			com.ibm.mq.jmqi.handles.Hobj hobj = pHsub.getHobj();
			// The Hobj overload does the real work and sets pCompCode and pReason.
			this.MQSUBRQ(hconn, hobj, action, subRqOpts, pCompCode, pReason);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "MQSUBRQ(Hconn,Phobj,final int,MQSRO,final Pint,final Pint)");
			}
		}
	}
}
