/*
 * Controls asynchronous message consumption on a remote connection and rejects message-handle and
 * message-property calls. MQCTL first checks the connection's FAP level and whether it is
 * multiplexed. It then takes the dispatch lock unless it is already running on the dispatch
 * thread, enters the call and validates the options. Next it switches on the operation to start,
 * stop, suspend or resume consumption. Its finally block releases the lock and leaves the call,
 * and after that, failures on a reconnectable connection are remapped. The Phobj MQSUBRQ overload
 * unwraps its handle and delegates to the Hobj overload, while the four message-handle methods
 * only report failure.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.handles;
using java.lang;
using java.nio;

namespace com.ibm.mq.jmqi.remote.api
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	public partial class RemoteFAP : JmqiImplementation, JmqiComponent, JmqiMQ, JmqiSP, JmqiXA
	{
		/// <summary>
		/// Results go back through pCompCode and pReason rather than as exceptions. Any
		/// JmqiException is caught, copied into them and kept in jmqiTls.lastException. Operations
		/// 1, 2, 4, 65536 and 131072 are handled, and any other value fails with reason 2488.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void MQCTL(Hconn hConn, int operation, MQCTLO pControlOpts, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCTL(Hconn,int,MQCTLO,Pint,Pint)", new object[]
				{
				hConn,
				Integer.valueOf(operation),
				pControlOpts,
				pCompCode,
				pReason
				});
			}
			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteFAP.MQCTL + operation = " + operation);
			}
			// These two flags record what the finally block must undo. Paths that have already
			// left the call or handed off the dispatch lock reset them to 0, so nothing is
			// released twice.
			RemoteHconn remoteHconn = null;
			int dispatchLockHeld = 0;
			int inCall = 0;
			RemoteTls remoteTls = (RemoteTls)this.sysenv.getComponentTls(this.jmqiCompId);
			JmqiTls jmqiTls = this.sysenv.getJmqiTls(remoteTls);
			// Cleared so that an exception from an earlier call on this thread is not reported for
			// this one.
			jmqiTls.lastException = null;
			try
			{
				remoteHconn = this.getRemoteHconn(remoteTls, hConn);
				RemoteSession session = remoteHconn.getSession();
				// Connections below FAP level 9 are rejected with reason 2298 before any lock is
				// taken. The throw is caught below, so the caller gets MQCC_FAILED rather than an
				// exception.
				if (remoteHconn.getParentConnection().getFapLevel() < 9)
				{
					JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2298, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCTL(Hconn,int,MQCTLO,Pint,Pint)", ex, 1);
					}
					throw ex;
				}
				if (!remoteHconn.getParentConnection().isMultiplexingEnabled())
				{
					JmqiException ex2 = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2012, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCTL(Hconn,int,MQCTLO,Pint,Pint)", ex2, 2);
					}
					throw ex2;
				}
				// The dispatch thread does not request the dispatch lock here. Every other thread
				// takes it and marks it held so the finally block releases it.
				if (!remoteTls.isDispatchThread)
				{
					remoteHconn.requestDispatchLock(-1);
					dispatchLockHeld = 1;
				}
				remoteHconn.enterCall(remoteTls.isDispatchThread, true);
				inCall = 1;
				session.checkIfDisconnected();
				// These defaults hold only if validation passes. If validateMQCTLO throws, the
				// catch block overwrites them with the exception's codes.
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
				pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
				this.validateMQCTLO(pControlOpts);
				// Option bit 8192 makes the call fail when the connection is quiescing; this path
				// calls leaveCall itself and returns, and clears inCall so the finally block does
				// not leave again.
				if ((((pControlOpts.getOptions() & 8192) != 0) && remoteHconn.isQuiescing()))
				{
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
					pReason.x = 2202;
					remoteHconn.leaveCall(pReason.x);
					inCall = 0;
					if (flightRecorder.bcf)
					{
						flightRecorder.exit("RemoteFAP.MQCTL 1");
					}
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCTL(Hconn,int,MQCTLO,Pint,Pint)", 1);
					}
					return;
				}
				else
				{
					switch (operation)
					{
						// The checks run in order and the first match wins. For example, a
						// connection that is both started and suspended gets 2534, not 2500. When
						// called off the dispatch thread, if startInit leaves the connection
						// unstarted without setting a failure, the result becomes reason 2528.
						case 1:
						{
							if (remoteHconn.isSuspended())
							{
								pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
								pReason.x = 2534;
								break;
							}
							if (remoteHconn.isStarted())
							{
								pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
								pReason.x = 2500;
								break;
							}
							if (remoteHconn.isXaConnected())
							{
								pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
								pReason.x = 2530;
								break;
							}
							remoteHconn.setStarted();
							if (remoteTls.isDispatchThread)
							{
								remoteHconn.sendConnState(remoteTls, false);
							}
							else
							{
								remoteHconn.startInit(false);
								if (!remoteHconn.isStarted() && pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_OK)
								{
									pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
									pReason.x = 2528;
								}
							}
							break;
						}
						// Operation 2 always fails with reason 2534 and changes no state.
						case 2:
						{
							pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
							pReason.x = 2534;
							break;
						}
						// Stopping a connection that is not started does nothing and returns OK.
						// Otherwise started and suspended are cleared, the new state is sent and
						// consumers are marked changed.
						case 4:
						{
							if (!remoteHconn.isStarted())
							{
								break;
							}
							remoteHconn.unsetStarted();
							remoteHconn.unsetSuspended();
							remoteHconn.sendConnState(remoteTls, true);
							remoteHconn.setConsumersChanged();
							// The dispatch thread is read and, if present, flagged with a pending
							// stop and a bumped sequence while the thread lock is held.
							remoteHconn.requestThreadLock();
							RemoteDispatchThread dispatchThread = remoteHconn.getDispatchThread();
							if (dispatchThread != null)
							{
								remoteHconn.setStopPending();
								dispatchThread.incrementDispatchSeq();
							}
							remoteHconn.releaseThreadLock();
							// With no dispatch thread, the stop completes on the calling thread.
							// When the dispatch thread exists and the caller is not that thread,
							// the caller leaves the call and hands over through
							// dispatchThreadExchange. Both flags are then cleared, so the finally
							// block neither leaves nor releases again.
							if (dispatchThread == null)
							{
								remoteHconn.checkTxnMessage(remoteTls);
								remoteHconn.driveStops();
								break;
							}
							if (remoteTls.isDispatchThread)
							{
								break;
							}
							remoteHconn.leaveCall(0);
							inCall = 0;
							remoteHconn.dispatchThreadExchange();
							dispatchLockHeld = 0;
							break;
						}
						// Suspend fails with 2534 unless the connection is started, and does
						// nothing if it is already suspended. The suspending flag is set only
						// while the state is sent. The hand-off to a dispatch thread mirrors stop,
						// but no stops are driven when no dispatch thread exists.
						case 65536:
						{
							if (!remoteHconn.isStarted())
							{
								pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
								pReason.x = 2534;
								break;
							}
							if (remoteHconn.isSuspended())
							{
								break;
							}
							remoteHconn.setSuspending();
							remoteHconn.sendConnState(remoteTls, true);
							remoteHconn.setSuspended();
							remoteHconn.unsetSuspending();
							remoteHconn.requestThreadLock();
							RemoteDispatchThread dispatchThread2 = remoteHconn.getDispatchThread();
							if (dispatchThread2 != null)
							{
								remoteHconn.setSuspendPending();
								dispatchThread2.incrementDispatchSeq();
							}
							remoteHconn.releaseThreadLock();
							if (dispatchThread2 == null)
							{
								remoteHconn.checkTxnMessage(remoteTls);
								break;
							}
							if (remoteTls.isDispatchThread)
							{
								break;
							}
							remoteHconn.leaveCall(0);
							inCall = 0;
							remoteHconn.dispatchThreadExchange();
							dispatchLockHeld = 0;
							break;
						}
						// Resume fails with 2534 unless the connection is started, and does
						// nothing if it is not suspended. Outstanding consumer work is driven only
						// off the dispatch thread and only when consumers have changed, while
						// checkDispatchable runs in every resume path.
						case 131072:
						{
							if (!remoteHconn.isStarted())
							{
								pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
								pReason.x = 2534;
								break;
							}
							if (!remoteHconn.isSuspended())
							{
								break;
							}
							remoteHconn.unsetSuspended();
							remoteHconn.sendConnState(remoteTls, false);
							remoteHconn.checkTxnAllowed(remoteTls);
							if (remoteHconn.consumersChanged() && !remoteTls.isDispatchThread)
							{
								remoteHconn.driveOutstanding();
							}
							remoteHconn.checkDispatchable(null);
							break;
						}
						default:
						{
							pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
							pReason.x = 2488;
							break;
						}
					}
					// The callback is set up only on a reconnectable connection and only when the
					// operation left the reason at MQRC_NONE, including the no-op stop, suspend
					// and resume paths.
					if (remoteHconn.isReconnectable())
					{
						if (pReason.x == com.ibm.mq.constants.MQConstants.MQRC_NONE)
						{
							remoteHconn.setupCallback(operation);
						}
					}
				}
			}
			catch (JmqiException ex3)
			{
				// Failures from the early checks, option validation or any connection call in the
				// switch end up here as completion and reason codes.
				JmqiException ex4 = ex3;
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCTL(Hconn,int,MQCTLO,Pint,Pint)", ex4, 1);
				}
				jmqiTls.lastException = ex4;
				pCompCode.x = ex4.getCompCode();
				pReason.x = ex4.getReason();
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCTL(Hconn,int,MQCTLO,Pint,Pint)");
				}
				// The dispatch lock is released before the call is left. An exception from
				// leaveCall is only traced, so it does not replace the result already set.
				if (dispatchLockHeld != 0)
				{
					remoteHconn.releaseDispatchLock();
				}
				if (inCall != 0)
				{
					try
					{
						remoteHconn.leaveCall(pReason.x);
					}
					catch (JmqiException ex5)
					{
						JmqiException ex6 = ex5;
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCTL(Hconn,int,MQCTLO,Pint,Pint)", ex6, 2);
						}
					}
				}
			}
			// remoteHconn is null if getRemoteHconn threw, so the null check is needed. For
			// example, a reconnectable reason on a connection that has not failed is reported as
			// MQCC_OK with MQRC_NONE. If the connection has failed, the stored reconnection
			// failure codes and exception override the result.
			if (com.ibm.mq.constants.MQConstants.MQRC_NONE != pReason.x && remoteHconn != null && remoteHconn.isReconnectable())
			{
				if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !remoteHconn.hasFailed())
				{
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
					pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
				}
				if (remoteHconn.hasFailed())
				{
					pCompCode.x = remoteHconn.getReconnectionFailureCompCode();
					pReason.x = remoteHconn.getReconnectionFailureReason();
					jmqiTls.lastException = remoteHconn.getReconnectionFailureException();
				}
			}
			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteFAP.MQCTL 3");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCTL(Hconn,int,MQCTLO,Pint,Pint)", 2);
			}
		}

		/// <summary>
		/// Takes the Hobj out of pHsub and passes every other argument to the Hobj overload, which
		/// sets pCompCode and pReason.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public override void MQSUBRQ(Hconn hconn, Phobj pHsub, int action, MQSRO subRqOpts, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQSUBRQ(Hconn,Phobj,final int,MQSRO,final Pint,final Pint)", new object[]
				{
				hconn,
				pHsub,
				Integer.valueOf(action),
				subRqOpts,
				pCompCode,
				pReason
				});
			}
			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteFAP.MQSUBRQ");
			}
			Hobj hobj = pHsub.getHobj();
			this.MQSUBRQ(hconn, hobj, action, subRqOpts, pCompCode, pReason);
			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteFAP.MQSUBRQ");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQSUBRQ(Hconn,Phobj,final int,MQSRO,final Pint,final Pint)");
			}
		}

		/// <summary>
		/// Never contacts the queue manager. It always reports MQCC_FAILED with reason 2298, the
		/// same reason MQCTL gives below FAP level 9, and leaves pHmsg unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void MQCRTMH(Hconn hConn, MQCMHO pCrtMsgHOpts, Phmsg pHmsg, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCRTMH(Hconn,MQCMHO,Phmsg,final Pint,final Pint)", new object[]
				{
				hConn,
				pCrtMsgHOpts,
				pHmsg,
				pCompCode,
				pReason
				});
			}
			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteFAP.MQCRTMH");
			}
			pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
			pReason.x = 2298;
			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteFAP.MQCRTMH");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCRTMH(Hconn,MQCMHO,Phmsg,final Pint,final Pint)");
			}
		}

		/// <summary>
		/// Always fails with reason 2298 without touching pHmsg or reading the options.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void MQDLTMH(Hconn hConn, Phmsg pHmsg, MQDMHO pDltMsgHOpts, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQDLTMH(Hconn,Phmsg,MQDMHO,final Pint,final Pint)", new object[]
				{
				hConn,
				pHmsg,
				pDltMsgHOpts,
				pCompCode,
				pReason
				});
			}
			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteFAP.MQDLTMH");
			}
			pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
			pReason.x = 2298;
			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteFAP.MQDLTMH");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQDLTMH(Hconn,Phmsg,MQDMHO,final Pint,final Pint)");
			}
		}

		/// <summary>
		/// Always fails with reason 2298, and the name, descriptor and value buffer are never read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void MQSETMP(Hconn hConn, Hmsg Hmsg, MQSMPO pSetPropOpts, MQCHARV pName, PropertyDescriptor pPropDesc, int Type, int ValueLength, ByteBuffer pValue, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQSETMP(Hconn,Hmsg,MQSMPO,MQCHARV,MQPD,int,int,ByteBuffer,final Pint,final Pint)", new object[]
				{
				hConn,
				Hmsg,
				pSetPropOpts,
				pName,
				pPropDesc,
				Integer.valueOf(Type),
				Integer.valueOf(ValueLength),
				pValue,
				pCompCode,
				pReason
				});
			}
			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteFAP.MQSETMP");
			}
			pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
			pReason.x = 2298;
			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteFAP.MQSETMP");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQSETMP(Hconn,Hmsg,MQSMPO,MQCHARV,MQPD,int,int,ByteBuffer,final Pint,final Pint)");
			}
		}

		/// <summary>
		/// Always fails with reason 2298, and pType, pDataLength and pValue are never written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void MQINQMP(Hconn hConn, Hmsg Hmsg, MQIMPO pInqPropOpts, MQCHARV pName, PropertyDescriptor pPropDesc, Pint pType, int ValueLength, ByteBuffer pValue, Pint pDataLength, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQINQMP(Hconn,Hmsg,MQIMPO,MQCHARV,MQPD,Pint,int,ByteBuffer,Pint,final Pint,final Pint)", new object[]
				{
				hConn,
				Hmsg,
				pInqPropOpts,
				pName,
				pPropDesc,
				pType,
				Integer.valueOf(ValueLength),
				pValue,
				pDataLength,
				pCompCode,
				pReason
				});
			}
			if (flightRecorder.bcf)
			{
				flightRecorder.entry("RemoteFAP.MQINQMP");
			}
			pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
			pReason.x = 2298;
			if (flightRecorder.bcf)
			{
				flightRecorder.exit("RemoteFAP.MQINQMP");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQINQMP(Hconn,Hmsg,MQIMPO,MQCHARV,MQPD,Pint,int,ByteBuffer,Pint,final Pint,final Pint)");
			}
		}
	}
}
