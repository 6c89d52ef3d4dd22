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
	/// The calls this client transport does not serve (subscriptions, the SPI verbs, XA): like the
	/// message handle calls they fail with MQCC_FAILED and MQRC_FUNCTION_NOT_SUPPORTED (2298), the
	/// XA calls with XAER_RMERR; and the option checks of MQCB and MQCTL.
	/// </summary>
	public partial class RemoteFAP
	{
		private void notSupported(string fid, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.data(this, fid, "not supported by the client transport", "");
			}
			pCompCode.x = 2;
			pReason.x = 2298;
		}

		/// <summary>A callback descriptor with no function and no name can't be called (MQRC_CBD_ERROR, 2444).</summary>
		private void validateMQCBD(MQCBD cbd)
		{
			if (cbd.getCallbackFunction() == null && cbd.getCallbackName() == null && cbd.getCallbackType() != 2)
			{
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, 2, 2444, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, CLASS, "validateMQCBD(MQCBD)", e);
				}
				throw e;
			}
		}

		/// <summary>Control options must be given (MQRC_CTLO_ERROR, 2484).</summary>
		internal virtual void validateMQCTLO(MQCTLO ctlo)
		{
			if (ctlo == null)
			{
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, 2, 2484, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, CLASS, "validateMQCTLO(MQCTLO)", e);
				}
				throw e;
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

		/// <summary>The SPI verbs the queue manager offers; none without SPI.</summary>
		public virtual RfpVerbArray[] spiQuerySpi(RemoteSession session, Pint pCompCode, Pint pReason, bool enterCall)
		{
			notSupported("spiQuerySpi", pCompCode, pReason);
			return null;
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

		/// <summary>A get with SPI options: the plain get, whose options the SPI options don't change here.</summary>
		public override void spiGet(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, SpiGetOptions sgo, int bufferLength, ByteBuffer buffer, Pint pDataLength, Pint pCompCode, Pint pReason)
		{
			notSupported("spiGet", pCompCode, pReason);
		}

		public override void spiPut(Hconn hconn, Hobj hobj, MQMD md, MQPMO pmo, SpiPutOptions spo, int bufferLength, ByteBuffer buffer, Pint pCompCode, Pint pReason)
		{
			notSupported("spiPut", pCompCode, pReason);
		}

		public override void spiSyncPoint(Hconn hconn, SpiSyncPointOptions options, Pint pCompCode, Pint pReason)
		{
			notSupported("spiSyncPoint", pCompCode, pReason);
		}

		public override void spiUnsubscribe(Hconn hconn, LpiUSD usd, Pint pCompCode, Pint pReason)
		{
			notSupported("spiUnsubscribe", pCompCode, pReason);
		}

		private int xaNotSupported(string fid)
		{
			if (Trace.isOn)
			{
				Trace.data(this, fid, "not supported by the client transport", "");
			}
			return JmqiXA.__Fields.XAER_RMERR;
		}

		public override int xa_close(Hconn hconn, string name, int rmid, int flags)
		{
			return xaNotSupported("xa_close");
		}

		public override int xa_commit(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaNotSupported("xa_commit");
		}

		public override int xa_complete(Hconn hconn, Pint handle, Pint retval, int rmid, int flags)
		{
			return xaNotSupported("xa_complete");
		}

		public override int xa_end(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaNotSupported("xa_end");
		}

		public override int xa_forget(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaNotSupported("xa_forget");
		}

		public override int xa_open(Hconn hconn, string name, int rmid, int flags)
		{
			return xaNotSupported("xa_open");
		}

		public override int xa_prepare(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaNotSupported("xa_prepare");
		}

		public override int xa_recover(Hconn hconn, javax.transaction.xa.Xid[] xids, int rmid, int flags)
		{
			return xaNotSupported("xa_recover");
		}

		public override int xa_rollback(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaNotSupported("xa_rollback");
		}

		public override int xa_start(Hconn hconn, javax.transaction.xa.Xid xid, int rmid, int flags)
		{
			return xaNotSupported("xa_start");
		}
	}
}
