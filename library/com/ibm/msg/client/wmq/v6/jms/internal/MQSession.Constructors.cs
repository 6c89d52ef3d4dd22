/*
 * Constructors and helpers for a messaging session with two ways in: one from a connection and one
 * from a queue manager plus control and stream queue names, with no connection. Both constructors
 * first reset the same set of fields to fixed defaults. They then resolve the queue manager name
 * and the QSG name, catching Java exceptions so resolution problems do not abort construction.
 * closeT stops asynchronous delivery if it is running, then holds brokerResponseLock while it
 * drains any pending broker response and closes the reply queue. getBrokerResponseLock hands that
 * same lock to callers that must not run alongside the close.
 */
using System;
using System.Threading;
using IKVM.Runtime;
using javax.jms;
using com.ibm.msg.client.wmq.v6.@base.@internal;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQSession : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, com.ibm.msg.client.provider.ProviderSession, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, JMSAcknowledgePoint
	{
		/// <summary>
		/// Builds a session from a connection, copying its transacted flag and acknowledge mode; a
		/// null connection is allowed and leaves persistenceFromMD false and both resolved names
		/// null.
		/// </summary>
		protected internal MQSession(MQConnection connection, bool transacted, int acknowledgeMode) : base(connection)
		{
			// Both constructors repeat this default block in the same order, so a field added here
			// must also be initialised in the second constructor.
			this.asyncHelper = null;
			this.brokerConnectionInfo = new BrokerConnectionInfo(null, null, null);
			this.brokerTimeout = 120000;
			this.cbInputQueue = null;
			this.checkInterval = 0;
			this.commitRequired = false;
			this.commitLock = new object();
			this.connection = null;
			this.deadLetterQueue = null;
			this.distTransactionMode = DIST_TRAN_NONE;
			this.ITXSupportChecked = false;
			this.ITXSupported = false;
			this.lastQueueName = null;
			this.mapNameStyle = true;
			this.messageConsumers = new java.util.Vector();
			this.calledByAsf = false;
			this.messageProducers = new java.util.Vector();
			this.mqServices = null;
			this.optimisticPublication = false;
			this.outcomeNotification = true;
			this.playNice = false;
			this.processDuration = 0;
			this.publishCount = 0;
			this.pubsubInit = false;
			this.qm = null;
			this.receiveIsolation = 0;
			this.replyQ = null;
			this.resolvedQmName = null;
			this.resolvedQSGName = null;
			this.responseCorrelId = new byte[24];
			this.responseInterval = 0;
			this.responseOnCommit = false;
			this.responsePutTime = 0L;
			this.responsePending = false;
			// Sessions begin stopped, so closeT skips stop() unless start has run since.
			this.state = STATE_STOPPED;
			this.stateChangeSem = new object();
			// Each session gets its own transaction and broker-response lock objects, so locking
			// on them never blocks another session.
			this.transactionLock = new TransactionLock(null);
			this.brokerResponseLock = new BrokerResponseLock(null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "<init>(MQConnection,boolean,int)", new object[3]
				{
					connection,
					java.lang.Boolean.valueOf(transacted),
					java.lang.Integer.valueOf(acknowledgeMode)
				});
			}
			// Any Java exception thrown in this block is traced and swallowed, so the constructor
			// still returns; fields assigned before the failure keep their values and later ones
			// keep the defaults above.
			try
			{
				this.connection = connection;
				this.transacted = transacted;
				this.acknowledgeMode = acknowledgeMode;
				// Must come after transacted and acknowledgeMode are assigned, because
				// calculateUseSPIP reads both.
				calculateUseSPIP();
				if (connection != null)
				{
					this.persistenceFromMD = connection.getPersistenceFromMD();
				}
				else
				{
					this.persistenceFromMD = false;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Resolving QMName", null);
				}
				// Name precedence: first the trimmed attribute string read from the live queue
				// manager. If that read throws, qm.name is used untrimmed. Without a live queue
				// manager, connection.qmgrName is used. Otherwise resolvedQmName stays null.
				if (connection != null && connection.qm != null)
				{
					try
					{
						int attr = 2015;
						this.resolvedQmName = java.lang.String.instancehelper_trim(connection.qm.getAttributeString(attr, 48));
					}
					catch (Exception ex1) when (ByteCodeHelper.MapException<java.lang.Exception>(ex1, ByteCodeHelper.MapFlags.None) is java.lang.Exception e1)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "<init>(MQConnection,boolean,int)", e1, 1);
						}
						this.resolvedQmName = connection.qm.name;
					}
				}
				else if (connection != null && connection.qmgrName != null)
				{
					this.resolvedQmName = connection.qmgrName;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Resolving QSGName", null);
				}
				// The QSG name comes only from the live queue manager; a failed read or a missing
				// queue manager both leave resolvedQSGName null.
				if (connection != null && connection.qm != null)
				{
					try
					{
						int attr = MQCA_QSG_NAME;
						this.resolvedQSGName = java.lang.String.instancehelper_trim(connection.qm.getAttributeString(attr, 4));
					}
					catch (Exception ex2) when (ByteCodeHelper.MapException<java.lang.Exception>(ex2, ByteCodeHelper.MapFlags.None) is java.lang.Exception e2)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "<init>(MQConnection,boolean,int)", e2, 2);
						}
						this.resolvedQSGName = null;
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Setting QSGName to null", null);
						}
					}
				}
				else
				{
					this.resolvedQSGName = null;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "No qm, setting QSGName to null", null);
					}
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "QSGName set to " + this.resolvedQSGName, null);
				}
			}
			catch (Exception ex3) when (ByteCodeHelper.MapException<java.lang.Exception>(ex3, ByteCodeHelper.MapFlags.None) is java.lang.Exception e3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "<init>(MQConnection,boolean,int)", e3, 3);
				}
			}
			// Exit tracing runs even when the outer catch handled an exception, so every entry
			// record has a matching exit.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "<init>(MQConnection,boolean,int)");
			}
		}

		/// <summary>
		/// Returns the same object closeT locks around the reply queue, so code holding it cannot
		/// interleave with closing the reply queue. Two trace records are written under different
		/// method labels before the return.
		/// </summary>
		internal object getBrokerResponseLock()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getBrokerResponseLock", "getter", brokerResponseLock);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getBrokerResponseLock()", "getter", brokerResponseLock);
			}
			return brokerResponseLock;
		}

		/// <summary>
		/// Returns the per-session transaction lock created in the constructor; the object never
		/// changes after construction.
		/// </summary>
		protected internal object getTransactionLock()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getTransactionLock()", "getter", transactionLock);
			}
			return transactionLock;
		}

		/// <summary>
		/// Builds a connectionless session from a queue manager. It is always non-transacted with
		/// acknowledge mode 1, and persistenceFromMD is always false. The control and stream queue
		/// names are stored in brokerConnectionInfo.
		/// </summary>
		protected internal MQSession(MQQueueManager qm, string controlQName, string streamQName)
            : base(null)
		{
			this.asyncHelper = null;
			this.brokerConnectionInfo = new BrokerConnectionInfo(null, null, null);
			this.brokerTimeout = 120000;
			this.cbInputQueue = null;
			this.checkInterval = 0;
			this.commitRequired = false;
			this.commitLock = new object();
			this.connection = null;
			this.deadLetterQueue = null;
			this.distTransactionMode = DIST_TRAN_NONE;
			this.ITXSupportChecked = false;
			this.ITXSupported = false;
			this.lastQueueName = null;
			this.mapNameStyle = true;
			this.messageConsumers = new java.util.Vector();
			this.calledByAsf = false;
			this.messageProducers = new java.util.Vector();
			this.mqServices = null;
			this.optimisticPublication = false;
			this.outcomeNotification = true;
			this.playNice = false;
			this.processDuration = 0;
			this.publishCount = 0;
			this.pubsubInit = false;
			this.qm = null;
			this.receiveIsolation = 0;
			this.replyQ = null;
			this.resolvedQmName = null;
			this.resolvedQSGName = null;
			this.responseCorrelId = new byte[24];
			this.responseInterval = 0;
			this.responseOnCommit = false;
			this.responsePutTime = 0L;
			this.responsePending = false;
			this.state = STATE_STOPPED;
			this.stateChangeSem = new object();
			this.transactionLock = new TransactionLock(null);
			this.brokerResponseLock = new BrokerResponseLock(null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "<init>(MQQueueManager,String,String)", new object[3] { qm, controlQName, streamQName });
			}
			try
			{
				this.connection = null;
				this.transacted = false;
				this.acknowledgeMode = 1;
				calculateUseSPIP();
				this.persistenceFromMD = false;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Resolving QMName", null);
				}
				// Resolution reads from the qm parameter directly, because this.qm is still null
				// until the assignment after the try block.
				try
				{
					int attr = 2015;
					this.resolvedQmName = java.lang.String.instancehelper_trim(qm.getAttributeString(attr, 48));
				}
				catch (Exception ex1) when (ByteCodeHelper.MapException<java.lang.Exception>(ex1, ByteCodeHelper.MapFlags.None) is java.lang.Exception e1)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "<init>(MQQueueManager,String,String)", e1, 1);
					}
					this.resolvedQmName = qm.name;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Resolving QSGName", null);
				}
				try
				{
					int attr = MQCA_QSG_NAME;
					this.resolvedQSGName = java.lang.String.instancehelper_trim(qm.getAttributeString(attr, 4));
				}
				catch (Exception ex2) when (ByteCodeHelper.MapException<java.lang.Exception>(ex2, ByteCodeHelper.MapFlags.None) is java.lang.Exception e2)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "<init>(MQQueueManager,String,String)", "Caught expected exception at catch index 2", e2);
					}
					// As in the first constructor, a failed QSG read leaves the name null instead
					// of failing construction.
					this.resolvedQSGName = null;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Setting QSGName to null", null);
					}
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "QSGName set to" + this.resolvedQSGName, null);
				}
			}
			catch (Exception ex3) when (ByteCodeHelper.MapException<java.lang.Exception>(ex3, ByteCodeHelper.MapFlags.None) is java.lang.Exception e3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "<init>(MQQueueManager,String,String)", e3, 3);
				}
			}
			// These assignments sit outside the outer try, so qm and both queue names are stored
			// even when name resolution threw.
			this.qm = qm;
			this.brokerConnectionInfo.controlQ = controlQName;
			this.brokerConnectionInfo.streamQ = streamQName;
			// Must follow the streamQ assignment, since the postfix is built from the stream queue
			// name between the two constants.
			this.SUBSCRIBE_CMD_POSTFIX = MQPS_STREAM_NAME_B + this.brokerConnectionInfo.streamQ + MQPS_Q_NAME_B;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "<init>(MQQueueManager,String,String)");
			}
		}

		/// <summary>
		/// Returns true only when the session is not transacted, the acknowledge mode is not 2, and
		/// getSyncpointAllGets() is false. Example: non-transacted, mode 1, flag false gives 1 and
		/// so true. Mode 2 or a transacted session gives 0 and so false.
		/// </summary>
		internal virtual bool calculateUseSPIP()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "calculateUseSPIP()");
			}
			int useSPIP = ((!getTransacted() && acknowledgeMode != 2 && !getSyncpointAllGets()) ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "calculateUseSPIP set useSPIP to ", new java.lang.Boolean(useSPIP != 0));
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "calculateUseSPIP()", java.lang.Boolean.valueOf(useSPIP != 0));
			}
			return useSPIP != 0;
		}

		/// <summary>
		/// Order matters: asynchronous delivery is stopped before the broker lock is taken, then a
		/// pending response is drained, then the reply queue is closed. Failures at each step are
		/// traced and the close continues.
		/// </summary>
		private void closeT()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "closeT()");
			}
			// stop() is only attempted when the session is both started and in async mode; a
			// JMSException from it is traced and does not stop the rest of the close.
			if (isStarted() && usingAsyncMode())
			{
				try
				{
					stop();
				}
				catch (JMSException e1)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "closeT()", e1, 1);
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "getting Broker Response Lock", null);
			}
			// Holding brokerResponseLock here serialises reading the pending response and closing
			// replyQ with other holders of the lock returned by getBrokerResponseLock.
			lock (brokerResponseLock)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "got Broker Response Lock", null);
				}
				if (replyQ != null)
				{
					// When responsePending is set, a broker reply is still pending. It is collected before the
					// reply queue closes, so the reply is not left unread.
					if (responsePending)
					{
						try
						{
							// The pending response is read into a new message that is then
							// discarded; a JMSException while reading it is traced and ignored so
							// the reply queue is still closed.
							MQMsg2 mqMsg = new MQMsg2();
							getServicesMgr().getBrokerResponse(this, mqMsg, false);
						}
						catch (JMSException e2)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "closeT()", e2, 2);
							}
						}
					}
					try
					{
						// replyQ is cleared only after close succeeds, so if close throws an
						// MQException the field keeps the old queue object.
						replyQ.close();
						replyQ = null;
					}
					catch (com.ibm.mq.MQException e3)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "closeT()", e3, 3);
						}
					}
				}
			}
			// The lock was already released when the synchronized block ended, so this trace line
			// follows the release.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "releasing Broker Response Lock", null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "closeT()");
			}
		}

		/// <summary>
		/// Replaces the queue manager reference without closing the previous one and without taking
		/// any lock.
		/// </summary>
		protected internal void setQM(MQQueueManager theQM)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "setQM(MQQueueManager)", "setter", theQM);
			}
			this.qm = theQM;
		}
	}
}
