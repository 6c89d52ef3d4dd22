using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.mq.jmqi.remote.rfp.spi;
using com.ibm.msg.client.commonservices.trace;
using java.nio;

namespace com.ibm.mq.jmqi.remote.api
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;

	/// <summary>
	/// The XA flows; the calls this client transport does not serve (subscriptions, the SPI verbs
	/// but get and put), which like the message handle calls fail with MQCC_FAILED and
	/// MQRC_FUNCTION_NOT_SUPPORTED (2298); and the option checks of MQCB and MQCTL.
	/// </summary>
	public partial class RemoteFAP
	{
		private void notSupported(string fid, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.data(this, fid, "not supported by the client transport", "");
			}
			pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
			pReason.x = 2298;
		}

		/// <summary>A callback descriptor with no function and no name can't be called (MQRC_CBD_ERROR, 2444).</summary>
		private void validateMQCBD(MQCBD cbd)
		{
			if (cbd.getCallbackFunction() == null && cbd.getCallbackName() == null && cbd.getCallbackType() != 2)
			{
				throw failure("validateMQCBD(MQCBD)", 2444);
			}
		}

		/// <summary>Control options must be given (MQRC_CTLO_ERROR, 2484).</summary>
		internal virtual void validateMQCTLO(MQCTLO ctlo)
		{
			if (ctlo == null)
			{
				throw failure("validateMQCTLO(MQCTLO)", 2484);
			}
		}

		/// <summary>The subscribe of MQSUB and spiSubscribe; returns the session the call used.</summary>
		public virtual RemoteSession jmqiSubscribe(Hconn hconn, MQSD pSubDesc, Phobj pHobj, Phobj pHsub, Pint pCompCode, Pint pReason, LpiSD spiSD, bool spiCall, object unused)
		{
			notSupported("jmqiSubscribe", pCompCode, pReason);
			return (hconn as RemoteHconn) == null ? null : ((RemoteHconn)hconn).getSession();
		}

		/// <summary>The notify of jmqiNotify; returns the session the call used.</summary>
		private RemoteSession spiNotify(Hconn hconn, int options, LpiNotifyDetails notifyDetails, Pint pCompCode, Pint pReason)
		{
			notSupported("spiNotify", pCompCode, pReason);
			return (hconn as RemoteHconn) == null ? null : ((RemoteHconn)hconn).getSession();
		}

		/// <summary>
		/// The SPI verbs the queue manager offers, with their structure versions: an SPI flow (segment
		/// type 140, reply 156) as RemoteTagPool's reserve lays it out, for verb 1 (query): RfpINSPI (verb
		/// id, version and length of the output), the query's in/out and in structures; the reply carries
		/// the output structure where the input one was, with the verb table. A channel without SPI
		/// answers MQRC_FUNCTION_NOT_SUPPORTED (2298) without a flow.
		/// </summary>
		public virtual RfpVerbArray[] spiQuerySpi(RemoteSession session, Pint pCompCode, Pint pReason, bool enterCall)
		{
			const string fid = "spiQuerySpi(RemoteSession,Pint,Pint,boolean)";
			return traced(fid, new object[] { session, pCompCode, pReason, java.lang.Boolean.valueOf(enterCall) }, () =>
			{
				RfpVerbArray[] verbArrays = null;
				RemoteTls tls = getTls();
				RemoteHconn hconn = null;
				try
				{
					if (!session.isSPISupported())
					{
						notSupported(fid, pCompCode, pReason);
					}
					else
					{
						hconn = session.getHconn();
						if (enterCall && hconn != null)
						{
							hconn.enterCall(tls.isDispatchThread, true);
						}
						else
						{
							hconn = null;
						}
						bool swap = session.isSwap();
						RfpVerbArray queryArray = RfpVerbArray.getQuerySpi(env);
						com.ibm.mq.jmqi.remote.rfp.RfpMQAPI request = session.allocateMQAPI(140);
						byte[] buffer = request.getRfpBuffer();
						int offset = request.getRfpOffset() + request.hdrSize();
						RfpINSPI inspi = RfpINSPI.getInstance(env, session, buffer, offset);
						offset += inspi.getStructSize();
						RfpQUERYSPIINOUT inout = RfpQUERYSPIINOUT.getInstance(env, session, buffer, offset, queryArray.getMaxInoutVersion());
						offset += inout.getStructSize();
						RfpQUERYSPIIN queryIn = RfpQUERYSPIIN.getInstance(env, session, buffer, offset, queryArray.getMaxInVersion());
						int inOffset = offset - request.getRfpOffset();   // where the output structure stands, from the flow's start
						offset += queryIn.getStructSize();
						RfpQUERYSPIOUT queryOut = RfpQUERYSPIOUT.getInstance(env, session, buffer, 0, queryArray.getMaxOutVersion());
						queryOut.setDefaultVersion(swap);
						// Room for the verb table after the output structure.
						int outLength = queryOut.getStructSize() + 64 * RfpVerbArray.getRequiredBufferSize();
						inspi.setVerbId(1, swap);
						inspi.setOutStructVersion(queryOut.getVersion(swap), swap);
						inspi.setOutStructLength(outLength, swap);
						inout.initEyecatcher();
						inout.setDefaultVersion(swap);
						inout.setLength(inout.getStructSize(), swap);
						queryIn.initEyecatcher();
						queryIn.setDefaultVersion(swap);
						queryIn.setLength(queryIn.getStructSize(), swap);
						request.setTransLength(request.hdrSize() + inspi.getStructSize() + inout.getStructSize() + queryIn.getStructSize());
						request.setCallLength(request.hdrSize() + inspi.getStructSize() + inout.getStructSize() + outLength);
						request.setControlFlags1(48);
						mqiExchange(tls, session, request, 156, fid, pCompCode, pReason, (reply, replyOffset, replyEnd) =>
						{
							if (pCompCode.x == com.ibm.mq.constants.MQConstants.MQCC_OK)
							{
								queryOut.setRfpBuffer(reply.getRfpBuffer());
								queryOut.setRfpOffset(reply.getRfpOffset() + inOffset);
								if (!queryOut.checkID())
								{
									throw failure(fid, 2195);
								}
								verbArrays = queryOut.getArray(swap);
							}
						});
					}
				}
				catch (JmqiException e)
				{
					failed(e, fid, pCompCode, pReason);
					verbArrays = null;
				}
				finally
				{
					if (hconn != null)
					{
						try
						{
							hconn.leaveCall(pReason.x);
						}
						catch (JmqiException e)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, CLASS, fid, e, 2);
							}
						}
					}
				}
				return verbArrays;
			});
		}

		public override void MQSUBRQ(Hconn hconn, Hobj hsub, int action, MQSRO subRqOpts, Pint pCompCode, Pint pReason)
		{
			notSupported("MQSUBRQ", pCompCode, pReason);
		}

		public override java.util.List jmqiInquireNamedSubscribers(Hconn hconn, LpiCALLOPT callOptions, string subName, Pint pCompCode, Pint pReason)
		{
			notSupported("jmqiInquireNamedSubscribers", pCompCode, pReason);
			return null;
		}

		public override void lpiSPIInquireNamedSubscribers(Hconn hconn, byte[] callOptions, int subNameLength, byte[] subName, int bufferLength, byte[] buffer, Pint pDataLength, Pint pCount, Pint pCompCode, Pint pReason)
		{
			notSupported("lpiSPIInquireNamedSubscribers", pCompCode, pReason);
		}

		public override void lpiSPISubscriptionRequest(Hconn hconn, Hobj hsub, int action, LpiSRD srd, MQSRO sro, Pint pCompCode, Pint pReason)
		{
			notSupported("lpiSPISubscriptionRequest", pCompCode, pReason);
		}

		public override void spiActivateMessage(Hconn hconn, SpiActivate activate, Pint pCompCode, Pint pReason)
		{
			notSupported("spiActivateMessage", pCompCode, pReason);
		}

		public override void spiDefine(Hconn hconn, bool replace, LexObjectSelector selector, string modelName, int selectorCount, int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, LexFilterElement filter, int errorCount, int[] errors, Pint pCompCode, Pint pReason)
		{
			notSupported("spiDefine", pCompCode, pReason);
		}

		public override void spiDelete(Hconn hconn, LexObjectSelector selector, bool purge, Pint pCompCode, Pint pReason)
		{
			notSupported("spiDelete", pCompCode, pReason);
		}

		public override void spiInquire(Hconn hconn, LexObjectSelector selector, int selectorCount, int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, LexFilterElement filter, Pint pCompCode, Pint pReason)
		{
			notSupported("spiInquire", pCompCode, pReason);
		}

		/// <summary>
		/// A get with SPI options: without the SPI verbs on the channel the message comes by the
		/// plain get (through the handle's proxy queue or the MQGET flow); the SPI options add nothing.
		/// </summary>
		public override void spiGet(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, SpiGetOptions sgo, int bufferLength, ByteBuffer buffer, Pint pDataLength, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "spiGet(Hconn,Hobj,MQMD,MQGMO,SpiGetOptions,int,ByteBuffer,Pint,Pint,Pint)", new object[] { hconn, hobj, md, gmo, sgo, java.lang.Integer.valueOf(bufferLength), buffer, pDataLength, pCompCode, pReason });
			}
			jmqiGetInternal(hconn, hobj, md, gmo, bufferLength, buffer, pDataLength, pCompCode, pReason);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "spiGet(Hconn,Hobj,MQMD,MQGMO,SpiGetOptions,int,ByteBuffer,Pint,Pint,Pint)");
			}
		}

		/// <summary>A put with SPI options: the plain MQPUT flow, as spiGet's get.</summary>
		public override void spiPut(Hconn hconn, Hobj hobj, MQMD md, MQPMO pmo, SpiPutOptions spo, int bufferLength, ByteBuffer buffer, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "spiPut(Hconn,Hobj,MQMD,MQPMO,SpiPutOptions,int,ByteBuffer,Pint,Pint)", new object[] { hconn, hobj, md, pmo, spo, java.lang.Integer.valueOf(bufferLength), buffer, pCompCode, pReason });
			}
			MQPUT(hconn, hobj, md, pmo, bufferLength, buffer, pCompCode, pReason);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "spiPut(Hconn,Hobj,MQMD,MQPMO,SpiPutOptions,int,ByteBuffer,Pint,Pint)");
			}
		}

		public override void spiSyncPoint(Hconn hconn, SpiSyncPointOptions options, Pint pCompCode, Pint pReason)
		{
			notSupported("spiSyncPoint", pCompCode, pReason);
		}

		public override void spiUnsubscribe(Hconn hconn, LpiUSD usd, Pint pCompCode, Pint pReason)
		{
			notSupported("spiUnsubscribe", pCompCode, pReason);
		}

		/// <summary>
		/// One XA flow: the RfpMQAPI header carries the resource manager id (in the handle's place) and
		/// the flags (in the reason's place), then what the call names: an RfpXA_INFO (xa_open,
		/// xa_close), an RfpXAID (the transaction calls), an RfpXAIDS with the number of ids wanted
		/// (xa_recover) or an RfpXA_COMPLETE (xa_complete). The reply (request type plus 16) has the XA
		/// return code in the completion code's place and the same structures after the header; read
		/// reads them. A failure of the channel gives the XA code JmqiTools chooses for it.
		/// </summary>
		private int xaCall(string fid, Hconn hconn, int segmentType, int rmid, int flags, string xaInfo, javax.transaction.xa.Xid xid, int xidCount, Pint completeHandle, Pint completeRetval, javax.transaction.xa.Xid[] recovered)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, fid, new object[] { hconn, xaInfo, xid, java.lang.Integer.valueOf(rmid), java.lang.Integer.valueOf(flags) });
			}
			int rc = 0;
			RemoteTls tls = getTls();
			RemoteHconn remoteHconn = null;
			try
			{
				remoteHconn = getRemoteHconn(tls, hconn);
				RemoteSession session = remoteHconn.getSession();
				remoteHconn.enterCall(tls.isDispatchThread, true);
				try
				{
					session.checkIfDisconnected();
					bool swap = session.isSwap();
					JmqiTls jmqiTls = sysenv.getJmqiTls(tls);
					com.ibm.mq.jmqi.remote.rfp.RfpMQAPI request = session.allocateMQAPI(segmentType);
					request.setControlFlags1(48);
					request.setRMID(rmid, swap);
					request.setFlags(flags, swap);
					int offset = request.getRfpOffset() + request.hdrSize();
					if (xaInfo != null)
					{
						com.ibm.mq.jmqi.remote.rfp.RfpXA_INFO info = (com.ibm.mq.jmqi.remote.rfp.RfpXA_INFO)session.getRfp(12, request, offset);
						info.setXaInfo(xaInfo, session.getCp(), jmqiTls);
						offset += com.ibm.mq.jmqi.remote.rfp.RfpXA_INFO.SIZE;
					}
					else if (xid != null)
					{
						com.ibm.mq.jmqi.remote.rfp.RfpXAID rxid = (com.ibm.mq.jmqi.remote.rfp.RfpXAID)session.getRfp(13, request, offset);
						rxid.setXid(xid, swap);
						offset += rxid.getRoundedLength();
					}
					else if (recovered != null)
					{
						com.ibm.mq.jmqi.remote.rfp.RfpXAIDS xids = (com.ibm.mq.jmqi.remote.rfp.RfpXAIDS)session.getRfp(14, request, offset);
						xids.setCount(xidCount, swap);
						offset += com.ibm.mq.jmqi.remote.rfp.RfpXAIDS.SIZE_TO_XAIDS;
					}
					else if (completeHandle != null)
					{
						com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE complete = (com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE)session.getRfp(11, request, offset);
						complete.setHandle(completeHandle.x, swap);
						complete.setRetval(completeRetval.x, swap);
						offset += com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE.SIZE;
					}
					completeRequest(request, offset, recovered != null ? xidCount * com.ibm.mq.jmqi.remote.rfp.RfpXAID.getMaxLength() : 0);
					mqiExchange(tls, session, request, segmentType + 16, fid, env.newPint(), env.newPint(), (reply, replyOffset, replyEnd) =>
					{
						rc = reply.getReturnCode(swap);
						if (recovered != null && replyEnd >= replyOffset + com.ibm.mq.jmqi.remote.rfp.RfpXAIDS.SIZE_TO_XAIDS)
						{
							com.ibm.mq.jmqi.remote.rfp.RfpXAIDS xids = (com.ibm.mq.jmqi.remote.rfp.RfpXAIDS)session.getRfp(14, reply, replyOffset);
							int count = System.Math.Min(xids.getCount(swap), recovered.Length);
							replyOffset += com.ibm.mq.jmqi.remote.rfp.RfpXAIDS.SIZE_TO_XAIDS;
							for (int i = 0; i < count && replyOffset < replyEnd; i++)
							{
								com.ibm.mq.jmqi.remote.rfp.RfpXAID rxid = (com.ibm.mq.jmqi.remote.rfp.RfpXAID)session.getRfp(13, reply, replyOffset);
								recovered[i] = rxid.getXid(swap);
								replyOffset += rxid.getRoundedLength();
							}
						}
						else if (completeHandle != null && replyEnd >= replyOffset + com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE.SIZE)
						{
							com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE complete = (com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE)session.getRfp(11, reply, replyOffset);
							completeHandle.x = complete.getHandle(swap);
							completeRetval.x = complete.getRetval(swap);
						}
					});
					if (segmentType == 163 && rc == 0)
					{
						session.setRmid(rmid);
					}
					isPrepared = segmentType == 165 && rc == 0;
				}
				finally
				{
					remoteHconn.leaveCall(0);
				}
			}
			catch (JmqiException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, CLASS, fid, e);
				}
				sysenv.getJmqiTls(tls).lastException = e;
				rc = com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(isPrepared, e);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, fid, java.lang.Integer.valueOf(rc));
			}
			return rc;
		}

		public override int xa_close(Hconn hconn, string name, int rmid, int flags)
		{
			return xaCall("xa_close(Hconn,String,int,int)", hconn, 164, rmid, flags, name == null ? "" : name, null, 0, null, null, null);
		}

		public override int xa_commit(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaCall("xa_commit(Hconn,Xid,int,int)", hconn, 166, rmid, flags, null, xid, 0, null, null, null);
		}

		public override int xa_complete(Hconn hconn, Pint handle, Pint retval, int rmid, int flags)
		{
			return xaCall("xa_complete(Hconn,Pint,Pint,int,int)", hconn, 170, rmid, flags, null, null, 0, handle, retval, null);
		}

		public override int xa_end(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaCall("xa_end(Hconn,Xid,int,int)", hconn, 162, rmid, flags, null, xid, 0, null, null, null);
		}

		public override int xa_forget(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaCall("xa_forget(Hconn,Xid,int,int)", hconn, 168, rmid, flags, null, xid, 0, null, null, null);
		}

		public override int xa_open(Hconn hconn, string name, int rmid, int flags)
		{
			return xaCall("xa_open(Hconn,String,int,int)", hconn, 163, rmid, flags, name == null ? "" : name, null, 0, null, null, null);
		}

		public override int xa_prepare(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaCall("xa_prepare(Hconn,Xid,int,int)", hconn, 165, rmid, flags, null, xid, 0, null, null, null);
		}

		public override int xa_recover(Hconn hconn, javax.transaction.xa.Xid[] xids, int rmid, int flags)
		{
			return xaCall("xa_recover(Hconn,Xid[],int,int)", hconn, 169, rmid, flags, null, null, xids == null ? 0 : xids.Length, null, null, xids == null ? new javax.transaction.xa.Xid[0] : xids);
		}

		public override int xa_rollback(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaCall("xa_rollback(Hconn,Xid,int,int)", hconn, 167, rmid, flags, null, xid, 0, null, null, null);
		}

		public override int xa_start(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaCall("xa_start(Hconn,Xid,int,int)", hconn, 161, rmid, flags, null, xid, 0, null, null, null);
		}
	}
}
